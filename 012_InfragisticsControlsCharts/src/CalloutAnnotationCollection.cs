/*
 * Exposes an implementation-layer callout annotation collection as a public collection of
 * CalloutAnnotation objects. The base wrapper gets an adapter with two lambdas that map items
 * between public and implementation forms through WidgetUtilities, and the constructor points the
 * implementation back at this wrapper through ExternalObject. The CollectionResetting event hooks
 * the implementation's event only while at least one public handler exists, and passes each raise
 * on to public handlers with this wrapper as sender.
 */
using System;
using Infragistics.Controls.Charts;
using Infragistics.Controls.Charts.Util;
using Infragistics.Collections;
using Infragistics.Portable.Components;
using Infragistics.Core;
using INotifyCollectionChanged = System.Collections.Specialized.INotifyCollectionChanged;
using NotifyCollectionChangedAction = System.Collections.Specialized.NotifyCollectionChangedAction;
using NotifyCollectionChangedEventArgs = System.Collections.Specialized.NotifyCollectionChangedEventArgs;
using Brush = Infragistics.Core.Graphics.Brush;
using Infragistics.Portable.Runtime;
using System.ComponentModel;
using INotifyPropertyChanged = System.ComponentModel.INotifyPropertyChanged;
using INotifyPropertyChangedImplementation = System.ComponentModel.INotifyPropertyChanged;
using PropertyChangedEventHandler = System.ComponentModel.PropertyChangedEventHandler;
using PropertyChangedEventArgs = System.ComponentModel.PropertyChangedEventArgs;
using BrushCollection = Infragistics.Controls.BrushCollection;
using Inf = Infragistics.Controls.Charts.Implementation;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Represents a set of CalloutAnnotation objects.
	/// </summary>
	public class CalloutAnnotationCollection : ObservableCollectionWrapper<CalloutAnnotation>, IWidgetExternalObject
	{
		#region Members
		internal readonly Inf.CalloutAnnotationCollection _implementation;
		#endregion // Members

		#region Constructor
		static CalloutAnnotationCollection( )
		{
			// Runs once, before the first instance is created or a static member is used.
			DataChartExternalObjectRegistration.Init();
		}

		/// <summary>
		/// The first lambda turns an implementation annotation into its public wrapper and the
		/// second does the reverse; each cast throws if the mapping returns an object of another
		/// type.
		/// </summary>
		internal CalloutAnnotationCollection( Inf.CalloutAnnotationCollection impl )
			: base( new Infragistics.Collections.AdapterNotifyCollection<CalloutAnnotation, Infragistics.Controls.Charts.Implementation.CalloutAnnotation>( impl, zz => (CalloutAnnotation)WidgetUtilities.ToExternalObject( zz ), zz => (Inf.CalloutAnnotation)WidgetUtilities.FromExternalObject( zz ) ) )
		{
			this._implementation = impl;
            // Lets code holding the implementation collection reach this wrapper.
            this._implementation.ExternalObject = this;
		}

		/// <summary>
		/// Creates an instance of type <see cref="Infragistics.Controls.Charts.CalloutAnnotationCollection"/>.
		/// </summary>
		public CalloutAnnotationCollection( )
			: this( new Inf.CalloutAnnotationCollection() )
		{
		}
		#endregion // Constructor

		#region Internal Properties


		internal Inf.CalloutAnnotationCollection Implementation
		{
			get
			{
				return this._implementation;

			}
		}
		#endregion // Internal Properties

		#region Base Class Overrides

		#region IWidgetExternalObject Members

		object IWidgetExternalObject.InternalObject
		{
			get { return this.Implementation; }
		}

		#endregion IWidgetExternalObject Members

		#endregion Base Class Overrides

		#region Public Events

				#region CollectionResetting

			/// <summary>
			/// Public subscribers; the implementation event is hooked only while this is non-null.
			/// </summary>
			private EventHandler<EventArgs> _collectionResetting;
/// <summary>
/// Occurs before the entire collection is cleared.
/// </summary>
/// <seealso cref="CalloutAnnotationCollection.CollectionResetting"/>
public event EventHandler<EventArgs> CollectionResetting
{
	add
	{
		EventHandler<EventArgs> initialHandler = _collectionResetting;
		_collectionResetting += value;
		// Hooks only on the change from no handlers to some. The first add subscribes, and a
		// second add skips this, so OnCollectionResetting is never attached twice.
		if (null != _collectionResetting && null == initialHandler)
		{
			this.Implementation.CollectionResetting += this.OnCollectionResetting;
		}
		// Runs after every add, even when the subscription did not change.
		this.Implementation.OnEventChanged("CollectionResetting");
	}
	remove
	{
		EventHandler<EventArgs> initialHandler = _collectionResetting;
		_collectionResetting -= value;
		// Unhooks only when the last handler goes. Removing a handler that was never added changes
		// nothing here.
		if (null == _collectionResetting && null != initialHandler)
		{
			this.Implementation.CollectionResetting -= this.OnCollectionResetting;
		}
		this.Implementation.OnEventChanged("CollectionResetting");
	}
}

				#endregion //CollectionResetting

				#region CollectionResetting

		private void OnCollectionResetting(object sender, EventArgs e)
		{
			// The cast changes nothing; the same arguments object is passed on.
			this.OnCollectionResetting((EventArgs)e);
		}

		/// <summary>
		/// Raises the CollectionResetting event.
		/// </summary>
		/// <param name="e">EventArgs.</param>
		protected virtual void OnCollectionResetting(EventArgs e)
		{
			// The local copy keeps the null check and the call on the same delegate, even if a
			// handler is removed between them.
			EventHandler<EventArgs> handler = this._collectionResetting;
			if (null != handler)
			{
				// Handlers see this wrapper, not the implementation collection, as sender.
				handler(this, e);
			}
		}

				#endregion //CollectionResetting

		#endregion //Public Events
	}
}
