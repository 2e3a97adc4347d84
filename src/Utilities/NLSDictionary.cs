using System.Resources;

namespace WELMEDEX.Utilities
{
    /// <summary>
    /// Texts shown to the user, in the user's language, from the string table NLSStrings.resx.
    /// </summary>
    public static class NLSDictionary
    {
        private static readonly ResourceManager m_resources =
            new ResourceManager("WELMEDEX.Office.SmarTags.Resources.NLSStrings", typeof(NLSDictionary).Assembly);

        /// <summary>
        /// Gets the text of a key in the current UI culture.
        /// </summary>
        public static string Translate(string key)
        {
            return m_resources.GetString(key);
        }
    }
}
