/*
 * Keeps a Xamarin.Forms TimeAxisBreak and a native TimeAxisBreak in step. Assigning
 * XamarinFormElement, directly or through IXFMediator.SetSource, runs OnElementChanged. That
 * method links the two objects, pushes every element property that has a value to the native
 * break, and then subscribes to PropertyChanged on both sides. Both event handlers share one field
 * naming the property in progress and ignore a nested event for the same property, which stops a
 * write from bouncing back.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using Infragistics.Portable.Runtime;
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Charts
{
	class TimeAxisBreakMediator<TElement, TNative>: IMediator, IDisposable, IXFMediator where TElement : Infragistics.XamarinForms.Controls.Charts.TimeAxisBreak where TNative : Infragistics.Controls.Charts.TimeAxisBreak
	{
		
		/// <summary>
		/// Holds the outgoing element only while OnElementChanged runs and is null at all other
		/// times.
		/// </summary>
		internal TElement _previousXfElement = null;
		private TElement _xamarinFormElement;
		internal readonly TNative NativeElement;
		
		
		static TimeAxisBreakMediator()
		{
            NativeToInternalTable = new ConcurrentDictionary<string, string>();
            XfToInternalTable = new ConcurrentDictionary<string, string>();

            DataChartXfRendererExternalObjectRegistration.Init();
			
						
		}

		
		
		internal static readonly System.Collections.Generic.IDictionary<string, string> NativeToInternalTable;
		internal static readonly System.Collections.Generic.IDictionary<string, string> XfToInternalTable;
		/// <summary>
		/// The starting value cannot equal a C# property name, so no event is skipped until a
		/// handler is actually running.
		/// </summary>
		string _currentInternalPropertyChanged = "{_Nothing_}";

		internal TimeAxisBreakMediator(TNative native)
		{
			NativeElement = native;
			
			



		}
		#region Dispose methods

	
		/// <summary>
		/// Detaching is done by switching to a null element, which removes both event subscriptions
		/// and the element's link to the native break.
		/// </summary>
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
				// Assigning the same element again is a no-op, so subscriptions are never doubled.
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
			// ConcreteObject is cleared only if it still points at this native break, so a link
			// set by another mediator is left alone.
			if (oldElement != null && oldElement.ConcreteObject == NativeElement)
			{
				oldElement.ConcreteObject = null;
			}

			if (newElement != null)
			{
				newElement.ConcreteObject = this.NativeElement;
			}

			NativeElement.Implementation.XfExternalObject = newElement;
			
				if (oldElement != null)
				{
					oldElement.PropertyChanged -= OnElementPropertyChanged;
				}

				
				// The native handler is attached only when an element is present, so it is removed
				// only when there was an old element.
				if (oldElement != null && NativeElement != null)
				{
					NativeElement.PropertyChanged -= OnNativePropertyChanged;
				}
				if (newElement != null)
				{
					// Every property that already has a value is pushed before subscribing, so the
					// native break starts out matching the element.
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
					// An empty name requests a full native-to-element refresh, which does nothing
					// here unless a subclass overrides OnNativePropertyChanged(string).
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

			// When a lookup fails, TryGetValue sets key to null, so key is reset to the original
			// name.
			if (XfToInternalTable.Count > 0 && !XfToInternalTable.TryGetValue(key, out key))
			{
				key = e.PropertyName;
			}

			// If this property is already being handled further up the stack, the event is
			// dropped. For example, setting element Start writes native Start; if the native break
			// raises PropertyChanged for Start during that write, the native handler finds Start
			// current and returns.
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
				_currentInternalPropertyChanged = oldValue;
			}
		}

		internal virtual void OnElementPropertyChanged(string propertyName)
		{
			
			switch (propertyName)
			{
				case "End":
					NativeElement.End = XamarinFormElement.End;
					break;
				case "Interval":
					NativeElement.Interval = XamarinFormElement.Interval;
					break;
				case "Start":
					NativeElement.Start = XamarinFormElement.Start;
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
		internal virtual void OnNativePropertyChanged(string propertyName)
		{
			
			
		}

		#region IMediator Impementation



		/// <summary>
		/// A null source detaches the current element; an object of any other type throws
		/// InvalidCastException.
		/// </summary>
		void IXFMediator.SetSource(object newSource)
		{
			XamarinFormElement = (TElement)newSource;

		}

		#endregion // IMediator Implementation
	}
} // namespace Infragistics.XamarinForms.Controls.Charts
