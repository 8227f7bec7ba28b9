/*
 * Choices after an update check; Update is zero, the default value.
 */
namespace Midelor.Shared.Update
{
    public enum UpdateAction
    {
        Update = 0,
        Quit,
        Continue
    }
}
