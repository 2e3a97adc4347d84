using WELMEDEX.Utilities;

namespace WELMEDEX.BusinessObjects
{
    /// <summary>
    /// Shared services of the add-in, such as its logger.
    /// </summary>
    public class AdapterDefinitionsUtil
    {
        private static readonly AdapterDefinitionsUtil m_instance = new AdapterDefinitionsUtil();

        private readonly Logger m_logger = new Logger();

        public static AdapterDefinitionsUtil Instance
        {
            get { return m_instance; }
        }

        public Logger Logger
        {
            get { return m_logger; }
        }
    }
}
