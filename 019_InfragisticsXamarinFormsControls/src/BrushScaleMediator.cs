/*
 * Binds a Xamarin.Forms brush scale to a native brush scale so that each side sees the other's
 * changes. Assigning XamarinFormElement, directly or through IXFMediator.SetSource, runs
 * OnElementChanged. That method detaches the old element, links the new one to the native object,
 * rebuilds the brush collection mediator and replays every property the new element has set. It
 * then subscribes to PropertyChanged on both sides and asks for a native-to-Forms refresh with an
 * empty name. Events from either side pass through a guard that maps names through static tables
 * and drops a name already being handled, so an echoed change is not processed twice.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Infragistics.Collections;
using Infragistics.Controls;




using Infragistics.Controls.Charts;
using Infragistics.Portable.Runtime;

namespace Infragistics.XamarinForms.Controls.Charts
{
	internal class BrushScaleMediator<TElement, TNative> : IMediator, IXFMediator, IDisposable, IBrushScaleImplementation where TElement : BrushScale where TNative : Infragistics.Controls.Charts.BrushScale
	{
		internal BrushScaleMediator(TNative native)
		{
			NativeElement = native;
		}
		
		/// <summary>
		/// Static fields of a generic class exist once per closed type, so each type-argument pair
		/// gets its own pair of tables. While a table is empty, the handlers use the raw event
		/// name.
		/// </summary>
		static BrushScaleMediator()
		{
			NativeToInternalTable = new System.Collections.Concurrent.ConcurrentDictionary<string, string>();
			XfToInternalTable = new System.Collections.Concurrent.ConcurrentDictionary<string, string>();

			
			// Registration runs once per closed type, before the first instance of that type
			// exists.
			DataChartXfRendererExternalObjectRegistration.Init();
		}

		/// <summary>
		/// Runs the detach path with a null new element. That disposes the brush collection
		/// mediator and removes both PropertyChanged handlers.
		/// </summary>
		void IDisposable.Dispose()
		{
			if (_xamarinFormElement != null)
				this.OnElementChanged(_xamarinFormElement, null);
		}

		object IMediator.Source
		{
			get { return _xamarinFormElement; }
		}

		object IMediator.Target
		{
			get { return NativeElement; }
		}

		internal TElement XamarinFormElement
		{
			get { return _xamarinFormElement; }
			set
			{
				// With the class constraint this is a reference comparison, so assigning the same
				// element again does nothing.
				if (value != _xamarinFormElement)
				{
					var oldXfElement = _xamarinFormElement;
					// The field is set before OnElementChanged, so the property replay inside it
					// reads the new element through XamarinFormElement.
					_xamarinFormElement = value;
					try
					{
						_previousXfElement = oldXfElement;
						this.OnElementChanged(oldXfElement, value);
					}
					finally
					{
						// Cleared in finally, so _previousXfElement is non-null only while
						// OnElementChanged runs, even if it throws.
						_previousXfElement = null;
					}
				}
			}
		}

		/// <summary>
		/// Owned by this mediator; it is disposed and rebuilt on every element change and may be
		/// null when either brush list is missing.
		/// </summary>
		private CollectionMediator<Infragistics.XamarinForms.Brush, global::Infragistics.Core.Graphics.Brush> _brushesMediator;

		/// <summary>
		/// Creates the BrushesMediator but returns it (letting the caller decide when to actually set the field of the instance).
		/// </summary>
		private CollectionMediator<Infragistics.XamarinForms.Brush, global::Infragistics.Core.Graphics.Brush> CreateBrushesMediator(System.Collections.Generic.IList<Infragistics.XamarinForms.Brush> source, System.Collections.Generic.IList<global::Infragistics.Core.Graphics.Brush> target)
		{
			// A null result means the brush lists are not synced; callers check for it with ?. or
			// null tests.
			if (source == null)
			{
				return null;
			}

			if (target == null)
			{
				return null;
			}

			// The first lambda turns a Forms brush into a native one, and the second reverses it.
			// Both go through XFAPIConverter and APIConverter.
			return new CollectionMediator<Infragistics.XamarinForms.Brush, global::Infragistics.Core.Graphics.Brush>(
				source,
				target,
				this.IsTwoWayBrushesMediator,
				p =>
				{
					// target add conversion
					return global::Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(p));
				},
				n =>
				{
					// target remove conversion
					return Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(global::Infragistics.Core.APIConverter.Convert(n));
				});
		}

		Infragistics.XamarinForms.Brush IBrushScaleImplementation.GetBrush(int index)
		{
			// The native brush at that index is converted into a Forms brush; any bounds check on
			// index is left to the native scale.
			return Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(global::Infragistics.Core.APIConverter.Convert(this.NativeElement.GetBrush(index)));
		}

		/// <summary>
		/// Called when the <see cref="XamarinFormElement"/> property changed.
		/// </summary>
		/// <param name="oldElement"></param>
		/// <param name="newElement"></param>
		protected virtual void OnElementChanged(TElement oldElement, TElement newElement)
		{
			// Dispose the old collection mediator first, so it stops syncing the previous
			// element's list before the new one is built.
			if (_brushesMediator != null)
			{
				_brushesMediator.Dispose();
				_brushesMediator = null;
			}
			//
			// this check is here to prevent a disposed element registered under BrushScaleMediator 
			//
			// from getting reinitilized.
			if (oldElement != null && (object)oldElement.ConcreteObject == this.NativeElement)
			{
				// Only a link that still points at this native object is cleared, so an element
				// already bound to another native object keeps its link.
				oldElement.ConcreteObject = null;
			}

			if (newElement != null)
			{
				newElement.ConcreteObject = this.NativeElement;
			}

			// On detach this sets null, so the native implementation no longer refers to the Forms
			// element.
			this.NativeElement.Implementation.XfExternalObject = newElement;

			if (oldElement != null)
				oldElement.InitializeImplementation(null);
			// Passing this makes the mediator the element's IBrushScaleImplementation, which
			// serves GetBrush and PropertyUpdated; the old element gets null.
			if (newElement != null)
				newElement.InitializeImplementation(this);
			var source = newElement;
			if (source != null)
			{
				_brushesMediator = this.CreateBrushesMediator(newElement.Brushes, this.NativeElement.Brushes);
			}

			if (source != null)
			{
				// Syncs once from the Forms side at attach time; nothing happens when
				// CreateBrushesMediator returned null.
				_brushesMediator?.UpdateFromSource();
			}

			if (oldElement != null)
				oldElement.PropertyChanged -= OnElementPropertyChanged;
			// The native handler is removed only when there was an old element, because it is
			// added only when an element is attached.
			if (oldElement != null && this.NativeElement != null)
				this.NativeElement.PropertyChanged -= OnNativePropertyChanged;

			if (newElement != null)
			{
				// The names are copied into a list first, so the loop reads a snapshot. The replay
				// runs before subscribing, so it calls the string overload directly and skips the
				// guard.
				foreach (string propertyName in new List<string>(newElement.GetPropertiesWithValues()))
				{
					this.OnElementPropertyChanged(propertyName);
				}
			}

			if (newElement != null)
				newElement.PropertyChanged += OnElementPropertyChanged;
			if (newElement != null && this.NativeElement != null)
				this.NativeElement.PropertyChanged += OnNativePropertyChanged;

			if (newElement != null)
			{
				// Runs after subscribing. The empty name tells overrides to push every native
				// value they handle back into the new element.
				OnNativePropertyChanged("");
			}
		}

		/// <summary>
		/// Called when one of the Xamarin.Forms EventHandlers raises its PropertyChanged event.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Events that arrive after detach are ignored.
			if (this.XamarinFormElement == null)
				return;

			string internalPropertyName = e.PropertyName ?? "";

			// A missed TryGetValue leaves the out value null, so the raw name is restored. For
			// example, with a table mapping A to B, an A event is guarded as B, and an unmapped C
			// stays C.
			if (BrushScaleMediator<TElement, TNative>.XfToInternalTable.Count > 0 &&
				!BrushScaleMediator<TElement, TNative>.XfToInternalTable.TryGetValue(internalPropertyName, out internalPropertyName))
			{
				internalPropertyName = e.PropertyName;
			}


			// The current name is shared by both directions. If a Forms change makes the native
			// side raise the same name, the nested event returns here and the change does not
			// bounce back.
			if (internalPropertyName == this._currentInternalPropertyChanged)
			{
				return;
			}

			string oldInternalProperty = this._currentInternalPropertyChanged;
			this._currentInternalPropertyChanged = internalPropertyName;
			try
			{

				// The overload receives the original event name, not the mapped one.
				this.OnElementPropertyChanged(e.PropertyName);

			}
			finally
			{
				// Restored in finally, so nested changes to other names still run and an exception
				// cannot leave the guard stuck.
				this._currentInternalPropertyChanged = oldInternalProperty;
			}
		}

		/// <summary>
		/// Called when the <see cref="XamarinFormElement"/> property value changed.
		/// </summary>
		/// <param name="propertyName">Name of the changed property.</param>
		internal virtual void OnElementPropertyChanged(string propertyName)
		{
			switch (propertyName)
			{
				case "Brushes":
					// The whole Forms collection was replaced. The helper gets the mediator field
					// by ref along with the factory, and its return value becomes the native
					// Brushes.
					this.NativeElement.Brushes = (Infragistics.Controls.BrushCollection)Infragistics.Portable.Runtime.ExternalObjectFactory.OnXfCollectionPropertyChanged(ref this._brushesMediator, this.XamarinFormElement.Brushes, this.NativeElement.Brushes, true, this.CreateBrushesMediator, null);
					break;
			}
		}

		/// <summary>
		/// Called when one of the native EventHandlers raises its PropertyChanged event.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnNativePropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (this.XamarinFormElement == null)
				return;

			string internalPropertyName = e.PropertyName ?? "";

			if (BrushScaleMediator<TElement, TNative>.NativeToInternalTable.Count > 0 &&
				!BrushScaleMediator<TElement, TNative>.NativeToInternalTable.TryGetValue(internalPropertyName, out internalPropertyName))
			{
				internalPropertyName = e.PropertyName;
			}


			if (internalPropertyName == this._currentInternalPropertyChanged)
			{
				return;
			}

			string oldInternalProperty = this._currentInternalPropertyChanged;
			this._currentInternalPropertyChanged = internalPropertyName;
			try
			{

				this.OnNativePropertyChanged(e.PropertyName);

			}
			finally
			{
				this._currentInternalPropertyChanged = oldInternalProperty;
			}
		}

		/// <summary>
		/// Called when the <see cref="TNative"/> property value changed.
		/// </summary>
		/// <param name="propertyName">Name of the changed property.</param>
		internal virtual void OnNativePropertyChanged(string propertyName)
		{
		}

		void IXFMediator.SetSource(object newSource)
		{
			// The cast throws if newSource is not a TElement; null detaches the current element.
			this.XamarinFormElement = (TElement)newSource;
		}

		private PropertyUpdatedEventHandler _propertyUpdated;

		private void OnNativeElement_PropertyUpdated(object sender, global::Infragistics.Controls.PropertyUpdatedEventArgs e)
		{

			// The native arguments are converted to Forms arguments before the event is raised,
			// with the mediator as sender.
			PropertyUpdatedEventArgs xfE = (PropertyUpdatedEventArgs)WidgetUtilities.FromNativeToXfObject(e);

			this._propertyUpdated.Invoke(this, xfE);
		}

		event PropertyUpdatedEventHandler IBrushScaleImplementation.PropertyUpdated
		{
			add
			{
				var oldEvent = _propertyUpdated;
				_propertyUpdated += value;
				// The native event is hooked only when the first Forms subscriber arrives, so it
				// stays unhooked while nobody listens.
				if (_propertyUpdated != null && oldEvent == null)
				{
					(this.NativeElement as global::Infragistics.Controls.Charts.BrushScale).PropertyUpdated += this.OnNativeElement_PropertyUpdated;
				}
			}
			remove
			{
				var oldEvent = _propertyUpdated;
				_propertyUpdated -= value;
				// It is unhooked again when the last Forms subscriber leaves.
				if (_propertyUpdated == null && oldEvent != null)
				{
					(this.NativeElement as global::Infragistics.Controls.Charts.BrushScale).PropertyUpdated -= this.OnNativeElement_PropertyUpdated;
				}
			}
		}
		/// <summary>
		/// Passed to every CollectionMediator this class creates, making the brush lists sync both
		/// ways.
		/// </summary>
		private bool IsTwoWayBrushesMediator = true;

		/// <summary>
		/// Set once in the constructor; every element change reuses this same native object.
		/// </summary>
		internal readonly TNative NativeElement;

		internal static readonly System.Collections.Generic.IDictionary<string, string> NativeToInternalTable;
		internal static readonly System.Collections.Generic.IDictionary<string, string> XfToInternalTable;

		internal TElement _previousXfElement;
		private TElement _xamarinFormElement;
		/// <summary>
		/// Starts at a value no C# property name can have, so the first event of any name passes
		/// the guard.
		/// </summary>
		private string _currentInternalPropertyChanged = "{_Nothing_}";
	}
}
