/*
 * Handler signature taking the sender and DoubleValueChangedEventArgs.
 */
namespace Infragistics.XamarinForms.Controls
{
    public delegate void DoubleValueChangedEventHandler(object sender, DoubleValueChangedEventArgs e);
}
