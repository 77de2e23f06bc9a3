/*
 * Event data for a change of a single selected item. The old and new items live in a wrapped
 * implementation object, and every public getter reads from it, so this wrapper holds nothing but
 * that reference.
 */
using Infragistics.Portable.Runtime;
using System;
using System.ComponentModel;
namespace Infragistics.XamarinForms.Controls.Charts
{
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class SelectedItemChangedEventArgs : EventArgs, IXFWidgetExternalObject
	{
		internal readonly Infragistics.Controls.Charts.Implementation.SelectedItemChangedEventArgs _implementation;
		public SelectedItemChangedEventArgs(Object @oldItem, Object @newItem) : this(new Infragistics.Controls.Charts.Implementation.SelectedItemChangedEventArgs(@oldItem, @newItem))
		{
		}
		internal SelectedItemChangedEventArgs(Infragistics.Controls.Charts.Implementation.SelectedItemChangedEventArgs impl)
		{
            _implementation = impl;
			 // Back-pointer from the implementation to this wrapper, so code holding only the
			 // implementation can reach it; derived changing-args instances register themselves
			 // here through base(impl).
			 _implementation.XfExternalObject = this;
		}
		static SelectedItemChangedEventArgs()
		{
            DataChartXFExternalObjectRegistration.Init();
		}
		internal Infragistics.Controls.Charts.Implementation.SelectedItemChangedEventArgs Implementation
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
		public Object NewItem
		{
			get
			{
				return this.Implementation.NewItem;
			}
		}
		public Object OldItem
		{
			get
			{
				return this.Implementation.OldItem;
			}
		}
	}
}
