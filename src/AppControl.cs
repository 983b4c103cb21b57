/*
 * Holds one static flag, ShouldRestart, starting false and writable by any code.
 */
namespace Bing
{
    public static class AppControl
    {
        public static bool ShouldRestart = false;
    }
}
