/*
 * Provides a COM smart tag action for Office hosts with one smart tag type
 * (Constants.EnoviaSmartTagNamespace) and two verbs, ids 1 and 2, each mapped to a fixed verb name
 * and a translated caption. When the user picks a verb, InvokeVerb2 finds the product's COM add-in
 * in the host that raised it, casts the add-in's Object to IExternalUtil and passes it the verb
 * name and the tagged text, with the identifier suffix appended if missing. The host is chosen
 * from the application name prefix, and a Word range whose application has no reachable active
 * window is sent to the Outlook add-in instead. COM references received from the host are released
 * once the action has run or has failed.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using WELMEDEX.BusinessObjects;
using WELMEDEX.BusinessObjects.Definitions.Constants;
using WELMEDEX.Office.SmarTags.Interfaces;
using WELMEDEX.UILogic.COM.Interfaces;
using WELMEDEX.Utilities;
using Microsoft.Office.Core;
using SmartTagApp = Microsoft.Office.Interop.SmartTag;
using WordApp = Microsoft.Office.Interop.Word;
using WordApplication = Microsoft.Office.Interop.Word.Application;
using ExcelApp = Microsoft.Office.Interop.Excel;
using PowerPointApp = Microsoft.Office.Interop.PowerPoint;
using OutlookApp = Microsoft.Office.Interop.Outlook;

namespace WELMEDEX.Office.SmarTags
{
    [Guid("A5036688-6888-4221-A7F9-054DA0B31ACD")]
    [ProgId("WELMEDEX.Office.SmarTags.EnoviaSTAction")]
    [ComVisible(true)]
    public class EnoviaSTAction : SmartTagApp.ISmartTagAction, SmartTagApp.ISmartTagAction2
    {
        #region Constants

        private const string ActionProgramId = "WELMEDEX.Office.SmarTags.EnoviaSTAction";
        private const string ActionNameKey = "lbl_EnoviaSmartTagAction";
        private const string SmartTagDescriptionKey = "desc_EnoviaSmartTagAction";
        /// <summary>
        /// get_VerbID returns the index unchanged, so verb indices 1 and 2 are also the ids that
        /// get_VerbNameFromID and get_VerbCaptionFromID2 handle; changing this count needs matching
        /// cases there.
        /// </summary>
        private const int NumberOfVerbs = 2;
        /// <summary>
        /// Only one smart tag type, this add-on's namespace, has actions.
        /// </summary>
        private const int NumberOfSmartTags = 1;

        #endregion Constants

        #region Properties

        public string ProgId
        {
            get { return ActionProgramId; }
        }

        public int SmartTagCount
        {
            get
            {
                return NumberOfSmartTags;
            }
        }

        #endregion Properties

        #region ISmartTagAction Members

        public string get_Name(int LocaleID)
        {
            return NLSDictionary.Translate(ActionNameKey);
        }

        public string get_Desc(int LocaleID)
        {
            return NLSDictionary.Translate(SmartTagDescriptionKey);
        }

        /// <summary>
        /// Only id 1 maps to the namespace; any other id gives an empty string.
        /// </summary>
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

        public string get_SmartTagCaption(int SmartTagID, int LocaleID)
        {
            return NLSDictionary.Translate(ActionNameKey);
        }

        /// <summary>
        /// The match is an exact, case-sensitive switch on the namespace; any other name gets no
        /// verbs.
        /// </summary>
        public int get_VerbCount(string SmartTagName)
        {
            switch (SmartTagName)
            {
                case Constants.EnoviaSmartTagNamespace:
                    return NumberOfVerbs;
            }

            return 0;
        }

        public int get_VerbID(string SmartTagName, int VerbIndex)
        {
            return VerbIndex;
        }

        public string get_VerbNameFromID(int VerbID)
        {
            switch (VerbID)
            {
                case 1:
                    return "DisplayProfileCard";
                case 2:
                    return "DisplayRevisionsVersions";
            }

            return string.Empty;
        }

        /// <summary>
        /// Returns an empty string for every id; the captions come only from
        /// get_VerbCaptionFromID2.
        /// </summary>
        public string get_VerbCaptionFromID(int VerbID, string ApplicationName, int LocaleID)
        {
            return string.Empty;
        }

        public string get_VerbCaptionFromID2(int VerbID, string ApplicationName, int LocaleID, SmartTagApp.ISmartTagProperties Properties, string Text, string Xml, object Target)
        {
            switch (VerbID)
            {
                case 1:
                    return NLSDictionary.Translate("lbl_ShowProperties"); // Show Properties
                case 2:
                    return NLSDictionary.Translate("lbl_Revisions"); // Revisions
            }

            return string.Empty;
        }

        /// <summary>
        /// Ignores its arguments and releases none of them; the verb is handled in InvokeVerb2.
        /// </summary>
        public void InvokeVerb(int VerbID, string ApplicationName, object Target, SmartTagApp.ISmartTagProperties Properties, string Text, string Xml)
        {
            // 
            // Does not do anything!
            //
        }

        /// <summary>
        /// Invokes the Verb selected by the user
        /// </summary>
        /// <param name="VerbID">The selected Verb's ID</param>
        /// <param name="ApplicationName">The curent host's app name</param>
        /// <param name="Target">The Word Range or Excel's Range</param>
        /// <param name="Properties">The SmartTag's properties</param>
        /// <param name="Text">The Smart Tag's string</param>
        /// <param name="Xml">The Xml associated with the smart tag's string</param>
        /// <param name="LocaleID">LCID for the Application</param>
        public void InvokeVerb2(int VerbID, string ApplicationName, object Target, SmartTagApp.ISmartTagProperties Properties, string Text, string Xml, int LocaleID)
        {
            // Set only when the outer try fails, so the finally block releases Target and
            // Properties just on that path and not a second time after the normal release.
            var release = false;
            try
            {
                // GetCOMAddIn returns null for an unrecognised host or a null Word or Excel
                // target; reading Object then throws, which the outer catch logs.
                var addIn = GetCOMAddIn(ApplicationName, Target);
                var externalUtil = (IExternalUtil)addIn.Object;

                // make sure the identifier ends with the expected suffix
                var identifier = FixMissingSmartTagSuffixIssue(Text);

                // For example, VerbID 2 passes "DisplayRevisionsVersions"; an unknown id passes an
                // empty string.
                externalUtil.ExecuteSmartTagAction(get_VerbNameFromID(VerbID), identifier);

                // A failed release is caught here, so it is only logged and does not set release
                // or cause a second release in finally.
                try
                {
                    Marshal.ReleaseComObject(Target);
                    Marshal.ReleaseComObject(Properties);
                    Marshal.ReleaseComObject(addIn);
                }
                catch(Exception exception)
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
                    Marshal.ReleaseComObject(Target);
                    Marshal.ReleaseComObject(Properties);
                }
            }
        }

        /// <summary>
        /// Appends IdentifierPatternSuffix only when the text does not already end with it: with
        /// suffix S, "ABC" becomes "ABC"+S and "ABC"+S stays as it is. Null text throws, and
        /// InvokeVerb2's outer catch logs the exception.
        /// </summary>
        private string FixMissingSmartTagSuffixIssue(string text)
        {
            if (!text.EndsWith(IdentifierConstants.IdentifierPatternSuffix))
            {
                text = text + IdentifierConstants.IdentifierPatternSuffix;
            }

            return text;
        }

        /// <summary>
        /// Tests the Word, Excel and PowerPoint prefixes in that order. Word and Excel reach the
        /// add-in through the range's own Application, so they need a non-null target. PowerPoint
        /// ignores the target, and unmatched names return null.
        /// </summary>
        private COMAddIn GetCOMAddIn(string applicationName, object target)
        {
            COMAddIn addIn = null;

            if (applicationName.StartsWith(Constants.ApplicationNames.Word, StringComparison.InvariantCultureIgnoreCase))
            {
                if (target != null)
                {
                    var range = (WordApp.Range)target;

                    // If the Word application's active window cannot be read, the Outlook add-in
                    // is returned in place of the Word add-in.
                    if (IsOutlook(range.Application))
                    {
                        return GetOutlookAddIn();
                    }

                    object addinName = Constants.AddInNames.Word;
                    addIn = range.Application.COMAddIns.Item(ref addinName);
                }
            }
            else if (applicationName.StartsWith(Constants.ApplicationNames.Excel, StringComparison.InvariantCultureIgnoreCase))
            {
                if (target != null)
                {
                    var range = (ExcelApp.Range)target;
                    object addinName = Constants.AddInNames.Excel;

                    addIn = range.Application.COMAddIns.Item(ref addinName);
                }
            }
            else if (applicationName.StartsWith(Constants.ApplicationNames.PowerPoint, StringComparison.InvariantCultureIgnoreCase))
            {
                // This creates a PowerPoint application object just for the lookup; the finally
                // block releases it even when Item throws.
                var app = new PowerPointApp.ApplicationClass();
                object addinName = Constants.AddInNames.PowerPoint;

                try
                {
                    addIn = ((PowerPointApp._Application) app).COMAddIns.Item(ref addinName);
                }
                finally
                {
                    Marshal.ReleaseComObject(app);
                }
            }

            return addIn;
        }

        /// <summary>
        /// Follows the same pattern as the PowerPoint branch: it creates an Outlook application
        /// object, looks up the add-in by name and releases the application object in finally.
        /// </summary>
        private COMAddIn GetOutlookAddIn()
        {
            var app = new OutlookApp.ApplicationClass();
            object name = Constants.AddInNames.Outlook;
            COMAddIn addIn;
            try
            {
                addIn = ((OutlookApp._Application)app).COMAddIns.Item(ref name);
            }
            finally
            {
                Marshal.ReleaseComObject(app);
            }

            return addIn;
        }

        /// <summary>
        /// Reading ActiveWindow is only a probe whose value is discarded: any exception means true
        /// and a successful read means false.
        /// </summary>
        private bool IsOutlook(WordApplication wordApp)
        {
            try
            {
                var window = wordApp.ActiveWindow;
                return false;
            }
            catch
            {
                return true;
            }
        }

        public void SmartTagInitialize(string ApplicationName)
        {
            //
            // Does not do anything
            //
        }

        /// <summary>
        /// Returns false for every verb, so captions are treated as fixed.
        /// </summary>
        public bool get_IsCaptionDynamic(int VerbID, string ApplicationName, int LocaleID)
        {
            //
            // We are not using dynamic captions
            //

            return false;
        }

        /// <summary>
        /// Returns true for every verb and host.
        /// </summary>
        public bool get_ShowSmartTagIndicator(int VerbID, string ApplicationName, int LocaleID)
        {
            return true;
        }

        #endregion ISmartTagAction Members
    }
}
