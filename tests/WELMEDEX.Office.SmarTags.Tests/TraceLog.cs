/*
 * Captures Trace output in memory while open, adding a listener on construction and removing it on
 * Dispose. Test parallelization is off because Trace.Listeners is shared by all tests in the
 * process.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WELMEDEX.Office.SmarTags.Tests
{
    /// <summary>
    /// Collects what the add-in logs to Trace while it is open.
    /// </summary>
    public sealed class TraceLog : IDisposable
    {
        private readonly StringWriter m_text = new StringWriter();
        private readonly TextWriterTraceListener m_listener;

        public TraceLog()
        {
            m_listener = new TextWriterTraceListener(m_text);
            Trace.Listeners.Add(m_listener);
        }

        public string Text
        {
            get { return m_text.ToString(); }
        }

        public void Dispose()
        {
            Trace.Listeners.Remove(m_listener);
        }
    }
}
