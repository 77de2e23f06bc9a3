using System.Collections;
using System.Collections.Generic;
using Infragistics.Portable.Runtime;

namespace Infragistics.Core.Controls.DataSource
{
    /// <summary>
    /// Represents an interface for an <see cref="IEnumerable"/> that can receive and disseminate notifications on the basis of changes enacted
    /// to its items' expansion states.
    /// </summary>
    [DontHide, TSWidget]
    public interface ISupportsExpansionChangeNotifications
    {
        /// <summary>
        /// Notifies that the expansion state of a row has changed.
        /// </summary>
        void NotifyRowExpansionChanged(int index, bool oldState, bool newState);
    }
}
