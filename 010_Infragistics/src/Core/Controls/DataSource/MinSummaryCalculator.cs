/*
 * Computes the smallest value of one property across data source items. A full pass calls
 * BeginCalculation, then Aggregate for each item, then EndCalculation. ItemAdded folds one item
 * into a previous result, and ItemRemoved marks the summary dirty when the removed value equals
 * the current minimum. Minimum does every comparison, casting by the resolved schema property
 * type.
 */
using System;
using System.Linq;
using Infragistics.Portable.Runtime;
using Infragistics.Core.DataSource;

namespace Infragistics.Core.Controls.DataSource
{
	[DontHide]
	[DontObfuscate]
	public class MinSummaryCalculator : SummaryCalculator
	{
		/// <summary>
		/// Running minimum of the current full pass; it stays null until a non-null value is seen.
		/// </summary>
		private object _currMin =null;

		public override string DisplayName
		{
			get
			{
				return "Min";
			}
		}

		public override SummaryOperand Operand
		{
			get {return SummaryOperand.Min;	}
		}

		public override void BeginCalculation(IDataSource dataSource, string propertyName)
		{
			base.BeginCalculation(dataSource, propertyName);
			_currMin = null;

		}
		public override ISummaryResult EndCalculation()
		{
			return new DefaultSummaryResult( this.PropertyName, SummaryOperand.Min, _currMin);
		}
		
		public override void Aggregate(object item)
		{
			// Trace for the values 5, 2, 8: null becomes 5, then the smaller 2 replaces it, and 8
			// leaves 2.
			_currMin = Minimum(item, _currMin);
		}

		public override ISummaryResult ItemAdded(object item, ISummaryResult previousResult, int currentCount)
		{
			if ( previousResult == null )
				return new DefaultSummaryResult( this.PropertyName, SummaryOperand.Min, Minimum( item, null ) );

			object newMin = Minimum( item, previousResult.Value ); 

			return new DefaultSummaryResult( this.PropertyName, SummaryOperand.Min, newMin );
		}

		public override ISummaryResult ItemRemoved(object item, ISummaryResult previousResult, int currentCount)
		{
			// A minimum cannot be recomputed from the removed item alone, so removing the holder
			// of the current minimum only sets IsSummaryDirty.
			if ( object.Equals(this.DataSource.GetItemProperty(item, this.PropertyName), previousResult.Value))
				this.IsSummaryDirty = true;
			
			return previousResult;
		}


		private object Minimum( object item, object reference )
		{
			object val = this.DataSource.GetItemProperty(item, this.PropertyName);

			// A null reference is replaced by the item value even if that is null; a null item
			// value never displaces a minimum already set.
			if ( reference == null )
				return val;

			if ( val == null )
				return reference;

			
			switch ( this.PropertyType )
			{
				case DataSourceSchemaPropertyType.StringValue:
					reference = string.Compare( (string)val, (string)reference ) < 0 ? val : reference;
					break;
				case DataSourceSchemaPropertyType.DecimalValue:
					reference = ( (decimal)val < (decimal)reference ) ? val : reference;
					break;
				case DataSourceSchemaPropertyType.DoubleValue:
					reference = ( (double)val < (double)reference ) ? val : reference;
					break;
				case DataSourceSchemaPropertyType.IntValue:
					reference = ( (int)val < (int)reference ) ? val : reference;
					break;
				case DataSourceSchemaPropertyType.LongValue:
					reference = ( (long)val < (long)reference ) ? val : reference;
					break;
				case DataSourceSchemaPropertyType.ShortValue:
					reference = ( (short)val < (short)reference ) ? val : reference;
					break;
				case DataSourceSchemaPropertyType.SingleValue:
					reference = ( (float)val < (float)reference ) ? val : reference;
					break;
				case DataSourceSchemaPropertyType.BooleanValue:
					// Any false value wins, so the boolean minimum stays false once a false is
					// seen.
					reference = ( (bool)val == false ) ? val : reference;
					break;
				case DataSourceSchemaPropertyType.ByteValue:
					reference = ( (byte)val < (byte)reference ) ? val : reference;
					break;
				case DataSourceSchemaPropertyType.DateTimeOffsetValue:
					reference = (DateTimeOffset.Compare( (DateTimeOffset)val, (DateTimeOffset)reference) < 0 ) ? val :reference;
					break;
				case DataSourceSchemaPropertyType.DateTimeValue:
					reference = (DateTime.Compare( (DateTime)val, (DateTime)reference) < 0 ) ? val :reference;
					break;
				default:
					Debug.Assert( this.PropertyType == DataSourceSchemaPropertyType.ObjectValue, "Unexpected DataSourceSchemaPropertyType encountered" );
					break;
			}

			return reference;
		}
	}
}
