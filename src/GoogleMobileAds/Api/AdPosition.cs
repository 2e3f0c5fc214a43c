namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Specifies the position where an ad should be placed when displayed on-screen.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        ///  The position value indicating that the ad should be placed at the top of the screen.
        /// </summary>
        Top = 0,

        /// <summary>
        /// The position value indicating that the ad should be placed at the bottom of the screen.
        /// </summary>
        Bottom = 1,

        /// <summary>
        /// The position value indicating that the ad should be placed at the top left of the
        /// screen.
        /// </summary>
        TopLeft = 2,

        /// <summary>
        /// The position value indicating that the ad should be placed at the top right of the
        /// screen.
        /// </summary>
        TopRight = 3,

        /// <summary>
        /// The position value indicating that the ad should be placed at the bottom left of the
        /// screen.
        /// </summary>
        BottomLeft = 4,

        /// <summary>
        /// The position value indicating that the ad should be placed at the bottom right of the
        /// screen.
        /// </summary>
        BottomRight = 5,

        /// <summary>
        /// Places the ad at the center of the device screen.
        /// </summary>
        Center = 6
    }
}
