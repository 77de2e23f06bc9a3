using System;
using System.ComponentModel;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls
{
	using Infragistics.Controls.Charts.Implementation;
	using Infragistics.Portable;

	/// <summary>
	/// Represents the data necessary for a property updated event.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public sealed class PropertyUpdatedEventArgs : EventArgs, IWidgetExternalObject
	{
		internal readonly Infragistics.Controls.Charts.Implementation.PropertyUpdatedEventArgs _implementation;
		/// <summary>
		/// Links both ways: the wrapper holds the implementation, and the implementation's
		/// ExternalObject points back here, so the internal side can hand out this same wrapper
		/// again.
		/// </summary>
		internal PropertyUpdatedEventArgs(Infragistics.Controls.Charts.Implementation.PropertyUpdatedEventArgs impl)
        {
            _implementation = impl;
            _implementation.ExternalObject = this;
        }

		/// <summary>
		/// Makes sure the external object table is filled before this type is first used.
		/// </summary>
		static PropertyUpdatedEventArgs()
		{
			DVExternalObjectRegistration.Init();
		}

        internal Infragistics.Controls.Charts.Implementation.PropertyUpdatedEventArgs Implementation { get { return _implementation; } }
        object IWidgetExternalObject.InternalObject { get { return Implementation; } }



		
		/// <summary>
		/// Gets the value of the property after it was updated.
		/// </summary>
		public object NewValue
		{
			get
			{
				// Reads through to the implementation on every call, so the value always matches
				// the internal object.
				return this.Implementation.NewValue;
			}
		}



		
		/// <summary>
		/// Gets the value of the property before it was updated.
		/// </summary>
		public object OldValue
		{
			get
			{
				return this.Implementation.OldValue;
			}
		}



		
		/// <summary>
		/// Gets the name of the property that was updated.
		/// </summary>
		public string PropertyName
		{
			get
			{
				return this.Implementation.PropertyName;
			}
		}
	}
}
