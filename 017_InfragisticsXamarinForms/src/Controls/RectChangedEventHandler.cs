/*
 * Handler signature taking the sender and RectChangedEventArgs.
 */
namespace Infragistics.XamarinForms.Controls
{
    public delegate void RectChangedEventHandler(object sender, RectChangedEventArgs e);
}
