/*
 * Kind of K constant row; Marketing is zero, the default value.
 */
namespace Midelor.DataMgmt.Catalog
{
    public enum KConstType : int
    {
        Marketing = 0,
        Engineering,
        Unknown
    }
}
