using Infragistics.Portable.Runtime;


namespace Infragistics.Portable
{
    /// <summary>
    /// An enumeration that defines the scope of the calculations to be performed on the data source.
    /// </summary>
	[DontHide][WFWidget]
    internal enum ErrorBarCalculatorReference
    {
        /// <summary>
        /// The error bar calculations are performed specified the independent axis.
        /// </summary>
        X,
        /// <summary>
        /// The error bar calculations are performed specified the independent axis.
        /// </summary>
        Y
    }
}
