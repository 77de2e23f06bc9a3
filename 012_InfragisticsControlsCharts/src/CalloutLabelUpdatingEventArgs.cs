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
	/// 
	/// </summary><remarks>
	/// <para>The CalloutLabelUpdatingEventArgs class holds information about the current chart state and the data 
	/// value that is being used to generate a callout for, including a modifiable string label to display for the given callout.</para>
	/// </remarks>
	/// <seealso cref="Infragistics.Controls.Charts.CalloutLayer.LabelUpdating"/>
	public class CalloutLabelUpdatingEventArgs : IWidgetExternalObject
	{
		#region Members
		/// <summary>
		/// The implementation args this wrapper fronts. Every property reads or writes through it.
		/// </summary>
		internal readonly Inf.CalloutLabelUpdatingEventArgs _implementation;
		#endregion // Members

		#region Constructor
		static CalloutLabelUpdatingEventArgs( )
		{
			// Runs the registration once, before any instance of these args is built.
			DataChartExternalObjectRegistration.Init();
		}

		internal CalloutLabelUpdatingEventArgs( Inf.CalloutLabelUpdatingEventArgs impl )
		{
			this._implementation = impl;
			// Links the implementation args back to this wrapper, pairing the two.
			this._implementation.ExternalObject = this;
		}

		/// <summary>
		/// Creates an instance of type <see cref="Infragistics.Controls.Charts.CalloutLabelUpdatingEventArgs"/>.
		/// </summary>
		public CalloutLabelUpdatingEventArgs( )
			: this( new Inf.CalloutLabelUpdatingEventArgs() )
		{
		}
		#endregion // Constructor

		#region Internal Properties


		internal Inf.CalloutLabelUpdatingEventArgs Implementation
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

		#region Public Properties

		/// <summary>
		/// Gets the current item object of the potential callout.
		/// </summary>
		/// <seealso cref="Infragistics.Controls.Charts.CalloutLabelUpdatingEventArgs.Item"/>
		public object Item
		{
			// Item, XValue and YValue have no setters on this wrapper. Args made with the public
			// constructor keep whatever a fresh implementation object holds for them.
			get
			{
				return this.Implementation.Item;
			}
		}

		/// <summary>
		/// Gets or sets the current label object of the potential callout.
		/// </summary>
		/// <seealso cref="Infragistics.Controls.Charts.CalloutLabelUpdatingEventArgs.Label"/>
		/// <seealso cref="CalloutAnnotation.Text"/>
		public object Label
		{
			// Label is the only settable property, and it writes straight through to the
			// implementation args. It is typed object, whereas CalloutAnnotation.Text is a string.
			get
			{
				return this.Implementation.Label;
			}
			set
			{
				this.Implementation.Label = value;
			}
		}

		/// <summary>
		/// Gets the X value of the data value and callout.
		/// </summary>
		/// <seealso cref="Infragistics.Controls.Charts.CalloutLabelUpdatingEventArgs.XValue"/>
		public object XValue
		{
			get
			{
				return this.Implementation.XValue;
			}
		}

		/// <summary>
		/// Gets the y value of the data value and callout.
		/// </summary>
		/// <seealso cref="Infragistics.Controls.Charts.CalloutLabelUpdatingEventArgs.YValue"/>
		public object YValue
		{
			get
			{
				return this.Implementation.YValue;
			}
		}
		#endregion Public Properties
	}
}
