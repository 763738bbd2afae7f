namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the positioning of an ad with respect to the bounds of the
    /// screen.
    /// </summary>
    public enum AdPosition
    {
        Top = 0,
        Bottom = 1,
        TopLeft = 2,
        TopRight = 3,
        BottomLeft = 4,
        BottomRight = 5
    }
}
