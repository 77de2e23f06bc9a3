/*
 * Forms the abstract base for category series and forwards its style, transition and fidelity
 * properties and three query methods to an implementation CategorySeries. It also bridges two
 * implementation events to public ones. Each public event keeps its own handler chain in a private
 * field. A single private bridge method is attached to the implementation event only while that
 * chain is non-empty. When the implementation fires, the bridge converts the arguments with
 * ToExternalObject and calls the protected virtual raiser, which invokes the public chain with
 * this series as sender.
 */
namespace Infragistics.Controls.Charts
{
	public abstract class CategorySeries : MarkerSeries
	{
		/// <summary>
		/// A null chain means nobody has subscribed. Add and remove keep it that way: a null chain
		/// also means no bridge sits on the matching implementation event.
		/// </summary>
		private AssigningCategoryMarkerStyleEventHandler _assigningCategoryMarkerStyle;
		private AssigningCategoryStyleEventHandler _assigningCategoryStyle;

		internal  CategorySeries ( Infragistics.Controls.Charts.Implementation.CategorySeries impl ) : 
				base(impl)
		{
			
		}

		internal new Infragistics.Controls.Charts.Implementation.CategorySeries Implementation
		{
			get
			{
				return (Infragistics.Controls.Charts.Implementation.CategorySeries)this._implementation;
			}
		}

		public bool IsCustomCategoryMarkerStyleAllowed
		{
			get
			{
				bool __ret = this.Implementation.IsCustomCategoryMarkerStyleAllowed;
				return __ret;
			}
			set
			{
				this.Implementation.IsCustomCategoryMarkerStyleAllowed = value;
			}
		}

		public bool IsCustomCategoryStyleAllowed
		{
			get
			{
				bool __ret = this.Implementation.IsCustomCategoryStyleAllowed;
				return __ret;
			}
			set
			{
				this.Implementation.IsCustomCategoryStyleAllowed = value;
			}
		}

		public bool IsTransitionInEnabled
		{
			get
			{
				bool __ret = this.Implementation.IsTransitionInEnabled;
				return __ret;
			}
			set
			{
				this.Implementation.IsTransitionInEnabled = value;
			}
		}

		public CategoryTransitionInMode TransitionInMode
		{
			get
			{
				// The cast between the public and implementation CategoryTransitionInMode goes by
				// numeric value, so both enums must keep matching numbers.
				CategoryTransitionInMode __ret = (Infragistics.Controls.Charts.CategoryTransitionInMode)this.Implementation.TransitionInMode;
				return __ret;
			}
			set
			{
				this.Implementation.TransitionInMode = (Infragistics.Controls.Charts.Implementation.CategoryTransitionInMode)value;
			}
		}

		public bool UseHighMarkerFidelity
		{
			get
			{
				bool __ret = this.Implementation.UseHighMarkerFidelity;
				return __ret;
			}
			set
			{
				this.Implementation.UseHighMarkerFidelity = value;
			}
		}

		/// <summary>
		/// The index range is passed on unchanged. This method does no bounds or order check, so
		/// what happens when startIndex is greater than endIndex is left to the implementation.
		/// </summary>
		public object[] GetCategoryItems ( int startIndex, int endIndex )
		{
			object[] __ret =  this.Implementation.GetCategoryItems(startIndex, endIndex);
			return __ret;
		}

		public double GetCategoryWidth ( )
		{
			double __ret =  this.Implementation.GetCategoryWidth();
			return __ret;
		}

		public double GetOffsetValue ( )
		{
			double __ret =  this.Implementation.GetOffsetValue();
			return __ret;
		}

		internal override void OnImplementation_PropertyChanged ( string propertyName )
		{
			base.OnImplementation_PropertyChanged(propertyName);

			// Add a name here whenever a forwarded property is added; otherwise its changes go
			// unreported on this series.
			if (propertyName == "IsCustomCategoryMarkerStyleAllowed" || propertyName == "IsCustomCategoryStyleAllowed" || propertyName == "IsTransitionInEnabled" || propertyName == "TransitionInMode" || propertyName == "UseHighMarkerFidelity")
			{
				this.OnPropertyChanged(propertyName);
			}
		}

		/// <summary>
		/// Bridge attached to the implementation event. Its sender is dropped, so subscribers
		/// always see this series as the sender.
		/// </summary>
		private void OnAssigningCategoryMarkerStyle ( object sender, Infragistics.Controls.Charts.Implementation.AssigningCategoryMarkerStyleEventArgs args )
		{
			this.OnAssigningCategoryMarkerStyle((AssigningCategoryMarkerStyleEventArgs)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(args));
		}

		protected virtual void OnAssigningCategoryMarkerStyle(AssigningCategoryMarkerStyleEventArgs e)
		{
			// Copying the field to a local first means a handler removed on another thread between
			// the check and the call cannot cause a null invocation.
			AssigningCategoryMarkerStyleEventHandler h = this._assigningCategoryMarkerStyle;

			if (h != null)
				h(this, e);
		}

		public event AssigningCategoryMarkerStyleEventHandler AssigningCategoryMarkerStyle
		{
			add
			{
				// Worked trace: on the first add, origVal is null and the chain becomes non-null,
				// so the bridge is attached. On a second add, origVal is already non-null, so
				// nothing more is attached. Adding null leaves the chain null and attaches
				// nothing.
				AssigningCategoryMarkerStyleEventHandler origVal = this._assigningCategoryMarkerStyle;
				this._assigningCategoryMarkerStyle += value;

				// OnEventChanged below runs on every add, whether or not the bridge was attached.
				if (this._assigningCategoryMarkerStyle != null && origVal == null)
				{
					this.Implementation.AssigningCategoryMarkerStyle += new Infragistics.Controls.Charts.Implementation.AssigningCategoryMarkerStyleEventHandler(this.OnAssigningCategoryMarkerStyle);
				}

				((Infragistics.Controls.Charts.Implementation.Series)this.Implementation).OnEventChanged("AssigningCategoryMarkerStyle");
			}
			remove
			{
				// Removing one of two handlers leaves the chain non-null, so the bridge stays.
				// Only removing the last handler detaches it. Removing a handler that was never
				// added changes nothing.
				AssigningCategoryMarkerStyleEventHandler origVal = this._assigningCategoryMarkerStyle;
				this._assigningCategoryMarkerStyle -= value;

				if (this._assigningCategoryMarkerStyle == null && origVal != null)
				{
					// A new delegate still removes the one attached earlier, because delegate
					// equality compares target and method.
					this.Implementation.AssigningCategoryMarkerStyle -= new Infragistics.Controls.Charts.Implementation.AssigningCategoryMarkerStyleEventHandler(this.OnAssigningCategoryMarkerStyle);
				}

				((Infragistics.Controls.Charts.Implementation.Series)this.Implementation).OnEventChanged("AssigningCategoryMarkerStyle");
			}
		}

		private void OnAssigningCategoryStyle ( object sender, Infragistics.Controls.Charts.Implementation.AssigningCategoryStyleEventArgs args )
		{
			this.OnAssigningCategoryStyle((AssigningCategoryStyleEventArgs)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(args));
		}

		protected virtual void OnAssigningCategoryStyle(AssigningCategoryStyleEventArgs e)
		{
			AssigningCategoryStyleEventHandler h = this._assigningCategoryStyle;

			if (h != null)
				h(this, e);
		}

		public event AssigningCategoryStyleEventHandler AssigningCategoryStyle
		{
			add
			{
				// This follows the same attach-on-first, detach-on-last scheme as
				// AssigningCategoryMarkerStyle, using its own chain field.
				AssigningCategoryStyleEventHandler origVal = this._assigningCategoryStyle;
				this._assigningCategoryStyle += value;

				if (this._assigningCategoryStyle != null && origVal == null)
				{
					this.Implementation.AssigningCategoryStyle += new Infragistics.Controls.Charts.Implementation.AssigningCategoryStyleEventHandler(this.OnAssigningCategoryStyle);
				}

				((Infragistics.Controls.Charts.Implementation.Series)this.Implementation).OnEventChanged("AssigningCategoryStyle");
			}
			remove
			{
				AssigningCategoryStyleEventHandler origVal = this._assigningCategoryStyle;
				// If the chain is already null, origVal is null too, so no detach is attempted.
				this._assigningCategoryStyle -= value;

				if (this._assigningCategoryStyle == null && origVal != null)
				{
					this.Implementation.AssigningCategoryStyle -= new Infragistics.Controls.Charts.Implementation.AssigningCategoryStyleEventHandler(this.OnAssigningCategoryStyle);
				}

				((Infragistics.Controls.Charts.Implementation.Series)this.Implementation).OnEventChanged("AssigningCategoryStyle");
			}
		}

	}
}
