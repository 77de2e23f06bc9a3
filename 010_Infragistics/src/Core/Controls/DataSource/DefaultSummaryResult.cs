using Infragistics.Portable.Runtime;

namespace Infragistics.Core.Controls.DataSource
{
	/// <summary>
	/// Default implementation of <see cref="ISummaryResult"/> for simple cases.
	/// </summary>
	[JsonAPIWidget]
    [DontHide]
    [DontObfuscate]
    public class DefaultSummaryResult : ISummaryResult
	{
		private string _propertyName;
		private object _value;
		private SummaryOperand _operand;
		/// <summary>
		/// SummaryIndex is the only settable member, and the constructor leaves it at 0.
		/// </summary>
		private int _summaryIndex;

		/// <summary>
		/// Creates a new instance of the <see cref="DefaultSummaryResult"/> class with the given operand, property name and value.
		/// </summary>
		public DefaultSummaryResult(string propertyName, SummaryOperand operand, object value)
		{
			_propertyName = propertyName;
			_operand = operand;
			// Value is stored exactly as given. The calculators box an int for Count and pass
			// GetExpectedTypeFromDouble output for Sum and Average.
			_value = value;
		}

		/// <summary>
		/// Gets the name of the summarized property.
		/// </summary>
		public string PropertyName
		{
			get { return _propertyName; }
		}

		/// <summary>
		/// Gets the <see cref="SummaryOperand"/> for the result value.
		/// </summary>
		public SummaryOperand Operand
		{
			get { return _operand; }
		}

		/// <summary>
		/// Resulting summary value.
		/// </summary>
		public object Value
		{
			get { return _value; }
		}

		/// <summary>
		/// Gets the optional index of the summary result (e.g. multiple summaries for the same property name). 
		/// </summary>
		public int SummaryIndex
		{
			get
			{
				return _summaryIndex;
			}

			set
			{
				_summaryIndex = value;
			}
		}
	}
}
