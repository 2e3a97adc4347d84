// Stand-in for Office: hands a managed stand-in over as a COM object, as Office hands its objects.
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;

namespace OfficeStandIn
{
    /// <summary>
    /// Mono gives a runtime-callable wrapper only for an interface pointer that it does not know as
    /// its own. A copy of the stand-in's pointer (vtable, owner) is such a pointer: calls through it
    /// still reach the stand-in, and Marshal.ReleaseComObject accepts the wrapper. QueryInterface
    /// on a copy hands out copies too, so that objects which a wrapped stand-in returns reach the
    /// caller as wrappers as well. A copy keeps pointing at the stand-in's wrapper, so that wrapper
    /// must never be freed: Mono frees it from the stand-in's finalizer, which is suppressed.
    /// </summary>
    public static class ComObjects
    {
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate int QueryInterfaceFunction(IntPtr self, ref Guid iid, out IntPtr result);

        private static readonly QueryInterfaceFunction m_queryInterface = QueryInterface;
        private static readonly IntPtr m_queryInterfacePointer = Marshal.GetFunctionPointerForDelegate(m_queryInterface);
        private static QueryInterfaceFunction m_originalQueryInterface;

        /// <summary>
        /// Gets a COM wrapper whose calls reach the stand-in.
        /// </summary>
        public static T Wrap<T>(T standIn) where T : class
        {
            return (T)Marshal.GetObjectForIUnknown(Copy(Marshal.GetIUnknownForObject(standIn)));
        }

        /// <summary>
        /// Makes each new instance of a ComImport class a COM wrapper whose calls reach the stand-in,
        /// as a new application object reaches the running application. Mono creates such an
        /// instance through the callback that ExtensibleClassFactory holds for its class.
        /// </summary>
        public static void Register(Type comClass, object standIn)
        {
            var callbacks = (Hashtable)typeof(ExtensibleClassFactory).GetField("hashtable", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            callbacks[comClass] = new ObjectCreationDelegate(aggregator => Copy(Marshal.GetIUnknownForObject(standIn)));
        }

        private static IntPtr Copy(IntPtr unknown)
        {
            GC.SuppressFinalize(Marshal.GetObjectForIUnknown(unknown));
            var vtable = Marshal.ReadIntPtr(unknown);
            var queryInterface = Marshal.ReadIntPtr(vtable);
            if (queryInterface != m_queryInterfacePointer)
            {
                if (m_originalQueryInterface == null)
                {
                    m_originalQueryInterface = (QueryInterfaceFunction)Marshal.GetDelegateForFunctionPointer(queryInterface, typeof(QueryInterfaceFunction));
                }

                Marshal.WriteIntPtr(vtable, m_queryInterfacePointer);
            }

            var copy = Marshal.AllocHGlobal(2 * IntPtr.Size);
            Marshal.WriteIntPtr(copy, vtable);
            Marshal.WriteIntPtr(copy, IntPtr.Size, Marshal.ReadIntPtr(unknown, IntPtr.Size));
            return copy;
        }

        private static int QueryInterface(IntPtr self, ref Guid iid, out IntPtr result)
        {
            var hresult = m_originalQueryInterface(self, ref iid, out result);
            if (hresult == 0)
            {
                result = Copy(result);
            }

            return hresult;
        }
    }
}
