using System;
using System.Linq;
using Infragistics.Portable.Runtime;

namespace Infragistics.Core.Controls.DataSource
{
	/// <summary>
	/// Implements the Sum summary operand.
	/// </summary>
	[DontHide]
    [DontObfuscate]
    public class SumSummaryCalculator : SummaryCalculator
	{
		/// <summary>
		/// Running total for one Begin, Aggregate, End pass; BeginCalculation resets it.
		/// </summary>
		double _sum;

		/// <summary>
		/// Gets a value indicating the display name for this operator ("Sum").
		/// </summary>
		public override string DisplayName
		{
			get { return "Sum"; }
		}

		/// <summary>
		/// Gets a value identifying this operator (<see cref="SummaryOperand.Sum"/>).
		/// </summary>
		public override SummaryOperand Operand
		{
			get { return SummaryOperand.Sum; }
		}

		/// <summary>
		/// Called before a series of <see cref="SummaryCalculator.Aggregate"/> calls to initialize the summation state.
		/// </summary>
		/// <param name="dataSource">Data source to get aggregated values for</param>
		/// <param name="propertyName">Name of the property to aggregate</param>
		public override void BeginCalculation(IDataSource dataSource, string propertyName)
		{
			base.BeginCalculation(dataSource, propertyName);
			_sum = 0.0;
		}

		/// <summary>
		/// Called after a series of <see cref="SummaryCalculator.Aggregate"/> calls to retrieve the calculated result of 
		/// summing all the aggregated objects. 
		/// </summary>
		public override ISummaryResult EndCalculation()
		{
			return new DefaultSummaryResult(this.PropertyName, SummaryOperand.Sum, GetExpectedTypeFromDouble(_sum));
		}

		/// <summary>
		/// Adds an object to the aggregate.  Must be called zero or more times between calls to the <see cref="SummaryCalculator.BeginCalculation"/> 
		/// and <see cref="SummaryCalculator.EndCalculation"/> methods.
		/// </summary>
		public override void Aggregate(object item)
		{
			double number = GetItemAsDouble(item);

			// Items the base turns into NaN are skipped, so they cannot make the whole sum NaN.
			if (!double.IsNaN(number))
			{
				_sum += number;
			}
		}

		/// <summary>
		/// Called to add the given item to the calculation of the result, after the prior state of the calculation (contained in the previousResult) 
		/// and the previous number of items being summed up.
		/// </summary>
		/// <param name="item">New item to aggregate into the given result</param>
		/// <param name="previousResult">Current calculated result, based on the state prior to adding the new item</param>
		/// <param name="currentCount">Number of items, prior to adding the new item</param>
		/// <returns>New results</returns>
		public override ISummaryResult ItemAdded(object item, ISummaryResult previousResult, int currentCount)
		{
			double number = GetItemAsDouble(item);
			// A non-numeric item counts as zero here, which leaves the sum unchanged, just as
			// Aggregate does.
			if (double.IsNaN(number))
				number = 0;

			// With no previous result the item is the first one, so the sum is the item itself.
			if (previousResult == null)
				return new DefaultSummaryResult(PropertyName, SummaryOperand.Sum, GetExpectedTypeFromDouble(number));

			double newSum = GetValueAsDouble(previousResult.Value) + number;

			return new DefaultSummaryResult(this.PropertyName, SummaryOperand.Sum, GetExpectedTypeFromDouble(newSum));
		}

		/// <summary>
		/// Called to remove the given item to the calculation of the result, after the prior state of the calculation (contained in the previousResult) 
		/// and the previous number of items being summed up.
		/// </summary>
		/// <param name="item">New item to remove from the given result</param>
		/// <param name="previousResult">Current calculated result, based on the state prior to removing the new item</param>
		/// <param name="currentCount">Number of items, prior to removing the new item</param>
		/// <returns>New results</returns>
		public override ISummaryResult ItemRemoved(object item, ISummaryResult previousResult, int currentCount)
		{
			double number = GetItemAsDouble(item);
			if (double.IsNaN(number))
				number = 0;

			// Unlike ItemAdded, this path requires a non-null previousResult. Its Value is
			// converted back to double before the subtraction.
			double newSum = GetValueAsDouble(previousResult.Value) - number;

			return new DefaultSummaryResult(this.PropertyName, SummaryOperand.Sum, GetExpectedTypeFromDouble(newSum));
		}
	}

	/// <summary>
	/// Implements the Count summary operand.
	/// </summary>
	[DontHide]
    [DontObfuscate]
    public class CountSummaryCalculator : SummaryCalculator
	{
		int _count;

		/// <summary>
		/// Gets a value indicating the display name for this operator ("Count").
		/// </summary>
		public override string DisplayName
		{
			get { return "Count"; }
		}

		/// <summary>
		/// Gets a value identifying this operator (<see cref="SummaryOperand.Count"/>).
		/// </summary>
		public override SummaryOperand Operand
		{
			get { return SummaryOperand.Count; }
		}

		/// <summary>
		/// Called before a series of <see cref="SummaryCalculator.Aggregate"/> calls to initialize the summation state.
		/// </summary>
		/// <param name="dataSource">Data source to get aggregated values for</param>
		/// <param name="propertyName">Name of the property to aggregate</param>
		public override void BeginCalculation(IDataSource dataSource, string propertyName)
		{
			base.BeginCalculation(dataSource, propertyName);
			// Set after the base call so this is the value in effect: the count is an int whatever
			// the type of the property.
			this.PropertyType = DataSourceSchemaPropertyType.IntValue;
			_count = 0;
		}

		/// <summary>
		/// Called after a series of <see cref="SummaryCalculator.Aggregate"/> calls to retrieve the calculated result of 
		/// counting all the aggregated objects. 
		/// </summary>
		public override ISummaryResult EndCalculation()
		{
			return new DefaultSummaryResult(this.PropertyName, SummaryOperand.Count, (object)_count);
		}

		/// <summary>
		/// Adds an object to the aggregate.  Must be called zero or more times between calls to the <see cref="SummaryCalculator.BeginCalculation"/> 
		/// and <see cref="SummaryCalculator.EndCalculation"/> methods.
		/// </summary>
		public override void Aggregate(object item)
		{
			// Every item counts, including null and non-numeric ones, unlike in Sum and Average.
			_count++;
		}

		/// <summary>
		/// Called to add the given item to the calculation of the result, after the prior state of the calculation (contained in the previousResult) 
		/// and the previous number of items being summed up.
		/// </summary>
		/// <param name="item">New item to aggregate into the given result</param>
		/// <param name="previousResult">Current calculated result, based on the state prior to adding the new item</param>
		/// <param name="currentCount">Number of items, prior to adding the new item</param>
		/// <returns>New results</returns>
		public override ISummaryResult ItemAdded(object item, ISummaryResult previousResult, int currentCount)
		{
			if (previousResult == null)
				return new DefaultSummaryResult(this.PropertyName, SummaryOperand.Count, (object)1);

			// previousResult.Value must be a boxed int, as this class produces. Any other boxed
			// type throws InvalidCastException when unboxed.
			return new DefaultSummaryResult(this.PropertyName, SummaryOperand.Count, (object)((int)previousResult.Value + 1));
		}

		/// <summary>
		/// Called to remove the given item to the calculation of the result, after the prior state of the calculation (contained in the previousResult) 
		/// and the previous number of items being summed up.
		/// </summary>
		/// <param name="item">New item to remove from the given result</param>
		/// <param name="previousResult">Current calculated result, based on the state prior to removing the new item</param>
		/// <param name="currentCount">Number of items, prior to removing the new item</param>
		/// <returns>New results</returns>
		public override ISummaryResult ItemRemoved(object item, ISummaryResult previousResult, int currentCount)
		{
			// The same boxed-int rule applies, and previousResult must not be null.
			return new DefaultSummaryResult(this.PropertyName, SummaryOperand.Count, (object)((int)previousResult.Value - 1));
		}
	}

	/// <summary>
	/// Implements the Average summary operand.
	/// </summary>
	[DontHide]
    [DontObfuscate]
    public class AverageSummaryCalculator : SummaryCalculator
	{
		double _sum;
		/// <summary>
		/// Only numeric items add to these fields, so the average covers only them: the values 2,
		/// NaN and 4 give 3.
		/// </summary>
		int _count;

		/// <summary>
		/// Gets a value indicating the display name for this operator ("Avg").
		/// </summary>
		public override string DisplayName
		{
			get { return "Avg"; }
		}

		/// <summary>
		/// Gets a value identifying this operator (<see cref="SummaryOperand.Average"/>).
		/// </summary>
		public override SummaryOperand Operand
		{
			get { return SummaryOperand.Average; }
		}

		/// <summary>
		/// Called before a series of <see cref="SummaryCalculator.Aggregate"/> calls to initialize the calculation state.
		/// </summary>
		/// <param name="dataSource">Data source to get aggregated values for</param>
		/// <param name="propertyName">Name of the property to aggregate</param>
		public override void BeginCalculation(IDataSource dataSource, string propertyName)
		{
			base.BeginCalculation(dataSource, propertyName);
			_sum = 0.0;
			_count = 0;
		}

		/// <summary>
		/// Called after a series of <see cref="SummaryCalculator.Aggregate"/> calls to retrieve the calculated average of all the items aggregated
		/// by this instance within the current calculation.
		/// </summary>
		public override ISummaryResult EndCalculation()
		{
			double result = 0;

			// An empty or all-non-numeric pass yields 0 instead of dividing 0 by 0.
			if (_count > 0)
				result = _sum / _count;

			return new DefaultSummaryResult(this.PropertyName, SummaryOperand.Average, GetExpectedTypeFromDouble(result));
		}


		/// <summary>
		/// Adds an object to the aggregate.  Must be called zero or more times between calls to the <see cref="SummaryCalculator.BeginCalculation"/> 
		/// and <see cref="SummaryCalculator.EndCalculation"/> methods.
		/// </summary>
		public override void Aggregate(object item)
		{
			double number = GetItemAsDouble(item);

			if (!double.IsNaN(number))
			{
				_sum += number;
				_count++;
			}
		}

		/// <summary>
		/// Called to add the given item to the calculation of the result, after the prior state of the calculation (contained in the previousResult) 
		/// and the previous number of items being summed up.
		/// </summary>
		/// <param name="item">New item to aggregate into the given result</param>
		/// <param name="previousResult">Current calculated result, based on the state prior to adding the new item</param>
		/// <param name="currentCount">Number of items, prior to adding the new item</param>
		/// <returns>New results</returns>
		public override ISummaryResult ItemAdded(object item, ISummaryResult previousResult, int currentCount)
		{
			double number = GetItemAsDouble(item);
			// Unlike Aggregate, a non-numeric item here counts as a zero that still adds to the
			// item count.
			if (double.IsNaN(number))
				number = 0;

			// With no previous result, the new item alone is the average.
			if (previousResult == null)
				return new DefaultSummaryResult(this.PropertyName, SummaryOperand.Average, GetExpectedTypeFromDouble(number));

			// currentCount is treated as the count including the new item: an average of 4 over 2
			// items, plus 7 with currentCount 3, gives (4*2+7)/3 = 5.
			double result = (GetValueAsDouble(previousResult.Value) * (currentCount - 1) + number) / currentCount;

			return new DefaultSummaryResult(this.PropertyName, SummaryOperand.Average, GetExpectedTypeFromDouble(result));
		}

		/// <summary>
		/// Called to remove the given item to the calculation of the result, after the prior state of the calculation (contained in the previousResult) 
		/// and the previous number of items being summed up.
		/// </summary>
		/// <param name="item">New item to remove from the given result</param>
		/// <param name="previousResult">Current calculated result, based on the state prior to removing the new item</param>
		/// <param name="currentCount">Number of items, prior to removing the new item</param>
		/// <returns>New results</returns>
		public override ISummaryResult ItemRemoved(object item, ISummaryResult previousResult, int currentCount)
		{
			double number = GetItemAsDouble(item);
			if (double.IsNaN(number))
				number = 0;

			// currentCount is treated as the count after removal: an average of 5 over 3 items,
			// minus 7 with currentCount 2, gives (5*3-7)/2 = 4.
			double result = currentCount == 0 ? 0 : (GetValueAsDouble(previousResult.Value) * (currentCount + 1) - number) / currentCount;

			return new DefaultSummaryResult(this.PropertyName, SummaryOperand.Average, GetExpectedTypeFromDouble(result));
		}
	}
}
