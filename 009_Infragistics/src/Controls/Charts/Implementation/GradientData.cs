/*
 * Holds a gradient as a list of stops, each pairing an offset with a brush. Sort puts the stops in
 * order of ascending offset.
 */
namespace Infragistics.Controls.Charts.Implementation
{
    using System.Collections.Generic;
    using System;
    using Infragistics.Portable.Graphics.Media;

    internal class GradientData
    {

        #region Constructor
        public GradientData() 
        {
            // The list starts out empty, so callers can add stops without a null check, but the
            // setter can still replace it.
            this.GradientStops = new List<GradientStopData>();
        }
        #endregion // Constructor
        #region Properties
        public List<GradientStopData> GradientStops
        {
            get;
            set;
        }
        #endregion // Properties
        #region Methods
        internal void Sort()
        {
            // List.Sort is not stable, so stops that share an offset may swap places. For example,
            // offsets 0.5, 0, 1 become 0, 0.5, 1.
            this.GradientStops.Sort((o1, o2) => { return o1.Offset.CompareTo(o2.Offset); });
        }
        #endregion // Methods
    }
    internal class GradientStopData
    {

        #region Properties        
        public double Offset
        {
            get;
            set;
        }
        public Brush Brush
        {
            get;
            set;
        }
        #endregion // Properties
        #region Constructor
        public GradientStopData()
        { 
            
        }
        #endregion // Constructor
    }
}
