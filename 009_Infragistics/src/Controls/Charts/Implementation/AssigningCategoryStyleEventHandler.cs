/*
 * Declares the callback signature, taking a sender and AssigningCategoryStyleEventArgs, for
 * handlers that return nothing.
 */
namespace Infragistics.Controls.Charts.Implementation
{
    using System.Runtime.CompilerServices;
    using Infragistics.Portable.Runtime;



    [XamWidget]
    [WFWidget]
    internal delegate void AssigningCategoryStyleEventHandler(object sender, AssigningCategoryStyleEventArgs args);
}
