/*
 * Lists three gender values, with Unknown first so that it is the enum's default zero value.
 */
namespace GoogleMobileAds.Api
{
    public enum Gender
    {
        Unknown,
        Male,
        Female
    };
}
