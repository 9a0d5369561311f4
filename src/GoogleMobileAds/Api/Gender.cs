namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents possible genders for the purpose of ad customization.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Gender is unknown. This is the default value unless otherwise specified.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Gender is male.
        /// </summary>
        Male,

        /// <summary>
        /// Gender is female.
        /// </summary>
        Female
    }
}
