/*
 * Declares the callback signature, taking a sender and CalloutContentUpdatingEventArgs, for
 * handlers that return nothing.
 */
namespace Infragistics.Controls.Charts.Implementation
{
    using System.Runtime.CompilerServices;
	using Infragistics.Portable.Runtime;


    
    [XamWidget]
    [WFWidget]
    internal delegate void CalloutContentUpdatingEventHandler(object sender, CalloutContentUpdatingEventArgs args);
}
