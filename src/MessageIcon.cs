/*
 * Seven message icon kinds numbered 0 to 6; Information is the zero default.
 */
namespace Bing
{
    public enum MessageIcon
    {
        Information = 0,
        Question = 1,
        Warning = 2,
        WarningOKCancel = 3,
        Hand = 4,
        Stop = 5,
        StopOKCancel = 6,
    }
}
