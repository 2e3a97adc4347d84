/*
 * Holds the string constants shared by the smart tag classes: the one smart tag type name, the
 * host application name prefixes and the COM add-in name to look up in each host.
 */
namespace WELMEDEX.Office.SmarTags
{
    public class Constants
    {
        public const string EnoviaSmartTagNamespace = "WELMEDEX.Office.SmarTags#EnoviaSmartTag";

        /// <summary>
        /// Application Names
        /// </summary>
        public class ApplicationNames
        {
            /// <summary>
            /// The trailing dot is part of each prefix, because GetCOMAddIn matches these with a
            /// case-insensitive StartsWith.
            /// </summary>
            public const string Word = "Word.Application.";
            public const string Excel = "Excel.Application.";
            public const string PowerPoint = "PowerPoint.Application.";
            public const string Outlook = "Outlook.Application.";
        }

        public class AddInNames
        {
            public const string Word = "3DEXPERIENCE.Word.AddIn";
            public const string Excel = "3DEXPERIENCE.Excel.AddIn";
            public const string PowerPoint = "3DEXPERIENCE.PowerPoint.AddIn";
            public const string Outlook = "3DEXPERIENCE.Outlook.AddIn";
        }
    }
}
