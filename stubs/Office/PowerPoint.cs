// Stand-in for PowerPoint's interop types (Microsoft.Office.Interop.PowerPoint).
using System.Runtime.InteropServices;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.PowerPoint
{
    [ComImport, Guid("5C0C1E0A-8F2B-4C33-9D0E-0A7D1B6E4F41"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface _Application
    {
        COMAddIns COMAddIns { get; }
    }

    /// <summary>
    /// A new one is a COM object that reaches the running PowerPoint, PowerPointApplication.Running.
    /// </summary>
    [ComImport, Guid("5C0C1E0A-8F2B-4C33-9D0E-0A7D1B6E4F42")]
    public class ApplicationClass
    {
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
    /// <summary>
    /// The running PowerPoint, with its loaded COM add-ins.
    /// </summary>
    [ComVisible(true)]
    public class PowerPointApplication : Microsoft.Office.Interop.PowerPoint._Application
    {
        public static readonly PowerPointApplication Running = new PowerPointApplication();

        public readonly COMAddInCollection AddIns = new COMAddInCollection();

        static PowerPointApplication()
        {
            ComObjects.Register(typeof(Microsoft.Office.Interop.PowerPoint.ApplicationClass), Running);
        }

        public COMAddIns COMAddIns
        {
            get { return AddIns; }
        }
    }

    [ComVisible(true)]
    public class PowerPointTextRange : Microsoft.Office.Interop.PowerPoint.TextRange
    {
    }
}
