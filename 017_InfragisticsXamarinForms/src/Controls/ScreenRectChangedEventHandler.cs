/*
 * Handler signature taking the sender and ScreenRectChangedEventArgs.
 */
namespace Infragistics.XamarinForms.Controls
{
    public delegate void ScreenRectChangedEventHandler(object sender, ScreenRectChangedEventArgs e);
}
