using System;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Enum specifying the position to place an in-app AdView on the screen.
    /// </summary>
    public enum AdPosition : int
    {
        /// <summary>
        /// Place the ad at the top of the view.
        /// </summary>
        Top = 0,
        /// <summary>
        /// Place the ad at the bottom of the view.
        /// </summary>
        Bottom = 1,
        /// <summary>
        /// Place the ad at the top left of the view.
        /// </summary>
        TopLeft = 2,
        /// <summary>
        /// Place the ad at the top right of the view.
        /// </summary>
        TopRight = 3,
        /// <summary>
        /// Place the ad at the bottom left of the view.
        /// </summary>
        BottomLeft = 4,
        /// <summary>
        /// Place the ad at the bottom right of the view.
        /// </summary>
        BottomRight = 5,
    }
}
