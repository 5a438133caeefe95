/// <summary>
/// Which axes a billboard turns on to face the camera.
/// </summary>
public enum RenderBillBoardType
{
    Normal = 0,
    Horizontal = 1,
    Vertical = 2
}
