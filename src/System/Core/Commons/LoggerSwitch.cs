/*
 * Process-wide level flags, all false until something sets them; Log.Warn reads WarnOutputOn
 * before each write.
 */
namespace System.Core.Commons
{
    /// <summary>
    /// 日志级别开关
    /// </summary>
    public static class LoggerSwitch
    {
        public static bool ErrorOutputOn;
        public static bool WarnOutputOn;
        public static bool FatalOutputOn;
    }
}
