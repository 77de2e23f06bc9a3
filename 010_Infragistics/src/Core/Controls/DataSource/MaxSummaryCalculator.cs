/*
 * Computes the largest value of one property across data source items. A full pass calls
 * BeginCalculation, then Aggregate for each item, then EndCalculation, and keeps the running
 * maximum in a field. ItemAdded instead folds one item into a previous result, and ItemRemoved
 * only flags the summary dirty. Every comparison goes through Maximum, which casts by the resolved
 * schema property type.
 */
using System;
using System.Linq;
using Infragistics.Portable.Runtime;
using Infragistics.Core.DataSource;
using Infragistics.Core.Controls.DataSource;

namespace Infragistics.Core.Controls.DataSource
{
	[DontHide]
	[DontObfuscate]
	public class MaxSummaryCalculator : SummaryCalculator
	{
		/// <summary>
		/// Running maximum for the current full pass; it stays null until a non-null value is seen.
		/// </summary>
		private object _currMax =null;

		public override string DisplayName
		{
			get
			{
				return "Max";
			}
		}
	
		
		
		  /// <summary>
		  /// Gets the <see cref="SummaryOperand"/> that identifies this calculator
		  /// </summary>
		  public override SummaryOperand Operand
		{
			get { return SummaryOperand.Max; }
		}
		
		public override void BeginCalculation(IDataSource dataSource, string propertyName)
		{
			base.BeginCalculation(dataSource, propertyName);
			_currMax = null;
		}
		public override ISummaryResult EndCalculation()
		{
			return new DefaultSummaryResult( this.PropertyName, SummaryOperand.Max, _currMax);
		}
		

		public override void Aggregate(object item)
		{
			_currMax = Maximum(item, _currMax);
		}

		/// <summary>
		/// With no previous result, the item's own value becomes the maximum. Otherwise it is
		/// compared with the previous value, e.g. previous 7 and new 9 gives 9.
		/// </summary>
		public override ISummaryResult ItemAdded(object item, ISummaryResult previousResult, int currentCount)
		{
			if ( previousResult == null )
				return new DefaultSummaryResult( this.PropertyName, SummaryOperand.Max, Maximum( item, null ) );

			object newMax = Maximum( item, previousResult.Value ); 

			return new DefaultSummaryResult( this.PropertyName, SummaryOperand.Max, newMax );
		}

		public override ISummaryResult ItemRemoved(object item, ISummaryResult previousResult, int currentCount)
		{
			// Removing the item that holds the maximum, e.g. 7 from 3, 7, 5, leaves the next
			// maximum unknown. The summary is therefore marked dirty and the stale result is
			// returned.
			if ( object.Equals(this.DataSource.GetItemProperty(item, this.PropertyName), previousResult.Value))
				this.IsSummaryDirty = true;
			
			return previousResult;
		}

		private object Maximum( object item, object reference )
		{
			object val = this.DataSource.GetItemProperty(item, this.PropertyName);

			// A null reference is replaced by the item value, which may itself be null; a null
			// item value leaves the reference unchanged.
			if ( reference == null )
				return val;

			if ( val == null )
				return reference;
			
			switch ( this.PropertyType )
			{
				case DataSourceSchemaPropertyType.StringValue:
					reference = string.Compare( (string)val, (string)reference ) > 0 ? val : reference;
					break;
				case DataSourceSchemaPropertyType.DecimalValue:
					reference = ( (decimal)val > (decimal)reference ) ? val : reference;
					break;
				case DataSourceSchemaPropertyType.DoubleValue:
					reference = ( (double)val > (double)reference ) ? val : reference;
					break;
				case DataSourceSchemaPropertyType.IntValue:
					reference = ( (int)val > (int)reference ) ? val : reference;
					break;
				case DataSourceSchemaPropertyType.LongValue:
					reference = ( (long)val > (long)reference ) ? val : reference;
					break;
				case DataSourceSchemaPropertyType.ShortValue:
					reference = ( (short)val > (short)reference ) ? val : reference;
					break;
				case DataSourceSchemaPropertyType.SingleValue:
					reference = ( (float)val > (float)reference ) ? val : reference;
					break;
				case DataSourceSchemaPropertyType.BooleanValue:
					reference = ( (bool)val == true ) ? val : reference;
					break;
				case DataSourceSchemaPropertyType.ByteValue:
					reference = ( (byte)val > (byte)reference ) ? val : reference;
					break;
				case DataSourceSchemaPropertyType.DateTimeOffsetValue:
					reference = (DateTimeOffset.Compare( (DateTimeOffset)val, (DateTimeOffset)reference) > 0 ) ? val :reference;
					break;
				case DataSourceSchemaPropertyType.DateTimeValue:
					reference = (DateTime.Compare( (DateTime)val, (DateTime)reference) > 0 ) ? val :reference;
					break;

				// Object-typed values get no comparison and keep the reference, so a full pass
				// holds the first non-null value seen.
				default:
					Debug.Assert( this.PropertyType == DataSourceSchemaPropertyType.ObjectValue, "Unexpected DataSourceSchemaPropertyType encountered" );
					break;
			}

			return reference;
		}
	}
}
