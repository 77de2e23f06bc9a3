/*
 * Describes one summary as a property name and an operand, and creates the calculator that
 * computes it. Setting a built-in operand also assigns a matching Calculator, while GetCalculator
 * builds a fresh instance on each call. For the custom operand, GetCalculator raises
 * ProvideCalculator instead. After Seal every setter throws, and equality and hashing use only the
 * property name and operand.
 */
using System;
using Infragistics.Portable.Runtime;

using Infragistics.Core;
#pragma warning disable IG0103


namespace Infragistics.Core.Controls.DataSource
{
	[DontHide]
	[DontObfuscate]
	public class SummaryDescription
	{
		public SummaryDescription()
		{
		}

		/// <summary>
		/// With only a property name, the operand defaults to Count, which also assigns a count
		/// calculator.
		/// </summary>
		public SummaryDescription(string propertyName)
		{
			PropertyName = propertyName;
			Operand = SummaryOperand.Count;
		}

		public SummaryDescription(string propertyName, SummaryOperand operand)
		{
			PropertyName = propertyName;
			Operand = operand;
		}

		/// <summary>
		/// Set by Seal; nothing here clears it.
		/// </summary>
		bool _sealed;
		string _propertyName;
		public string PropertyName
		{
			get
			{
				return _propertyName;
			}
			set
			{
				if (_sealed)
					throw new InvalidOperationException(new Infragistics.Core.Implementation.SRProvider().Object_Sealed);

				_propertyName = value;	
			}
		}
		SummaryOperand _operand;
		
		public SummaryOperand Operand
		{
			get
			{
				return _operand;
			}
			set
			{
				if (_sealed)
					throw new InvalidOperationException(new Infragistics.Core.Implementation.SRProvider().Object_Sealed);

				this._operand = value;
				// Only built-in operands assign a calculator here; Custom and any other value
				// leave Calculator as it was.
				switch (this._operand)
				{
					case SummaryOperand.Min:
						Calculator = new MinSummaryCalculator();
						break;
						
					case SummaryOperand.Max:
						Calculator = new MaxSummaryCalculator();
						break;
					
					case SummaryOperand.Sum:
						Calculator = new SumSummaryCalculator();
						break;
					
					case SummaryOperand.Average:
						Calculator = new AverageSummaryCalculator();
						break;
					
					case SummaryOperand.Count:
						Calculator = new CountSummaryCalculator();
						break;
				}
			}
		}

		SummaryCalculator _calculator;
		public SummaryCalculator Calculator
		{
			get
			{
				return _calculator;
			}
			set
			{
				if (_sealed)
					throw new InvalidOperationException(new Infragistics.Core.Implementation.SRProvider().Object_Sealed);

				this._calculator = value;
			}
		}


		/// <summary>
		/// Arguments that are not descriptions fall back to reference equality. The calculator
		/// plays no part, so two descriptions with the same name and operand are equal.
		/// </summary>
		public override bool Equals(object other)
		{
			var otherD = other as SummaryDescription;
			if (otherD == null)
				return base.Equals(other);
			return (otherD.PropertyName == PropertyName) && (otherD.Operand == Operand);
		}

		public override int GetHashCode()
		{
			// A null property name contributes 0, which leaves the operand's integer value as the
			// hash.
			return (this.PropertyName != null ? this.PropertyName.GetHashCode() : 0) * 17 + (int)this.Operand;
		}



		internal void Seal()
		{
			_sealed = true;
		}

		public event ProvideCalculatorEventHandler ProvideCalculator;

		private SummaryCalculator NotifyProvideCalculator()
		{
			if (this.ProvideCalculator != null)
			{
				ProvideCalculatorEventArgs e = new ProvideCalculatorEventArgs();

				this.ProvideCalculator( this, e );

				return e.Calculator;
			}

			return null;
		}

		internal SummaryCalculator GetCalculator()
		{
			switch ( this._operand )
			{
				case SummaryOperand.Min:
					return new MinSummaryCalculator();
				
				case SummaryOperand.Max:
					return new MaxSummaryCalculator();
				
				case SummaryOperand.Sum:
					return new SumSummaryCalculator();
				
				case SummaryOperand.Average:
					return new AverageSummaryCalculator();
				
				case SummaryOperand.Count:
					return new CountSummaryCalculator();

				case SummaryOperand.Custom:
					{
						SummaryCalculator calculator = NotifyProvideCalculator();
						
						// Having no handler, or a handler that leaves Calculator null, makes this
						// throw.
						if ( calculator == null )
							throw new ArgumentNullException("Calculator", "No custom calculator was provided." );

						return calculator;
				}
			}
			
			// Operands without a case return null.
			return null;
		}

	}
}
