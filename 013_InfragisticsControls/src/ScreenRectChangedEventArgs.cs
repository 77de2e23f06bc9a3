using System;
using System.Text;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls
{
	using Infragistics.Core;
	using Infragistics.Portable;
	using Rect = Infragistics.Core.Rect;

	/// <summary>
	/// Represents the data necessary for a screen rect updated event.
	/// </summary>
	public sealed class ScreenRectChangedEventArgs : EventArgs, IWidgetExternalObject
	{
		internal readonly Infragistics.Portable.ScreenRectChangedEventArgs _implementation;
		/// <summary>
		/// Initializes a new instance of the <see cref="ScreenRectChangedEventArgs"/> class.
		/// </summary>
		/// <param name="oldRect">The old <see cref="Rect"/>.</param>
		/// <param name="newRect">The current <see cref="Rect"/>.</param>
		public ScreenRectChangedEventArgs(Rect oldRect, Rect newRect) : this(new Infragistics.Portable.ScreenRectChangedEventArgs(APIConverter.Convert(oldRect), APIConverter.Convert(newRect)))
		{
		}

        /// <summary>
        /// Wraps an existing internal args object and sets its ExternalObject to this wrapper. The
        /// public constructor converts both rects and then comes through here.
        /// </summary>
        internal ScreenRectChangedEventArgs(Infragistics.Portable.ScreenRectChangedEventArgs impl)
        {
            _implementation = impl;
            _implementation.ExternalObject = this;
        }

		/// <summary>
		/// Makes sure the external object table is filled before this type is first used.
		/// </summary>
		static ScreenRectChangedEventArgs()
		{
			DVExternalObjectRegistration.Init();
		}

        internal Infragistics.Portable.ScreenRectChangedEventArgs Implementation { get { return _implementation; } }
        object IWidgetExternalObject.InternalObject { get { return Implementation; } }



		
		/// <summary>
		/// Gets the current extent of the plot area.
		/// </summary>
		public Rect NewRect
		{
			get
			{
				// Converts the internal rect on every read. Nothing is cached, so each call
				// reflects the implementation's current value.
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
