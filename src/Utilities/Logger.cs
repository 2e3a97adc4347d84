using System;
using System.Diagnostics;

namespace WELMEDEX.Utilities
{
    /// <summary>
    /// Writes the add-in's failures to System.Diagnostics.Trace.
    /// </summary>
    public class Logger
    {
        /// <summary>
        /// Logs an exception together with the name of the method that caught it.
        /// </summary>
        public void LogException(Exception exception, string methodName)
        {
            Trace.TraceError("{0}: {1}", methodName, exception);
        }
    }
}
