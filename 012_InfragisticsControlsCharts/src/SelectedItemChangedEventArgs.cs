namespace Infragistics.Controls.Charts
{
using System;
using System.ComponentModel;
using Infragistics.Core;
using Infragistics.Core.Graphics;
using Infragistics.Controls.Charts;

	/// <summary>
	/// This is the event arg base for the <see cref = "DataChart.SelectedItemChanged" /> event.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class SelectedItemChangedEventArgs : System.EventArgs, Infragistics.Portable.Runtime.IWidgetExternalObject
	{
		/// <summary>
		/// Holds the internal event args; the public properties only read from it.
		/// </summary>
		internal readonly Infragistics.Controls.Charts.Implementation.SelectedItemChangedEventArgs _implementation;
		/// <summary>
		/// Initializes a new instance of the <see cref = "SelectedItemChangedEventArgs" /> class.
		/// </summary>
		/// <param name = "oldItem">THe older item.</param>
		/// <param name = "newItem">The new item.</param>
		public SelectedItemChangedEventArgs(object oldItem, object newItem) : 
				this(new Infragistics.Controls.Charts.Implementation.SelectedItemChangedEventArgs(oldItem, newItem))
		{
		}
		/// <summary>
		/// The back-reference lets the engine map its args object to this wrapper when it raises
		/// the event.
		/// </summary>
		internal SelectedItemChangedEventArgs(Infragistics.Controls.Charts.Implementation.SelectedItemChangedEventArgs impl)
		{
			_implementation = impl;
			_implementation.ExternalObject = this;
			
		}

		static SelectedItemChangedEventArgs()
		{
			DataChartExternalObjectRegistration.Init();
		}

	internal Infragistics.Controls.Charts.Implementation.SelectedItemChangedEventArgs Implementation
	{
		get
		{
			return this._implementation;
		}
	}

	object Infragistics.Portable.Runtime.IWidgetExternalObject.InternalObject
	{
		get
		{
			return this.Implementation;
		}
	}
	/// <summary>
	/// Read-only: the items are fixed when the args are built.
	/// </summary>
	public object NewItem
	{
		get
		{
			return ((object)(this.Implementation.NewItem));
		}
	}

	public object OldItem
	{
		get
		{
			return ((object)(this.Implementation.OldItem));
		}
	}
	}
}
