using System;
using System.IO;
using System.Runtime.InteropServices;
using OfficeStandIn;
using WELMEDEX.UILogic.COM.Interfaces;
using WordApp = Microsoft.Office.Interop.Word;
using ExcelApp = Microsoft.Office.Interop.Excel;
using PowerPointApp = Microsoft.Office.Interop.PowerPoint;

namespace WELMEDEX.Office.SmarTags.Example
{
    /// <summary>
    /// Office's part for one host, in the Office stand-in: the host's companion add-in is loaded,
    /// and each smart tag action gets a new target, as a COM object, from the host.
    /// </summary>
    public class OfficeHost
    {
        private readonly Func<object> m_newTarget;

        private OfficeHost(string applicationName, Func<object> newTarget)
        {
            ApplicationName = applicationName;
            m_newTarget = newTarget;
        }

        /// <summary>
        /// The application name that the host hands the recognizer and the action.
        /// </summary>
        public string ApplicationName { get; private set; }

        /// <summary>
        /// Starts Word, Excel, PowerPoint or Outlook with the add-in loaded under that host's ProgId.
        /// Outlook's mail editor is a Word. Any other host is unknown to the add-in.
        /// </summary>
        public static OfficeHost Start(string host, IExternalUtil addIn)
        {
            switch (host)
            {
                case "Word":
                    var word = new WordApplication(false);
                    word.AddIns.Load(Constants.AddInNames.Word, addIn);
                    return new OfficeHost("Word.Application.16", () => ComObjects.Wrap<WordApp.Range>(new WordRange(word)));
                case "Outlook":
                    OutlookApplication.Running.AddIns.Load(Constants.AddInNames.Outlook, addIn);
                    var editor = new WordApplication(true);
                    return new OfficeHost("Word.Application.16", () => ComObjects.Wrap<WordApp.Range>(new WordRange(editor)));
                case "Excel":
                    var excel = new ExcelApplication();
                    excel.AddIns.Load(Constants.AddInNames.Excel, addIn);
                    return new OfficeHost("Excel.Application.16", () => ComObjects.Wrap<ExcelApp.Range>(new ExcelRange(excel)));
                case "PowerPoint":
                    PowerPointApplication.Running.AddIns.Load(Constants.AddInNames.PowerPoint, addIn);
                    return new OfficeHost("PowerPoint.Application.16", () => ComObjects.Wrap<PowerPointApp.TextRange>(new PowerPointTextRange()));
                default:
                    return new OfficeHost(host + ".Application.16", () => ComObjects.Wrap<PowerPointApp.TextRange>(new PowerPointTextRange()));
            }
        }

        public object NewTarget()
        {
            return m_newTarget();
        }
    }

    /// <summary>
    /// The host's companion add-in: prints each smart tag action that it gets.
    /// </summary>
    [ComVisible(true)]
    public class PrintingAddIn : IExternalUtil
    {
        private readonly string m_host;
        private readonly TextWriter m_output;

        public PrintingAddIn(string host, TextWriter output)
        {
            m_host = host;
            m_output = output;
        }

        public void ExecuteSmartTagAction(string verbName, string value)
        {
            m_output.WriteLine("  {0} add-in received: {1} {2}", m_host, verbName, value);
        }
    }
}
