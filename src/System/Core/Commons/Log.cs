/*
 * Writes one-line warnings to standard error, adding the exception's full type name and message
 * when one is given. It writes nothing unless LoggerSwitch.WarnOutputOn is true.
 */
namespace System.Core.Commons
{
    using System;

    /// <summary>
    /// 日志：每条一行，写到标准错误
    /// </summary>
    public static class Log
    {
        public static void Warn(string message)
        {
            Warn(message, null);
        }

        public static void Warn(string message, Exception ex)
        {
            if (LoggerSwitch.WarnOutputOn)
            {
                Console.Error.WriteLine("WARN " + message
                    + (null == ex ? string.Empty : " " + ex.GetType().FullName + ": " + ex.Message));
            }
        }
    }
}
