/*
 * Keeps a Forms chart element and its native chart view in step. When the Forms element is
 * swapped, the five collection mediators (axes, brushes, marker brushes, marker outlines,
 * outlines) are disposed, rebuilt against the new element's lists and the native view's lists, and
 * filled from the Forms side before the base class handles the change. Later Forms property
 * changes are copied to the native view by property name, and collection properties rebuild their
 * mediator. Changes to the native actual window scales flow back into read-only Forms properties.
 */
using Infragistics;
using Infragistics.Collections;
using System;
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Charts
{
	#region -Class Definition-

	/// <summary>
	/// The type parameters are constrained to XamDataChart and DataChartView, so the Forms-side and
	/// native-side properties used below are reachable through XamarinFormElement and NativeElement
	/// without casts.
	/// </summary>
	internal class XamDataChartMediator<TElement, TNative> : SeriesViewerMediator<TElement, TNative>,
		IXamDataChartImplementation
				where TElement : XamDataChart
		where TNative : Infragistics.Controls.Charts.DataChartView
	{
		#region -Constructor-

		/// <summary>
		/// Only hands the native view to the base class; no collection mediator exists until
		/// OnElementChanged receives a non-null element.
		/// </summary>
		internal XamDataChartMediator(TNative native)
			: base(native)
		{
			
		}
		#endregion // Constructor

		#region -Methods-

		/// <summary>
		/// Returns null when either list is null, so every caller must check before use. The
		/// converter sets each Forms axis's Parent to the current chart. The destructor handler
		/// clears Parent only while it still equals the previous element, or the current one when
		/// there is no previous element, so an axis that has already moved to another parent keeps
		/// it. Conversion to native goes through WidgetUtilities, and the reverse conversion
		/// fetches or creates the Forms wrapper for the native axis.
		/// </summary>
		private Infragistics.Collections.CollectionMediator<Axis, Infragistics.Controls.Charts.Axis, Axis> CreateAxesMediator(System.Collections.Generic.IList<Axis> source, System.Collections.Generic.IList<Infragistics.Controls.Charts.Axis> target)
		{
			if (source == null || target == null)
				return null;

			return new Infragistics.Collections.CollectionMediator<Axis, Infragistics.Controls.Charts.Axis, Axis>
				(source, target, IsTwoWayAxesMediator,
					// converter
					(xf, native) => { if (xf is Element) { ((Element)xf).Parent = this.XamarinFormElement; } return xf; },
					// destructor handler
					m => { var e = m as Element; if (e != null && e.Parent == (this._previousXfElement ?? this.XamarinFormElement)) e.Parent = null; },
					// from XF to native
					p => (Infragistics.Controls.Charts.Axis)Infragistics.Portable.Runtime.WidgetUtilities.FromXfToNativeObject( p ),
					// from native to XF
					n => (Axis)Infragistics.Portable.Runtime.ExternalObjectFactory.GetOrCreateXf( n, null )
				);
		}

		/// <summary>
		/// Returns null when either list is null. A Forms brush reaches native form in two steps,
		/// XFAPIConverter.ConvertInternal and then APIConverter.Convert, and the reverse direction
		/// applies the same two converters in the opposite order.
		/// </summary>
		private Infragistics.Collections.CollectionMediator<Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush> CreateBrushesMediator(System.Collections.Generic.IList<Infragistics.XamarinForms.Brush> source, System.Collections.Generic.IList<Infragistics.Core.Graphics.Brush> target)
		{
			if (source == null || target == null)
				return null;

			return new Infragistics.Collections.CollectionMediator<Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush>
				(source, target, IsTwoWayBrushesMediator,
				// from XF to native converter
				p => Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(p)),
				// from native to XF converter
				n => Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(Infragistics.Core.APIConverter.Convert(n))
				);
		}

		/// <summary>
		/// Built the same way as the brushes mediator; only the two-way flag passed in differs.
		/// </summary>
		private Infragistics.Collections.CollectionMediator<Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush> CreateMarkerBrushesMediator(System.Collections.Generic.IList<Infragistics.XamarinForms.Brush> source, System.Collections.Generic.IList<Infragistics.Core.Graphics.Brush> target)
		{
			if (source == null || target == null)
				return null;

			return new Infragistics.Collections.CollectionMediator<Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush>
				(source, target, IsTwoWayMarkerBrushesMediator,
				// from XF to native converter
				p => Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(p)),
				// from native to XF converter
				n => Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(Infragistics.Core.APIConverter.Convert(n))
				);
		}

		/// <summary>
		/// Built the same way as the brushes mediator, with the marker outlines two-way flag.
		/// </summary>
		private Infragistics.Collections.CollectionMediator<Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush> CreateMarkerOutlinesMediator(System.Collections.Generic.IList<Infragistics.XamarinForms.Brush> source, System.Collections.Generic.IList<Infragistics.Core.Graphics.Brush> target)
		{
			if (source == null || target == null)
				return null;

			return new Infragistics.Collections.CollectionMediator<Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush>
				(source, target, IsTwoWayMarkerOutlinesMediator,
				// from XF to native converter
				p => Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(p)),
				// from native to XF converter
				n => Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(Infragistics.Core.APIConverter.Convert(n))
				);
		}

		/// <summary>
		/// Built the same way as the brushes mediator, with the outlines two-way flag.
		/// </summary>
		private Infragistics.Collections.CollectionMediator<Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush> CreateOutlinesMediator(System.Collections.Generic.IList<Infragistics.XamarinForms.Brush> source, System.Collections.Generic.IList<Infragistics.Core.Graphics.Brush> target)
		{
			if (source == null || target == null)
				return null;

			return new Infragistics.Collections.CollectionMediator<Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush>
				(source, target, IsTwoWayOutlinesMediator,
				// from XF to native converter
				p => Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(p)),
				// from native to XF converter
				n => Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(Infragistics.Core.APIConverter.Convert(n))
				);

		}

		/// <summary>
		/// Forwards to the native view, cast to DataChartView so the call does not depend on the
		/// TNative subtype.
		/// </summary>
		string IXamDataChartImplementation.ExportSerializedVisualData()
		{
			return ((Infragistics.Controls.Charts.DataChartView)(this.NativeElement)).ExportSerializedVisualData();
		}

		/// <summary>
		/// Forwards to the native view in the same way and returns its visual data object
		/// unchanged.
		/// </summary>
		Infragistics.Portable.Charts.VisualData.ChartVisualData IXamDataChartImplementation.ExportVisualData()
		{
			return ((Infragistics.Controls.Charts.DataChartView)(this.NativeElement)).ExportVisualData();
		}

		#endregion // Methods

		#region properties

		/// <summary>
		/// Each mediator field is null until an element is attached, is set back to null when
		/// OnElementChanged disposes it, and may be replaced through ref by
		/// OnElementPropertyChanged.
		/// </summary>
		private Infragistics.Collections.CollectionMediator<Axis, Infragistics.Controls.Charts.Axis, Axis> _axesMediator;
		private Infragistics.Collections.CollectionMediator<Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush> _brushesMediator;
		private Infragistics.Collections.CollectionMediator<Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush> _markerBrushesMediator;
		private Infragistics.Collections.CollectionMediator<Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush> _markerOutlinesMediator;
		private Infragistics.Collections.CollectionMediator<Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush> _outlinesMediator;

		// extendability switches
		private bool IsTwoWayAxesMediator = true;
		/// <summary>
		/// The flags are read once, when a mediator is constructed, so changing one later does not
		/// affect a mediator that already exists.
		/// </summary>
		private bool IsTwoWayBrushesMediator = true;
		private bool IsTwoWayMarkerBrushesMediator = true;
		private bool IsTwoWayMarkerOutlinesMediator = true;
		private bool IsTwoWayOutlinesMediator = true;

		#endregion // properties

		#region -OverRideMethods-

		#region -OnElementChanged-

		/// <summary>
		/// Disposing the old mediators first stops the previous element's lists from driving the
		/// native collections once a new element, or none, takes over.
		/// </summary>
		protected override void OnElementChanged(TElement oldElement, TElement newElement)
		{
			if (_axesMediator != null) { _axesMediator.Dispose(); _axesMediator = null; };
			if (_brushesMediator != null) { _brushesMediator.Dispose(); _brushesMediator = null; };
			if (_markerBrushesMediator != null) { _markerBrushesMediator.Dispose(); _markerBrushesMediator = null; };
			if (_markerOutlinesMediator != null) { _markerOutlinesMediator.Dispose(); _markerOutlinesMediator = null; };
			if (_outlinesMediator != null) { _outlinesMediator.Dispose(); _outlinesMediator = null; };

			// The native collections are cast to IList so they match the factory signatures. A
			// factory returns null when the element's list is null.
			if (newElement != null)
			{
				_axesMediator = CreateAxesMediator(newElement.Axes, (System.Collections.Generic.IList<Infragistics.Controls.Charts.Axis>)this.NativeElement.Axes);
				_brushesMediator = CreateBrushesMediator(newElement.Brushes, (System.Collections.Generic.IList<Infragistics.Core.Graphics.Brush>)this.NativeElement.Brushes);
				_markerBrushesMediator = CreateMarkerBrushesMediator(newElement.MarkerBrushes, (System.Collections.Generic.IList<Infragistics.Core.Graphics.Brush>)this.NativeElement.MarkerBrushes);
				_markerOutlinesMediator = CreateMarkerOutlinesMediator(newElement.MarkerOutlines, (System.Collections.Generic.IList<Infragistics.Core.Graphics.Brush>)this.NativeElement.MarkerOutlines);
				_outlinesMediator = CreateOutlinesMediator(newElement.Outlines, (System.Collections.Generic.IList<Infragistics.Core.Graphics.Brush>)this.NativeElement.Outlines);

			}

			// Filling starts only after all five mediators exist. Any mediator left null by its
			// factory is skipped.
			if (newElement != null)
			{
				Infragistics.Portable.Runtime.ICollectionMediator axesCM = this._axesMediator;
				Infragistics.Portable.Runtime.ICollectionMediator brushesCM = this._brushesMediator;
				Infragistics.Portable.Runtime.ICollectionMediator markerBrushesCM = this._markerBrushesMediator;
				Infragistics.Portable.Runtime.ICollectionMediator markerOutlinesCM = this._markerOutlinesMediator;
				Infragistics.Portable.Runtime.ICollectionMediator outlinesCM = this._outlinesMediator;


				// UpdateFromSource pushes the Forms lists' current contents to the native side.
				// For axes, this is also where the converter sets each axis's Parent.
				if (axesCM != null) { axesCM.UpdateFromSource(); }
				if (brushesCM != null) { brushesCM.UpdateFromSource(); }
				if (markerBrushesCM != null) { markerBrushesCM.UpdateFromSource(); }
				if (markerOutlinesCM != null) { markerOutlinesCM.UpdateFromSource(); }
				if (outlinesCM != null) { outlinesCM.UpdateFromSource(); }

			}

			// The base class runs last, so the native collections are already filled when it
			// processes the new element.
			base.OnElementChanged(oldElement, newElement);
		}

		#endregion // OnElementChanged


		#region OnElementPropertyChanged
		/// <summary>
		/// Names that match no case change nothing here; every name is still passed on to the base
		/// class.
		/// </summary>
		internal override void OnElementPropertyChanged(string propertyName)
		{
			switch (propertyName)
			{
				case ("AlignsGridLinesToPixels"):
				{
					this.NativeElement.AlignsGridLinesToPixels = this.XamarinFormElement.AlignsGridLinesToPixels;
					break;
				}
				case ("Brushes"):
				{
					// The helper receives the mediator field by ref together with the factory, so
					// it can replace the mediator when the Forms collection instance changes. Its
					// result, cast to BrushCollection, becomes the native collection.
					this.NativeElement.Brushes = (Infragistics.Controls.BrushCollection)Infragistics.Portable.Runtime.ExternalObjectFactory.OnXfCollectionPropertyChanged(ref this._brushesMediator, this.XamarinFormElement.Brushes, this.NativeElement.Brushes, true, CreateBrushesMediator, this.NativeElement.Context);
					break;
				}
				case ("DefaultAxisMajorStroke"):
				{
					// Stroke brushes use the same two-step conversion as the brush collections.
					this.NativeElement.DefaultAxisMajorStroke = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.DefaultAxisMajorStroke));
					break;
				}
				case ("DefaultAxisMinorStroke"):
				{
					this.NativeElement.DefaultAxisMinorStroke = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.DefaultAxisMinorStroke));
					break;
				}
				case ("DefaultAxisStroke"):
				{
					this.NativeElement.DefaultAxisStroke = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.DefaultAxisStroke));
					break;
				}
				case ("GridMode"):
				{
					// An enum cast keeps the underlying numeric value, so the Forms and native
					// GridMode members must have matching values.
					this.NativeElement.GridMode = (global::Infragistics.Controls.Charts.GridMode)this.XamarinFormElement.GridMode;
					break;
				}
				case ("IsHorizontalZoomEnabled"):
				{
					this.NativeElement.IsHorizontalZoomEnabled = this.XamarinFormElement.IsHorizontalZoomEnabled;
					break;
				}
				case ("IsSquare"):
				{
					this.NativeElement.IsSquare = this.XamarinFormElement.IsSquare;
					break;
				}
				case ("IsVerticalZoomEnabled"):
				{
					this.NativeElement.IsVerticalZoomEnabled = this.XamarinFormElement.IsVerticalZoomEnabled;
					break;
				}
				case ("MarkerBrushes"):
				{
					// Same as Brushes, with the marker brushes mediator and factory.
					this.NativeElement.MarkerBrushes = (Infragistics.Controls.BrushCollection)Infragistics.Portable.Runtime.ExternalObjectFactory.OnXfCollectionPropertyChanged(ref this._markerBrushesMediator, this.XamarinFormElement.MarkerBrushes, this.NativeElement.MarkerBrushes, true, CreateMarkerBrushesMediator, this.NativeElement.Context);
					break;
				}
				case ("MarkerOutlines"):
				{
					// Same as Brushes, with the marker outlines mediator and factory.
					this.NativeElement.MarkerOutlines = (Infragistics.Controls.BrushCollection)Infragistics.Portable.Runtime.ExternalObjectFactory.OnXfCollectionPropertyChanged(ref this._markerOutlinesMediator, this.XamarinFormElement.MarkerOutlines, this.NativeElement.MarkerOutlines, true, CreateMarkerOutlinesMediator, this.NativeElement.Context);
					break;
				}
				case ("Outlines"):
				{
					// Same as Brushes, with the outlines mediator and factory.
					this.NativeElement.Outlines = (Infragistics.Controls.BrushCollection)Infragistics.Portable.Runtime.ExternalObjectFactory.OnXfCollectionPropertyChanged(ref this._outlinesMediator, this.XamarinFormElement.Outlines, this.NativeElement.Outlines, true, CreateOutlinesMediator, this.NativeElement.Context);
					break;
				}
				case ("PlotAreaMarginBottom"):
				{
					// The plot area margins and window scales below are copied directly, with no
					// conversion.
					this.NativeElement.PlotAreaMarginBottom = this.XamarinFormElement.PlotAreaMarginBottom;
					break;
				}
				case ("PlotAreaMarginLeft"):
				{
					this.NativeElement.PlotAreaMarginLeft = this.XamarinFormElement.PlotAreaMarginLeft;
					break;
				}
				case ("PlotAreaMarginRight"):
				{
					this.NativeElement.PlotAreaMarginRight = this.XamarinFormElement.PlotAreaMarginRight;
					break;
				}
				case ("PlotAreaMarginTop"):
				{
					this.NativeElement.PlotAreaMarginTop = this.XamarinFormElement.PlotAreaMarginTop;
					break;
				}
				case ("WindowScaleHorizontal"):
				{
					this.NativeElement.WindowScaleHorizontal = this.XamarinFormElement.WindowScaleHorizontal;
					break;
				}
				case ("WindowScaleVertical"):
				{
					this.NativeElement.WindowScaleVertical = this.XamarinFormElement.WindowScaleVertical;
					break;
				}
			}
			// Runs for every name, whether or not a case above matched.
			base.OnElementPropertyChanged(propertyName);
		}
		#endregion // OnElementPropertyChanged

		#region OnNativePropertyChanged

		/// <summary>
		/// A null or empty name makes both actual window scales be copied back. Because those Forms
		/// properties are read-only, they are written through their property keys with
		/// SetValueFromRenderer.
		/// </summary>
		internal override void OnNativePropertyChanged(string propertyName)
		{
			if (string.IsNullOrEmpty(propertyName))
			{
				((Xamarin.Forms.IElementController)this.XamarinFormElement).SetValueFromRenderer(XamDataChart.ActualWindowScaleHorizontalPropertyKey, this.NativeElement.ActualWindowScaleHorizontal);
				((Xamarin.Forms.IElementController)this.XamarinFormElement).SetValueFromRenderer(XamDataChart.ActualWindowScaleVerticalPropertyKey, this.NativeElement.ActualWindowScaleVertical);
			}
			else
			{
				switch (propertyName)
				{
					// A named change copies only the matching actual scale; any other name copies
					// nothing here but still reaches the base class.
					case ("ActualWindowScaleHorizontal"):
					{
						((Xamarin.Forms.IElementController)this.XamarinFormElement).SetValueFromRenderer(XamDataChart.ActualWindowScaleHorizontalPropertyKey, this.NativeElement.ActualWindowScaleHorizontal);
						break;
					}
					case ("ActualWindowScaleVertical"):
					{
						((Xamarin.Forms.IElementController)this.XamarinFormElement).SetValueFromRenderer(XamDataChart.ActualWindowScaleVerticalPropertyKey, this.NativeElement.ActualWindowScaleVertical);
						break;
					}
				}
			}
			base.OnNativePropertyChanged(propertyName);
		}
		#endregion // OnNativePropertyChanged

		#endregion // OnOverrides
	}
	#endregion //Class Definition
}
