// Stand-in: the keys the engine's keyboard navigation names.
namespace Infragistics.Portable.Input
{
    internal enum Key
    {
        Escape,
        PageUp,
        PageDown,
        Home,
        Left,
        Up,
        Right,
        Down
    }
}
