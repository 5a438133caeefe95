/// <summary>
/// Choices for what happens after a loop and which easing curve applies.
/// </summary>
public enum CPC_EAfterLoop
{
    Continue = 0,
    Stop = 1
}

public enum CPC_ECurveType
{
    EaseInAndOut = 0,
    Linear = 1,
    Custom = 2
}
