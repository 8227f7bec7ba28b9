/*
 * Database status codes; DBOK is zero, so an unset value reads as OK.
 */
namespace Midelor.DataMgmt.DIQService
{
    public enum DIQDBStatus 
    {
        DBOK = 0,
        DBNotInitialized,
        DBNotFound,
        DBConnotOpen,
        DBBadKey
    }
}
