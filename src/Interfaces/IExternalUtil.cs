namespace WELMEDEX.UILogic.COM.Interfaces
{
    /// <summary>
    /// Implemented by the host's companion COM add-in; runs a smart tag verb on an identifier.
    /// </summary>
    public interface IExternalUtil
    {
        void ExecuteSmartTagAction(string verbName, string value);
    }
}
