using Infragistics.Portable.Runtime;

namespace Infragistics.Core.Charts {
    #region ProvideColumnValuesStrategy
    /// <summary>
    /// Represents a method that provides the values for a financial column
    /// </summary>
    /// <param name="dataSource">
    /// The source data upon which the calculation of the values will be made
    /// </param>
    public delegate System.Collections.Generic.IEnumerable<double> ProvideColumnValuesStrategy(FinancialCalculationDataSource dataSource);
    #endregion //ProvideColumnValuesStrategy

    #region SupportingCalculationStrategy
    /// <summary>
    /// Represents a method that can perform a financial calculation
    /// </summary>
    /// <param name="source">
    /// The source data upon which the calculation of the values will be made
    /// </param>
    /// <param name="period">
    /// The period to be used in the supporting calculation
    /// </param>
    public delegate System.Collections.Generic.IEnumerable<double> SupportingCalculationStrategy(System.Collections.Generic.IEnumerable<double> source, int period);
    #endregion //SupportingCalculationStrategy
}
