// Stand-in for Office's shared COM add-in types (Microsoft.Office.Core) and for the add-ins that a
// host application has loaded.
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;

namespace Microsoft.Office.Core
{
    [ComImport, Guid("5C0C1E0A-8F2B-4C33-9D0E-0A7D1B6E4F10"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface COMAddIn
    {
        object Object { get; }
    }

    [ComImport, Guid("5C0C1E0A-8F2B-4C33-9D0E-0A7D1B6E4F11"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface COMAddIns
    {
        COMAddIn Item(ref object Index);
    }
}

namespace OfficeStandIn
{
    [ComVisible(true)]
    public class LoadedCOMAddIn : COMAddIn
    {
        private readonly object m_object;

        public LoadedCOMAddIn(object addInObject)
        {
            m_object = addInObject;
        }

        public object Object
        {
            get { return m_object; }
        }
    }

    /// <summary>
    /// The COM add-ins loaded in one host application, by ProgId.
    /// </summary>
    [ComVisible(true)]
    public class COMAddInCollection : COMAddIns
    {
        private readonly Dictionary<string, LoadedCOMAddIn> m_addIns = new Dictionary<string, LoadedCOMAddIn>();

        /// <summary>
        /// Loads an add-in object under a ProgId, as the host does at start.
        /// </summary>
        public void Load(string progId, object addInObject)
        {
            m_addIns[progId] = new LoadedCOMAddIn(addInObject);
        }

        /// <summary>
        /// Gets the add-in loaded under the ProgId in Index; throws for one that is not loaded.
        /// </summary>
        public COMAddIn Item(ref object Index)
        {
            LoadedCOMAddIn addIn;
            if (!m_addIns.TryGetValue((string)Index, out addIn))
            {
                throw new COMException("No COM add-in is loaded under " + Index + ".");
            }

            return ComObjects.Wrap<COMAddIn>(addIn);
        }
    }
}
