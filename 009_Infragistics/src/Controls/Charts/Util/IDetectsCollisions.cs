/*
 * Declares a contract that tries adding rectangles, returning a bool, and clears those added.
 */
using Infragistics.Portable;
using Infragistics.Portable.Graphics;
using Infragistics.Portable.Components;
using Infragistics.Controls.Charts.Util;

namespace Infragistics.Controls.Charts.Util
{
    internal interface IDetectsCollisions
    {
        bool TryAdd(Rect rc);
        void Clear();
    }
}
