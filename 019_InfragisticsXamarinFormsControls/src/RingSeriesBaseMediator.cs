/*
 * Keeps a Xamarin.Forms ring-series element and a native ring series in step, pushing property
 * values both ways and forwarding native events to Xamarin.Forms handlers. Assigning
 * XamarinFormElement runs OnElementChanged, which tears down the old pairing and builds the new
 * one: brush and outline collection mediators, the ConcreteObject and implementation links, a
 * replay of every XF property that has a value, and PropertyChanged subscriptions on both sides.
 * XF property changes flow through the name-based switch into native setters. Native changes flow
 * back only for Chart and for recreating the collection mediators. The two static tables and
 * _currentInternalPropertyChanged stop a change from echoing back into the side it came from.
 */
using System;
using System.Collections.Generic;
using Infragistics.Controls.Charts;
using Infragistics.Controls.Charts.Util;
using Infragistics.Portable.Runtime;
using Infragistics.Shared;
using Infragistics.XamarinForms.Controls.Charts;
using System.Linq.Expressions;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Provides a mediator that synchronizes a XamarinForms element with a native element that implement the <see cref="RingSeriesBase"/> base-class.
	/// </summary>
	/// <typeparam name="TElement">The type of the XamarinForms element.</typeparam>
	/// <typeparam name="TNative">The type of the native element.</typeparam>
	internal class RingSeriesBaseMediator<TElement, TNative> : IMediator, IDisposable, IXFMediator, IRingSeriesBaseImplementation
		where TElement : RingSeriesBase
		where TNative : Infragistics.Controls.Charts.RingSeriesBase
	{
		/// <summary>
		/// Syncs the XF Brushes list with the native Brushes list; it is null while no XF element
		/// is attached or when either list is null, and it is disposed and rebuilt on every element
		/// change.
		/// </summary>
		private Collections.CollectionMediator<Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush> _brushesMediator;
		/// <summary>
		/// Passed to the collection mediator as its two-way flag, so edits made to the native list
		/// can also flow back into the XF list.
		/// </summary>
		private bool IsTwoWayBrushesMediator = true;
		private Collections.CollectionMediator<Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush> _outlinesMediator;
		private bool IsTwoWayOutlinesMediator = true;
		/// <summary>
		/// Holds the outgoing element only while OnElementChanged runs from the XamarinFormElement
		/// setter; it is reset to default afterwards even if that call throws.
		/// </summary>
		internal TElement _previousXfElement;
		private TElement _xamarinFormElement;
		internal readonly TNative NativeElement;

		#region NativeToInternalTable

		/// <summary>
		/// Maps each per-part style property (fill, stroke, thickness, opacity) to one shared group
		/// name, so that changes to sibling properties count as the same change for the echo guard.
		/// Static fields of a generic class exist once per closed type, so each TElement/TNative
		/// pairing gets its own filled copy.
		/// </summary>
		internal static readonly IDictionary<string, string> NativeToInternalTable = new System.Collections.Concurrent.ConcurrentDictionary<string, string>();
		internal static readonly IDictionary<string, string> XfToInternalTable = new System.Collections.Concurrent.ConcurrentDictionary<string, string>();

		#endregion // NativeToInternalTable

		/// <summary>
		/// Names the change being propagated right now, or a sentinel that matches no property name
		/// when none is. Both directions share it, so an echo from the other side is dropped while
		/// the first change is still being handled.
		/// </summary>
		private string _currentInternalPropertyChanged = "{_Nothing_}";

				/// <summary>
		/// Initializes a new RingSeriesBaseMediator.
		/// </summary>
		/// <param name="native">A native element that implements the <see cref="Infragistics.Controls.Charts.RingSeriesBase"/> base-class.</param>
		internal RingSeriesBaseMediator( TNative native )
		{
			this.NativeElement = native;
		}

		/// <summary>
		/// Runs once per closed generic type. IDictionary.Add throws on a duplicate key, so every
		/// mapping below must be distinct.
		/// </summary>
		static RingSeriesBaseMediator()
		{
			NativeToInternalTable.Add("LeaderLineFill", "LeaderLineStyle");
			XfToInternalTable.Add("LeaderLineFill", "LeaderLineStyle");
			NativeToInternalTable.Add("LeaderLineStroke", "LeaderLineStyle");
			XfToInternalTable.Add("LeaderLineStroke", "LeaderLineStyle");
			NativeToInternalTable.Add("LeaderLineStrokeThickness", "LeaderLineStyle");
			XfToInternalTable.Add("LeaderLineStrokeThickness", "LeaderLineStyle");
			NativeToInternalTable.Add("LeaderLineOpacity", "LeaderLineStyle");
			XfToInternalTable.Add("LeaderLineOpacity", "LeaderLineStyle");
			NativeToInternalTable.Add("OthersCategoryFill", "OthersCategoryStyle");
			XfToInternalTable.Add("OthersCategoryFill", "OthersCategoryStyle");
			NativeToInternalTable.Add("OthersCategoryStroke", "OthersCategoryStyle");
			XfToInternalTable.Add("OthersCategoryStroke", "OthersCategoryStyle");
			NativeToInternalTable.Add("OthersCategoryStrokeThickness", "OthersCategoryStyle");
			XfToInternalTable.Add("OthersCategoryStrokeThickness", "OthersCategoryStyle");
			NativeToInternalTable.Add("OthersCategoryOpacity", "OthersCategoryStyle");
			XfToInternalTable.Add("OthersCategoryOpacity", "OthersCategoryStyle");
			NativeToInternalTable.Add("SelectedSliceFill", "SelectedStyle");
			XfToInternalTable.Add("SelectedSliceFill", "SelectedStyle");
			NativeToInternalTable.Add("SelectedSliceStroke", "SelectedStyle");
			XfToInternalTable.Add("SelectedSliceStroke", "SelectedStyle");
			NativeToInternalTable.Add("SelectedSliceStrokeThickness", "SelectedStyle");
			XfToInternalTable.Add("SelectedSliceStrokeThickness", "SelectedStyle");
			NativeToInternalTable.Add("SelectedSliceOpacity", "SelectedStyle");
			XfToInternalTable.Add("SelectedSliceOpacity", "SelectedStyle");

			// Registers the external-object conversions that the WidgetUtilities and
			// ExternalObjectFactory calls in this class rely on, before any mediator instance uses
			// them.
			DataChartXfRendererExternalObjectRegistration.Init();
		}

		void IDisposable.Dispose()
		{
			// Detaching goes through the same path as switching elements, with null as the new
			// element, so mediators are disposed, links cleared and handlers removed.
			if ( this._xamarinFormElement != null )
                this.OnElementChanged( this._xamarinFormElement, default( TElement ) );
		}

		/// <summary>
		/// Gets the source of the mediator.
		/// </summary>
		object IMediator.Source
		{
			get { return this._xamarinFormElement; }
		}

		/// <summary>
		/// Gets the target of the mediator.
		/// </summary>
		object IMediator.Target
		{
			get { return this.NativeElement; }
		}

		/// <summary>
		/// Gets or sets the XamarinForms element that should be synchronized based on the mediator settings.
		/// </summary>
		internal TElement XamarinFormElement
		{
			get
			{
				return this._xamarinFormElement;
			}
			set
			{
				// Reassigning the same element does nothing, so the whole setup in
				// OnElementChanged is never repeated for one element.
				if (value != this._xamarinFormElement)
				{
					var oldElement = this._xamarinFormElement;
					this._xamarinFormElement = value;

					try
					{
						this._previousXfElement = oldElement;

						this.OnElementChanged(oldElement, value);
					}
					finally
					{
						this._previousXfElement = default(TElement);
					}
				}
			}
		}




		/// <summary>
		/// Returns null when either side has no list. Otherwise each XF brush is converted to a
		/// native brush through the internal representation, and the second lambda does the reverse
		/// for two-way updates.
		/// </summary>
		private Collections.CollectionMediator<Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush> CreateBrushesMediator( IList<Infragistics.XamarinForms.Brush> source, IList<Infragistics.Core.Graphics.Brush> target )
		{
			if ( source == null || target == null )
				return null;

			var synchronizer = new Collections.CollectionMediator<Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush>( source, target, this.IsTwoWayBrushesMediator, p => Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(p)), n => Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(Infragistics.Core.APIConverter.Convert(n)));

			return synchronizer;
		}


		private Collections.CollectionMediator<Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush> CreateOutlinesMediator( IList<Infragistics.XamarinForms.Brush> source, IList<Infragistics.Core.Graphics.Brush> target )
		{
			if ( source == null || target == null )
				return null;

			var synchronizer = new Collections.CollectionMediator<Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush>( source, target, this.IsTwoWayOutlinesMediator, p => Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(p)), n => Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(Infragistics.Core.APIConverter.Convert(n)));

			return synchronizer;
		}


		/// <summary>
		/// Passes the container straight through to the native series.
		/// </summary>
		void IRingSeriesBaseImplementation.ProvideContainer(object container)
		{
			this.NativeElement.ProvideContainer(container);
		}

				/// <summary>
		/// Notifies about the change of the <see cref="XamarinFormElement"/>.
		/// </summary>
		/// <param name="oldElement">The previous value of <see cref="XamarinFormElement"/>.</param>
		/// <param name="newElement">The new value of <see cref="XamarinFormElement"/>.</param>
		protected virtual void OnElementChanged( TElement oldElement, TElement newElement )
		{
			// Existing collection mediators are bound to the old lists, so they are disposed
			// first. Left in place, they would keep the old element's lists syncing into the
			// native series.
			if ( this._brushesMediator != null )
			{
				this._brushesMediator.Dispose();
				this._brushesMediator = null;
			}

			if ( this._outlinesMediator != null )
			{
				this._outlinesMediator.Dispose();
				this._outlinesMediator = null;
			}

            // Only clears the old element's link if it still points at this native object, so it
            // cannot remove a link that another native object has since set.
            if (oldElement != null && oldElement.ConcreteObject == this.NativeElement)
            {
                oldElement.ConcreteObject = null;
            }

            if (newElement != null)
            {
                newElement.ConcreteObject = this.NativeElement;
            }

			// Lets the native side map back to its current XF element, or to null once it is
			// detached.
			this.NativeElement.Implementation.XfExternalObject = newElement; 

			// Implementation calls from the old element stop reaching this mediator, and calls
			// from the new one start reaching it.
			if (oldElement != null)
				oldElement.InitializeImplementation(null);
			if (newElement != null)
				newElement.InitializeImplementation(this);

			if ( newElement != null )
			{
				// Built before the property replay below, so the replayed Brushes and Outlines
				// names find an existing mediator to reuse.
				this._brushesMediator = this.CreateBrushesMediator(newElement.Brushes, this.NativeElement.Brushes);
			}
			if ( newElement != null )
			{
				this._outlinesMediator = this.CreateOutlinesMediator(newElement.Outlines, this.NativeElement.Outlines);
			}

			// Pushes the XF lists into the native lists at once, so the native series starts with
			// the XF element's brushes and outlines rather than its own.
			if (newElement != null)
			{
				var brushesMediator = (ICollectionMediator)this._brushesMediator;
				var outlinesMediator = (ICollectionMediator)this._outlinesMediator;
				if (brushesMediator != null)
					brushesMediator.UpdateFromSource();
				if (outlinesMediator != null)
					outlinesMediator.UpdateFromSource();
			}

			// The native handler is removed only when an old element existed, which matches when
			// it was added, so it is never attached twice.
			if (oldElement != null)
				oldElement.PropertyChanged -= this.OnElementPropertyChanged;

            if ( oldElement != null && this.NativeElement != null )
				this.NativeElement.PropertyChanged -= this.OnNativePropertyChanged;

			if ( newElement != null )
			{
				// Snapshots the names of properties that already have values and replays each
				// through the string overload. This copies the element's state onto the native
				// series before any change handlers are attached; the echo guard is not involved
				// here.
				var properties = new List<string>(newElement.GetPropertiesWithValues());
				for (var i = 0; i < properties.Count; i++)
				{
					var propertyName = properties[i];
					this.OnElementPropertyChanged(propertyName);
				}
			}

			// Handlers are attached only after the replay, so native changes raised during the
			// replay are not handled.
			if ( newElement != null )
				newElement.PropertyChanged += this.OnElementPropertyChanged;

			if (newElement != null && this.NativeElement != null)
                this.NativeElement.PropertyChanged += this.OnNativePropertyChanged;

			// Runs after subscription, and currently only detaches the old element's legend
			// callback.
			this.OnElementChangedImpl(oldElement, newElement);

			// An empty name makes OnNativePropertyChanged copy the native Chart into the XF
			// element, so the XF side sees the chart the native series already belongs to.
			if (newElement != null)
				this.OnNativePropertyChanged(string.Empty);

		}



		/// <summary>
		/// Drops the old element's legend callback so a legend it still holds cannot later
		/// overwrite this native series' Legend.
		/// </summary>
		private void OnElementChangedImpl(TElement oldElement, TElement newElement)
		{

			if (oldElement != null && oldElement.Legend != null)
			{
				oldElement.Legend.NativeLegendProvided -= this.Legend_NativeLegendProvided;
			}


		}


		[System.Diagnostics.CodeAnalysis.SuppressMessage( "StyleCop.CSharp.NamingRules", "SA1313:ParameterNamesMustBeginWithLowerCaseLetter", Justification = "<Pending>" )]
		
		private void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// Late events from an element already detached are ignored.
			if (this.XamarinFormElement == null)
                return;

            // Maps the name to its style group, for example LeaderLineStroke to LeaderLineStyle. A
            // failed TryGetValue overwrites propertyName, so the raw name is restored; names not
            // in the table keep their own name as their key.
            string propertyName = e.PropertyName ?? "";
			if (XfToInternalTable.Count > 0 && !XfToInternalTable.TryGetValue(propertyName, out propertyName))
				propertyName = e.PropertyName;
			// Example: setting LeaderLineFill on XF records LeaderLineStyle. If the native setter
			// then raises LeaderLineFill or LeaderLineStroke, OnNativePropertyChanged maps it to
			// LeaderLineStyle too and returns here, so nothing is written back.
			if (propertyName == this._currentInternalPropertyChanged)
				return;
			// The previous key is restored in finally, so nested changes to other properties are
			// still handled and a thrown exception cannot leave the guard stuck.
			var oldPropertyChanged = this._currentInternalPropertyChanged;
			this._currentInternalPropertyChanged = propertyName;
			try
			{
				OnElementPropertyChanged(e.PropertyName);
			}
			finally
			{
				this._currentInternalPropertyChanged = oldPropertyChanged;
			}
		}

		private void OnElementPropertyChangedImpl(string propertyName)
		{
			// Moves the legend callback from the previous legend to the new one. The previous
			// legend is held weakly on the element, so this link does not keep it alive.
			if (propertyName == "Legend")
			{
				if ( this.XamarinFormElement.PreviousLegend != null )
				{
					ItemLegend oldLegend;
					if (this.XamarinFormElement.PreviousLegend.TryGetTarget(out oldLegend))
					oldLegend.NativeLegendProvided -= this.Legend_NativeLegendProvided;
				}


				var itemsLegendBase = this.XamarinFormElement.Legend as ItemLegend;
				if (itemsLegendBase != null)
				{
					// Only ItemLegend instances are tracked and hooked. Other legend types get no
					// NativeLegendProvided callback here.
					this.XamarinFormElement.PreviousLegend = new WeakReference<Infragistics.XamarinForms.Controls.Charts.ItemLegend>(itemsLegendBase);
					this.XamarinFormElement.Legend.NativeLegendProvided += this.Legend_NativeLegendProvided;
				}

			}
		}

		/// <summary>
		/// Handles the event when the XamarinForms element changes property value.
		/// </summary>
		/// <param name="propertyName">The name of the property that changed.</param>
		internal virtual void OnElementPropertyChanged(string propertyName)
		{
			// Every name is cast or converted to the native type and then assigned. Names that
			// match no case are skipped by the switch but still reach
			// OnElementPropertyChangedImpl.
			switch (propertyName)
			{
				// Reuses or replaces _brushesMediator through the ref argument, so a new XF list
				// is rebound to the native list and the resulting native collection is assigned
				// back.
				case "Brushes":
					this.NativeElement.Brushes = (Infragistics.Controls.BrushCollection)ExternalObjectFactory.OnXfCollectionPropertyChanged<Infragistics.Collections.CollectionMediator<Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush>, Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush>( ref this._brushesMediator, this.XamarinFormElement.Brushes, this.NativeElement.Brushes, true, this.CreateBrushesMediator, null);
                    break;
				case "FontBrush":
					this.NativeElement.FontBrush = Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(this.XamarinFormElement.FontBrush));
                    break;
				case "IsSurfaceInteractionDisabled":
					this.NativeElement.IsSurfaceInteractionDisabled = this.XamarinFormElement.IsSurfaceInteractionDisabled;
                    break;
				case "ItemsSource":
					this.NativeElement.ItemsSource = this.XamarinFormElement.ItemsSource;
                    break;
				case "LabelExtent":
					this.NativeElement.LabelExtent = this.XamarinFormElement.LabelExtent;
                    break;
				case "LabelMemberPath":
					this.NativeElement.LabelMemberPath = this.XamarinFormElement.LabelMemberPath;
                    break;
				case "LabelsPosition":
					// Enum values are converted by numeric cast, so the XF and native enums must
					// keep matching underlying values.
					this.NativeElement.LabelsPosition = (global::Infragistics.Controls.Charts.LabelsPosition)this.XamarinFormElement.LabelsPosition;
                    break;
				case "LeaderLineMargin":
					this.NativeElement.LeaderLineMargin = this.XamarinFormElement.LeaderLineMargin;
                    break;
				case "LeaderLineFill":
					this.NativeElement.LeaderLineFill = Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(this.XamarinFormElement.LeaderLineFill));
                    break;
				case "LeaderLineStroke":
					this.NativeElement.LeaderLineStroke = Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(this.XamarinFormElement.LeaderLineStroke));
                    break;
				case "LeaderLineStrokeThickness":
					this.NativeElement.LeaderLineStrokeThickness = this.XamarinFormElement.LeaderLineStrokeThickness;
                    break;
				case "LeaderLineOpacity":
					this.NativeElement.LeaderLineOpacity = this.XamarinFormElement.LeaderLineOpacity;
                    break;
				case "LeaderLineType":
					this.NativeElement.LeaderLineType = (global::Infragistics.Controls.Charts.LeaderLineType)this.XamarinFormElement.LeaderLineType;
                    break;
				case "LeaderLineVisibility":
					this.NativeElement.LeaderLineVisibility = this.XamarinFormElement.LeaderLineVisibility;
                    break;
				case "Legend":
					// Assigns whatever native legend the XF legend maps to now. If that native
					// legend appears later, Legend_NativeLegendProvided assigns it then.
					this.NativeElement.Legend = (Infragistics.Controls.Charts.LegendBase)WidgetUtilities.FromXfToNativeObject(this.XamarinFormElement.Legend);
                    break;
				case "LegendLabelMemberPath":
					this.NativeElement.LegendLabelMemberPath = this.XamarinFormElement.LegendLabelMemberPath;
                    break;
				case "OthersCategoryFill":
					this.NativeElement.OthersCategoryFill = Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(this.XamarinFormElement.OthersCategoryFill));
                    break;
				case "OthersCategoryStroke":
					this.NativeElement.OthersCategoryStroke = Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(this.XamarinFormElement.OthersCategoryStroke));
                    break;
				case "OthersCategoryStrokeThickness":
					this.NativeElement.OthersCategoryStrokeThickness = this.XamarinFormElement.OthersCategoryStrokeThickness;
                    break;
				case "OthersCategoryOpacity":
					this.NativeElement.OthersCategoryOpacity = this.XamarinFormElement.OthersCategoryOpacity;
                    break;
				case "OthersCategoryText":
					this.NativeElement.OthersCategoryText = this.XamarinFormElement.OthersCategoryText;
                    break;
				case "OthersCategoryThreshold":
					this.NativeElement.OthersCategoryThreshold = this.XamarinFormElement.OthersCategoryThreshold;
                    break;
				case "OthersCategoryType":
					this.NativeElement.OthersCategoryType = (global::Infragistics.Controls.Charts.OthersCategoryType)this.XamarinFormElement.OthersCategoryType;
                    break;
				case "Outlines":
					this.NativeElement.Outlines = (Infragistics.Controls.BrushCollection)ExternalObjectFactory.OnXfCollectionPropertyChanged<Infragistics.Collections.CollectionMediator<Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush>, Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush>( ref this._outlinesMediator, this.XamarinFormElement.Outlines, this.NativeElement.Outlines, true, this.CreateOutlinesMediator, null);
                    break;
				case "RadiusFactor":
					this.NativeElement.RadiusFactor = this.XamarinFormElement.RadiusFactor;
                    break;
				case "SelectedSliceFill":
					this.NativeElement.SelectedSliceFill = Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(this.XamarinFormElement.SelectedSliceFill));
                    break;
				case "SelectedSliceStroke":
					this.NativeElement.SelectedSliceStroke = Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(this.XamarinFormElement.SelectedSliceStroke));
                    break;
				case "SelectedSliceStrokeThickness":
					this.NativeElement.SelectedSliceStrokeThickness = this.XamarinFormElement.SelectedSliceStrokeThickness;
                    break;
				case "SelectedSliceOpacity":
					this.NativeElement.SelectedSliceOpacity = this.XamarinFormElement.SelectedSliceOpacity;
                    break;
				case "StartAngle":
					this.NativeElement.StartAngle = this.XamarinFormElement.StartAngle;
                    break;
				case "ValueMemberPath":
					this.NativeElement.ValueMemberPath = this.XamarinFormElement.ValueMemberPath;
                    break;
			}

			// Runs after the assignment, so legend callbacks are rewired only once the native
			// Legend has been updated.
			OnElementPropertyChangedImpl(propertyName);
		}

		private void OnNativePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			if (this.XamarinFormElement == null)
                return;

            string propertyName = e.PropertyName ?? "";
			// Same group mapping and echo guard as the XF handler, but using the native-side
			// table.
			if (NativeToInternalTable.Count > 0 && !NativeToInternalTable.TryGetValue(propertyName, out propertyName))
				propertyName = e.PropertyName;
			if (propertyName == this._currentInternalPropertyChanged)
				return;
			var oldPropertyChanged = this._currentInternalPropertyChanged;
			this._currentInternalPropertyChanged = propertyName;
			try
			{
				OnNativePropertyChanged(e.PropertyName);
			}
			finally
			{
				this._currentInternalPropertyChanged = oldPropertyChanged;
			}
		}

		private void OnNativePropertyChangedImpl( string propertyName )
		{
			if ( propertyName == "Brushes" )
			{
				// The native series changed a collection while no mediator exists, so one is built
				// and the native list is filled from the XF list.
				if ( this._brushesMediator == null )
				{
					this._brushesMediator = this.CreateBrushesMediator(this.XamarinFormElement.Brushes, this.NativeElement.Brushes);
                    this._brushesMediator.UpdateFromSource();
				}
			}
			else if ( propertyName == "Outlines" )
			{
				if ( this._outlinesMediator == null )
				{
					this._outlinesMediator = this.CreateOutlinesMediator(this.XamarinFormElement.Outlines, this.NativeElement.Outlines);
                    this._outlinesMediator.UpdateFromSource();
				}
			}
		}

		/// <summary>
		/// Handles the event when the native element changes property value.
		/// </summary>
		/// <param name="propertyName">The name of the property that changed.</param>
		internal virtual void OnNativePropertyChanged(string propertyName)
		{
			// A null or empty name stands for "refresh everything" and is handled like Chart. The
			// read-only Chart value is written through SetValueFromRenderer, using the XF wrapper
			// of the native chart.
			if (string.IsNullOrEmpty(propertyName))
				((Xamarin.Forms.IElementController)this.XamarinFormElement).SetValueFromRenderer( Infragistics.XamarinForms.Controls.Charts.RingSeriesBase.ChartPropertyKey, (Infragistics.XamarinForms.Controls.Charts.XamDoughnutChart)WidgetUtilities.FromNativeToXfObject(this.NativeElement.Chart));
			else if (propertyName == "Chart")
				((Xamarin.Forms.IElementController)this.XamarinFormElement).SetValueFromRenderer( Infragistics.XamarinForms.Controls.Charts.RingSeriesBase.ChartPropertyKey, (Infragistics.XamarinForms.Controls.Charts.XamDoughnutChart)WidgetUtilities.FromNativeToXfObject(this.NativeElement.Chart));

			OnNativePropertyChangedImpl(propertyName);
		}

		void IXFMediator.SetSource(object newSource)
		{
			this.XamarinFormElement = (TElement)newSource;
		}



		private void OnNativeElement_FormatLabel(object sender, Infragistics.Controls.Charts.PieChartFormatLabelEventArgs args)
		{
			// Native event arguments are wrapped as XF arguments, and handlers receive the
			// mediator, not the native series, as sender.
			var xfArgs = (PieChartFormatLabelEventArgs)WidgetUtilities.FromNativeToXfObject(args);

			this._formatLabel(this, xfArgs);
		}

		private event PieChartFormatLabelEventHandler _formatLabel;

		/// <summary>
		/// The native event is subscribed only when the first XF handler is added and unsubscribed
		/// when the last is removed, so an unobserved series raises nothing through this mediator.
		/// </summary>
		event PieChartFormatLabelEventHandler IRingSeriesBaseImplementation.FormatLabel
		{
			add
			{
				var oldEvent = this._formatLabel;
				this._formatLabel += value;
				if (this._formatLabel != null && oldEvent == null)
					this.NativeElement.FormatLabel += this.OnNativeElement_FormatLabel;
			}
			remove
			{
				var oldEvent = this._formatLabel;
				this._formatLabel -= value;
				// Compares the list before and after removal, so removing an unknown handler never
				// unhooks the native event while other handlers remain.
				if (this._formatLabel == null && oldEvent != null)
					this.NativeElement.FormatLabel -= this.OnNativeElement_FormatLabel;
			}
		}

		private void OnNativeElement_FormatLegendLabel(object sender, Infragistics.Controls.Charts.PieChartFormatLabelEventArgs args)
		{
			var xfArgs = (PieChartFormatLabelEventArgs)WidgetUtilities.FromNativeToXfObject(args);

			this._formatLegendLabel(this, xfArgs);
		}

		private event PieChartFormatLabelEventHandler _formatLegendLabel;

		event PieChartFormatLabelEventHandler IRingSeriesBaseImplementation.FormatLegendLabel
		{
			add
			{
				// Same on-demand subscription pattern as FormatLabel, here for legend label
				// formatting.
				var oldEvent = this._formatLegendLabel;
				this._formatLegendLabel += value;
				if (this._formatLegendLabel != null && oldEvent == null)
					this.NativeElement.FormatLegendLabel += this.OnNativeElement_FormatLegendLabel;
			}
			remove
			{
				var oldEvent = this._formatLegendLabel;
				this._formatLegendLabel -= value;
				if (this._formatLegendLabel == null && oldEvent != null)
					this.NativeElement.FormatLegendLabel -= this.OnNativeElement_FormatLegendLabel;
			}
		}

		private void OnNativeElement_PropertyUpdated(object sender, Infragistics.Controls.PropertyUpdatedEventArgs e)
		{
			// Converts the native PropertyUpdated arguments to their XF form before raising the XF
			// event.
			var xfArgs = (PropertyUpdatedEventArgs)WidgetUtilities.FromNativeToXfObject(e);

			this._propertyUpdated(this, xfArgs);
		}

		private event PropertyUpdatedEventHandler _propertyUpdated;

		event PropertyUpdatedEventHandler IRingSeriesBaseImplementation.PropertyUpdated
		{
			add
			{
				// The native PropertyUpdated event is hooked only while at least one XF handler
				// exists.
				var oldEvent = this._propertyUpdated;
				this._propertyUpdated += value;
				if (this._propertyUpdated != null && oldEvent == null)
					this.NativeElement.PropertyUpdated += this.OnNativeElement_PropertyUpdated;
			}
			remove
			{
				var oldEvent = this._propertyUpdated;
				this._propertyUpdated -= value;
				if (this._propertyUpdated == null && oldEvent != null)
					this.NativeElement.PropertyUpdated -= this.OnNativeElement_PropertyUpdated;
			}
		}

		private void Legend_NativeLegendProvided(object sender, object nativeElement)
		{
			// Called when a tracked XF legend produces its native legend, and assigns that legend
			// to the native series. The cast through ItemLegend requires the provided object to be
			// an ItemLegend.
			this.NativeElement.Legend = (Infragistics.Controls.Charts.LegendBase)(Infragistics.Controls.Charts.ItemLegend)nativeElement;
		}
	}
}
