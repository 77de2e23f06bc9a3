using System;
using System.Text;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls
{
	using Infragistics.Core;
	using Infragistics.Portable;
	using Rect = Infragistics.Core.Rect;

	/// <summary>
	/// Represents the data necessary for a rect updated event.
	/// </summary>
	public sealed class RectChangedEventArgs : EventArgs, IWidgetExternalObject
	{
		internal readonly Infragistics.Portable.RectChangedEventArgs _implementation;
		/// <summary>
		/// Initializes a new instance of the <see cref="RectChangedEventArgs"/> class.
		/// </summary>
		/// <param name="oldRect">The old <see cref="Rect"/>.</param>
		/// <param name="newRect">The current <see cref="Rect"/>.</param>
		public RectChangedEventArgs(Rect oldRect, Rect newRect) : this(new Infragistics.Portable.RectChangedEventArgs(APIConverter.Convert(oldRect), APIConverter.Convert(newRect)))
		{
		}
		
		/// <summary>
		/// Wraps an existing internal args object and sets its ExternalObject to this wrapper. The
		/// public constructor builds the internal object first and then comes through here.
		/// </summary>
		internal RectChangedEventArgs(Infragistics.Portable.RectChangedEventArgs impl)
        {
            _implementation = impl;
            _implementation.ExternalObject = this;
        }

		/// <summary>
		/// Makes sure the external object table is filled before this type is first used.
		/// </summary>
		static RectChangedEventArgs()
		{
			DVExternalObjectRegistration.Init();
		}

        internal Infragistics.Portable.RectChangedEventArgs Implementation { get { return _implementation; } }
        object IWidgetExternalObject.InternalObject { get { return Implementation; } }



		
		/// <summary>
		/// Gets the current extent of the plot area.
		/// </summary>
		public Rect NewRect
		{
			get
			{
				// Converts the internal rect on every read. Nothing is cached here, so repeated
				// reads repeat the conversion.
				return APIConverter.Convert(Implementation.NewRect);
			}
		}



		
		/// <summary>
		/// Gets the previous extent of the plot area.
		/// </summary>
		public Rect OldRect
		{
			get
			{
				return APIConverter.Convert(Implementation.OldRect);
			}
		}
	}
}
