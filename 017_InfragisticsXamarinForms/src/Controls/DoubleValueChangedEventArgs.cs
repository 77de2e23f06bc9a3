using Infragistics.Portable.Runtime;
using System;
using System.Linq;

namespace Infragistics.XamarinForms.Controls
{
	/// <summary>
	/// This is the event args for the cross platform model's view update notification mechanism.
	/// </summary>
    public sealed class DoubleValueChangedEventArgs : EventArgs, IXFWidgetExternalObject
	{
		/** DANGER!  The code in this file is copied from platform specific implementations (wrappers) of data visualization objects. When you paste new code in here 
		 * (to add, delete or update functionality) you should replace any calls to concrete types in the 
		 * Infragistics.Controls.Charts.Implementation namespace with WidgetUtilities.FromXFExternalObject() and wrap 
		 * all return types from the Impl with WidgetUtilities.ToXFExternalObject().
		 */

		internal readonly Portable.DoubleValueChangedEventArgs _implementation;

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="DoubleValueChangedEventArgs"/> class.
		/// </summary>
		/// <param name="oldValue">The old value.</param>
		/// <param name="newValue">The new value.</param>
		public DoubleValueChangedEventArgs( double oldValue, double newValue )
			: this( new Portable.DoubleValueChangedEventArgs( oldValue, newValue ) ) { }

		/// <summary>
		/// Wrappers created by the factory table come through here. The back-link set below makes
		/// later lookups return this instance.
		/// </summary>
		internal DoubleValueChangedEventArgs( Portable.DoubleValueChangedEventArgs impl )
		{
			this._implementation = impl;
			this._implementation.XfExternalObject = this;
		}

		/// <summary>
		/// Any use of this type first makes sure the wrapper factories are registered.
		/// </summary>
		static DoubleValueChangedEventArgs()
		{
			DVXFExternalObjectRegistration.Init();
		}
		#endregion // Constructor

		internal Portable.DoubleValueChangedEventArgs Implementation
		{
			get { return this._implementation; }
		}

		object IXFWidgetExternalObject.XFInternalObject
		{
			get { return this.Implementation; }
		}

		/// <summary>
		/// Gets the new value.
		/// </summary>
		public double NewValue
		{
			// The doubles pass through without conversion, so no units or rounding are applied
			// here.
			get { return this.Implementation.NewValue; }
		}

		/// <summary>
		/// Gets the old value.
		/// </summary>
		public double OldValue
		{
			get { return this.Implementation.OldValue; }
		}
	}
}
