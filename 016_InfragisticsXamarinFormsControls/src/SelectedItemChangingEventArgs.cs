/*
 * Cancelable form of the selected-item event data. It adds a Cancel flag that reads and writes
 * straight through to the wrapped implementation, and it reuses the base class's old and new
 * items.
 */
using Infragistics.Portable.Runtime;
using System;
using System.ComponentModel;
namespace Infragistics.XamarinForms.Controls.Charts
{
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class SelectedItemChangingEventArgs : SelectedItemChangedEventArgs
	{
		public SelectedItemChangingEventArgs(Object @oldItem, Object @newItem) : this(new Infragistics.Controls.Charts.Implementation.SelectedItemChangingEventArgs(@oldItem, @newItem))
		{
		}
		internal SelectedItemChangingEventArgs(Infragistics.Controls.Charts.Implementation.SelectedItemChangingEventArgs impl) : base(impl)
		{
		}
		public Boolean Cancel
		{
			get
			{
				return this.Implementation.Cancel;
			}
			set
			{
				this.Implementation.Cancel = value;
			}
		}
		/// <summary>
		/// The cast always holds because both constructors give the base a changing-type
		/// implementation.
		/// </summary>
		internal new Infragistics.Controls.Charts.Implementation.SelectedItemChangingEventArgs Implementation
		{ 
			get
			{ 
				return (Infragistics.Controls.Charts.Implementation.SelectedItemChangingEventArgs)_implementation; 
			}
		}
	}
}
