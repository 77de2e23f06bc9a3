using Infragistics.Portable.Runtime;


namespace Infragistics.Portable
{
    /// <summary>
    /// An enumeration that defines an error calculator type.
    /// </summary>
	[DontHide][WFWidget]
    internal enum ErrorBarCalculatorType
    {
        /// <summary>
        /// The error bar uses a fixed value provided by the value member.
        /// </summary>
        Fixed,
        /// <summary>
        /// The error bar uses a percentage of the data as defined by the value member.
        /// </summary>
        Percentage,
        /// <summary>
        /// The error bar used a data field provided by the value member.
        /// </summary>
        Data,
        /// <summary>
        /// The error bar uses the standard deviation as its value.
        /// </summary>
        StandardDeviation,
        /// <summary>
        /// The error bar uses the standard error as its value.
        /// </summary>
        StandardError
    }
}
