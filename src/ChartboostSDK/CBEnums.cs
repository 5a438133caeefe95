/*
 * Chartboost settings: reasons a click can fail, level types for progress reporting, and status
 * bar handling modes.
 */
namespace ChartboostSDK
{
    public enum CBClickError
    {
        UriInvalid = 0,
        UriUnrecognized = 1,
        AgeGateFailure = 2,
        Internal = 3
    }

    public enum CBLevelType
    {
        /// <summary>
        /// Numbering starts at 1 here, while the other two enums start at 0.
        /// </summary>
        HIGHEST_LEVEL_REACHED = 1,
        CURRENT_AREA = 2,
        CHARACTER_LEVEL = 3,
        OTHER_SEQUENTIAL = 4,
        OTHER_NONSEQUENTIAL = 5
    }

    public enum CBStatusBarBehavior
    {
        Ignore = 0,
        RespectButtons = 1,
        Respect = 2
    }
}
