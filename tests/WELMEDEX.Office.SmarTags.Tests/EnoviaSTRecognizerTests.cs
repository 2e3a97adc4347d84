/*
 * Checks the recognizer's texts and which identifiers Recognize2 commits, by running it against a
 * RecognizerSite that records each commit. A null text is expected to be logged to Trace rather
 * than thrown.
 */
using OfficeStandIn;
using Microsoft.Office.Interop.SmartTag;
using Xunit;

namespace WELMEDEX.Office.SmarTags.Tests
{
    public class EnoviaSTRecognizerTests
    {
        private static RecognizerSite Recognize(string text)
        {
            var site = new RecognizerSite();
            ISmartTagRecognizer2 recognizer = new EnoviaSTRecognizer();
            recognizer.Recognize2(text, IF_TYPE.IF_TYPE_PARA, 1033, ComObjects.Wrap<ISmartTagRecognizerSite2>(site),
                "Word.Application.16", ComObjects.Wrap<ISmartTagTokenList>(new TokenList()));
            return site;
        }

        [Fact]
        public void DescribesItselfInTranslatedText()
        {
            ISmartTagRecognizer recognizer = new EnoviaSTRecognizer();

            Assert.Equal("Object Identifier Recognizer", recognizer.get_Name(1033));
            Assert.Equal("Recognizes object identifiers in the text.", recognizer.get_Desc(1033));
            Assert.Equal(1, recognizer.SmartTagCount);
            Assert.Equal(Constants.EnoviaSmartTagNamespace, recognizer.get_SmartTagName(1));
        }

        [Fact]
        public void Recognize2_CommitsEachIdentifierWithItsOwnPropertyBag()
        {
            // Three identifiers: one with suffix at the start, one without suffix after a line
            // break, and a lowercase one that is expected to match as well.
            var text = "PRT-004711-ENV is built from\nDOC-000042 and asm-123456-ENV.";

            var committed = Recognize(text).Committed;

            Assert.Equal(3, committed.Count);
            Assert.All(committed, smartTag => Assert.Equal(Constants.EnoviaSmartTagNamespace, smartTag.Name));
            Assert.Equal(new[] { "PRT-004711-ENV", "DOC-000042", "asm-123456-ENV" },
                committed.ConvertAll(smartTag => text.Substring(smartTag.Start - 1, smartTag.Length)));
            // Start is 1-based: a tag at the text's first character has Start 1.
            Assert.Equal(1, committed[0].Start);
            // Each commit is expected to carry its own property bag.
            Assert.NotSame(committed[0].Properties, committed[1].Properties);
        }

        [Fact]
        public void Recognize2_CommitsNothingForTextWithoutIdentifiers()
        {
            // PRT-04711 has five digits and DOCUMENT eight letters, so neither fits two to five
            // letters followed by six digits.
            Assert.Empty(Recognize("PRT-04711 and DOCUMENT-000042 are no identifiers.").Committed);
        }

        [Fact]
        public void Recognize2_LogsANullTextAndDoesNotThrow()
        {
            using (var log = new TraceLog())
            {
                Assert.Empty(Recognize(null).Committed);
                Assert.Contains("Recognize2: System.ArgumentNullException", log.Text);
            }
        }
    }
}
