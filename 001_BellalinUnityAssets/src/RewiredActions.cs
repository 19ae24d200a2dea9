/// <summary>
/// Holds the integer action ids used to query Rewired input. Each id carries a category and
/// friendly name through Rewired's ActionIdFieldInfo attribute. The ids run from 0 to 8 with no
/// gaps.
/// </summary>
public static class RewiredActions
{
    // Default
 
    [Rewired.Dev.ActionIdFieldInfo(categoryName="Default", friendlyName = "HorizontalAxis")]
    public const int HorizontalAxis = 0; 

    /// <summary>
    /// Each value is a const, so it is copied into calling code at compile time. Renumbering one
    /// means rebuilding the callers.
    /// </summary>
    [Rewired.Dev.ActionIdFieldInfo(categoryName="Default", friendlyName = "VerticalAxis")]
    public const int VerticalAxis = 1; 

    [Rewired.Dev.ActionIdFieldInfo(categoryName="Default", friendlyName = "TriggerAxis")]
    public const int TriggerAxis = 2; 

    /// <summary>
    /// Button ids start here at 3, after the three axis ids 0 to 2.
    /// </summary>
    [Rewired.Dev.ActionIdFieldInfo(categoryName="Default", friendlyName = "StartButton")]
    public const int StartButton = 3; 

    [Rewired.Dev.ActionIdFieldInfo(categoryName="Default", friendlyName = "BackButton")]
    public const int BackButton = 4; 

    /// <summary>
    /// The face buttons A, B, X and Y take the consecutive ids 5 through 8.
    /// </summary>
    [Rewired.Dev.ActionIdFieldInfo(categoryName="Default", friendlyName = "AButton")]
    public const int AButton = 5; 

    [Rewired.Dev.ActionIdFieldInfo(categoryName="Default", friendlyName = "BButton")]
    public const int BButton = 6; 

    [Rewired.Dev.ActionIdFieldInfo(categoryName="Default", friendlyName = "XButton")]
    public const int XButton = 7; 

    [Rewired.Dev.ActionIdFieldInfo(categoryName="Default", friendlyName = "YButton")]
    public const int YButton = 8; 
}
