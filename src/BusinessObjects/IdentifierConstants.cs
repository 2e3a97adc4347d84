namespace WELMEDEX.BusinessObjects.Definitions.Constants
{
    /// <summary>
    /// The format of an object identifier: a type code of two to five letters, a hyphen, six digits
    /// and the suffix "-ENV", for example PRT-004711-ENV. The suffix may be missing in a document.
    /// </summary>
    public static class IdentifierConstants
    {
        /// <summary>
        /// Suffix that ends every full object identifier.
        /// </summary>
        public const string IdentifierPatternSuffix = "-ENV";

        /// <summary>
        /// Finds an object identifier, with or without its suffix, as a word of its own.
        /// </summary>
        public const string ObjectIdentifierPattern = @"\b[A-Z]{2,5}-\d{6}(?:" + IdentifierPatternSuffix + @")?\b";
    }
}
