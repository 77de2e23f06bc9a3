/*
 * Declares a pair of calls, BeginUpdate then EndUpdate, for deferring updates.
 */
namespace Infragistics.Collections
{
    internal interface IDeferUpdate
    {
        void BeginUpdate();
        void EndUpdate();
    }
}
