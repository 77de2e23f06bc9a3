using System;
using Infragistics.Core.FastData;


namespace Infragistics.Portable
{
    /// <summary>
    /// Defines a data calculator for an error bar.
    /// </summary>
    internal interface IErrorBarCalculator
    {
        /// <summary>
        /// Returns the type of error bar calculator - Data, Fixed, Standard Deviation, Standard Error, Percentage
        /// </summary>
        ErrorBarCalculatorType GetCalculatorType();
        /// <summary>
        /// Returns the independent value at the next location on the axis
        /// </summary>
        /// <returns></returns>
        double GetIndependentValue();
        /// <summary>
        /// Returns the dependent value at the next location on the axis
        /// </summary>
        /// <returns></returns>
        double GetDependentValue(double value);
        /// <summary>
        /// Returns the item source
        /// </summary>
        /// <returns></returns>
        IFastItemColumn<double> GetItemColumn();
        /// <summary>
        /// Event that informs the axis that the calculator has changed
        /// </summary>
        event EventHandler<System.EventArgs> Changed;
        /// <summary>
        /// Returns if the calculators position is constant
        /// </summary>
        /// <returns></returns>
        bool HasConstantPosition();
        /// <summary>
        /// Returns the constant position, is only valid if HasConstantPosition returns true
        /// </summary>
        /// <returns></returns>
        double GetPosition();
    }
}
