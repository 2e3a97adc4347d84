// Stand-in for Office's smart tag interop types (Microsoft.Office.Interop.SmartTag) and for the
// recognizer site, property bag and token list that Office hands a recognizer.
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.SmartTag;

namespace Microsoft.Office.Interop.SmartTag
{
    /// <summary>
    /// Holds only IF_TYPE_PARA, while the library's enum also has other input kinds, such as single
    /// character, single word and cell.
    /// </summary>
    public enum IF_TYPE
    {
        IF_TYPE_PARA
    }

    public interface ISmartTagRecognizer
    {
        string ProgId { get; }
        int SmartTagCount { get; }
        string get_Name(int LocaleID);
        string get_Desc(int LocaleID);
        string get_SmartTagName(int SmartTagID);
        string get_SmartTagDownloadURL(int SmartTagID);
        void Recognize(string Text, IF_TYPE DataType, int LocaleID, ISmartTagRecognizerSite RecognizerSite);
    }

    public interface ISmartTagRecognizer2
    {
        void Recognize2(string Text, IF_TYPE DataType, int LocaleID, ISmartTagRecognizerSite2 RecognizerSite2, string ApplicationName, ISmartTagTokenList TokenList);
        bool get_PropertyPage(int SmartTagID, int LocaleID);
        void DisplayPropertyPage(int SmartTagID, int LocaleID);
        void SmartTagInitialize(string ApplicationName);
    }

    public interface ISmartTagAction
    {
        string ProgId { get; }
        int SmartTagCount { get; }
        string get_Name(int LocaleID);
        string get_Desc(int LocaleID);
        string get_SmartTagName(int SmartTagID);
        string get_SmartTagCaption(int SmartTagID, int LocaleID);
        int get_VerbCount(string SmartTagName);
        int get_VerbID(string SmartTagName, int VerbIndex);
        string get_VerbCaptionFromID(int VerbID, string ApplicationName, int LocaleID);
        string get_VerbNameFromID(int VerbID);
        void InvokeVerb(int VerbID, string ApplicationName, object Target, ISmartTagProperties Properties, string Text, string Xml);
    }

    public interface ISmartTagAction2
    {
        string get_VerbCaptionFromID2(int VerbID, string ApplicationName, int LocaleID, ISmartTagProperties Properties, string Text, string Xml, object Target);
        void InvokeVerb2(int VerbID, string ApplicationName, object Target, ISmartTagProperties Properties, string Text, string Xml, int LocaleID);
        void SmartTagInitialize(string ApplicationName);
        bool get_IsCaptionDynamic(int VerbID, string ApplicationName, int LocaleID);
        bool get_ShowSmartTagIndicator(int VerbID, string ApplicationName, int LocaleID);
    }

    /// <summary>
    /// Empty here; the library's interface has GetNewPropertyBag and CommitSmartTag.
    /// </summary>
    public interface ISmartTagRecognizerSite
    {
    }

    [ComImport, Guid("5C0C1E0A-8F2B-4C33-9D0E-0A7D1B6E4F01"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISmartTagRecognizerSite2
    {
        ISmartTagProperties GetNewPropertyBag();
        void CommitSmartTag2(string SmartTagName, int Start, int Length, ISmartTagProperties Properties);
    }

    /// <summary>
    /// Empty here, so a bag holds no keys; the library's interface has members such as Read, Write
    /// and Count.
    /// </summary>
    [ComImport, Guid("5C0C1E0A-8F2B-4C33-9D0E-0A7D1B6E4F02"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISmartTagProperties
    {
    }

    /// <summary>
    /// Empty here; the library's token list offers Count and Item over the text's tokens.
    /// </summary>
    [ComImport, Guid("5C0C1E0A-8F2B-4C33-9D0E-0A7D1B6E4F03"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISmartTagTokenList
    {
    }
}

namespace OfficeStandIn
{
    /// <summary>
    /// One smart tag that a recognizer committed.
    /// </summary>
    public class CommittedSmartTag
    {
        public string Name;
        public int Start;
        public int Length;
        public ISmartTagProperties Properties;
    }

    /// <summary>
    /// The site that Office hands a recognizer: records each committed smart tag.
    /// </summary>
    [ComVisible(true)]
    public class RecognizerSite : ISmartTagRecognizerSite, ISmartTagRecognizerSite2
    {
        public readonly List<CommittedSmartTag> Committed = new List<CommittedSmartTag>();

        public ISmartTagProperties GetNewPropertyBag()
        {
            return ComObjects.Wrap<ISmartTagProperties>(new PropertyBag());
        }

        public void CommitSmartTag2(string SmartTagName, int Start, int Length, ISmartTagProperties Properties)
        {
            Committed.Add(new CommittedSmartTag { Name = SmartTagName, Start = Start, Length = Length, Properties = Properties });
        }
    }

    [ComVisible(true)]
    public class PropertyBag : ISmartTagProperties
    {
    }

    [ComVisible(true)]
    public class TokenList : ISmartTagTokenList
    {
    }
}
