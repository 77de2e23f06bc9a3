namespace Infragistics.Controls.Charts
{
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Infragistics.Core;
using Infragistics.Core.Graphics;
using Infragistics.Controls.Charts;

	/// <summary>
	/// This is the event arg base for the <see cref = "DataChart.SelectedItemsChanged" /> event.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class SelectedItemsChangedEventArgs : System.EventArgs, Infragistics.Portable.Runtime.IWidgetExternalObject
	{
		internal readonly Infragistics.Controls.Charts.Implementation.SelectedItemsChangedEventArgs _implementation;
		/// <summary>
		/// Initializes a new instance of the <see cref = "SelectedItemsChangedEventArgs" /> class.
		/// </summary>
		/// <param name = "oldItems">THe older items.</param>
		/// <param name = "newItems">The new items.</param>
		public SelectedItemsChangedEventArgs(System.Collections.IList oldItems, System.Collections.IList newItems) : 
				this(new Infragistics.Controls.Charts.Implementation.SelectedItemsChangedEventArgs(oldItems, newItems))
		{
		}
		/// <summary>
		/// The back-reference lets the engine map its args object to this wrapper when it raises
		/// the event.
		/// </summary>
		internal SelectedItemsChangedEventArgs(Infragistics.Controls.Charts.Implementation.SelectedItemsChangedEventArgs impl)
		{
			_implementation = impl;
			_implementation.ExternalObject = this;
			
		}

		static SelectedItemsChangedEventArgs()
		{
			DataChartExternalObjectRegistration.Init();
		}

	internal Infragistics.Controls.Charts.Implementation.SelectedItemsChangedEventArgs Implementation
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
	/// The list the engine holds is returned directly, with no copy made here.
	/// </summary>
	public System.Collections.IList NewItems
	{
		get
		{
			return ((System.Collections.IList)(this.Implementation.NewItems));
		}
	}

	public System.Collections.IList OldItems
	{
		get
		{
			return ((System.Collections.IList)(this.Implementation.OldItems));
		}
	}
	}
}
