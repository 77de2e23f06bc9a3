/*
 * Wraps a portable DoubleValueChangedEventArgs so it can be passed as a standard EventArgs. The
 * public constructor builds the implementation from the two values; NewValue and OldValue are
 * read-only and read from the implementation on each access.
 */
using System;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls
{	
    
    
    public  sealed class DoubleValueChangedEventArgs : EventArgs, IWidgetExternalObject
    {
        internal  readonly Infragistics.Portable.DoubleValueChangedEventArgs _implementation;

		#region Constructors

		public DoubleValueChangedEventArgs(double oldValue, double newValue) : this(new Infragistics.Portable.DoubleValueChangedEventArgs(oldValue, newValue)) { }

		internal DoubleValueChangedEventArgs(Infragistics.Portable.DoubleValueChangedEventArgs impl)
		{
			_implementation = impl;
			// Pairs the implementation with this wrapper through ExternalObject.
			_implementation.ExternalObject = this;
		}

		static DoubleValueChangedEventArgs()
		{
			DVExternalObjectRegistration.Init();
		}
		#endregion
		
		internal Infragistics.Portable.DoubleValueChangedEventArgs Implementation
		{
			get { return _implementation; }
		}
		
		object IWidgetExternalObject.InternalObject
		{
			get { return Implementation; }
		}
		
		public double NewValue
		{
			get { return Implementation.NewValue; }
		}
		public double OldValue
		{
			get { return Implementation.OldValue; }
		}

		
	
		
	}
}
