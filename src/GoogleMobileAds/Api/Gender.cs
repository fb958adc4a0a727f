namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Ad gender values used when building an ad request.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Use the gender value Unknown to indicate that the user gender is not known.
        /// </summary>
        Unknown,

        /// <summary>
        /// Use the gender value Male to indicate that the user is male.
        /// </summary>
        Male,

        /// <summary>
        /// Use the gender value Female to indicate that the user is female.
        /// </summary>
        Female,
    }
}
