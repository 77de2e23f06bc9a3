/*
 * Wraps an implementation-side financial series, forwarding open, high, low, close and volume
 * member paths, styling, transition settings and axes. Brushes, points, enums and axis objects are
 * converted between public and implementation types. Query methods convert a world point in, call
 * the implementation, and convert the answer out. Three events share one pattern: a private field
 * holds the public handlers, and the implementation event is hooked only when the first handler
 * arrives and unhooked when the last one leaves. Each raise converts the implementation arguments
 * into public ones before a protected virtual method invokes the field, and the implementation is
 * told of each add and remove by event name.
 */
using System;
using System.Text;
using Infragistics.Internal;
using Infragistics.Controls.Charts;
using Infragistics.Controls.Charts.Util;
using Infragistics.Portable.Component;

namespace Infragistics.Controls.Charts
{
	public abstract partial class FinancialSeries : Infragistics.Controls.Charts.Series
	{


		#region Internal Constructors

		internal FinancialSeries(Infragistics.Controls.Charts.Implementation.FinancialSeries impl)
			: base(impl)
		{
		}

		#endregion

		#region Properties
		
		/// <summary>
		/// Each member path string goes to the implementation untouched; this layer does no
		/// validation, so the implementation decides what a null or unknown path does.
		/// </summary>
		public string CloseMemberPath { 
			get
			{
				return this.Implementation.CloseMemberPath;
			}
			set
			{
				this.Implementation.CloseMemberPath = value;
			}
		}
		
		public string HighMemberPath { 
			get
			{
				return this.Implementation.HighMemberPath;
			}
			set
			{
				this.Implementation.HighMemberPath = value;
			}
		}

		internal new Infragistics.Controls.Charts.Implementation.FinancialSeries Implementation {
			get{ return (Infragistics.Controls.Charts.Implementation.FinancialSeries)this._implementation; }
		}

		
		/// <summary>
		/// The flag is only stored on the implementation; nothing in this class reads it before
		/// raising AssigningCategoryStyle.
		/// </summary>
		public bool IsCustomCategoryStyleAllowed { 
			get
			{
				return this.Implementation.IsCustomCategoryStyleAllowed;
			}
			set
			{
				this.Implementation.IsCustomCategoryStyleAllowed = value;
			}
		}
		
		/// <summary>
		/// Gets or sets a value indicating whether the series is in transition in when first entering the view.
		/// </summary>
		
		public bool IsTransitionInEnabled { 
			get
			{
				return this.Implementation.IsTransitionInEnabled;
			}
			set
			{
				this.Implementation.IsTransitionInEnabled = value;
			}
		}
		
		public string LowMemberPath { 
			get
			{
				return this.Implementation.LowMemberPath;
			}
			set
			{
				this.Implementation.LowMemberPath = value;
			}
		}
		
		/// <summary>
		/// Gets or sets a reference to a DependencyProperty Brush value that indicates the color of a financial element when the value is negative.
		/// </summary>
		/// <value>An instance of <see cref="Infragistics.Core.Graphics.Brush"/> indicating the color of a financial element when the value is negative.</value>
		
		public Infragistics.Core.Graphics.Brush NegativeBrush { 
			get
			{
				return Infragistics.Core.APIConverter.Convert(this.Implementation.NegativeBrush);
			}
			set
			{
				this.Implementation.NegativeBrush = Infragistics.Core.APIConverter.Convert(value);
			}
		}
		
		public string OpenMemberPath { 
			get
			{
				return this.Implementation.OpenMemberPath;
			}
			set
			{
				this.Implementation.OpenMemberPath = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the <see cref="CategoryTransitionInMode"/>
		/// </summary>
		
		public Infragistics.Controls.Charts.CategoryTransitionInMode TransitionInMode { 
			get
			{
				// The enum is cast by numeric value between the public and implementation
				// CategoryTransitionInMode types.
				return (Infragistics.Controls.Charts.CategoryTransitionInMode)this.Implementation.TransitionInMode;
			}
			set
			{
				this.Implementation.TransitionInMode = (Infragistics.Controls.Charts.Implementation.CategoryTransitionInMode)value;
			}
		}
		
		public string VolumeMemberPath { 
			get
			{
				return this.Implementation.VolumeMemberPath;
			}
			set
			{
				this.Implementation.VolumeMemberPath = value;
			}
		}
		
		/// <summary>
		/// Gets or sets a reference to a <see cref="CategoryAxisBase"/> that can be used as the primary X axis for the series.
		/// </summary>
		/// <value>An instance of <see cref="CategoryAxisBase"/> that can be used as the primary X axis for the series.</value>
		[Infragistics.Portable.Runtime.JsonAPITreatAsRefAttribute]

		public Infragistics.Controls.Charts.CategoryAxisBase XAxis { 
			get
			{
				// The implementation keeps its own axis object; ToExternalObject maps it to the
				// public wrapper, and the cast then requires that wrapper to be a
				// CategoryAxisBase.
				return (Infragistics.Controls.Charts.CategoryAxisBase)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.XAxis);
			}
			set
			{
				// The setter works the other way, unwrapping the public axis to its implementation
				// axis before storing it.
				this.Implementation.XAxis = (Infragistics.Controls.Charts.Implementation.CategoryAxisBase)Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject(value);
			}
		}
		
		/// <summary>
		/// Gets or sets a reference to a <see cref="NumericYAxis"/> that can be used as the primary Y axis for the series.
		/// </summary>
		/// <value>An instance of <see cref="NumericYAxis"/> that can be used as the primary Y axis for the series.</value>
		[Infragistics.Portable.Runtime.JsonAPITreatAsRefAttribute]

		public Infragistics.Controls.Charts.NumericYAxis YAxis { 
			get
			{
				return (Infragistics.Controls.Charts.NumericYAxis)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.YAxis);
			}
			set
			{
				this.Implementation.YAxis = (Infragistics.Controls.Charts.Implementation.NumericYAxis)Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject(value);
			}
		}
		#endregion

		/// <summary>
		/// The ordered index range is forwarded unchanged, and the array is returned exactly as the
		/// implementation built it, with no wrapping of its items.
		/// </summary>
		public object[] GetCategoryItems(int orderedStartIndex, int orderedEndIndex)
		{
			return this.Implementation.GetCategoryItems(orderedStartIndex, orderedEndIndex);
		}
		
		/// <summary>
		/// This method and GetOffsetValue return the implementation's numbers with no Dip
		/// conversion, so the results are in the implementation's own units.
		/// </summary>
		public double GetCategoryWidth()
		{
			return this.Implementation.GetCategoryWidth();
		}

		public double GetOffsetValue()
		{
			return this.Implementation.GetOffsetValue();
		}

		public double GetSeriesCloseValue(Infragistics.Core.Point world, bool useInterpolation, bool skipUnknowns)
		{
			// The world point is converted to the implementation point type, both flags pass
			// through untouched, and the double comes back as is.
			return this.Implementation.GetSeriesCloseValue(Infragistics.Core.APIConverter.Convert(world), useInterpolation, skipUnknowns);
		}

		public Infragistics.Core.Point GetSeriesCloseValuePosition(Infragistics.Core.Point world, bool useInterpolation, bool skipUnknowns)
		{
			// The input is converted the same way, and the implementation's point result is then
			// converted back to a public Point; the Open and Volume pairs below repeat this for
			// their values.
			return Infragistics.Core.APIConverter.Convert(this.Implementation.GetSeriesCloseValuePosition(Infragistics.Core.APIConverter.Convert(world), useInterpolation, skipUnknowns));
		}

		public double GetSeriesOpenValue(Infragistics.Core.Point world, bool useInterpolation, bool skipUnknowns)
		{
			return this.Implementation.GetSeriesOpenValue(Infragistics.Core.APIConverter.Convert(world), useInterpolation, skipUnknowns);
		}

		public Infragistics.Core.Point GetSeriesOpenValuePosition(Infragistics.Core.Point world, bool useInterpolation, bool skipUnknowns)
		{
			return Infragistics.Core.APIConverter.Convert(this.Implementation.GetSeriesOpenValuePosition(Infragistics.Core.APIConverter.Convert(world), useInterpolation, skipUnknowns));
		}

		public double GetSeriesVolumeValue(Infragistics.Core.Point world, bool useInterpolation, bool skipUnknowns)
		{
			return this.Implementation.GetSeriesVolumeValue(Infragistics.Core.APIConverter.Convert(world), useInterpolation, skipUnknowns);
		}

		public Infragistics.Core.Point GetSeriesVolumeValuePosition(Infragistics.Core.Point world, bool useInterpolation, bool skipUnknowns)
		{
			return Infragistics.Core.APIConverter.Convert(this.Implementation.GetSeriesVolumeValuePosition(Infragistics.Core.APIConverter.Convert(world), useInterpolation, skipUnknowns));
		}

		internal override void OnImplementation_PropertyChanged(string propertyName)
		{
			// Relays only the names declared by this class, after the base class has handled its
			// own.
			base.OnImplementation_PropertyChanged(propertyName);

			switch (propertyName)
			{
				case "CloseMemberPath":
				case "HighMemberPath":
				case "IsCustomCategoryStyleAllowed":
				case "IsTransitionInEnabled":
				case "LowMemberPath":
				case "NegativeBrush":
				case "OpenMemberPath":
				case "TransitionInMode":
				case "VolumeMemberPath":
				case "XAxis":
				case "YAxis":

					this.OnPropertyChanged(propertyName);

					break;
			}
		}
		

		#region Events

		#region AssigningCategoryStyle

		/// <summary>
		/// Holds the public subscribers. It stays null until the first add, and the add and remove
		/// accessors test it to decide when to hook or unhook the implementation event.
		/// </summary>
		private AssigningCategoryStyleEventHandler _assigningCategoryStyle;
		
		
		/// <summary>
		/// This bridge is what gets subscribed to the implementation event: it maps the
		/// implementation arguments to the public args type and passes them to the overridable
		/// raiser.
		/// </summary>
		private void OnAssigningCategoryStyle(object sender, Infragistics.Controls.Charts.Implementation.AssigningCategoryStyleEventArgs args)
		{
			this.OnAssigningCategoryStyle((Infragistics.Controls.Charts.AssigningCategoryStyleEventArgs)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(args));
		}

		protected virtual void OnAssigningCategoryStyle(Infragistics.Controls.Charts.AssigningCategoryStyleEventArgs e)
		{
			// Copying the field to a local first means a handler removed on another thread between
			// the null check and the call cannot lead to a null invocation.
			var ev = this._assigningCategoryStyle;
			if (ev != null)
			{
				ev(this, e);
			}
		}

		/// <summary>
		/// Occurs when the series needs style information for an item.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// Use <b>IsCustomCategoryStyleAllowed</b> property to enable <see cref="AssigningCategoryStyle"/> property.
		/// </para>
		/// </remarks>
		public event Infragistics.Controls.Charts.AssigningCategoryStyleEventHandler AssigningCategoryStyle
		{
			add
			{
				// Recording whether the list was empty before the add lets the implementation hook
				// be attached only once. For example, the first add goes from null to one handler
				// and hooks; a second add sees wasNull false and only grows the list. Adding a
				// null handler leaves the field null, so nothing is hooked.
				var wasNull = this._assigningCategoryStyle == null;
				this._assigningCategoryStyle += value;
				if (wasNull && this._assigningCategoryStyle != null)
					this.Implementation.AssigningCategoryStyle += this.OnAssigningCategoryStyle;
				// This runs on each add, including one that changed nothing, so the implementation
				// hears of every subscription by event name.
				this.Implementation.OnEventChanged("AssigningCategoryStyle");
			}
			remove
			{
				var wasNull = this._assigningCategoryStyle == null;
				this._assigningCategoryStyle -= value;
				// Unhooks only when this removal emptied the list; removing a handler that was
				// never added leaves the field as it was and keeps the hook.
				if (!wasNull && this._assigningCategoryStyle == null)
					this.Implementation.AssigningCategoryStyle -= this.OnAssigningCategoryStyle;
				this.Implementation.OnEventChanged("AssigningCategoryStyle");
			}
		}

		#endregion AssigningCategoryStyle
		
		#region Typical

		/// <summary>
		/// Follows the same hook-on-first, unhook-on-last pattern as AssigningCategoryStyle, using
		/// FinancialEventArgs.
		/// </summary>
		private FinancialEventHandler _typical;
		
		
		private void OnTypical(object sender, Infragistics.Controls.Charts.Implementation.FinancialEventArgs e)
		{
			// Maps the implementation FinancialEventArgs to the public type before raising, so
			// subscribers never see implementation objects.
			this.OnTypical((Infragistics.Controls.Charts.FinancialEventArgs)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(e));
		}

		protected virtual void OnTypical(Infragistics.Controls.Charts.FinancialEventArgs e)
		{
			var ev = this._typical;
			if (ev != null)
			{
				ev(this, e);
			}
		}

		/// <summary>
		/// Returns the typical for the financial series
		/// </summary>
		public event Infragistics.Controls.Charts.FinancialEventHandler Typical
		{
			add
			{
				var wasNull = this._typical == null;
				this._typical += value;
				if (wasNull && this._typical != null)
					this.Implementation.Typical += this.OnTypical;
				this.Implementation.OnEventChanged("Typical");
			}
			remove
			{
				var wasNull = this._typical == null;
				this._typical -= value;
				if (!wasNull && this._typical == null)
					this.Implementation.Typical -= this.OnTypical;
				this.Implementation.OnEventChanged("Typical");
			}
		}

		#endregion Typical
		
		#region TypicalBasedOn

		/// <summary>
		/// Uses the same pattern again, with its own field so that Typical and TypicalBasedOn
		/// subscribers are tracked and hooked independently.
		/// </summary>
		private FinancialEventHandler _typicalBasedOn;
		
		
		private void OnTypicalBasedOn(object sender, Infragistics.Controls.Charts.Implementation.FinancialEventArgs e)
		{
			this.OnTypicalBasedOn((Infragistics.Controls.Charts.FinancialEventArgs)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(e));
		}

		protected virtual void OnTypicalBasedOn(Infragistics.Controls.Charts.FinancialEventArgs e)
		{
			var ev = this._typicalBasedOn;
			if (ev != null)
			{
				ev(this, e);
			}
		}

		/// <summary>
		/// Indicates what the typical is based on.
		/// </summary>
		public event Infragistics.Controls.Charts.FinancialEventHandler TypicalBasedOn
		{
			add
			{
				var wasNull = this._typicalBasedOn == null;
				this._typicalBasedOn += value;
				if (wasNull && this._typicalBasedOn != null)
					this.Implementation.TypicalBasedOn += this.OnTypicalBasedOn;
				this.Implementation.OnEventChanged("TypicalBasedOn");
			}
			remove
			{
				var wasNull = this._typicalBasedOn == null;
				this._typicalBasedOn -= value;
				if (!wasNull && this._typicalBasedOn == null)
					this.Implementation.TypicalBasedOn -= this.OnTypicalBasedOn;
				this.Implementation.OnEventChanged("TypicalBasedOn");
			}
		}

		#endregion TypicalBasedOn

		#endregion 
	}

} // namespace Infragistics.Controls.Charts
