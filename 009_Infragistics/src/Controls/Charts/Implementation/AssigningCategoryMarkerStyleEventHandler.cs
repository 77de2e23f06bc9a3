/*
 * Declares the callback signature, taking a sender object and
 * AssigningCategoryMarkerStyleEventArgs, for handlers that return nothing.
 */
namespace Infragistics.Controls.Charts.Implementation
{
    using System.Runtime.CompilerServices;
    using Infragistics.Portable.Runtime;



    [XamWidget]
    [WFWidget]
    internal delegate void AssigningCategoryMarkerStyleEventHandler(object sender, AssigningCategoryMarkerStyleEventArgs args);
}
