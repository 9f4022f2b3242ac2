using System;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Enum to specify user's gender.
    /// </summary>
    public enum Gender : int
    {
        /// <summary>
        /// To mark the gender as unknown.
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// To mark the gender as male.
        /// </summary>
        Male,
        /// <summary>
        /// To mark the gender as female.
        /// </summary>
        Female,
    }
}
