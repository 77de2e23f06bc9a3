// Stand-in: the states of a chart's pointer interaction (the default interaction setting resolves to one of them).
namespace Infragistics.Controls.Charts.Implementation
{
    internal enum InteractionState
    {
        Default,
        DragZooming,
        Panning,
        Crosshair
    }
}
