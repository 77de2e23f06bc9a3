/*
 * Event data for a slice click, created only by assembly code around an existing implementation
 * object. IsExploded and IsSelected read and write straight through to that object, while
 * DataContext and IsOthersSlice are read-only.
 */
using Infragistics.Portable.Runtime;
using System;
namespace Infragistics.XamarinForms.Controls.Charts
{
	public class SliceClickEventArgs : EventArgs, IXFWidgetExternalObject
	{
		internal readonly Infragistics.Controls.Charts.Implementation.SliceClickEventArgs _implementation;
		internal SliceClickEventArgs(Infragistics.Controls.Charts.Implementation.SliceClickEventArgs impl)
		{
            _implementation = impl;
			 // Back-link from the implementation to this wrapper, set once at construction.
			 _implementation.XfExternalObject = this;
		}
		static SliceClickEventArgs()
		{
            DataChartXFExternalObjectRegistration.Init();
		}
		public Object DataContext
		{
			get
			{
				return this.Implementation.DataContext;
			}
		}
		internal Infragistics.Controls.Charts.Implementation.SliceClickEventArgs Implementation
		{ 
			get
			{ 
				return _implementation; 
			}
		}
		public Boolean IsExploded
		{
			get
			{
				return this.Implementation.IsExploded;
			}
			// The setter writes into the implementation, so a handler's change is visible to
			// anything reading that object after the event.
			set
			{
				this.Implementation.IsExploded = value;
			}
		}
		public Boolean IsOthersSlice
		{
			get
			{
				return this.Implementation.IsOthersSlice;
			}
		}
		public Boolean IsSelected
		{
			get
			{
				return this.Implementation.IsSelected;
			}
			set
			{
				this.Implementation.IsSelected = value;
			}
		}
		object IXFWidgetExternalObject.XFInternalObject
		{
			get
			{
				return this.Implementation;
			}
		}
	}
}
