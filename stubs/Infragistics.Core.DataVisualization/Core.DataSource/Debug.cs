// Stand-in: the engine's debug assertions (the summary calculators import this namespace for it); they go to System.Diagnostics.Debug.
namespace Infragistics.Core.DataSource
{
    internal static class Debug
    {
        public static void Assert(bool condition, string message)
        {
            System.Diagnostics.Debug.Assert(condition, message);
        }
    }
}
