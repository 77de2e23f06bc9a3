/*
 * A plain list of slice visual data, used as the Slices collection of ArcVisualData, adding only a
 * parameterless constructor.
 */
using System.Collections.Generic;
using Infragistics.Portable.Runtime;
using Infragistics.Portable.VisualData;

namespace Infragistics.Portable.Charts.VisualData
{
    [DontObfuscate]
    public class SliceVisualDataList : List<SliceVisualData>
    {
        #region Constructor

        public SliceVisualDataList() { }

        #endregion // Constructor
    }
}
