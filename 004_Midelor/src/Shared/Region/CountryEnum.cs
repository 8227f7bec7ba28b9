/*
 * Supported countries; UnitedStates is zero, so it is the default value.
 */
namespace Midelor.Shared.Region
{
    public enum CountryEnum : int
    {
        UnitedStates = 0,
        Canada
    }
}
