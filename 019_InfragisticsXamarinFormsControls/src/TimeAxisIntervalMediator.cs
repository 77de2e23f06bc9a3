/*
 * Keeps a Xamarin.Forms TimeAxisInterval and a native TimeAxisInterval in step, copying Interval,
 * IntervalType and Range from element to native. Setting XamarinFormElement calls
 * OnElementChanged, which sets up the link both ways, replays every element property that has a
 * value, and then listens to PropertyChanged on both objects. A per-instance key shared by the two
 * handlers blocks re-entry for a property already being processed. Disposing swaps in a null
 * element to undo the link and the subscriptions.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using Infragistics.Portable.Runtime;
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Charts
{
	class TimeAxisIntervalMediator<TElement, TNative>: IMediator, IDisposable, IXFMediator where TElement : Infragistics.XamarinForms.Controls.Charts.TimeAxisInterval where TNative : Infragistics.Controls.Charts.TimeAxisInterval
	{
		
		/// <summary>
		/// Non-null only during the OnElementChanged call made by the XamarinFormElement setter;
		/// the finally block resets it even if that call throws.
		/// </summary>
		internal TElement _previousXfElement = null;
		private TElement _xamarinFormElement;
		internal readonly TNative NativeElement;
		
		
		static TimeAxisIntervalMediator()
		{
            // The two mapping tables begin empty, and while they stay empty the handlers use
            // incoming property names as they are.
            NativeToInternalTable = new ConcurrentDictionary<string, string>();
            XfToInternalTable = new ConcurrentDictionary<string, string>();

            DataChartXfRendererExternalObjectRegistration.Init();
			
						
		}

		
		
		internal static readonly System.Collections.Generic.IDictionary<string, string> NativeToInternalTable;
		internal static readonly System.Collections.Generic.IDictionary<string, string> XfToInternalTable;
		/// <summary>
		/// Both handlers read and write this field; the starting value is not a valid C#
		/// identifier, so it matches no incoming name.
		/// </summary>
		string _currentInternalPropertyChanged = "{_Nothing_}";

		internal TimeAxisIntervalMediator(TNative native)
		{
			NativeElement = native;
			
			



		}
		#region Dispose methods

	
		void IDisposable.Dispose()
		{
			if (_xamarinFormElement != null)
			{
				OnElementChanged(_xamarinFormElement, null);
			}
		}


		


		object IMediator.Source
		{
			get { return _xamarinFormElement; }
		}

		object IMediator.Target
		{
			get { return NativeElement; }
		}

		#endregion


		internal TElement XamarinFormElement
		{
			get { return _xamarinFormElement; }
			set
			{
				// A reference equal to the current element triggers nothing, so handlers are never
				// attached twice.
				if (value != _xamarinFormElement)
				{
					TElement oldValue = _xamarinFormElement;
					_xamarinFormElement = value;
				
					try
					{
						_previousXfElement = oldValue;
						OnElementChanged(oldValue, value);
					}
					finally
					{
						_previousXfElement = null;
					}


				}
			}
		}

		protected virtual void OnElementChanged(TElement oldElement, TElement newElement)
		{
			// The old element's ConcreteObject is reset only if it still refers to this native
			// interval, so a newer owner's link is not broken.
			if (oldElement != null && oldElement.ConcreteObject == NativeElement)
			{
				oldElement.ConcreteObject = null;
			}

			if (newElement != null)
			{
				newElement.ConcreteObject = this.NativeElement;
			}

			// The native object's XfExternalObject is set to the new element, or to null when
			// detaching.
			NativeElement.Implementation.XfExternalObject = newElement;
			
				if (oldElement != null)
				{
					oldElement.PropertyChanged -= OnElementPropertyChanged;
				}

				
				// Removal mirrors the attach step below, which also runs only when an element
				// exists.
				if (oldElement != null && NativeElement != null)
				{
					NativeElement.PropertyChanged -= OnNativePropertyChanged;
				}
				if (newElement != null)
				{
					// The property names are copied into a list first, then each is replayed
					// through the switch so the native interval picks up every value already set
					// on the element.
					var currentProps = new List<string>(newElement.GetPropertiesWithValues());
					foreach (var currentProp in currentProps)
					{
						OnElementPropertyChanged(currentProp);
					}
				}
				if (newElement != null)
				{
					newElement.PropertyChanged += OnElementPropertyChanged;
				}

				
				if (newElement != null && NativeElement != null)
				{
					NativeElement.PropertyChanged += OnNativePropertyChanged;
				}

				
				if (newElement != null)
				{
					// Passing an empty name signals a full refresh from the native side; the base
					// implementation is empty, so only an override acts on it.
					OnNativePropertyChanged("");


				}

						

		}
		private void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (XamarinFormElement == null)
			{
				return;
			}
			string key = (e.PropertyName ?? "");

			// TryGetValue overwrites key with null when no mapping exists, which is why the
			// original name is put back.
			if (XfToInternalTable.Count > 0 && !XfToInternalTable.TryGetValue(key, out key))
			{
				key = e.PropertyName;
			}

			// A nested event for the property currently being handled returns early. For instance,
			// while Range is pushed to the native interval, a native PropertyChanged for Range
			// raised during that set is ignored instead of starting another round.
			if (key == _currentInternalPropertyChanged)
			{
				return;
			}

			var oldValue = _currentInternalPropertyChanged;
			_currentInternalPropertyChanged = key;
			try
			{
				OnElementPropertyChanged(e.PropertyName);
			}
			finally
			{
				// The previous key is restored rather than the starting value, so handling of
				// different properties can nest.
				_currentInternalPropertyChanged = oldValue;
			}
		}

		internal virtual void OnElementPropertyChanged(string propertyName)
		{
			
			switch (propertyName)
			{
				case "Interval":
					NativeElement.Interval = XamarinFormElement.Interval;
					break;
				case "IntervalType":
					// The cast maps the element's TimeAxisIntervalType to the native enum by
					// numeric value, so the member values of both enums must line up.
					NativeElement.IntervalType = (global::Infragistics.Controls.Charts.TimeAxisIntervalType)XamarinFormElement.IntervalType;
					break;
				case "Range":
					NativeElement.Range = XamarinFormElement.Range;
					break;
				
			}
			
		}



		void OnNativePropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (XamarinFormElement == null)
			{
				return;
			}
			string key = (e.PropertyName ?? "");

			if (NativeToInternalTable.Count > 0 && !NativeToInternalTable.TryGetValue(key, out key))
			{
				key = e.PropertyName;
			}

			if (key == _currentInternalPropertyChanged)
			{
				return;
			}

			var oldValue = _currentInternalPropertyChanged;
			_currentInternalPropertyChanged = key;
			try
			{
				OnNativePropertyChanged(e.PropertyName);
			}
			finally
			{
				_currentInternalPropertyChanged = oldValue;
			}
		}
		/// <summary>
		/// Nothing is copied from the native interval back to the element unless a subclass
		/// overrides this.
		/// </summary>
		internal virtual void OnNativePropertyChanged(string propertyName)
		{
			
			
		}

		#region IMediator Impementation



		void IXFMediator.SetSource(object newSource)
		{
			// Null detaches the current element, and any object that is not a TElement throws
			// InvalidCastException.
			XamarinFormElement = (TElement)newSource;

		}

		#endregion // IMediator Implementation
	}
} // namespace Infragistics.XamarinForms.Controls.Charts
