using System;
using System.Diagnostics;

namespace Ac.Logging
{
    /// <summary>
    /// Writes log entries through System.Diagnostics.Trace, so the host's trace listeners get them.
    /// </summary>
    public static class LoggerInternal
    {
        public static void WriteLine(string message, Exception ex, LogType type)
        {
            Trace.WriteLine(message + Environment.NewLine + ex, type.ToString());
        }
    }
}
