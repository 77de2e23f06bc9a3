/*
 * Defines a content control that holds fill and outline brushes, a horizontal and vertical render
 * offset, and two interaction-related integers for a current index and bucket; it stores these
 * values only and contains no logic of its own.
 */
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.Runtime;
using Infragistics.Portable.Graphics.Media;

namespace Infragistics.Controls.Charts.Implementation
{
	internal class Marker : ContentControl
	{
		public double RenderOffsetX;
		public double RenderOffsetY;

		public Brush Brush
		{
			get;
			set;
		}

		public Brush Outline
		{
			get;
			set;
		}

        #region Internal (Interaction-related)

        internal int CurrentIndex
        {
            get;
            set;
        }

        internal int MarkerBucket
        {
            get;
            set;
        }

        #endregion
	}
}
