/*
 * Keeps a Xamarin.Forms bullet graph element and a native bullet graph view in step. SetSource or
 * the XamarinFormElement setter runs OnElementChanged. It disposes the old collection mediators,
 * links the element and native view to each other, and builds new mediators for the RangeBrushes,
 * RangeOutlines and Ranges collections. It then pushes each property the element reports as set
 * onto the native view and subscribes to change events on both sides. Element changes are copied
 * to the native view, and native changes to the read-only actual values and Value are written back
 * to the element. The shared _currentInternalPropertyChanged field stops a change from echoing
 * back to the side that started it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Infragistics.Core;
using Infragistics.Core.Graphics;
using Infragistics.Portable.DataSources;
using Infragistics.Portable.Runtime;
using Infragistics.XamarinForms.Controls;
using Xamarin.Forms;
using Infragistics.Collections;

namespace Infragistics.XamarinForms.Controls.Gauges
{
	internal class XamBulletGraphMediator<TElement, TNative> : IMediator, IDisposable, IXFMediator, IXamBulletGraphImplementation
	where TElement : XamBulletGraph
	where TNative : Infragistics.Controls.Gauges.BulletGraphView
	{
		#region Member Variables
		/// <summary>
		/// Holds the element being replaced, but only while the setter runs OnElementChanged; the
		/// Ranges remove callback uses it because XamarinFormElement already points at the new
		/// element by then.
		/// </summary>
		internal TElement _previousXfElement;
		private CollectionMediator<Brush, Infragistics.Core.Graphics.Brush> _rangeBrushesMediator;
		private CollectionMediator<Brush, Infragistics.Core.Graphics.Brush> _rangeOutlinesMediator;
		private CollectionMediator<LinearGraphRange, Infragistics.Controls.Gauges.LinearGraphRange, LinearGraphRange> _rangesMediator;
		private TElement _xamarinFormElement;
		internal readonly TNative NativeElement;
		/// <summary>
		/// Map native and Xamarin.Forms property names to a shared internal key, so the same
		/// logical change coming from either side compares equal in the re-entrancy guard.
		/// </summary>
		internal static readonly IDictionary<string, string> NativeToInternalTable;
		internal static readonly IDictionary<string, string> XfToInternalTable;
		private AlignLinearGraphLabelHandler _alignLabel;
		private FormatLinearGraphLabelHandler _formatLabel;
		/// <summary>
		/// Re-entrancy guard: the internal key of the change being processed, or this sentinel when
		/// no change is in progress. A matching key arriving from either side is dropped.
		/// </summary>
		private string _currentInternalPropertyChanged = "{_Nothing_}";
		/// <summary>
		/// These flags are passed as the two-way argument when the matching collection mediator is
		/// created; nothing in this class sets them to false.
		/// </summary>
		private bool IsTwoWayRangeBrushesMediator = true;
		private bool IsTwoWayRangeOutlinesMediator = true;
		private bool IsTwoWayRangesMediator = true;
		#endregion // Member Variables

		#region Static Constructor
		/// <summary>
		/// A static constructor runs once per closed generic type, so each TElement/TNative pairing
		/// fills its own tables and calls the registration Init.
		/// </summary>
		static XamBulletGraphMediator()
		{
			NativeToInternalTable = new System.Collections.Concurrent.ConcurrentDictionary<string, string>();
			XfToInternalTable = new System.Collections.Concurrent.ConcurrentDictionary<string, string>();
			// The three font properties on both sides collapse to one key, "Font". For example,
			// the element raises FontAttributes, which maps to "Font" while native FontStyle is
			// set; the native FontStyle event also maps to "Font" and is ignored.
			XamBulletGraphMediator<TElement, TNative>.NativeToInternalTable.Add("FontFamily", "Font");
			XamBulletGraphMediator<TElement, TNative>.XfToInternalTable.Add("FontFamily", "Font");
			XamBulletGraphMediator<TElement, TNative>.NativeToInternalTable.Add("FontSize", "Font");
			XamBulletGraphMediator<TElement, TNative>.XfToInternalTable.Add("FontSize", "Font");
			XamBulletGraphMediator<TElement, TNative>.NativeToInternalTable.Add("FontStyle", "Font");
			XamBulletGraphMediator<TElement, TNative>.XfToInternalTable.Add("FontAttributes", "Font");

			XamarinForms.Controls.Gauges.GaugeXfRendererExternalObjectRegistration.Init();
		}
		#endregion // Static Constructor

		#region Constructor
		/// <summary>
		/// The native view is fixed for the mediator's lifetime; the element is attached later
		/// through SetSource.
		/// </summary>
		internal XamBulletGraphMediator(TNative native)
		{
			this.NativeElement = native;
		}
		#endregion // Constructor

		#region IDisposable
		/// <summary>
		/// Detaching goes through OnElementChanged with a null new element, which disposes the
		/// collection mediators and removes both event subscriptions. XamarinFormElement still
		/// returns the old element here, so the Ranges remove callback can still match parents
		/// against it.
		/// </summary>
		void System.IDisposable.Dispose()
		{
			if (this._xamarinFormElement != null)
			{
				this.OnElementChanged(this._xamarinFormElement, null);
			}
		}
		#endregion // IDisposable

		#region IMediator
		object IMediator.Source
		{
			get { return this._xamarinFormElement; }
		}
		object IMediator.Target
		{
			get { return this.NativeElement; }
		}
		#endregion // IMediator

		#region Properties
		internal TElement XamarinFormElement
		{
			get
			{
				return this._xamarinFormElement;
			}
			set
			{
				// Reassigning the same element does nothing, so the mediators are not rebuilt
				// needlessly.
				if ( value != this._xamarinFormElement )
				{
					TElement oldElement = this._xamarinFormElement;
					this._xamarinFormElement = value;
					try
					{
						this._previousXfElement = oldElement;
						this.OnElementChanged(oldElement, value);
					}
					finally
					{
						// Cleared in finally so the old element is not held even when
						// OnElementChanged throws.
						this._previousXfElement = null;
					}
				}
			}
		}
		#endregion // Properties

		#region Methods

		#region CreateRangeBrushesMediator

		/// <summary>
		/// Returns null when either list is null, and callers use null-conditional calls for that
		/// case. Each brush passes through the internal brush type in both directions.
		/// </summary>
		private CollectionMediator<Brush, Infragistics.Core.Graphics.Brush> CreateRangeBrushesMediator(IList<Brush> source, IList<Infragistics.Core.Graphics.Brush> target)
		{
			if ( source == null || target == null )
			{
				return null;
			}

			return new CollectionMediator<Brush, Infragistics.Core.Graphics.Brush>(source, target, this.IsTwoWayRangeBrushesMediator, p => APIConverter.Convert( XFAPIConverter.ConvertInternal( p ) ), n => XFAPIConverter.ConvertInternal( APIConverter.Convert( n ) ) );
		}

		#endregion //CreateRangeBrushesMediator		
    
		#region CreateRangeOutlinesMediator

		private CollectionMediator<Brush, Infragistics.Core.Graphics.Brush> CreateRangeOutlinesMediator(IList<Brush> source, IList<Infragistics.Core.Graphics.Brush> target)
		{
			if ( source == null || target == null )
			{
				return null;
			}

			return new CollectionMediator<Brush, Infragistics.Core.Graphics.Brush>(source, target, this.IsTwoWayRangeOutlinesMediator, p => APIConverter.Convert( XFAPIConverter.ConvertInternal( p ) ), n => XFAPIConverter.ConvertInternal( APIConverter.Convert( n ) ) );
		}

		#endregion //CreateRangeOutlinesMediator		
    
		#region CreateRangesMediator

		private CollectionMediator<LinearGraphRange, Infragistics.Controls.Gauges.LinearGraphRange, LinearGraphRange> CreateRangesMediator(IList<LinearGraphRange> source, IList<Infragistics.Controls.Gauges.LinearGraphRange> target)
		{
			if ( source == null || target == null )
			{
				return null;
			}

			// The first callback runs for an added item and parents the range to the current
			// element; the second runs for a removed item; the last two convert items between the
			// Xamarin.Forms range and the native range.
			return new CollectionMediator<LinearGraphRange, Infragistics.Controls.Gauges.LinearGraphRange, LinearGraphRange>(source, target, this.IsTwoWayRangesMediator, (xf, native) => 
			{ 
				Xamarin.Forms.Element xfElement = xf as Xamarin.Forms.Element;
				
				if ( xfElement != null )
					xfElement.Parent = this.XamarinFormElement; 

				return xf; 
			} , m => 
			{ 
				if ( m is Xamarin.Forms.Element xFx )
				{
					var parent = xFx.Parent;

					// During an element switch the old element is the true former parent, so it is
					// preferred over XamarinFormElement.
					var xfElement = this._previousXfElement ?? this.XamarinFormElement;

					// The parent is only cleared if it still points to this graph, so a range that
					// has since been given another parent keeps it.
					if ( parent == xfElement )
					{
						xFx.Parent = null;
					}
				}
			} , p => (Infragistics.Controls.Gauges.LinearGraphRange)WidgetUtilities.FromXfToNativeObject(p), n => (LinearGraphRange)Infragistics.Portable.Runtime.ExternalObjectFactory.GetOrCreateXf(n, null) );
		}

		#endregion //CreateRangesMediator
		#region ExportSerializedVisualData
		string IXamBulletGraphImplementation.ExportSerializedVisualData()
		{
			return this.NativeElement.ExportSerializedVisualData();
		}
		#endregion // ExportSerializedVisualData

		#region ExportVisualData
		Infragistics.Controls.Gauges.VisualData.BulletGraphVisualData IXamBulletGraphImplementation.ExportVisualData()
		{
			return this.NativeElement.ExportVisualData();
		}
		#endregion // ExportVisualData

		#region Flush
		void IXamBulletGraphImplementation.Flush()
		{
			this.NativeElement.Flush();
		}
		#endregion // Flush

		#region GetValueForPoint
		double IXamBulletGraphImplementation.GetValueForPoint(Xamarin.Forms.Point point)
		{
			// The point is converted from Xamarin.Forms coordinates to the native point type, in
			// pixel units, before the native lookup.
			return this.NativeElement.GetValueForPoint( XFAPIConverter.ToPixelUnits( APIConverter.Convert( XFAPIConverter.ConvertInternal(point) ) ) );
		}
		#endregion // GetValueForPoint

		#region OnElementChanged
		/// <summary>
		/// Order matters here: old mediators go first, then the cross links, then the new mediators
		/// are filled, then each set property is pushed, and only then are handlers attached.
		/// </summary>
		protected virtual void OnElementChanged(TElement oldElement, TElement newElement)
		{
			// Disposing first stops the old mediators from syncing collections that belong to the
			// outgoing element.
			if ( this._rangeBrushesMediator != null )
			{
				this._rangeBrushesMediator.Dispose();
				this._rangeBrushesMediator = null;
			}

			if ( this._rangeOutlinesMediator != null )
			{
				this._rangeOutlinesMediator.Dispose();
				this._rangeOutlinesMediator = null;
			}

			if ( this._rangesMediator != null )
			{
				this._rangesMediator.Dispose();
				this._rangesMediator = null;
			}

			// The old element's link is cleared only if it still points to this native view, so a
			// link another mediator has set since is left alone.
			if ( oldElement!= null && ((XamBulletGraph)(object)oldElement).ConcreteObject == this.NativeElement)
			{
				((XamBulletGraph)(object)oldElement).ConcreteObject = null;
			}
			if ( newElement != null)
			{
				((XamBulletGraph)(object)newElement).ConcreteObject = this.NativeElement;
			}

			// On detach this sets null, so the native implementation no longer refers to the
			// element.
			this.NativeElement.Implementation.XfExternalObject = newElement;

			if ( oldElement != null)
			{
				oldElement.InitializeImplementation(null);
			}
			if ( newElement != null)
			{
				newElement.InitializeImplementation(this);
			}
			if ( newElement != null)
			{
                // The mediators are built after InitializeImplementation so the new element is
                // fully wired before its collections are mirrored. Any of them can be null if a
                // list is null.
                this._rangeBrushesMediator = this.CreateRangeBrushesMediator(((XamBulletGraph)newElement).RangeBrushes, this.NativeElement.RangeBrushes);
                this._rangeOutlinesMediator = this.CreateRangeOutlinesMediator(((XamBulletGraph)newElement).RangeOutlines, this.NativeElement.RangeOutlines);
                this._rangesMediator = this.CreateRangesMediator(((XamBulletGraph)newElement).Ranges, this.NativeElement.Ranges);
			}

			if ( newElement != null)
			{
				ICollectionMediator rangeBrushesMediator = this._rangeBrushesMediator;
				ICollectionMediator rangeOutlinesMediator = this._rangeOutlinesMediator;
				ICollectionMediator rangesMediator = this._rangesMediator;

				// Copies the current contents of each Xamarin.Forms collection into its native
				// counterpart right away, instead of waiting for the first collection change.
				rangeBrushesMediator?.UpdateFromSource();
				rangeOutlinesMediator?.UpdateFromSource();
				rangesMediator?.UpdateFromSource();
			}
			if ( oldElement != null)
				((INotifyPropertyChanged)oldElement).PropertyChanged -= new PropertyChangedEventHandler(this.OnElementPropertyChanged);
            // The native unsubscription also depends on oldElement, because that is the only case
            // in which a subscription was added earlier.
            if ( oldElement != null && this.NativeElement != null)
				((INotifyPropertyChanged)this.NativeElement).PropertyChanged -= new PropertyChangedEventHandler(this.OnNativePropertyChanged);
			
			if ( newElement != null)
			{
                
				// The property names are copied into a new list first, so the loop runs over a
				// snapshot even if a handler changes the element's set of values. This initial
				// push calls the string overload directly and bypasses the guard.
				foreach (string p in new List<string>(newElement.GetPropertiesWithValues()))
				{
					this.OnElementPropertyChanged(p);
				}
			}
			if ( newElement != null)
				((INotifyPropertyChanged)newElement).PropertyChanged += new PropertyChangedEventHandler(this.OnElementPropertyChanged);
            // Handlers are attached after the initial push, so native change events caused by that
            // push are not written back to the element.
            if ( newElement != null && this.NativeElement != null)
				((INotifyPropertyChanged)this.NativeElement).PropertyChanged += new PropertyChangedEventHandler(this.OnNativePropertyChanged);
            // An empty name triggers the full refresh branch, pulling every read-only actual value
            // and Value from the native view in one pass.
            if ( newElement != null)
				this.OnNativePropertyChanged("");
		}
		#endregion // OnElementChanged

		#region OnElementPropertyChanged
		/// <summary>
		/// Acts as the guard around the string overload. The incoming name is mapped to its
		/// internal key, and if a change with that key is already in progress the event is an echo
		/// and is dropped. The previous key is restored in finally, so nested changes with other
		/// keys still go through.
		/// </summary>
		private void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (this.XamarinFormElement == null)
			{
				return;
			}
			string value = e.PropertyName ?? "";
			// A failed TryGetValue sets value to null, so the raw property name is restored. An
			// unmapped name such as "Value" stays "Value", and the native Value event raised by
			// setting it then matches and is skipped.
			if (XamBulletGraphMediator<TElement, TNative>.XfToInternalTable.Count > 0 && !XamBulletGraphMediator<TElement, TNative>.XfToInternalTable.TryGetValue(value, out value))
			{
				value = e.PropertyName;
			}
			if (value == this._currentInternalPropertyChanged)
			{
				return;
			}
			string oldInternalPropertyChanged = this._currentInternalPropertyChanged;
			this._currentInternalPropertyChanged = value;
			try
			{
				this.OnElementPropertyChanged(e.PropertyName);
			}
			finally
			{
				this._currentInternalPropertyChanged = oldInternalPropertyChanged;
			}
		}
		/// <summary>
		/// Copies one element property onto the native view. Brushes pass through the internal
		/// brush type before conversion; other values are assigned as they are.
		/// </summary>
		internal virtual void OnElementPropertyChanged(string propertyName)
		{
			switch (propertyName)
			{
				case "BackingBrush":
					{
						this.NativeElement.BackingBrush = APIConverter.Convert( XFAPIConverter.ConvertInternal( this.XamarinFormElement.BackingBrush ) );
						break;
					}

				case "BackingInnerExtent":
					{
						this.NativeElement.BackingInnerExtent = this.XamarinFormElement.BackingInnerExtent;
						break;
					}

				case "BackingOuterExtent":
					{
						this.NativeElement.BackingOuterExtent = this.XamarinFormElement.BackingOuterExtent;
						break;
					}

				case "BackingOutline":
					{
						this.NativeElement.BackingOutline = APIConverter.Convert( XFAPIConverter.ConvertInternal( this.XamarinFormElement.BackingOutline ) );
						break;
					}

				case "BackingStrokeThickness":
					{
						this.NativeElement.BackingStrokeThickness = this.XamarinFormElement.BackingStrokeThickness;
						break;
					}

				case "FontFamily":
					{
						this.NativeElement.FontFamily = this.XamarinFormElement.FontFamily;
						break;
					}

				case "FontSize":
					{
						this.NativeElement.FontSize = this.XamarinFormElement.FontSize;
						break;
					}

				case "FontAttributes":
					{
						// The Xamarin.Forms FontAttributes flags become the native FontStyle. Both
						// map to the internal key "Font", so the resulting native event is
						// suppressed.
						this.NativeElement.FontStyle = PlatformAPIConverter.ToTypefaceStyle( this.XamarinFormElement.FontAttributes );
						break;
					}

				case "FontBrush":
					{
						this.NativeElement.FontBrush = APIConverter.Convert( XFAPIConverter.ConvertInternal( this.XamarinFormElement.FontBrush ) );
						break;
					}

				case "Interval":
					{
						this.NativeElement.Interval = this.XamarinFormElement.Interval;
						break;
					}

				case "IsScaleInverted":
					{
						this.NativeElement.IsScaleInverted = this.XamarinFormElement.IsScaleInverted;
						break;
					}

				case "LabelExtent":
					{
						this.NativeElement.LabelExtent = this.XamarinFormElement.LabelExtent;
						break;
					}

				case "LabelInterval":
					{
						this.NativeElement.LabelInterval = this.XamarinFormElement.LabelInterval;
						break;
					}

				case "LabelsPostInitial":
					{
						this.NativeElement.LabelsPostInitial = this.XamarinFormElement.LabelsPostInitial;
						break;
					}

				case "LabelsPreTerminal":
					{
						this.NativeElement.LabelsPreTerminal = this.XamarinFormElement.LabelsPreTerminal;
						break;
					}

				case "MaximumValue":
					{
						this.NativeElement.MaximumValue = this.XamarinFormElement.MaximumValue;
						break;
					}

				case "MinimumValue":
					{
						this.NativeElement.MinimumValue = this.XamarinFormElement.MinimumValue;
						break;
					}

				case "MinorTickBrush":
					{
						this.NativeElement.MinorTickBrush = APIConverter.Convert( XFAPIConverter.ConvertInternal( this.XamarinFormElement.MinorTickBrush ) );
						break;
					}

				case "MinorTickCount":
					{
						this.NativeElement.MinorTickCount = this.XamarinFormElement.MinorTickCount;
						break;
					}

				case "MinorTickEndExtent":
					{
						this.NativeElement.MinorTickEndExtent = this.XamarinFormElement.MinorTickEndExtent;
						break;
					}

				case "MinorTickStartExtent":
					{
						this.NativeElement.MinorTickStartExtent = this.XamarinFormElement.MinorTickStartExtent;
						break;
					}

				case "MinorTickStrokeThickness":
					{
						this.NativeElement.MinorTickStrokeThickness = this.XamarinFormElement.MinorTickStrokeThickness;
						break;
					}

				case "Orientation":
					{
						// The element's orientation is cast numerically to the native enum.
						this.NativeElement.Orientation = (Infragistics.Controls.Gauges.LinearScaleOrientation)this.XamarinFormElement.Orientation;
						break;
					}

				case "PixelScalingRatio":
					{
						this.NativeElement.PixelScalingRatio = this.XamarinFormElement.PixelScalingRatio;
						break;
					}

				case "RangeBrushes":
					{
						// The mediator field is passed by ref along with its create method, so the
						// helper can replace the mediator when the element's collection object
						// changes. Its result is then assigned as the native collection.
						this.NativeElement.RangeBrushes = (Infragistics.Controls.BrushCollection)Infragistics.Portable.Runtime.ExternalObjectFactory.OnXfCollectionPropertyChanged<CollectionMediator<Brush, Infragistics.Core.Graphics.Brush>, Brush, Infragistics.Core.Graphics.Brush>(ref _rangeBrushesMediator, this.XamarinFormElement.RangeBrushes, this.NativeElement.RangeBrushes, true, this.CreateRangeBrushesMediator, this.NativeElement.Context );
						break;
					}

				case "RangeInnerExtent":
					{
						this.NativeElement.RangeInnerExtent = this.XamarinFormElement.RangeInnerExtent;
						break;
					}

				case "RangeOuterExtent":
					{
						this.NativeElement.RangeOuterExtent = this.XamarinFormElement.RangeOuterExtent;
						break;
					}

				case "RangeOutlines":
					{
						this.NativeElement.RangeOutlines = (Infragistics.Controls.BrushCollection)Infragistics.Portable.Runtime.ExternalObjectFactory.OnXfCollectionPropertyChanged<CollectionMediator<Brush, Infragistics.Core.Graphics.Brush>, Brush, Infragistics.Core.Graphics.Brush>(ref _rangeOutlinesMediator, this.XamarinFormElement.RangeOutlines, this.NativeElement.RangeOutlines, true, this.CreateRangeOutlinesMediator, this.NativeElement.Context );
						break;
					}

				case "Ranges":
					{
						this.NativeElement.Ranges = (Infragistics.Controls.Gauges.LinearGraphRangeCollection)Infragistics.Portable.Runtime.ExternalObjectFactory.OnXfCollectionPropertyChanged<CollectionMediator<LinearGraphRange, Infragistics.Controls.Gauges.LinearGraphRange, LinearGraphRange>, LinearGraphRange, Infragistics.Controls.Gauges.LinearGraphRange>(ref _rangesMediator, this.XamarinFormElement.Ranges, this.NativeElement.Ranges, true, this.CreateRangesMediator, this.NativeElement.Context );
						break;
					}

				case "ScaleBackgroundBrush":
					{
						this.NativeElement.ScaleBackgroundBrush = APIConverter.Convert( XFAPIConverter.ConvertInternal( this.XamarinFormElement.ScaleBackgroundBrush ) );
						break;
					}

				case "ScaleBackgroundOutline":
					{
						this.NativeElement.ScaleBackgroundOutline = APIConverter.Convert( XFAPIConverter.ConvertInternal( this.XamarinFormElement.ScaleBackgroundOutline ) );
						break;
					}

				case "ScaleBackgroundThickness":
					{
						this.NativeElement.ScaleBackgroundThickness = this.XamarinFormElement.ScaleBackgroundThickness;
						break;
					}

				case "ScaleEndExtent":
					{
						this.NativeElement.ScaleEndExtent = this.XamarinFormElement.ScaleEndExtent;
						break;
					}

				case "ScaleStartExtent":
					{
						this.NativeElement.ScaleStartExtent = this.XamarinFormElement.ScaleStartExtent;
						break;
					}

				case "TargetValue":
					{
						this.NativeElement.TargetValue = this.XamarinFormElement.TargetValue;
						break;
					}

				case "TargetValueBreadth":
					{
						this.NativeElement.TargetValueBreadth = this.XamarinFormElement.TargetValueBreadth;
						break;
					}

				case "TargetValueBrush":
					{
						this.NativeElement.TargetValueBrush = APIConverter.Convert( XFAPIConverter.ConvertInternal( this.XamarinFormElement.TargetValueBrush ) );
						break;
					}

				case "TargetValueInnerExtent":
					{
						this.NativeElement.TargetValueInnerExtent = this.XamarinFormElement.TargetValueInnerExtent;
						break;
					}

				case "TargetValueOuterExtent":
					{
						this.NativeElement.TargetValueOuterExtent = this.XamarinFormElement.TargetValueOuterExtent;
						break;
					}

				case "TargetValueOutline":
					{
						this.NativeElement.TargetValueOutline = APIConverter.Convert( XFAPIConverter.ConvertInternal( this.XamarinFormElement.TargetValueOutline ) );
						break;
					}

				case "TargetValueStrokeThickness":
					{
						this.NativeElement.TargetValueStrokeThickness = this.XamarinFormElement.TargetValueStrokeThickness;
						break;
					}

				case "TickBrush":
					{
						this.NativeElement.TickBrush = APIConverter.Convert( XFAPIConverter.ConvertInternal( this.XamarinFormElement.TickBrush ) );
						break;
					}

				case "TickEndExtent":
					{
						this.NativeElement.TickEndExtent = this.XamarinFormElement.TickEndExtent;
						break;
					}

				case "TicksPostInitial":
					{
						this.NativeElement.TicksPostInitial = this.XamarinFormElement.TicksPostInitial;
						break;
					}

				case "TicksPreTerminal":
					{
						this.NativeElement.TicksPreTerminal = this.XamarinFormElement.TicksPreTerminal;
						break;
					}

				case "TickStartExtent":
					{
						this.NativeElement.TickStartExtent = this.XamarinFormElement.TickStartExtent;
						break;
					}

				case "TickStrokeThickness":
					{
						this.NativeElement.TickStrokeThickness = this.XamarinFormElement.TickStrokeThickness;
						break;
					}

				case "TransitionDuration":
					{
						this.NativeElement.TransitionDuration = this.XamarinFormElement.TransitionDuration;
						break;
					}

				case "Value":
					{
						this.NativeElement.Value = this.XamarinFormElement.Value;
						break;
					}

				case "ValueBrush":
					{
						this.NativeElement.ValueBrush = APIConverter.Convert( XFAPIConverter.ConvertInternal( this.XamarinFormElement.ValueBrush ) );
						break;
					}

				case "ValueInnerExtent":
					{
						this.NativeElement.ValueInnerExtent = this.XamarinFormElement.ValueInnerExtent;
						break;
					}

				case "ValueOuterExtent":
					{
						this.NativeElement.ValueOuterExtent = this.XamarinFormElement.ValueOuterExtent;
						break;
					}

				case "ValueOutline":
					{
						this.NativeElement.ValueOutline = APIConverter.Convert( XFAPIConverter.ConvertInternal( this.XamarinFormElement.ValueOutline ) );
						break;
					}

				case "ValueStrokeThickness":
					{
						this.NativeElement.ValueStrokeThickness = this.XamarinFormElement.ValueStrokeThickness;
						break;
					}

				// Names without a native counterpart, including the read-only actual properties,
				// are ignored.
				default:
					break;
			}
		}
		#endregion // OnElementPropertyChanged

		#region OnNativePropertyChanged
		/// <summary>
		/// Mirror of the element handler, using NativeToInternalTable. While an element-initiated
		/// change is in progress, the native echo with the same key is dropped here.
		/// </summary>
		private void OnNativePropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (this.XamarinFormElement == null)
			{
				return;
			}
			string value = e.PropertyName ?? "";
			if (XamBulletGraphMediator<TElement, TNative>.NativeToInternalTable.Count > 0 && !XamBulletGraphMediator<TElement, TNative>.NativeToInternalTable.TryGetValue(value, out value))
			{
				value = e.PropertyName;
			}
			if (value == this._currentInternalPropertyChanged)
			{
				return;
			}
			string oldInternalPropertyChanged = this._currentInternalPropertyChanged;
			this._currentInternalPropertyChanged = value;
			try
			{
				this.OnNativePropertyChanged(e.PropertyName);
			}
			finally
			{
				this._currentInternalPropertyChanged = oldInternalPropertyChanged;
			}
		}
		/// <summary>
		/// Writes native-computed values back to the element. SetValueFromRenderer is used because
		/// most of these are read-only bindable properties set through their property keys; Value
		/// goes through its public ValueProperty.
		/// </summary>
		internal virtual void OnNativePropertyChanged(string propertyName)
		{

			// A null or empty name means "everything may have changed", so each mirrored property
			// is refreshed.
			if (( String.IsNullOrEmpty( propertyName )  ))
			{
				((IElementController)this.XamarinFormElement).SetValueFromRenderer(XamBulletGraph.ActualMaximumValuePropertyKey, 
					this.NativeElement.ActualMaximumValue);
				((IElementController)this.XamarinFormElement).SetValueFromRenderer(XamBulletGraph.ActualMinimumValuePropertyKey, 
					this.NativeElement.ActualMinimumValue);
				((IElementController)this.XamarinFormElement).SetValueFromRenderer(XamBulletGraph.ActualPixelScalingRatioPropertyKey, 
					this.NativeElement.ActualPixelScalingRatio);
				((IElementController)this.XamarinFormElement).SetValueFromRenderer(XamBulletGraph.AnimatingPropertyKey, 
					this.NativeElement.Animating);
				((IElementController)this.XamarinFormElement).SetValueFromRenderer(XamBulletGraph.TransitionProgressPropertyKey, 
					this.NativeElement.TransitionProgress);
				((IElementController)this.XamarinFormElement).SetValueFromRenderer(XamBulletGraph.ValueProperty, 
					this.NativeElement.Value);
			}
			else
			{
				// Native names not listed here are not copied back.
				switch (propertyName)
				{
					case "ActualMaximumValue":
						{
							((IElementController)this.XamarinFormElement).SetValueFromRenderer(XamBulletGraph.ActualMaximumValuePropertyKey, 
								this.NativeElement.ActualMaximumValue);
							break;
						}
					case "ActualMinimumValue":
						{
							((IElementController)this.XamarinFormElement).SetValueFromRenderer(XamBulletGraph.ActualMinimumValuePropertyKey, 
								this.NativeElement.ActualMinimumValue);
							break;
						}
					case "ActualPixelScalingRatio":
						{
							((IElementController)this.XamarinFormElement).SetValueFromRenderer(XamBulletGraph.ActualPixelScalingRatioPropertyKey, 
								this.NativeElement.ActualPixelScalingRatio);
							break;
						}
					case "Animating":
						{
							((IElementController)this.XamarinFormElement).SetValueFromRenderer(XamBulletGraph.AnimatingPropertyKey, 
								this.NativeElement.Animating);
							break;
						}
					case "TransitionProgress":
						{
							((IElementController)this.XamarinFormElement).SetValueFromRenderer(XamBulletGraph.TransitionProgressPropertyKey, 
								this.NativeElement.TransitionProgress);
							break;
						}
					case "Value":
						{
							((IElementController)this.XamarinFormElement).SetValueFromRenderer(XamBulletGraph.ValueProperty, 
								this.NativeElement.Value);
							break;
						}
				}
			}
		}
		#endregion // OnNativePropertyChanged

		/// <summary>
		/// The cast throws InvalidCastException for an object that is not a TElement; null is
		/// accepted and detaches the current element.
		/// </summary>
		void IXFMediator.SetSource(object newSource)
		{
			this.XamarinFormElement = (TElement)newSource;
		}
		#endregion // Methods

		#region AlignLabel
		private void OnNativeElement_AlignLabel(object sender, Infragistics.Controls.Gauges.AlignLinearGraphLabelEventArgs args)
		{
			// The native event args are converted to their Xamarin.Forms wrapper before the
			// handlers run. The sender they receive is this mediator.
			var xfArgs = (AlignLinearGraphLabelEventArgs)WidgetUtilities.FromNativeToXfObject( args );
			_alignLabel(this, xfArgs);
		}
		/// <summary>
		/// The native AlignLabel event is subscribed only when the first handler is added and
		/// unsubscribed when the last one is removed, so the native view has a handler only while
		/// someone listens. Comparing before and after the change detects those two transitions.
		/// </summary>
		event AlignLinearGraphLabelHandler IXamBulletGraphImplementation.AlignLabel
		{
			add
			{
				var originalValue = _alignLabel;
				_alignLabel += value;
				if (_alignLabel != null && originalValue == null)
				{
					this.NativeElement.AlignLabel += OnNativeElement_AlignLabel;
				}
			}
			remove
			{
				var originalValue = _alignLabel;
				_alignLabel -= value;
				if (_alignLabel == null && originalValue != null)
				{
					this.NativeElement.AlignLabel -= OnNativeElement_AlignLabel;
				}
			}
		}
		#endregion // AlignLabel
		
		#region FormatLabel
		private void OnNativeElement_FormatLabel(object sender, Infragistics.Controls.Gauges.FormatLinearGraphLabelEventArgs args)
		{
			// As with AlignLabel, the args are converted and the sender passed on is this
			// mediator.
			var xfArgs = (FormatLinearGraphLabelEventArgs)WidgetUtilities.FromNativeToXfObject( args );
			_formatLabel(this, xfArgs);
		}
		/// <summary>
		/// Same lazy scheme as AlignLabel: the native FormatLabel subscription exists only while
		/// _formatLabel has at least one handler.
		/// </summary>
		event FormatLinearGraphLabelHandler IXamBulletGraphImplementation.FormatLabel
		{
			add
			{
				var originalValue = _formatLabel;
				_formatLabel += value;
				if (_formatLabel != null && originalValue == null)
				{
					this.NativeElement.FormatLabel += OnNativeElement_FormatLabel;
				}
			}
			remove
			{
				var originalValue = _formatLabel;
				_formatLabel -= value;
				if (_formatLabel == null && originalValue != null)
				{
					this.NativeElement.FormatLabel -= OnNativeElement_FormatLabel;
				}
			}
		}
		#endregion // FormatLabel

	}
}
