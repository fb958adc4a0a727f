namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Ad position values used when calling the Banner constructor.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Select to have the ad load along the top of the screen horizontally
        /// centered.
        /// </summary>
        Top,

        /// <summary>
        /// Select to have the ad load along the bottom of the screen horizontally
        /// centered.
        /// </summary>
        Bottom,

        /// <summary>
        /// Select to have the ad load at the top-left corner of the screen.
        /// </summary>
        TopLeft,

        /// <summary>
        /// Select to have the ad load at the top-right corner of the screen.
        /// </summary>
        TopRight,

        /// <summary>
        /// Select to have the ad load at the bottom-left corner of the screen.
        /// </summary>
        BottomLeft,

        /// <summary>
        /// Select to have the ad load at the bottom-right corner of the screen.
        /// </summary>
        BottomRight,
    }
}
