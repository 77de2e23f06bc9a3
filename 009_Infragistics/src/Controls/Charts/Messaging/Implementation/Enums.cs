/*
 * Declares two delegate types that each take a Message, and enums naming a mouse button and
 * whether it went up or down.
 */
using Infragistics.Controls.Charts;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Charts.Messaging.Implementation
{
    #region MessageEventHandler
    internal delegate void MessageEventHandler(Message message);
    #endregion //MessageEventHandler

    #region MessageHandlerEventHandler
    internal delegate void MessageHandlerEventHandler(Message m);
    #endregion // MessageHandlerEventHandler

    #region MouseButtonAction
    
    internal enum MouseButtonAction
    {
        /// <summary>
        /// Up equals zero, so it is the default value.
        /// </summary>
        Up,
        Down,
    }
    #endregion // MouseButtonAction

    #region MouseButtonType
    
    internal enum MouseButtonType
    {
        Left,
        Right,
    }
    #endregion //MouseButtonType
}
