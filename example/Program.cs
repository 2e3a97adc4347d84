/*
 * Runs the smart tag recognizer and action outside Office for the host named first on the command
 * line. The host is started with an add-in that prints what it gets. The whole text goes to
 * Recognize2 as one paragraph, and a RecognizerSite collects each committed tag. Every verb of
 * every tag is then captioned, printed and invoked with a fresh target from the host.
 */
using System;
using OfficeStandIn;
using Microsoft.Office.Interop.SmartTag;

namespace WELMEDEX.Office.SmarTags.Example
{
    /// <summary>
    /// Does Office's part: loads the recognizer and the action, recognizes the text, and runs every
    /// verb on every smart tag found. Usage: Example.exe HOST [TEXT]; without TEXT, reads stdin.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Windows locale ID of US English, passed to every call that takes a locale.
        /// </summary>
        private const int LocaleID = 1033;

        public static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.Error.WriteLine("Usage: Example.exe Word|Excel|PowerPoint|Outlook [TEXT]");
                // Exit code 2 marks a usage error; 0 marks a completed run.
                return 2;
            }

            var host = args[0];
            var text = args.Length > 1 ? args[1] : Console.In.ReadToEnd();
            var office = OfficeHost.Start(host, new PrintingAddIn(host, Console.Out));

            ISmartTagRecognizer recognizer = new EnoviaSTRecognizer();
            ISmartTagAction action = new EnoviaSTAction();
            Console.WriteLine("Recognizer: {0} - {1}", recognizer.get_Name(LocaleID), recognizer.get_Desc(LocaleID));
            Console.WriteLine("Action: {0} - {1}", action.get_Name(LocaleID), action.get_Desc(LocaleID));

            var site = new RecognizerSite();
            ((ISmartTagRecognizer2)recognizer).Recognize2(text, IF_TYPE.IF_TYPE_PARA, LocaleID, ComObjects.Wrap<ISmartTagRecognizerSite2>(site),
                office.ApplicationName, ComObjects.Wrap<ISmartTagTokenList>(new TokenList()));
            Console.WriteLine("{0} smart tag(s) in {1}", site.Committed.Count, office.ApplicationName);

            foreach (var smartTag in site.Committed)
            {
                // Start is 1-based, so a tag at Start 1 with Length 14 is Substring(0, 14).
                var tagText = text.Substring(smartTag.Start - 1, smartTag.Length);
                Console.WriteLine("Smart tag at {0}, length {1}: {2}", smartTag.Start, smartTag.Length, tagText);

                var verbCount = action.get_VerbCount(smartTag.Name);
                Console.WriteLine("  {0} verb(s)", verbCount);
                // Verb indexes run from 1 to the count inclusive.
                for (var verbIndex = 1; verbIndex <= verbCount; verbIndex++)
                {
                    var verbID = action.get_VerbID(smartTag.Name, verbIndex);
                    var caption = ((ISmartTagAction2)action).get_VerbCaptionFromID2(verbID, office.ApplicationName, LocaleID, null, tagText, string.Empty, null);
                    Console.WriteLine("  {0} ({1})", action.get_VerbNameFromID(verbID), caption);

                    ((ISmartTagAction2)action).InvokeVerb2(verbID, office.ApplicationName, office.NewTarget(),
                        ComObjects.Wrap<ISmartTagProperties>(new PropertyBag()), tagText, string.Empty, LocaleID);
                }
            }

            return 0;
        }
    }
}
