/*
 * Declares an internal converter class with no members and no state.
 */
namespace Infragistics.Controls.Charts.Implementation
{
    internal class SyncSettingsConverter
    {
    }
}
