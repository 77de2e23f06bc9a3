/*
 * Pairs a short operator acronym with a display name for alert settings, and lists the known
 * acronyms as constants.
 */
namespace JalvoFen
{
    public class AlertConfigOperator
    {
        public const string GREATERTHAN = "gt";
        public const string GREATEREQUAL = "ge";
        public const string EQUAL = "eq";
        public const string NOTEQUAL = "ne";
        public const string LOWERTHAN = "lt";
        public const string LOWEREQUAL = "le";
        public const string OUTSIDERANGE = "or";
        public const string WITHINRANGE = "wr";
        public const string CONTAINS = "ct";
        public const string NOTCONTAINS = "nct";
        public const string CHANGES = "ch";
        public const string ENTERZONE = "iz";
        public const string EXITZONE = "oz";
        /// <summary>
        /// The constructor does not check the acronym against these constants, so any string is
        /// accepted.
        /// </summary>
        public AlertConfigOperator(string operatorAcronym, string displayName)
        {
            OperatorAcronym = operatorAcronym;
            DisplayName = displayName;
        }

        public string OperatorAcronym { get; private set; }

        public string DisplayName { get; private set; }

        /// <summary>
        /// Returning DisplayName lets an operator be shown directly in a list or picker. A null
        /// DisplayName yields null here.
        /// </summary>
        public override string ToString()
        {
            return DisplayName;
        }
    }
}
