/*
 * Wraps a portable legend implementation in an Android FrameLayout. Each constructor obtains the
 * implementation, hooks its property changes, and then builds the rendering proxy, the event proxy
 * and a LegendContainer, whose native view becomes this layout's child. Font, color and
 * orientation setters write into one shared LegendSettings object, push it to the container, call
 * every live registered callback and then clear its dirty flag. Drawing, resizing and touches are
 * forwarded to the proxies, and only five implementation property names are re-raised through
 * PropertyChanged.
 */
using System;
using System.Collections.Generic;
using Android.Widget ;
using Android.Content ;
using Android.Util ;
using Android.Graphics ;
using Infragistics.Controls.Charts.Implementation ;
using Infragistics.Portable.Runtime ;
using Infragistics.Controls ;
using System.ComponentModel;
using Android.Graphics ;
using Android.Views;
using Infragistics.Portable.Charts;
using Infragistics.Portable.Charts.VisualData;
using Infragistics.Portable;

namespace Infragistics.Controls.Charts
{
	public abstract class LegendBase : FrameLayout, IWidgetExternalObject, INotifyPropertyChanged
	{
		private AndroidComponentProxy _proxy;
		private LegendContainer _container;
		private Android.Views.View _legendContent;
		private string _fontFamily;
		private double _fontSize;
		private TypefaceStyle _fontStyle;
		private Color _textColor;
		private bool _isHorizontal;
		private CustomLegendContainer _customContainer;
		/// <summary>
		/// This is the one instance shared with the container and passed to every callback; setters
		/// change it in place and never replace it.
		/// </summary>
		private LegendSettings _settings = new LegendSettings();
		internal readonly Infragistics.Controls.Charts.Implementation.LegendBase _implementation;

		internal abstract Infragistics.Controls.Charts.Implementation.LegendBase CreateImplementationInstance();

		#region Events handling
		private AndroidEventProxy _eventProxy;

		/// <summary>
		/// The FrameLayout's own handling and the event proxy both see every touch.
		/// </summary>
		public override bool OnTouchEvent(Android.Views.MotionEvent e)
		{
			
			// The proxy is called before the base handler, so it gets the event even when the base
			// consumes it; a true base result wins, otherwise the proxy's result is returned.
			bool handled = _eventProxy.OnTouchEvent(e);
			if (base.OnTouchEvent(e))
			{
				return true;
			}

			return handled;
		}
		
		#endregion

		/// <summary>
		/// Runs DataChartExternalObjectRegistration.Init once, before the first legend is built.
		/// </summary>
		static LegendBase()
		{
			DataChartExternalObjectRegistration.Init();
		}

		internal LegendBase(Infragistics.Controls.Charts.Implementation.LegendBase impl, Context context) : base(context)
		{
			CtorImpl(ref _implementation, impl);
			OnCreateImplementation();
		}

		protected LegendBase(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			CtorImpl(ref _implementation, CreateImplementationInstance());
			OnCreateImplementation();
		}

		protected LegendBase(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
		{
			CtorImpl(ref _implementation, CreateImplementationInstance());
			OnCreateImplementation();
		}

		protected LegendBase(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
			CtorImpl(ref _implementation, CreateImplementationInstance());
			OnCreateImplementation();
		}

		protected LegendBase(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
		{
			CtorImpl(ref _implementation, CreateImplementationInstance());
			OnCreateImplementation();
		}

		protected override void Dispose(bool disposing)
		{
			// The base is disposed first; the proxy is then released and nulled so a second
			// Dispose skips it.
			base.Dispose(disposing);
			if (_proxy != null)
			{
		       _proxy.Dispose();
				_proxy = null;
			}


		}
		
		internal LegendSettings Settings
		{
			get { return _settings; }
		}

		internal Infragistics.Controls.Charts.Implementation.LegendBase Implementation
		{
			get { return _implementation; }
		}

		public Infragistics.Core.Controls.Charts.ILegendOwner ChartOwner
		{
			get { return Implementation.ChartOwner; }
			set { Implementation.ChartOwner = value; }
		}

		public bool IsFinancial
		{
			get { return Implementation.IsFinancial; }
		}

		public bool IsItemwise
		{
			get { return Implementation.IsItemwise; }
		}

		public bool IsScale
		{
			get { return Implementation.IsScale; }
		}

		object IWidgetExternalObject.InternalObject
		{
			get { return Implementation; }
		}

		public Infragistics.Core.Controls.Charts.ILegendOwner SeriesOwner
		{
			get { return Implementation.SeriesOwner; }
			set { Implementation.SeriesOwner = value; }
		}

        public string FontFamily
		{
			get { return _fontFamily; }
			set
			{
				_fontFamily = value;
				_settings.FontFamily = _fontFamily;
				OnSettingsUpdated();
			}
		}

        public double FontSize
		{
			// The size is stored in pixels and converted back to sp on read, so even after
			// SetLabelFontSize with another unit the getter reports sp.
			get { return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Sp, _fontSize); }
			set
			{
				_fontSize = AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Sp, value);
				_settings.FontSize = _fontSize;
				OnSettingsUpdated();
			}
		}

		public void SetLabelFontSize(Android.Util.ComplexUnitType unit, double value)
		{
			_fontSize = AndroidAPIConverter.ToPixelUnits(unit, value);
			_settings.FontSize = _fontSize;
			OnSettingsUpdated();
		}

        public Android.Graphics.TypefaceStyle FontStyle
		{
			get { return _fontStyle; }
			set
			{
				_fontStyle = value;
				_settings.FontStyle = _fontStyle;
				OnSettingsUpdated();
			}
		}

        public Android.Graphics.Color TextColor
		{
			get { return _textColor; }
			set
			{
				_textColor = value;
				_settings.TextColor = _textColor;
				OnSettingsUpdated();
			}
		}

		private void OnSettingsUpdated()
		{

			// The container and callbacks run while IsDirty is still true; once it is cleared,
			// item adapters restyle only text views they create anew, leaving existing ones to the
			// callbacks.
			_container.OnSettingsUpdated(_settings);
			NofityItemsSettingsChange();
			_settings.IsDirty = false;
		}

		/// <summary>
		/// Targets are held weakly, so registering does not keep a callback alive; something else
		/// must hold the delegate, as LegendItemAdapter does in a field.
		/// </summary>
		List<WeakReference<NotifyLegendSettingsChanged>> _targets = new List<WeakReference<NotifyLegendSettingsChanged>>();
		private void NofityItemsSettingsChange()
		{
			for (var i = 0; i < _targets.Count; i++)
			{
				NotifyLegendSettingsChanged target;
				if(_targets[i].TryGetTarget(out target))
				{
					target(_settings);
				}
				else
				{
					// Stepping i back keeps the next entry from being skipped: with three targets
					// and the second collected, it is removed at i = 1, i returns to 1 after the
					// increment, and the former third entry is checked there.
					_targets.RemoveAt(i);
					i--;
				}
			}
		}

		/// <summary>
		/// There is no duplicate check, so adding the same delegate twice makes it run twice per
		/// update.
		/// </summary>
		internal void AddSettingsNotifyTarget(NotifyLegendSettingsChanged target)
		{
			_targets.Add(new WeakReference<NotifyLegendSettingsChanged>(target));
		}

        public bool IsHorizontal
		{
			get { return _isHorizontal; }
			set
			{
				_isHorizontal = value;
				_settings.IsHorizontal = _isHorizontal;
				OnSettingsUpdated();
			}
		}

		public CustomLegendContainer CustomLegendContainer
		{
			get { return _customContainer; }
			set
			{
				_customContainer = value;
				// The old content is detached, the container rebuilds its view around the custom
				// container, and the container's new NativeContent is added in its place.
				if(_legendContent != null)
				{
					RemoveView(_legendContent);
				}
				_container.SetCustomContainer(_customContainer);

				_legendContent = (Android.Views.View)_container.NativeContent;
				AddView(_legendContent);
			}
		}

		protected override void DispatchDraw(Android.Graphics.Canvas canvas)
		{
			base.DispatchDraw(canvas);
			// The proxy renders after the children, so its output is drawn over them.
			_proxy.OnRender(canvas);
		}

		protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
		{
			base.OnSizeChanged(w, h, oldw, oldh);
			_proxy.OnResize(w, h);
		}

		private void CtorImpl(ref Infragistics.Controls.Charts.Implementation.LegendBase implMember, Infragistics.Controls.Charts.Implementation.LegendBase implValue)
		{
			// implMember aliases _implementation through ref, so the readonly field is set here,
			// and the following read of _implementation already sees implValue.
			implMember = implValue;
			implMember.ExternalObject = this;
			INotifyPropertyChanged notifier = _implementation;
			if (notifier != null)
			{
				notifier.PropertyChanged += OnImplementation_PropertyChangedImpl;
			}
		}

		public string ExportSerializedVisualData()
		{
			return Implementation.ExportSerializedVisualData();
		}

		public LegendVisualData ExportVisualData()
		{
			return Implementation.ExportVisualData();
		}

		private void OnCreateImplementation()
		{
			// These defaults go into _settings only; the FontFamily, FontSize, FontStyle and
			// TextColor getters read their own fields, which keep their type defaults until a
			// setter runs. IsDirty is left true, so the first item views are styled from these
			// values.
			_settings.FontFamily = "Verdana";
			_settings.FontSize = AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Sp, 14);
			_settings.FontStyle = TypefaceStyle.Normal;
			_settings.TextColor = Android.Graphics.Color.Black;
			Implementation.ExternalObject = this;
			var componentSettings = new NoTrialComponentSettings();
			var eventProxy = new AndroidEventProxy(this);
			_eventProxy = eventProxy;
			_proxy = new SkiaSharpAndroidComponentProxy(eventProxy, this, componentSettings);
			_proxy.Width = Width;
			_proxy.Height = Height;
			_container = new LegendContainer(Context);
			_container.OnSettingsUpdated(_settings);
			// Whenever the view manager asks for a legend container, it receives this same
			// _container.
			Implementation.View.ViewManager.CreateLegendContainer = () => _container;
			Implementation.View.ViewManager.CreateCustomRenderingContainer = () => new RenderingContainer(Context);
			Implementation.ProvideContainer(_proxy);
			// The content view is read back from the view manager and given wrap-content sizing
			// before it is added as this layout's child.
			var content = (Android.Views.View)Implementation.View.ViewManager.Container.NativeContent;
			_legendContent = content;
			content.LayoutParameters = new FrameLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
			AddView(content);
		}

		private void OnImplementation_PropertyChangedImpl(object sender, PropertyChangedEventArgs e)
		{
			OnImplementation_PropertyChanged(e.PropertyName);
		}

		internal virtual void OnImplementation_PropertyChanged(string propertyName)
		{
			// A null or empty name, meaning all properties changed, is passed on as an empty
			// string; names other than the five below are not forwarded.
			if (string.IsNullOrEmpty(propertyName))
			{
				OnPropertyChanged("");
				return;
			}
			if (propertyName == "ChartOwner" || propertyName == "IsFinancial" || propertyName == "IsItemwise" || propertyName == "IsScale" || propertyName == "SeriesOwner")
			{
				OnPropertyChanged(propertyName);
			}
		}

		protected virtual void OnPropertyChanged(string propertyName)
		{
			// Copying the handler to a local makes the null check and the call use the same
			// delegate.
			var handler = PropertyChanged;
			if (handler != null)
			{
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;
	}
}
