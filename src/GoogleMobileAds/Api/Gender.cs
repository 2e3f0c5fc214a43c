/*
 * Enum of three gender values with explicit codes; Unknown is 0, so it is the default value.
 */
namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Gender.
    /// </summary>
    public enum Gender
    {
        Unknown = 0,

        Male = 1,

        Female = 2,
    }
}
