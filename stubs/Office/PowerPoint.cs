// Stand-in for PowerPoint's interop types (Microsoft.Office.Interop.PowerPoint).
using System.Runtime.InteropServices;
using Microsoft.Office.Core;
using OfficeStandIn;

namespace Microsoft.Office.Interop.PowerPoint
{
    public interface _Application
    {
        COMAddIns COMAddIns { get; }
    }

    /// <summary>
    /// A new one reaches the running PowerPoint, whose COM add-ins are loaded in RunningAddIns.
    /// </summary>
    public class ApplicationClass : _Application
    {
        public static readonly COMAddInCollection RunningAddIns = new COMAddInCollection();

        public COMAddIns COMAddIns
        {
            get { return RunningAddIns; }
        }
    }

    /// <summary>
    /// The text that a PowerPoint smart tag is on; the action does not read it.
    /// </summary>
    [ComImport, Guid("5C0C1E0A-8F2B-4C33-9D0E-0A7D1B6E4F40"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface TextRange
    {
    }
}

namespace OfficeStandIn
{
    [ComVisible(true)]
    public class PowerPointTextRange : Microsoft.Office.Interop.PowerPoint.TextRange
    {
    }
}
