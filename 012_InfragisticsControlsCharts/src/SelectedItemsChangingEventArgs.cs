namespace Infragistics.Controls.Charts
{
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Infragistics.Core;
using Infragistics.Core.Graphics;
using Infragistics.Controls.Charts;

	/// <summary>
	/// This is the event args for the cancelable <see cref = "DataChart.SelectedItemsChanging" /> event.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class SelectedItemsChangingEventArgs : Infragistics.Controls.Charts.SelectedItemsChangedEventArgs
	{
		/// <summary>
		/// Initializes a new instance of the <see cref = "SelectedItemsChangingEventArgs" /> class.
		/// </summary>
		/// <param name = "oldItems">THe older items.</param>
		/// <param name = "newItems">The new items.</param>
		public 
		SelectedItemsChangingEventArgs(System.Collections.IList oldItems, System.Collections.IList newItems) : 
				this(new Infragistics.Controls.Charts.Implementation.SelectedItemsChangingEventArgs(oldItems, newItems))
		{
		}
		/// <summary>
		/// Initializes a new instance of the <see cref = "SelectedItemsChangingEventArgs" /> class.
		/// </summary>
		internal SelectedItemsChangingEventArgs(Infragistics.Controls.Charts.Implementation.SelectedItemsChangingEventArgs impl) : base(impl)
		{


		}
	/// <summary>
	/// Stored on the internal args so the engine can see it after the handlers run and cancel the
	/// change.
	/// </summary>
	public bool Cancel
	{
		get
		{
			return ((bool)(this.Implementation.Cancel));
		}
		set
		{
			this.Implementation.Cancel = value;
		}
	}
	/// <summary>
	/// The cast holds because both constructors give the base an internal
	/// SelectedItemsChangingEventArgs.
	/// </summary>
	internal new Infragistics.Controls.Charts.Implementation.SelectedItemsChangingEventArgs Implementation
	{
		get
		{
			return (Infragistics.Controls.Charts.Implementation.SelectedItemsChangingEventArgs)this._implementation;
		}
	}
	}
}
