/*
 * Three status bar modes; Ignore is zero and so the default.
 */
namespace ChartboostSDK
{
    public enum CBStatusBarBehavior
    {
        Ignore,
        RespectButtons,
        Respect
    }
}
