/*
 * Checks the smart tag action's texts and verbs, and that invoking a verb reaches the companion
 * add-in of each host with the full identifier. Hosts come from OfficeHost.Start, whose printing
 * add-in writes into a StringWriter that the assertions read. Failures are checked through the
 * Trace output that TraceLog captures.
 */
using System.IO;
using OfficeStandIn;
using Microsoft.Office.Interop.SmartTag;
using WELMEDEX.Office.SmarTags.Example;
using Xunit;
using WordApp = Microsoft.Office.Interop.Word;

namespace WELMEDEX.Office.SmarTags.Tests
{
    public class EnoviaSTActionTests
    {
        /// <summary>
        /// Uses a fresh action per call, an empty property bag, empty Xml and locale 1033.
        /// </summary>
        private static void InvokeVerb(int verbID, string applicationName, object target, string text)
        {
            ISmartTagAction2 action = new EnoviaSTAction();
            action.InvokeVerb2(verbID, applicationName, target, ComObjects.Wrap<ISmartTagProperties>(new PropertyBag()), text, string.Empty, 1033);
        }

        [Fact]
        public void DescribesItselfInTranslatedText()
        {
            ISmartTagAction action = new EnoviaSTAction();

            Assert.Equal("Object Actions", action.get_Name(1033));
            Assert.Equal("Shows the properties and the revisions of an object.", action.get_Desc(1033));
            Assert.Equal(Constants.EnoviaSmartTagNamespace, action.get_SmartTagName(1));
            // A SmartTagID past the single smart tag gives an empty name.
            Assert.Equal(string.Empty, action.get_SmartTagName(2));
        }

        [Fact]
        public void OffersTwoVerbsOnlyOnItsOwnSmartTag()
        {
            var action = new EnoviaSTAction();

            Assert.Equal(2, action.get_VerbCount(Constants.EnoviaSmartTagNamespace));
            // A smart tag from another namespace gets no verbs.
            Assert.Equal(0, action.get_VerbCount("urn:schemas-microsoft-com:office:smarttags#date"));
            Assert.Equal("DisplayProfileCard", action.get_VerbNameFromID(action.get_VerbID(Constants.EnoviaSmartTagNamespace, 1)));
            Assert.Equal("DisplayRevisionsVersions", action.get_VerbNameFromID(action.get_VerbID(Constants.EnoviaSmartTagNamespace, 2)));
            Assert.Equal("Show Properties", action.get_VerbCaptionFromID2(1, "Word.Application.16", 1033, null, "PRT-004711", string.Empty, null));
            Assert.Equal("Revisions", action.get_VerbCaptionFromID2(2, "Word.Application.16", 1033, null, "PRT-004711", string.Empty, null));
        }

        [Theory]
        [InlineData("Word")]
        [InlineData("Excel")]
        [InlineData("PowerPoint")]
        [InlineData("Outlook")]
        public void InvokeVerb2_HandsTheVerbAndTheFullIdentifierToTheHostsAddIn(string host)
        {
            var output = new StringWriter();
            var office = OfficeHost.Start(host, new PrintingAddIn(host, output));

            InvokeVerb(1, office.ApplicationName, office.NewTarget(), "PRT-004711");
            // The first text lacks the -ENV suffix; both calls are expected to hand PRT-004711-ENV
            // to the add-in.
            InvokeVerb(2, office.ApplicationName, office.NewTarget(), "PRT-004711-ENV");

            // Replace makes the check independent of the line ending that WriteLine uses on the
            // platform.
            Assert.Equal(string.Format("  {0} add-in received: DisplayProfileCard PRT-004711-ENV\n  {0} add-in received: DisplayRevisionsVersions PRT-004711-ENV\n", host),
                output.ToString().Replace("\r\n", "\n"));
        }

        [Fact]
        public void InvokeVerb2_LogsAndDoesNotThrow_WhenNoAddInIsFound()
        {
            var output = new StringWriter();
            // Visio takes the default branch of OfficeHost.Start, which loads no add-in and hands
            // out a PowerPoint text range as target.
            var unknown = OfficeHost.Start("Visio", new PrintingAddIn("Visio", output));

            using (var log = new TraceLog())
            {
                InvokeVerb(1, unknown.ApplicationName, unknown.NewTarget(), "PRT-004711");
                // No add-in is loaded in this Word, and the test expects a COMException to be
                // logged for it.
                InvokeVerb(1, "Word.Application.16", ComObjects.Wrap<WordApp.Range>(new WordRange(new WordApplication(false))), "PRT-004711");

                Assert.Contains("InvokeVerb2: System.NullReferenceException", log.Text);
                Assert.Contains("InvokeVerb2: System.Runtime.InteropServices.COMException", log.Text);
            }
            // The printing add-in is never loaded, so nothing reaches it.
            Assert.Equal(string.Empty, output.ToString());
        }
    }
}
