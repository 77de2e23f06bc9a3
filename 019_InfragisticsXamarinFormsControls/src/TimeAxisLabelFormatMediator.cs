/*
 * Relays property values from a Xamarin.Forms time-axis label format to the native label format it
 * wraps, and links the two objects to each other. Setting XamarinFormElement runs
 * OnElementChanged, which unlinks and unhooks the previous element, pushes every property the new
 * element already has a value for, then subscribes to PropertyChanged on both sides. The event
 * handlers funnel into virtual string overloads that subclasses extend. A shared in-progress
 * property name stops a change from echoing back and forth between the two objects.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Android.Runtime;
using AndroidApp = Android.App;
using AndroidText = Android.Text;
using AndroidContent = Android.Content;
using AndroidGraphics = Android.Graphics;
using AndroidWidget = Android.Widget;
using AndroidXml = Android.Util;
using AndroidOS = Android.OS;
using AndroidViews = Android.Views;
using AndroidAnimation = Android.Animation;
using AndroidCompat = System.Linq;
using AndroidPathEffect = Android.Graphics.PathEffect;
using Infragistics.Controls.Charts;
using Infragistics.Portable.Runtime;
namespace Infragistics.XamarinForms.Controls.Charts
{
	internal class TimeAxisLabelFormatMediator<TElement, TNative> : IMediator, IDisposable, IXFMediator
	where TElement : TimeAxisLabelFormat
	where TNative : Infragistics.Controls.Charts.TimeAxisLabelFormat
	{
		#region Members
			internal readonly TNative NativeElement;
			internal static readonly IDictionary<string, string> NativeToInternalTable;
			internal static readonly IDictionary<string, string> XfToInternalTable;
			internal TElement _previousXfElement;
			/// <summary>
			/// Name of the property currently being relayed. The initial marker matches no real
			/// property, and each handler restores the previous value in a finally block, so nested
			/// relays unwind correctly.
			/// </summary>
			private string _currentInternalPropertyChanged = "{_Nothing_}";
			private TElement _xamarinFormElement;
			#endregion Members
		#region Constructor
			/// <summary>
			/// Runs once per closed generic type. Both tables start empty, so the handlers below
			/// never remap a name and compare raw property names.
			/// </summary>
			static TimeAxisLabelFormatMediator()
			{
				#pragma warning disable
				NativeToInternalTable = new System.Collections.Concurrent.ConcurrentDictionary<string, string>()
				{
				};
				XfToInternalTable = new System.Collections.Concurrent.ConcurrentDictionary<string, string>()
				{
				};
				#pragma warning restore
				DataChartXfRendererExternalObjectRegistration.Init();
			}

			internal TimeAxisLabelFormatMediator(TNative native)
			{
				NativeElement = native;
			}
		#endregion Constructor
		#region Methods
			void IDisposable.Dispose()
			{
				// Detaches by running the element-change logic as if the current element were
				// replaced by null.
				if (null != _xamarinFormElement)
					OnElementChanged(_xamarinFormElement, null);
			}

			protected virtual void OnElementChanged(TElement oldElement, TElement newElement)
			{
				// The old element's link is cleared only when it still points at this native
				// object, so an element already bound elsewhere keeps its link.
				if (oldElement != null && oldElement.ConcreteObject == this.NativeElement)
					oldElement.ConcreteObject = null;
				if (newElement != null)
					newElement.ConcreteObject = this.NativeElement;
				this.NativeElement.Implementation.XfExternalObject = newElement;
				if (oldElement != null)
					((INotifyPropertyChanged)oldElement).PropertyChanged -= new PropertyChangedEventHandler(this.OnElementPropertyChanged);
				if (oldElement != null && null != this.NativeElement)
					((INotifyPropertyChanged)this.NativeElement).PropertyChanged -= new PropertyChangedEventHandler(this.OnNativePropertyChanged);
				if (newElement != null)
				{
					// The names are copied into a new list before iterating. They are pushed
					// through the string overload before any handler is attached, so the native
					// side receives the full initial state without the native handler reacting to
					// it.
					foreach (string propertyName in new List<string>((IEnumerable<string>)((ElementBase)newElement).GetPropertiesWithValues()))
						this.OnElementPropertyChanged(propertyName);
				}
				if (newElement != null)
					((INotifyPropertyChanged)newElement).PropertyChanged += new PropertyChangedEventHandler(this.OnElementPropertyChanged);
				if (newElement != null && null != this.NativeElement)
					((INotifyPropertyChanged)this.NativeElement).PropertyChanged += new PropertyChangedEventHandler(this.OnNativePropertyChanged);
				if (newElement == null)
					return;
				// An empty property name gives overrides one pass to pull native state back after
				// binding; the base version does nothing with it.
				OnNativePropertyChanged("");
			}

			private void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
			{
				if (this.XamarinFormElement == null)
					return;
				string propertyName = e.PropertyName ?? "";
				// With an empty table the name stays as raised. Example: the element raises Format
				// while the current name holds the initial marker, so Format is stored and
				// NativeElement.Format is set. If the native object raises Format during that set,
				// its handler sees a matching name and returns instead of echoing the change back.
				if (TimeAxisLabelFormatMediator<TElement, TNative>.XfToInternalTable.Count > 0 && !TimeAxisLabelFormatMediator<TElement, TNative>.XfToInternalTable.TryGetValue(propertyName, out propertyName))
					propertyName = e.PropertyName;
				if (propertyName == this._currentInternalPropertyChanged)
					return;
				string previousPropertyChanged = this._currentInternalPropertyChanged;
				this._currentInternalPropertyChanged = propertyName;
				try
				{
					this.OnElementPropertyChanged(e.PropertyName);
				}
				finally
				{
					this._currentInternalPropertyChanged = previousPropertyChanged;
				}
			}
			
			internal virtual void OnElementPropertyChanged(string propertyName)
			{
				switch (propertyName)
				{
					case "Format":
						this.NativeElement.Format = this.XamarinFormElement.Format;
						break;
					case "Range":
						this.NativeElement.Range = this.XamarinFormElement.Range;
						break;
				}
			}
			
			private void OnNativePropertyChanged(object sender, PropertyChangedEventArgs e)
			{
				if (this.XamarinFormElement == null)
					return;
				string propertyName = e.PropertyName ?? "";
				if (TimeAxisLabelFormatMediator<TElement, TNative>.NativeToInternalTable.Count > 0 && !TimeAxisLabelFormatMediator<TElement, TNative>.NativeToInternalTable.TryGetValue(propertyName, out propertyName))
					propertyName = e.PropertyName;
				if (propertyName == this._currentInternalPropertyChanged)
					return;
				string previousPropertyChanged = this._currentInternalPropertyChanged;
				this._currentInternalPropertyChanged = propertyName;
				try
				{
					this.OnNativePropertyChanged(e.PropertyName);
				}
				finally
				{
					this._currentInternalPropertyChanged = previousPropertyChanged;
				}
			}
			
			internal virtual void OnNativePropertyChanged(string propertyName)
			{
			}
			#endregion Methods
		#region Properties

	        #region IMediator

				object IMediator.Source {
					get {
						return this._xamarinFormElement;
					}
				}
	
				object IMediator.Target {
					get {
						return this.NativeElement;
					}
				}
			#endregion

			/// <summary>
			/// The setter ignores an assignment of the same reference. It exposes the replaced
			/// element through _previousXfElement only while OnElementChanged runs.
			/// </summary>
			internal TElement XamarinFormElement
			{
				get {
					return this._xamarinFormElement;
				}
				set {
					if ((object)value == (object)this._xamarinFormElement)
						return;
					TElement xfElement = this._xamarinFormElement;
					this._xamarinFormElement = value;
					try
					{
						this._previousXfElement = xfElement;
						this.OnElementChanged(xfElement, value);
					}
					finally
					{
						this._previousXfElement = default(TElement);
					}
				}
			}
			void IXFMediator.SetSource(object newSource) {
				this.XamarinFormElement = (TElement)newSource;
			}
		#endregion Properties
	}
}
