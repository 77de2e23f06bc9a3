using System;
using Infragistics.Portable.Runtime;
using Infragistics.Core.DataSource;

namespace Infragistics.Core.Controls.DataSource
{
	/// <summary>
	/// Base for summary calculators: a full pass runs BeginCalculation, then Aggregate per item,
	/// then EndCalculation; ItemAdded and ItemRemoved update a result incrementally.
	/// </summary>
	[DontHide]
	[DontObfuscate]
	public abstract class SummaryCalculator
	{
		/// <summary>
		/// Retrieves the name of the built-in calculator that can be used for presentation
		/// </summary>
		public abstract string DisplayName
		{
			get;
		}

		public string PropertyName
		{
			get;
			internal set;
		}

		public DataSourceSchemaPropertyType PropertyType
		{
			get;
			internal set;
		}
		public IDataSource DataSource
		{
			get;
			internal set;
		}

		/// <summary>
		/// Set by derived calculators when an incremental update cannot be trusted and the summary
		/// must be recomputed from all rows.
		/// </summary>
		public bool IsSummaryDirty
		{
			get;
			protected set;	
		}

		/// <summary>
		/// Retrieves the <see cref="SummaryOperand"/> that this calculator would support
		/// </summary>
		public virtual SummaryOperand Operand { get{ return this._operand; } }

		/// <summary>
		/// Called when the calculation begins
		/// </summary>
		public virtual void BeginCalculation(IDataSource dataSource, string propertyName)
		{
			this.DataSource = dataSource;
			this.PropertyName = propertyName;
			if ( this.PropertyName != null )
			{
				// The property type picks the cast used in comparisons and conversions, so it must
				// be resolved before any item is aggregated.
				this.PropertyType = dataSource.ResolveSchemaPropertyType(this.PropertyName);
			}
			// A fresh pass starts clean, clearing any dirty flag left by earlier removals.
			IsSummaryDirty = false;
			
		}
		public virtual ISummaryResult EndCalculation( )
		{
			return null;
		}
		
		public virtual void Aggregate(object item)
		{
		}

		public virtual ISummaryResult ItemAdded(object item, ISummaryResult previousResult, int currentCount)
		{
			return previousResult;
		}
		public virtual ISummaryResult ItemRemoved(object item, ISummaryResult previousResult, int currentCount)
		{
			return previousResult;
		}

		/// <summary>
		/// Returns NaN when there is no data source or the value is null, so missing values are
		/// distinguishable from zero.
		/// </summary>
		protected double GetItemAsDouble(object item)
		{
			if ( this.DataSource == null )
				return Double.NaN;

			object val = this.DataSource.GetItemProperty(item, PropertyName);

			if (val == null)
				return Double.NaN;

			return GetValueAsDouble( val );
		}

		protected double GetValueAsDouble(object value)
		{
			if (value == null)
				return Double.NaN;

			switch (this.PropertyType)
			{
				case DataSourceSchemaPropertyType.DecimalValue:
					return (double)(decimal)value;
				case DataSourceSchemaPropertyType.DoubleValue:
					return (double)value;
				case DataSourceSchemaPropertyType.IntValue:
					return (int)value;
				case DataSourceSchemaPropertyType.LongValue:
					return (long)value;
				case DataSourceSchemaPropertyType.ShortValue:
					return (short)value;
				case DataSourceSchemaPropertyType.SingleValue:
					return (float)value;
				case DataSourceSchemaPropertyType.DateTimeValue:
                    {
                        DateTime dt = (DateTime)value;
                        // Dates become OLE Automation numbers so they can be summed or averaged,
                        // and GetExpectedTypeFromDouble converts back with FromOADate.
                        return dt.ToOADate();
                    }
				case DataSourceSchemaPropertyType.ObjectValue:
					// Arbitrary objects that cannot be converted yield NaN instead of throwing.
					try
					{
						return Convert.ToDouble(value);
					}
					catch 
					{
						return Double.NaN;
					}
				// Unsupported types contribute 0, not NaN.
				default:
					// other types like boolean, DateTimeOffset, char, and byte are not supported for average calculations
					return 0; 
			}
		}
		/// <summary>
		/// Converts double to the mirror .Net type matching this property. This is used
		/// when the aggregate calculation returns a double while the property is of a different type.
		/// </summary>
		/// <param name="value"></param>
		protected object GetExpectedTypeFromDouble(double value)
		{
			switch (this.PropertyType)
			{
				case DataSourceSchemaPropertyType.DecimalValue:
					return (decimal)value;
				case DataSourceSchemaPropertyType.DoubleValue:
					return (double)value;
				case DataSourceSchemaPropertyType.IntValue:
					// Casting to an integral type truncates toward zero, for example an average of
					// 2.7 becomes 2.
					return (int)value;
				case DataSourceSchemaPropertyType.LongValue:
					return (long)value;
				case DataSourceSchemaPropertyType.ShortValue:
					return (short)value;
				case DataSourceSchemaPropertyType.SingleValue:
					return (float)value;
				case DataSourceSchemaPropertyType.DateTimeValue:
					return DateTime.FromOADate(value);
				// other types like boolean, DateTimeOffset, char, and byte are not supported for average calculations
				default:
					return (double)value; 
			}
		}
		
		SummaryOperand _operand = SummaryOperand.Custom;

	}
}
