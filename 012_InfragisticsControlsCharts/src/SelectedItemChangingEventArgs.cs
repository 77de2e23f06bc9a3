namespace Infragistics.Controls.Charts
{
using System.ComponentModel;
using Infragistics.Core;
using Infragistics.Core.Graphics;
using Infragistics.Controls.Charts;

	/// <summary>
	/// This is the event args for the cancelable <see cref = "DataChart.SelectedItemChanging" /> event.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class SelectedItemChangingEventArgs : Infragistics.Controls.Charts.SelectedItemChangedEventArgs
	{
		/// <summary>
		/// Initializes a new instance of the <see cref = "SelectedItemChangingEventArgs" /> class.
		/// </summary>
		/// <param name = "oldItem">THe older item.</param>
		/// <param name = "newItem">The new item.</param>
		public 
		SelectedItemChangingEventArgs(object oldItem, object newItem) : 
				this(new Infragistics.Controls.Charts.Implementation.SelectedItemChangingEventArgs(oldItem, newItem))
		{
		}
		/// <summary>
		/// Initializes a new instance of the <see cref = "SelectedItemChangingEventArgs" /> class.
		/// </summary>
		internal SelectedItemChangingEventArgs(Infragistics.Controls.Charts.Implementation.SelectedItemChangingEventArgs impl) : base(impl)
		{


		}
	/// <summary>
	/// Stored on the internal args so the engine can read it after the handlers return and cancel
	/// the change.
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
	/// SelectedItemChangingEventArgs.
	/// </summary>
	internal new Infragistics.Controls.Charts.Implementation.SelectedItemChangingEventArgs Implementation
	{
		get
		{
			return (Infragistics.Controls.Charts.Implementation.SelectedItemChangingEventArgs)this._implementation;
		}
	}
	}
}
