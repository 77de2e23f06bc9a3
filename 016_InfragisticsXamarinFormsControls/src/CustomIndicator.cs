/*
 * Wraps an implementation indicator object and re-raises its BasedOnColumns and Indicator events
 * to subscribers of this class, with this wrapper as the sender. Each event keeps its own local
 * delegate. The wrapper attaches one forwarding handler to the implementation only while that
 * delegate has a subscriber. InitializeImplementation moves those forwarding handlers whenever the
 * implementation object is replaced, and the static constructor calls a registration Init before
 * the type is first used.
 */
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Infragistics.Core;
using Infragistics.Portable.Themes;
using Infragistics.Portable.Presentation;
using Infragistics.Portable.Presentation.ControlTemplates;
using Infragistics.Portable.Utilities;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Represents an indicator that enables the user to create a custom indicator for a <see cref="FinancialChart" />.
	/// </summary>
	public  class CustomIndicator : StrategyBasedIndicator
	{
		
		static  CustomIndicator( )
		{	
DataChartXfRendererExternalObjectRegistration.Init();
		}

		
		
		/// <summary>
		/// <para>Get the Implementation object and cast to ICustomIndicatorImplementation</para>
		/// </summary>
		internal  ICustomIndicatorImplementation Implementation
		{
			get
			{
				return (ICustomIndicatorImplementation)base.Implementation;
			}
		}


		internal override  void InitializeImplementation(ISeriesImplementation newImpl)
		{
			// Read before base.InitializeImplementation runs, so this is still the old
			// implementation and its forwarding handlers can be detached from it.
			var prev = Implementation;
			if (prev != null)
			{
				// Forwarders exist only while there are local subscribers, so they are detached
				// under the same condition. A new delegate to the same instance method compares
				// equal to the one added, so removal with a fresh delegate works.
				if ( _basedOnColumns != null )
				{
					prev.BasedOnColumns -= new FinancialEventHandler( OnBasedOnColumns );
				}

				if ( _indicator != null )
				{
					prev.Indicator -= new FinancialEventHandler( OnIndicator );
				}

			}

			// Reattach under the same conditions, so subscribers added before the swap keep
			// receiving events from the new implementation.
			if (newImpl != null)
			{
				if ( _basedOnColumns != null )
				{
					((ICustomIndicatorImplementation)newImpl).BasedOnColumns += new FinancialEventHandler( OnBasedOnColumns );
				}

				if ( _indicator != null )
				{
					((ICustomIndicatorImplementation)newImpl).Indicator += new FinancialEventHandler( OnIndicator );
				}

			}
			base.InitializeImplementation((ISeriesImplementation)newImpl);
		}


				private FinancialEventHandler _basedOnColumns;
				
				private void OnBasedOnColumns(object sender, FinancialEventArgs e)
				{
					FinancialEventHandler h = _basedOnColumns;
					if (h != null)
					{
						// Raised with this wrapper as sender, not the implementation that fired
						// the event.
						h(this, e);
					}
				}


		
		public event FinancialEventHandler BasedOnColumns
		{
			add
			{
				FinancialEventHandler initialHandler = _basedOnColumns;
				_basedOnColumns += value;
				// Attach the forwarder only when subscribers go from none to one. With no
				// implementation yet, InitializeImplementation attaches it later.
				if (_basedOnColumns != null && initialHandler == null && this.Implementation != null)
				{
					this.Implementation.BasedOnColumns += new FinancialEventHandler( OnBasedOnColumns );
				}
			}
			remove
			{
				FinancialEventHandler initialHandler = _basedOnColumns;
				_basedOnColumns -= value;
				// Detach only when the last subscriber leaves. Removing a handler that was never
				// added leaves both values null and changes nothing.
				if (_basedOnColumns == null && initialHandler != null && this.Implementation != null)
				{
					this.Implementation.BasedOnColumns -= new FinancialEventHandler( OnBasedOnColumns );
				}
			}
		}


				private FinancialEventHandler _indicator;
				
				private void OnIndicator(object sender, FinancialEventArgs e)
				{
					FinancialEventHandler h = _indicator;
					if (h != null)
					{
						h(this, e);
					}
				}


		
		public event FinancialEventHandler Indicator
		{
			add
			{
				FinancialEventHandler initialHandler = _indicator;
				_indicator += value;
				if (_indicator != null && initialHandler == null && this.Implementation != null)
				{
					this.Implementation.Indicator += new FinancialEventHandler( OnIndicator );
				}
			}
			remove
			{
				FinancialEventHandler initialHandler = _indicator;
				_indicator -= value;
				if (_indicator == null && initialHandler != null && this.Implementation != null)
				{
					this.Implementation.Indicator -= new FinancialEventHandler( OnIndicator );
				}
			}
		}
	}
}
