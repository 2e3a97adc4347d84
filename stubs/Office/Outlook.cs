// Stand-in for Outlook's interop types (Microsoft.Office.Interop.Outlook).
using Microsoft.Office.Core;
using OfficeStandIn;

namespace Microsoft.Office.Interop.Outlook
{
    public interface _Application
    {
        COMAddIns COMAddIns { get; }
    }

    /// <summary>
    /// A new one reaches the running Outlook, whose COM add-ins are loaded in RunningAddIns.
    /// </summary>
    public class ApplicationClass : _Application
    {
        public static readonly COMAddInCollection RunningAddIns = new COMAddInCollection();

        public COMAddIns COMAddIns
        {
            get { return RunningAddIns; }
        }
    }
}
