/*
 * Describes the inputs and helpers for financial indicator calculations.
 * FinancialCalculationDataSource carries the price and volume columns, derived columns, and
 * numeric settings such as periods and the range to compute.
 * FinancialCalculationSupportingCalculations bundles reusable pieces: averages, standard deviation
 * and moving sums over columns, oscillator averages over the data source, and delegate helpers.
 * Each supporting piece pairs a strategy object with the names of the columns it depends on.
 * CalculatedColumn exposes a sequence of values together with such a dependency list.
 */
using System;
using System.Collections.Generic;
using Infragistics.Portable.Runtime;
using System.Collections;

namespace Infragistics.Core.Charts
{
	[TSWidget]
	public class FinancialCalculationSupportingCalculations
	{
		public ColumnSupportingCalculation EMA { get; set; }

		public ColumnSupportingCalculation SMA { get; set; }

		public ColumnSupportingCalculation STDEV { get; set; }

		public ColumnSupportingCalculation MovingSum { get; set; }


		public DataSourceSupportingCalculation ShortVolumeOscillatorAverage { get; set; }

		public DataSourceSupportingCalculation LongVolumeOscillatorAverage { get; set; }

		public DataSourceSupportingCalculation ShortPriceOscillatorAverage { get; set; }

		public DataSourceSupportingCalculation LongPriceOscillatorAverage { get; set; }

		[TSSuppressWidgetMember]
		public Func<Func<int, double>, int, int, IEnumerable<double>> ToEnumerableRange { get; set; }

		[TSSuppressWidgetMember]
		public Func<Func<int, double>, int, IEnumerable<double>> ToEnumerable{ get; set;}

		public Func<double, double> MakeSafe { get; set; }
	}

	[TSWidget]
	public class ColumnSupportingCalculation : SupportingCalculation<SupportingCalculationStrategy>
	{
		public ColumnSupportingCalculation(SupportingCalculationStrategy strategy)
			: base(strategy) 
		{
		}
		public ColumnSupportingCalculation(SupportingCalculationStrategy strategy, IList<string> basedOn)
			: base(strategy, basedOn) 
		{
		}
	}

	[TSWidget]
	public class DataSourceSupportingCalculation : SupportingCalculation<ProvideColumnValuesStrategy>
	{
		public DataSourceSupportingCalculation(ProvideColumnValuesStrategy strategy)
			: base(strategy)
		{
		}
		public DataSourceSupportingCalculation(ProvideColumnValuesStrategy strategy, IList<string> basedOn)
			: base(strategy, basedOn)
		{
		}
	}

	[DontObfuscate]
	[TSWidget]
	public class CalculatedColumn : IEnumerable<double>
	{
		
		[DontObfuscate]
		private IEnumerable<double> _valuesProvider;

		private List<string> _basedOn;

		/// <summary>
		/// Because of params, a call with no names yields an empty dependency list; the names are
		/// copied, so later changes to the caller's array do not reach BasedOn.
		/// </summary>
		public CalculatedColumn(IEnumerable<double> valuesProvider, params string[] basedOn)
		{
			_valuesProvider = valuesProvider;
			_basedOn = new List<string>(basedOn);
		}

		/// <summary>
		/// Copies the given list, and passing null throws ArgumentNullException from the List
		/// constructor.
		/// </summary>
		public CalculatedColumn(IEnumerable<double> valuesProvider, IList<string> basedOn)
		{
			_valuesProvider = valuesProvider;
			_basedOn = new List<string>(basedOn);
		}



		[TSSuppressWidgetMember]
		[DontObfuscate]
		public IList<string> BasedOn
		{
			get
			{

				// Returns the internal list itself, so a caller that adds or removes names changes
				// this column's dependencies.
				return _basedOn;
			}
		}

		[TSSuppressWidgetMember]
		[DontObfuscate]
		public IEnumerator<double> GetEnumerator()
		{
			// Each enumeration asks the wrapped provider for a new enumerator; the column stores
			// no values of its own and yields whatever the provider yields at that moment.
			return _valuesProvider.GetEnumerator();
		}

		[JSEmitIgnore]
		[TSSuppressWidgetMember]
		[DontObfuscate]
		IEnumerator IEnumerable.GetEnumerator()
		{
			return _valuesProvider.GetEnumerator();
		}
	}

	/// <summary>
	/// Base for both supporting-calculation kinds; the type parameter fixes which strategy type a
	/// calculation holds, and the strategy is set once in the constructor and is read-only
	/// afterwards.
	/// </summary>
	public class SupportingCalculation<TCalculationStrategy>
	{
		private TCalculationStrategy _strategy;

		private List<string> _basedOn;

		public SupportingCalculation(TCalculationStrategy strategy)
		{
			this._strategy = strategy;
			// Without a dependency list the calculation starts with an empty one, never null.
			this._basedOn = new List<string>();
		}

		public SupportingCalculation(TCalculationStrategy strategy, IList<string> basedOn)
		{
			this._strategy = strategy;
			this._basedOn = new List<string>(basedOn);
		}



		public TCalculationStrategy Strategy
		{
			get
			{
				return _strategy;
			}
		}

		public IList<string> BasedOn
		{
			get
			{
				// Like CalculatedColumn.BasedOn, this hands out the internal copy, so edits made
				// through it are seen by every reader of this calculation.
				return _basedOn;
			}
		}
	}

	/// <summary>
	/// All members are plain settable properties with no validation; nothing here ties Count,
	/// CalculateFrom or CalculateCount to the lengths of the columns.
	/// </summary>
	[TSWidget]
	public class FinancialCalculationDataSource
	{
		[DontObfuscate]
		[TSSuppressWidgetMember]
		public IList<double> OpenColumn { get; set; }

		[DontObfuscate]
		[TSSuppressWidgetMember]
		public IList<double> CloseColumn { get; set; }

		[DontObfuscate]
		[TSSuppressWidgetMember]
		public IList<double> HighColumn { get; set; }

		[DontObfuscate]
		[TSSuppressWidgetMember]
		public IList<double> LowColumn { get; set; }

		[DontObfuscate]
		[TSSuppressWidgetMember]
		public IList<double> VolumeColumn { get; set; }
		
		[DontObfuscate]
		[TSSuppressWidgetMember]
		public IList<double> IndicatorColumn { get; set; }

		[DontObfuscate]
		public CalculatedColumn TypicalColumn { get; set; }

		[DontObfuscate]
		public CalculatedColumn TrueRange { get; set; }

		[DontObfuscate]
		public CalculatedColumn TrueLow { get; set; }

		[DontObfuscate]
		public int Period { get; set; }

		[DontObfuscate]
		public int ShortPeriod { get; set; }

		[DontObfuscate]
		public int LongPeriod { get; set; }

		[DontObfuscate]
		public int Count { get; set; }

		[DontObfuscate]
		public int CalculateFrom { get; set; }

		[DontObfuscate]
		public int CalculateCount { get; set; }

		[DontObfuscate]
		public double Multiplier { get; set; }

		[DontObfuscate]
		public double MinimumValue { get; set; }

		[DontObfuscate]
		public double MaximumValue { get; set; }

		[DontObfuscate]
		public bool SpecifiesRange { get; set; }
	}
}
