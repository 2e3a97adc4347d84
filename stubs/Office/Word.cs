// Stand-in for Word's interop types (Microsoft.Office.Interop.Word): a range and its application,
// which is also what Outlook's mail editor hands a smart tag action.
using System.Runtime.InteropServices;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;

namespace Microsoft.Office.Interop.Word
{
    [ComImport, Guid("5C0C1E0A-8F2B-4C33-9D0E-0A7D1B6E4F20"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface Range
    {
        Application Application { get; }
    }

    [ComImport, Guid("5C0C1E0A-8F2B-4C33-9D0E-0A7D1B6E4F21"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface _Application
    {
        object ActiveWindow { get; }
        COMAddIns COMAddIns { get; }
    }

    [ComImport, Guid("5C0C1E0A-8F2B-4C33-9D0E-0A7D1B6E4F22"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface Application : _Application
    {
    }
}

namespace OfficeStandIn
{
    /// <summary>
    /// A running Word, or Outlook's mail editor, which is a Word without an active window.
    /// </summary>
    [ComVisible(true)]
    public class WordApplication : Application
    {
        private readonly bool m_outlookEditor;

        public readonly COMAddInCollection AddIns = new COMAddInCollection();

        public WordApplication(bool outlookEditor)
        {
            m_outlookEditor = outlookEditor;
        }

        /// <summary>
        /// Throws in Outlook's mail editor; elsewhere null, since the stand-in has no windows.
        /// </summary>
        public object ActiveWindow
        {
            get
            {
                if (m_outlookEditor)
                {
                    throw new COMException("Outlook's mail editor has no active window.");
                }

                return null;
            }
        }

        public COMAddIns COMAddIns
        {
            get { return AddIns; }
        }
    }

    [ComVisible(true)]
    public class WordRange : Range
    {
        private readonly WordApplication m_application;

        public WordRange(WordApplication application)
        {
            m_application = application;
        }

        public Application Application
        {
            get { return ComObjects.Wrap<Application>(m_application); }
        }
    }
}
