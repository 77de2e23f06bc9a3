using Infragistics.Portable.Data;
using Infragistics.Portable.VisualData;
using System.Collections.Generic;
using Infragistics.Portable.Runtime;

namespace Infragistics.Portable.Charts.VisualData
{
    /// <summary>
    /// Represents a list of <see cref="PieSliceVisualData"/> objects.
    /// </summary>
	[DontObfuscate]
    public class PieSliceVisualDataList : System.Collections.Generic.List<PieSliceVisualData>
    {
    }
}
