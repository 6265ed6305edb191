/*
 * Log severity values, from plain log at 0 to error at 2.
 */
namespace Eternal
{
    /// <summary>
    /// 日志等级，与Log.Level的0/1/2对应
    /// </summary>
    public enum Level
    {
        Log = 0,
        Warning = 1,
        Error = 2
    }
}
