/*
 * Holds an index, an angle and a radius as plain settable values, with no checks.
 */
using System;
using Infragistics.Portable.Components;

namespace Infragistics.Controls.Charts.Implementation
{
	internal class AngleRadiusPair
    {
        
        
		public int Index
		{
			get;
			set;
		}

        




		public double Angle
		{
			get;
			set;
		}

		public double Radius
		{
			get;
			set;
		}

	}
}
