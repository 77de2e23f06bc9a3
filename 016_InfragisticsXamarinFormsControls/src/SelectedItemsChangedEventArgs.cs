/*
 * Event data for a change of a selection list. The old and new item lists are read from a wrapped
 * implementation object rather than stored in this wrapper.
 */
using Infragistics.Portable.Runtime;
using System;
using System.Collections;
using System.ComponentModel;
namespace Infragistics.XamarinForms.Controls.Charts
{
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class SelectedItemsChangedEventArgs : EventArgs, IXFWidgetExternalObject
	{
		internal readonly Infragistics.Controls.Charts.Implementation.SelectedItemsChangedEventArgs _implementation;
		/// <summary>
		/// Wraps the two lists in a new implementation and passes null lists on without checking
		/// them.
		/// </summary>
		public SelectedItemsChangedEventArgs(IList @oldItems, IList @newItems) : this(new Infragistics.Controls.Charts.Implementation.SelectedItemsChangedEventArgs(@oldItems, @newItems))
		{
		}
		internal SelectedItemsChangedEventArgs(Infragistics.Controls.Charts.Implementation.SelectedItemsChangedEventArgs impl)
		{
            _implementation = impl;
			 // Links the implementation back to this wrapper so each side can reach the other; a
			 // derived changing-args instance registers itself here too.
			 _implementation.XfExternalObject = this;
		}
		static SelectedItemsChangedEventArgs()
		{
            DataChartXFExternalObjectRegistration.Init();
		}
		internal Infragistics.Controls.Charts.Implementation.SelectedItemsChangedEventArgs Implementation
		{ 
			get
			{ 
				return _implementation; 
			}
		}
		object IXFWidgetExternalObject.XFInternalObject
		{
			get
			{
				return this.Implementation;
			}
		}
		public IList NewItems
		{
			get
			{
				return this.Implementation.NewItems;
			}
		}
		public IList OldItems
		{
			get
			{
				return this.Implementation.OldItems;
			}
		}
	}
}
