// Stand-in for Outlook's interop types (Microsoft.Office.Interop.Outlook).
using System.Runtime.InteropServices;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Outlook
{
    [ComImport, Guid("5C0C1E0A-8F2B-4C33-9D0E-0A7D1B6E4F51"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface _Application
    {
        COMAddIns COMAddIns { get; }
    }

    /// <summary>
    /// A new one is a COM object that reaches the running Outlook, OutlookApplication.Running.
    /// </summary>
    [ComImport, Guid("5C0C1E0A-8F2B-4C33-9D0E-0A7D1B6E4F52")]
    public class ApplicationClass
    {
    }
}

namespace OfficeStandIn
{
    /// <summary>
    /// The running Outlook, with its loaded COM add-ins.
    /// </summary>
    [ComVisible(true)]
    public class OutlookApplication : Microsoft.Office.Interop.Outlook._Application
    {
        public static readonly OutlookApplication Running = new OutlookApplication();

        public readonly COMAddInCollection AddIns = new COMAddInCollection();

        static OutlookApplication()
        {
            ComObjects.Register(typeof(Microsoft.Office.Interop.Outlook.ApplicationClass), Running);
        }

        public COMAddIns COMAddIns
        {
            get { return AddIns; }
        }
    }
}
