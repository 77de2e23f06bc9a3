/*
 * Read-only tag display name, value text and timestamp for a chart overlay.
 */
using System;

namespace JalvoFen.Interfaces
{
    public interface IChartOverlayViewModel
    {
        string TagDisplayName { get; }
        string Value { get; }
        DateTime Timestamp { get; }
    }
}
