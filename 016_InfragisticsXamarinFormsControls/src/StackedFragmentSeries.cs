/*
 * Holds a set of bindable chart settings (brushes, marker type, opacities, radii, thickness,
 * title, value member path, visibility), each paired where relevant with a read-only Actual
 * counterpart that only code in the same assembly can write. Every publicly settable property has
 * a validate callback that reports its name to MarkHasValue and then accepts the value. The native
 * counterpart is built on demand: reading Implementation or XFInternalObject, or adding the first
 * PropertyUpdated handler, can run CreateXfMediator, which gets a native object and a mediator
 * from ExternalObjectFactory and gives this instance to the mediator as its source.
 * PropertyUpdated notifications from the implementation are re-raised to this object's own
 * subscribers, and the implementation is subscribed to only while at least one handler is
 * attached.
 */
namespace Infragistics.XamarinForms.Controls.Charts
{
    using Xamarin.Forms;
    using Infragistics.XamarinForms.Charts;
    using Infragistics.Portable.Runtime;

	public class StackedFragmentSeries : Infragistics.XamarinForms.Controls.ElementBase, IXFWidgetExternalObject
	{
		/// <summary>
		/// Plain backing field for ConcreteObject, not a bindable property, so changing it raises
		/// no property-change notification. CreateXfMediator and XFInternalObject treat null here
		/// as "no native counterpart yet".
		/// </summary>
		private object _concreteObject;

        /// <summary>
        /// Each read-only property comes as a key and property pair: the internal key is what
        /// SetValue needs to write the value, while the public BindableProperty only allows reading
        /// and binding, so code outside the assembly cannot change these values.
        /// </summary>
        internal static readonly BindablePropertyKey ActualAreaFillOpacityPropertyKey;
        public static readonly BindableProperty ActualAreaFillOpacityProperty;
        internal static readonly BindablePropertyKey ActualBrushPropertyKey;
        public static readonly BindableProperty ActualBrushProperty;
        internal static readonly BindablePropertyKey ActualLegendItemVisibilityPropertyKey;
        public static readonly BindableProperty ActualLegendItemVisibilityProperty;
        internal static readonly BindablePropertyKey ActualMarkerBrushPropertyKey;
        public static readonly BindableProperty ActualMarkerBrushProperty;
        internal static readonly BindablePropertyKey ActualMarkerOutlinePropertyKey;
        public static readonly BindableProperty ActualMarkerOutlineProperty;
        internal static readonly BindablePropertyKey ActualMarkerTypePropertyKey;
        public static readonly BindableProperty ActualMarkerTypeProperty;
        internal static readonly BindablePropertyKey ActualOpacityPropertyKey;
        public static readonly BindableProperty ActualOpacityProperty;
        internal static readonly BindablePropertyKey ActualOutlinePropertyKey;
        public static readonly BindableProperty ActualOutlineProperty;
        internal static readonly BindablePropertyKey ActualRadiusXPropertyKey;
        public static readonly BindableProperty ActualRadiusXProperty;
        internal static readonly BindablePropertyKey ActualRadiusYPropertyKey;
        public static readonly BindableProperty ActualRadiusYProperty;
        internal static readonly BindablePropertyKey ActualThicknessPropertyKey;
        public static readonly BindableProperty ActualThicknessProperty;
        internal static readonly BindablePropertyKey ActualUseLightweightMarkersPropertyKey;
        public static readonly BindableProperty ActualUseLightweightMarkersProperty;
        internal static readonly BindablePropertyKey ActualVisibilityPropertyKey;
        public static readonly BindableProperty ActualVisibilityProperty;
        /// <summary>
        /// The properties from here down without a key are ordinary settable bindable properties,
        /// apart from ParentOrLocalBrush, which is another key and property pair.
        /// </summary>
        public static readonly BindableProperty AreaFillOpacityProperty;
        public static readonly BindableProperty BrushProperty;
        public static readonly BindableProperty LegendItemVisibilityProperty;
        public static readonly BindableProperty MarkerBrushProperty;
        public static readonly BindableProperty MarkerOutlineProperty;
        public static readonly BindableProperty MarkerTypeProperty;
        public static readonly BindableProperty NameProperty;
        public static readonly BindableProperty OpacityProperty;
        public static readonly BindableProperty OutlineProperty;
        internal static readonly BindablePropertyKey ParentOrLocalBrushPropertyKey;
        public static readonly BindableProperty ParentOrLocalBrushProperty;
        public static readonly BindableProperty RadiusXProperty;
        public static readonly BindableProperty RadiusYProperty;
        public static readonly BindableProperty ThicknessProperty;
        public static readonly BindableProperty TitleProperty;
        public static readonly BindableProperty ValueMemberPathProperty;
        public static readonly BindableProperty VisibilityProperty;

		/// <summary>
		/// Does no work of its own; the native counterpart is not created here but later, on first
		/// access to Implementation or XFInternalObject, or when the first PropertyUpdated handler
		/// is added.
		/// </summary>
		public StackedFragmentSeries()
			: base()
		{
		}

		/// <summary>
		/// Runs once per type, before the first instance is created or any static member is used,
		/// so every BindableProperty field is assigned before any getter or setter can reach it.
		/// </summary>
		static StackedFragmentSeries()
		{
            // Read-only properties are created with OneWayToSource as their default binding mode,
            // so a binding set on them without a mode pushes this object's value out to the
            // binding source rather than reading from it. Their defaults (0, null, false, Visible,
            // Unset) are what callers read until internal code writes a value.
            ActualAreaFillOpacityPropertyKey = BindableProperty.CreateReadOnly("ActualAreaFillOpacity", typeof(double), typeof(StackedFragmentSeries), 0d, BindingMode.OneWayToSource);
            ActualAreaFillOpacityProperty = ActualAreaFillOpacityPropertyKey.BindableProperty;
            ActualBrushPropertyKey = BindableProperty.CreateReadOnly("ActualBrush", typeof(Infragistics.XamarinForms.Brush), typeof(StackedFragmentSeries), null, BindingMode.OneWayToSource);
            ActualBrushProperty = ActualBrushPropertyKey.BindableProperty;
            ActualLegendItemVisibilityPropertyKey = BindableProperty.CreateReadOnly("ActualLegendItemVisibility", typeof(Infragistics.Core.Visibility), typeof(StackedFragmentSeries), Infragistics.Core.Visibility.Visible, BindingMode.OneWayToSource);
            ActualLegendItemVisibilityProperty = ActualLegendItemVisibilityPropertyKey.BindableProperty;
            ActualMarkerBrushPropertyKey = BindableProperty.CreateReadOnly("ActualMarkerBrush", typeof(Infragistics.XamarinForms.Brush), typeof(StackedFragmentSeries), null, BindingMode.OneWayToSource);
            ActualMarkerBrushProperty = ActualMarkerBrushPropertyKey.BindableProperty;
            ActualMarkerOutlinePropertyKey = BindableProperty.CreateReadOnly("ActualMarkerOutline", typeof(Infragistics.XamarinForms.Brush), typeof(StackedFragmentSeries), null, BindingMode.OneWayToSource);
            ActualMarkerOutlineProperty = ActualMarkerOutlinePropertyKey.BindableProperty;
            ActualMarkerTypePropertyKey = BindableProperty.CreateReadOnly("ActualMarkerType", typeof(MarkerType), typeof(StackedFragmentSeries), MarkerType.Unset, BindingMode.OneWayToSource);
            ActualMarkerTypeProperty = ActualMarkerTypePropertyKey.BindableProperty;
            ActualOpacityPropertyKey = BindableProperty.CreateReadOnly("ActualOpacity", typeof(double), typeof(StackedFragmentSeries), 0d, BindingMode.OneWayToSource);
            ActualOpacityProperty = ActualOpacityPropertyKey.BindableProperty;
            ActualOutlinePropertyKey = BindableProperty.CreateReadOnly("ActualOutline", typeof(Infragistics.XamarinForms.Brush), typeof(StackedFragmentSeries), null, BindingMode.OneWayToSource);
            ActualOutlineProperty = ActualOutlinePropertyKey.BindableProperty;
            ActualRadiusXPropertyKey = BindableProperty.CreateReadOnly("ActualRadiusX", typeof(double), typeof(StackedFragmentSeries), 0d, BindingMode.OneWayToSource);
            ActualRadiusXProperty = ActualRadiusXPropertyKey.BindableProperty;
            ActualRadiusYPropertyKey = BindableProperty.CreateReadOnly("ActualRadiusY", typeof(double), typeof(StackedFragmentSeries), 0d, BindingMode.OneWayToSource);
            ActualRadiusYProperty = ActualRadiusYPropertyKey.BindableProperty;
            ActualThicknessPropertyKey = BindableProperty.CreateReadOnly("ActualThickness", typeof(double), typeof(StackedFragmentSeries), 0d, BindingMode.OneWayToSource);
            ActualThicknessProperty = ActualThicknessPropertyKey.BindableProperty;
            ActualUseLightweightMarkersPropertyKey = BindableProperty.CreateReadOnly("ActualUseLightweightMarkers", typeof(bool), typeof(StackedFragmentSeries), false, BindingMode.OneWayToSource);
            ActualUseLightweightMarkersProperty = ActualUseLightweightMarkersPropertyKey.BindableProperty;
            ActualVisibilityPropertyKey = BindableProperty.CreateReadOnly("ActualVisibility", typeof(Infragistics.Core.Visibility), typeof(StackedFragmentSeries), Infragistics.Core.Visibility.Visible, BindingMode.OneWayToSource);
            ActualVisibilityProperty = ActualVisibilityPropertyKey.BindableProperty;
            // The lambda is the validateValue delegate, which runs before a new value is stored.
            // It casts the bindable object to StackedFragmentSeries and calls MarkHasValue with
            // the property name as a side effect. AreaFillOpacity defaults to NaN rather than a
            // number.
            AreaFillOpacityProperty = BindableProperty.Create("AreaFillOpacity", typeof(double), typeof(StackedFragmentSeries), double.NaN, BindingMode.OneWay, (o, v) =>
            {
                ((StackedFragmentSeries)o).MarkHasValue("AreaFillOpacity");
                // Always returning true means no value is ever rejected; the callback is used only
                // to record the name, so any check added here that returns false would make
                // SetValue refuse the value.
                return true;
            });
            BrushProperty = BindableProperty.Create("Brush", typeof(Infragistics.XamarinForms.Brush), typeof(StackedFragmentSeries), null, BindingMode.OneWay, (o, v) =>
            {
                ((StackedFragmentSeries)o).MarkHasValue("Brush");
                return true;
            });
            LegendItemVisibilityProperty = BindableProperty.Create("LegendItemVisibility", typeof(Infragistics.Core.Visibility), typeof(StackedFragmentSeries), Infragistics.Core.Visibility.Visible, BindingMode.OneWay, (o, v) =>
            {
                ((StackedFragmentSeries)o).MarkHasValue("LegendItemVisibility");
                return true;
            });
            MarkerBrushProperty = BindableProperty.Create("MarkerBrush", typeof(Infragistics.XamarinForms.Brush), typeof(StackedFragmentSeries), null, BindingMode.OneWay, (o, v) =>
            {
                ((StackedFragmentSeries)o).MarkHasValue("MarkerBrush");
                return true;
            });
            MarkerOutlineProperty = BindableProperty.Create("MarkerOutline", typeof(Infragistics.XamarinForms.Brush), typeof(StackedFragmentSeries), null, BindingMode.OneWay, (o, v) =>
            {
                ((StackedFragmentSeries)o).MarkHasValue("MarkerOutline");
                return true;
            });
            MarkerTypeProperty = BindableProperty.Create("MarkerType", typeof(MarkerType), typeof(StackedFragmentSeries), MarkerType.Unset, BindingMode.OneWay, (o, v) =>
            {
                ((StackedFragmentSeries)o).MarkHasValue("MarkerType");
                return true;
            });
            NameProperty = BindableProperty.Create("Name", typeof(string), typeof(StackedFragmentSeries), null, BindingMode.OneWay, (o, v) =>
            {
                ((StackedFragmentSeries)o).MarkHasValue("Name");
                return true;
            });
            // Opacity defaults to 1, while ActualOpacity defaults to 0, so the two differ until
            // code in the assembly writes ActualOpacity.
            OpacityProperty = BindableProperty.Create("Opacity", typeof(double), typeof(StackedFragmentSeries), 1d, BindingMode.OneWay, (o, v) =>
            {
                ((StackedFragmentSeries)o).MarkHasValue("Opacity");
                return true;
            });
            OutlineProperty = BindableProperty.Create("Outline", typeof(Infragistics.XamarinForms.Brush), typeof(StackedFragmentSeries), null, BindingMode.OneWay, (o, v) =>
            {
                ((StackedFragmentSeries)o).MarkHasValue("Outline");
                return true;
            });
            // ParentOrLocalBrush has no settable public counterpart and no MarkHasValue callback;
            // it is written only through its internal key.
            ParentOrLocalBrushPropertyKey = BindableProperty.CreateReadOnly("ParentOrLocalBrush", typeof(Infragistics.XamarinForms.Brush), typeof(StackedFragmentSeries), null, BindingMode.OneWayToSource);
            ParentOrLocalBrushProperty = ParentOrLocalBrushPropertyKey.BindableProperty;
            // RadiusX and RadiusY both default to 2 and Thickness to 1.5; each, like the other
            // settable properties, records its name through MarkHasValue when set.
            RadiusXProperty = BindableProperty.Create("RadiusX", typeof(double), typeof(StackedFragmentSeries), 2d, BindingMode.OneWay, (o, v) =>
            {
                ((StackedFragmentSeries)o).MarkHasValue("RadiusX");
                return true;
            });
            RadiusYProperty = BindableProperty.Create("RadiusY", typeof(double), typeof(StackedFragmentSeries), 2d, BindingMode.OneWay, (o, v) =>
            {
                ((StackedFragmentSeries)o).MarkHasValue("RadiusY");
                return true;
            });
            ThicknessProperty = BindableProperty.Create("Thickness", typeof(double), typeof(StackedFragmentSeries), 1.5, BindingMode.OneWay, (o, v) =>
            {
                ((StackedFragmentSeries)o).MarkHasValue("Thickness");
                return true;
            });
            // Title is typed as object, so any value type can be assigned and its getter returns
            // the value without a cast.
            TitleProperty = BindableProperty.Create("Title", typeof(object), typeof(StackedFragmentSeries), null, BindingMode.OneWay, (o, v) =>
            {
                ((StackedFragmentSeries)o).MarkHasValue("Title");
                return true;
            });
            ValueMemberPathProperty = BindableProperty.Create("ValueMemberPath", typeof(string), typeof(StackedFragmentSeries), null, BindingMode.OneWay, (o, v) =>
            {
                ((StackedFragmentSeries)o).MarkHasValue("ValueMemberPath");
                return true;
            });
            VisibilityProperty = BindableProperty.Create("Visibility", typeof(Infragistics.Core.Visibility), typeof(StackedFragmentSeries), Infragistics.Core.Visibility.Visible, BindingMode.OneWay, (o, v) =>
            {
                ((StackedFragmentSeries)o).MarkHasValue("Visibility");
                return true;
            });
            // Both registration calls come after every property above is created, as the last step
            // of type initialization.
            DataChartXfRendererExternalObjectRegistration.Init();
            DataChartXFExternalObjectRegistration.Init();
        }

        /// <summary>
        /// Each Actual property reads through the public BindableProperty but writes through the
        /// internal key, so its setter is internal and external code cannot assign it, even though
        /// it can bind to it.
        /// </summary>
        public double ActualAreaFillOpacity
        {
            get { return (double)this.GetValue(ActualAreaFillOpacityProperty); }
            internal set { this.SetValue(ActualAreaFillOpacityPropertyKey, value); }
        }

        public Infragistics.XamarinForms.Brush ActualBrush
        {
            get { return (Infragistics.XamarinForms.Brush)this.GetValue(ActualBrushProperty); }
            internal set { this.SetValue(ActualBrushPropertyKey, value); }
        }

        public Infragistics.Core.Visibility ActualLegendItemVisibility
        {
            get { return (Infragistics.Core.Visibility)this.GetValue(ActualLegendItemVisibilityProperty); }
            internal set { this.SetValue(ActualLegendItemVisibilityPropertyKey, value); }
        }

        public Infragistics.XamarinForms.Brush ActualMarkerBrush
        {
            get { return (Infragistics.XamarinForms.Brush)this.GetValue(ActualMarkerBrushProperty); }
            internal set { this.SetValue(ActualMarkerBrushPropertyKey, value); }
        }

        public Infragistics.XamarinForms.Brush ActualMarkerOutline
        {
            get { return (Infragistics.XamarinForms.Brush)this.GetValue(ActualMarkerOutlineProperty); }
            internal set { this.SetValue(ActualMarkerOutlinePropertyKey, value); }
        }

        public MarkerType ActualMarkerType
        {
            get { return (MarkerType)this.GetValue(ActualMarkerTypeProperty); }
            internal set { this.SetValue(ActualMarkerTypePropertyKey, value); }
        }

        public double ActualOpacity
        {
            get { return (double)this.GetValue(ActualOpacityProperty); }
            internal set { this.SetValue(ActualOpacityPropertyKey, value); }
        }

        public Infragistics.XamarinForms.Brush ActualOutline
        {
            get { return (Infragistics.XamarinForms.Brush)this.GetValue(ActualOutlineProperty); }
            internal set { this.SetValue(ActualOutlinePropertyKey, value); }
        }

        public double ActualRadiusX
        {
            get { return (double)this.GetValue(ActualRadiusXProperty); }
            internal set { this.SetValue(ActualRadiusXPropertyKey, value); }
        }

        public double ActualRadiusY
        {
            get { return (double)this.GetValue(ActualRadiusYProperty); }
            internal set { this.SetValue(ActualRadiusYPropertyKey, value); }
        }

        public double ActualThickness
        {
            get { return (double)this.GetValue(ActualThicknessProperty); }
            internal set { this.SetValue(ActualThicknessPropertyKey, value); }
        }

        public bool ActualUseLightweightMarkers
        {
            get { return (bool)this.GetValue(ActualUseLightweightMarkersProperty); }
            internal set { this.SetValue(ActualUseLightweightMarkersPropertyKey, value); }
        }

        public Infragistics.Core.Visibility ActualVisibility
        {
            get { return (Infragistics.Core.Visibility)this.GetValue(ActualVisibilityProperty); }
            internal set { this.SetValue(ActualVisibilityPropertyKey, value); }
        }

        /// <summary>
        /// Public settable wrappers below go straight to GetValue and SetValue, so each assignment
        /// passes through the validate callback and MarkHasValue before the value is stored.
        /// </summary>
        public double AreaFillOpacity
        {
            get { return (double)this.GetValue(AreaFillOpacityProperty); }
            set { this.SetValue(AreaFillOpacityProperty, value); }
        }

        public Infragistics.XamarinForms.Brush Brush
        {
            get { return (Infragistics.XamarinForms.Brush)this.GetValue(BrushProperty); }
            set { this.SetValue(BrushProperty, value); }
        }

        public Infragistics.Core.Visibility LegendItemVisibility
        {
            get { return (Infragistics.Core.Visibility)this.GetValue(LegendItemVisibilityProperty); }
            set { this.SetValue(LegendItemVisibilityProperty, value); }
        }

        public Infragistics.XamarinForms.Brush MarkerBrush
        {
            get { return (Infragistics.XamarinForms.Brush)this.GetValue(MarkerBrushProperty); }
            set { this.SetValue(MarkerBrushProperty, value); }
        }

        public Infragistics.XamarinForms.Brush MarkerOutline
        {
            get { return (Infragistics.XamarinForms.Brush)this.GetValue(MarkerOutlineProperty); }
            set { this.SetValue(MarkerOutlineProperty, value); }
        }

        public MarkerType MarkerType
        {
            get { return (MarkerType)this.GetValue(MarkerTypeProperty); }
            set { this.SetValue(MarkerTypeProperty, value); }
        }

        public string Name
        {
            get { return (string)this.GetValue(NameProperty); }
            set { this.SetValue(NameProperty, value); }
        }

        public double Opacity
        {
            get { return (double)this.GetValue(OpacityProperty); }
            set { this.SetValue(OpacityProperty, value); }
        }

        public Infragistics.XamarinForms.Brush Outline
        {
            get { return (Infragistics.XamarinForms.Brush)this.GetValue(OutlineProperty); }
            set { this.SetValue(OutlineProperty, value); }
        }

        public Infragistics.XamarinForms.Brush ParentOrLocalBrush
        {
            get { return (Infragistics.XamarinForms.Brush)this.GetValue(ParentOrLocalBrushProperty); }
            internal set { this.SetValue(ParentOrLocalBrushPropertyKey, value); }
        }

        public double RadiusX
        {
            get { return (double)this.GetValue(RadiusXProperty); }
            set { this.SetValue(RadiusXProperty, value); }
        }

        public double RadiusY
        {
            get { return (double)this.GetValue(RadiusYProperty); }
            set { this.SetValue(RadiusYProperty, value); }
        }

        public double Thickness
        {
            get { return (double)this.GetValue(ThicknessProperty); }
            set { this.SetValue(ThicknessProperty, value); }
        }

        public object Title
        {
            get { return this.GetValue(TitleProperty); }
            set { this.SetValue(TitleProperty, value); }
        }

        public string ValueMemberPath
        {
            get { return (string)this.GetValue(ValueMemberPathProperty); }
            set { this.SetValue(ValueMemberPathProperty, value); }
        }

        public Infragistics.Core.Visibility Visibility
        {
            get { return (Infragistics.Core.Visibility)this.GetValue(VisibilityProperty); }
            set { this.SetValue(VisibilityProperty, value); }
        }

        /// <summary>
        /// Backing field for Implementation. InitializeImplementation is the only code shown that
        /// assigns it; the getter below never does.
        /// </summary>
        private IStackedFragmentSeriesImplementation _implementation;
        /// <summary>
        /// Lazily triggers creation of the native counterpart the first time it is read while the
        /// field is null.
        /// </summary>
        internal IStackedFragmentSeriesImplementation Implementation
        {
            get
            {
                // CreateXfMediator only does work when ConcreteObject is null, so if
                // ConcreteObject is already set and this field is still null, the call does
                // nothing and the getter returns null.
                if (this._implementation == null)
                {
                    this.CreateXfMediator();
                }
                // Returns whatever the field holds after the creation attempt; any assignment has
                // to come from the mediator path calling InitializeImplementation.
                return this._implementation;
            }
        }

        /// <summary>
        /// Swaps in a new implementation and moves the OnPropertyUpdated subscription from the old
        /// one to the new one, but only when this object has its own PropertyUpdated subscribers;
        /// with none, neither implementation is subscribed, matching the add and remove accessors
        /// below.
        /// </summary>
        internal virtual void InitializeImplementation(IStackedFragmentSeriesImplementation newImpl)
        {
            // Reads through the Implementation getter rather than the field, so if no
            // implementation is stored yet the lazy CreateXfMediator path runs before the swap.
            var oldImpl = this.Implementation;
            // Unsubscribes from the old implementation only when a handler is attached, because
            // that is the only case in which the event accessors subscribed to it.
            if (oldImpl != null && this._propertyUpdated != null)
            {
                oldImpl.PropertyUpdated -= this.OnPropertyUpdated;
            }

            // Subscribing to the new implementation keeps relayed notifications flowing without
            // external subscribers having to re-attach.
            if (newImpl != null && this._propertyUpdated != null)
            {
                newImpl.PropertyUpdated += this.OnPropertyUpdated;
            }

            // Stored last, after the event wiring has moved, so the field never points at an
            // implementation that lacks the relay while handlers are attached.
            this._implementation = newImpl;
        }

        /// <summary>
        /// Holds the native object linked to this element; CreateXfMediator and XFInternalObject
        /// test it for null to decide whether that object still has to be created.
        /// </summary>
        internal object ConcreteObject
        {
            get
            {
                return this._concreteObject;
            }
            set
            {
                this._concreteObject = value;
            }
        }

        /// <summary>
        /// Creates the native side at most once per null ConcreteObject: NativeFromXf builds a
        /// native object for this element, CreateXfMediator wraps it, and SetSource hands this
        /// element to that mediator.
        /// </summary>
        private void CreateXfMediator()
        {
            if (this.ConcreteObject == null)
            {
                // The second argument passed is null.
                var obj = ExternalObjectFactory.NativeFromXf(this, null);
                var parent = ExternalObjectFactory.CreateXfMediator(obj);
                // Connects the mediator back to this element; this method itself assigns neither
                // ConcreteObject nor _implementation.
                parent.SetSource(this);
            }
        }
        /// <summary>
        /// Explicit interface member, reachable only through an IXFWidgetExternalObject reference,
        /// that yields the internal object behind this element.
        /// </summary>
        object IXFWidgetExternalObject.XFInternalObject
        {
            get
            {
                // Ensures the native counterpart exists before ConcreteObject is converted below.
                if (this.ConcreteObject == null)
                {
                    this.CreateXfMediator();
                }
                // Converts the stored concrete object through WidgetUtilities.FromExternalObject.
                return WidgetUtilities.FromExternalObject(this.ConcreteObject);
            }
        }

        /// <summary>
        /// Multicast delegate holding this object's own PropertyUpdated subscribers, kept separate
        /// from the implementation's event so that one relay handler can serve them all.
        /// </summary>
        private PropertyUpdatedEventHandler _propertyUpdated;
        /// <summary>
        /// Custom accessors subscribe the relay handler on the implementation only on the
        /// transition from no handlers to some, and unsubscribe it only on the transition back to
        /// none. For example, adding A subscribes, adding B changes nothing, removing A changes
        /// nothing, and removing B unsubscribes.
        /// </summary>
        public event PropertyUpdatedEventHandler PropertyUpdated
        {
            add
            {
                // The previous delegate is captured so the accessor can tell whether this add is
                // the first handler.
                PropertyUpdatedEventHandler old = this._propertyUpdated;
                this._propertyUpdated += value;

                // Condition order matters: Implementation is read, and may trigger creation of the
                // native counterpart, only when this is the first handler, because the earlier
                // checks short-circuit. Adding the same delegate twice keeps two entries, so it
                // needs two removals.
                if (this._propertyUpdated != null && old == null && this.Implementation != null)
                {
                    this.Implementation.PropertyUpdated += this.OnPropertyUpdated;
                }
            }
            remove
            {
                // The previous delegate is captured so the accessor can tell whether this removal
                // takes away the last handler.
                PropertyUpdatedEventHandler old = this._propertyUpdated;
                this._propertyUpdated -= value;

                // Unsubscribes only once no handlers remain and some existed before, so removing a
                // delegate that was never added leaves the relay in place.
                if (this._propertyUpdated == null && old != null && this.Implementation != null)
                {
                    this.Implementation.PropertyUpdated -= this.OnPropertyUpdated;
                }
            }
        }
        /// <summary>
        /// Relay handler attached to the implementation; it forwards each notification to this
        /// object's subscribers.
        /// </summary>
        private void OnPropertyUpdated(object sender, PropertyUpdatedEventArgs e)
        {
            // Copies the delegate to a local first, so a handler removed on another thread between
            // the null check and the call cannot cause a null invocation.
            PropertyUpdatedEventHandler handler = this._propertyUpdated;
            if (handler != null)
            {
                // Re-raises with this element as sender instead of the implementation, so
                // subscribers see the object they attached to; the event arguments are passed
                // through unchanged.
                handler(this, e);
            }
        }
    }
}
