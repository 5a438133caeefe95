/*
 * Ad placement positions and ad sizes, each with a fixed integer value.
 */
namespace AudienceNetwork
{
    public enum AdPosition
    {
        CUSTOM = 0,
        TOP = 1,
        BOTTOM = 2
    }

    public enum AdSize
    {
        BANNER_HEIGHT_50 = 0,
        BANNER_HEIGHT_90 = 1,
        RECTANGLE_HEIGHT_250 = 2
    }
}
