using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using WELMEDEX.BusinessObjects;
using WELMEDEX.BusinessObjects.Definitions.Constants;
using WELMEDEX.Utilities;
using Microsoft.Office.Core;
using SmartTagApp = Microsoft.Office.Interop.SmartTag;

namespace WELMEDEX.Office.SmarTags
{
    [Guid("A7329F2E-EBD3-4ab5-89FA-1A70E60C1545")]
    [ProgId("WELMEDEX.Office.SmarTags.EnoviaSTRecognizer")]
    [ComVisible(true)]
    public class EnoviaSTRecognizer : SmartTagApp.ISmartTagRecognizer, SmartTagApp.ISmartTagRecognizer2
    {
        #region Constants

        public const string RecognizerProgramId = "WELMEDEX.Office.SmarTags.EnoviaSTRecognizer";
        private const string RecognizerNameKey = "lbl_EnoviaSmartTagRecognizer";
        private const string SmartTagRecognizerDescriptionKey = "desc_EnoviaSmartTagRecognizer";
        /// <summary>
        /// This recognizer emits one smart tag type, the namespace from Constants.
        /// </summary>
        private const int NumberOfSmartTags = 1; 

        #endregion Constants

        private Regex m_rgx;

        public EnoviaSTRecognizer()
        {
            // Case-insensitive matching; with Multiline set, ^ and $ in the pattern match at each
            // line break within the text.
            m_rgx = new Regex(IdentifierConstants.ObjectIdentifierPattern, RegexOptions.IgnoreCase | RegexOptions.Multiline);
        }

        #region Properties

        /// <summary>
        /// ProgId to be known on registration.
        /// </summary>
        public string ProgId
        {
            get { return RecognizerProgramId; }
        }

        public int SmartTagCount
        {
            get { return NumberOfSmartTags; }
        }

        #endregion Properties

        #region ISmartTagRecognizer Members

        /// <summary>
        /// Gets the recognizer name.
        /// </summary>
        /// <param name="LocaleID">Language.</param>
        /// <returns>Returns the name of the recognizer.</returns>
        public string get_Name(int LocaleID)
        {
            return NLSDictionary.Translate(RecognizerNameKey);
        }

        /// <summary>
        /// Recognizes the smart tags within the text.
        /// </summary>
        /// <param name="Text">The phrase to be analyzed.</param>
        /// <param name="DataType">The type of data.</param>
        /// <param name="LocaleID">Language.</param>
        /// <param name="RecognizerSite">Smart Tag context.</param>
        public void Recognize(string Text, SmartTagApp.IF_TYPE DataType, int LocaleID, SmartTagApp.ISmartTagRecognizerSite RecognizerSite)
        {
        }

        /// <summary>
        /// Recognizes the smart tags within the text.
        /// </summary>
        /// <param name="Text">The phrase to be analyzed.</param>
        /// <param name="DataType">The type of data.</param>
        /// <param name="LocaleID">Language.</param>
        /// <param name="RecognizerSite2">Smart Tag context.</param>
        /// <param name="ApplicationName">The name of the Host application.</param>
        /// <param name="TokenList">See ISmartTagTokenList. When you implement the Recognize2 method, this parameter is a reference to a word-breaking object that contains information about the text and its tokenization.</param>
        public void Recognize2(string Text, SmartTagApp.IF_TYPE DataType, int LocaleID, SmartTagApp.ISmartTagRecognizerSite2 RecognizerSite2, string ApplicationName, SmartTagApp.ISmartTagTokenList TokenList)
        {
            var release = false;

            try
            {
                // A null Text throws here; the exception is logged and the COM arguments are still
                // released in the finally block.
                var matches = m_rgx.Matches(Text);

                foreach (Match match in matches)
                {
                    var smartTagText = match.Value;
                    // Smart tag positions are 1-based while Match.Index is 0-based. A match at
                    // index 0 is committed at position 1.
                    var startIndex = match.Index + 1;

                    // Each commit gets its own empty property bag. It is released right after the
                    // commit so that one reference per match does not pile up.
                    var propertyBag = RecognizerSite2.GetNewPropertyBag();
                    RecognizerSite2.CommitSmartTag2(Constants.EnoviaSmartTagNamespace, startIndex, smartTagText.Length, propertyBag);
                    Marshal.ReleaseComObject(propertyBag);
                }

                // The site and token list are released on the normal path here, and by the finally
                // block only when the scan failed. This keeps each from being released twice.
                try
                {
                    Marshal.ReleaseComObject(TokenList);
                    Marshal.ReleaseComObject(RecognizerSite2);
                }
                catch (Exception exception)
                {
                    AdapterDefinitionsUtil.Instance.Logger.LogException(exception, MethodBase.GetCurrentMethod().Name);
                }
            }
            catch (Exception exception)
            {
                release = true;
                AdapterDefinitionsUtil.Instance.Logger.LogException(exception, MethodBase.GetCurrentMethod().Name);
            }
            finally
            {
                if (release)
                {
                    Marshal.ReleaseComObject(TokenList);
                    Marshal.ReleaseComObject(RecognizerSite2);
                }
            }
        }

        /// <summary>
        /// Gets the recognizer description.
        /// </summary>
        /// <param name="LocaleID">Language.</param>
        /// <returns>Returns the Recognizer description</returns>
        public string get_Desc(int LocaleID)
        {
            return NLSDictionary.Translate(SmartTagRecognizerDescriptionKey);
        }

        /// <summary>
        /// Gets the name of the smart tag.
        /// </summary>
        /// <param name="SmartTagID">ID of the smart tag.</param>
        /// <returns>Returns the namespace of the smart tag.</returns>
        public string get_SmartTagName(int SmartTagID)
        {
            var smartTag = string.Empty;
            switch (SmartTagID)
            {
                case 1:
                    smartTag = Constants.EnoviaSmartTagNamespace;
                    break;
            }

            return smartTag;
        }

        public string get_SmartTagDownloadURL(int SmartTagID)
        {
            return string.Empty;
        }

        public void DisplayPropertyPage(int SmartTagID, int LocaleID)
        {
        }

        public void SmartTagInitialize(string ApplicationName)
        {
        }

        public bool get_PropertyPage(int SmartTagID, int LocaleID)
        {
            return false;
        }

        #endregion ISmartTagRecognizer Members
    }
}
