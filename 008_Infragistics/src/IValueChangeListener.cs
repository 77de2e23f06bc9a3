/*
 * Declares a callback that reports a change to a given item's value.
 */
namespace Infragistics
{
    internal interface IValueChangeListener<TItem>
    {
        void OnValueChanged(TItem dataItem);
    }
}
