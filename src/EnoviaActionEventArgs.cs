using System;
using WELMEDEX.Office.SmarTags.Interfaces;

namespace WELMEDEX.Office.SmarTags
{
    /// <summary>
    /// Carries one smart tag action request: which action, which verb the user picked, and the text
    /// it applies to.
    /// </summary>
    public class EnoviaActionEventArgs: EventArgs, IEnoviaActionEventArgs
    {
        /// <summary>
        /// smart tag action name
        /// </summary>
        public string ActionName
        {
            get;
            set;
        }

        /// <summary>
        /// verb name the user selected from the smart tag action
        /// </summary>
        public string VerbName
        {
            get;
            set;
        }

        /// <summary>
        /// value to be used in the action handling
        /// </summary>
        public string Value
        {
            get;
            set;
        }
    }
}
