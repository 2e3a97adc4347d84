// Stand-in for Excel's interop types (Microsoft.Office.Interop.Excel): a range and its application.
using System.Runtime.InteropServices;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Excel;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// The library's Range has many more members; this one offers only Application.
    /// </summary>
    [ComImport, Guid("5C0C1E0A-8F2B-4C33-9D0E-0A7D1B6E4F30"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface Range
    {
        Application Application { get; }
    }

    [ComImport, Guid("5C0C1E0A-8F2B-4C33-9D0E-0A7D1B6E4F31"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface _Application
    {
        COMAddIns COMAddIns { get; }
    }

    [ComImport, Guid("5C0C1E0A-8F2B-4C33-9D0E-0A7D1B6E4F32"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface Application : _Application
    {
    }
}

namespace OfficeStandIn
{
    [ComVisible(true)]
    public class ExcelApplication : Application
    {
        public readonly COMAddInCollection AddIns = new COMAddInCollection();

        public COMAddIns COMAddIns
        {
            get { return AddIns; }
        }
    }

    [ComVisible(true)]
    public class ExcelRange : Range
    {
        private readonly ExcelApplication m_application;

        public ExcelRange(ExcelApplication application)
        {
            m_application = application;
        }

        public Application Application
        {
            get { return ComObjects.Wrap<Application>(m_application); }
        }
    }
}
