/*
 * Declares the action name, verb name and value of an action event.
 */
namespace WELMEDEX.Office.SmarTags.Interfaces
{
    public interface IEnoviaActionEventArgs
    {
        string ActionName { get; set; }
        string VerbName { get; set; }
        string Value { get; set; }
    }
}
