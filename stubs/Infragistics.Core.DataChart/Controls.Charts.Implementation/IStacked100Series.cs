// Stand-in: IStacked100Series of the chart engine, with the members its callers use.
using System;

namespace Infragistics.Controls.Charts.Implementation
{
    internal interface IStacked100Series
    {
    }
}
