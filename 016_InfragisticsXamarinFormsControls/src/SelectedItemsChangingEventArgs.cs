/*
 * Cancelable form of the selected-items event data. Cancel reads and writes the wrapped
 * implementation directly, so a handler that sets it changes the shared object rather than a copy
 * held here.
 */
using Infragistics.Portable.Runtime;
using System;
using System.Collections;
using System.ComponentModel;
namespace Infragistics.XamarinForms.Controls.Charts
{
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class SelectedItemsChangingEventArgs : SelectedItemsChangedEventArgs
	{
		public SelectedItemsChangingEventArgs(IList @oldItems, IList @newItems) : this(new Infragistics.Controls.Charts.Implementation.SelectedItemsChangingEventArgs(@oldItems, @newItems))
		{
		}
		internal SelectedItemsChangingEventArgs(Infragistics.Controls.Charts.Implementation.SelectedItemsChangingEventArgs impl) : base(impl)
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
		/// Hides the base getter with the changing type; the cast is sound because both
		/// constructors pass that type to the base.
		/// </summary>
		internal new Infragistics.Controls.Charts.Implementation.SelectedItemsChangingEventArgs Implementation
		{ 
			get
			{ 
				return (Infragistics.Controls.Charts.Implementation.SelectedItemsChangingEventArgs)_implementation; 
			}
		}
	}
}
