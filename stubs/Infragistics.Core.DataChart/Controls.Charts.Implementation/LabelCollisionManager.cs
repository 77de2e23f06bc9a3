// Stand-in: LabelCollisionManager of the chart engine, with the members its callers use.
using System;

namespace Infragistics.Controls.Charts.Implementation
{
    internal class LabelCollisionManager
    {
        public LabelCollisionManager() { }
        internal LabelCollisionManager(object right, object bottom, object viewport, Infragistics.Core.Controls.IExecutionContext p3, double calloutPositionPadding, Infragistics.LabelCollisionManagerCollisionMode p5, Infragistics.LabelCollisionPlacementPositions positions, int p7, int p8, bool isCalloutOffsettingEnabled) { }
        public event Infragistics.CollisionManagerLabelsMovedEventHandler LabelsMoved;
        internal void AddLabel(Infragistics.LabelCollisionInfo li) { }
        public void Cancel() { }
        internal void FindOptimisticPosition(Infragistics.LabelCollisionInfo li) { }
        public int GetCurrentCollisionCount() { return default; }
        public bool HasBoundaryCollisions() { return default; }
        internal void MoveTarget(Infragistics.LabelCollisionInfo li) { }
        internal void RemoveLabel(Infragistics.LabelCollisionInfo label) { }
        public void Resize(object right, object bottom, object viewport) { }
        public void StartCollision() { }
        internal Infragistics.LabelCollisionInfo TestHit(Infragistics.Portable.Point p0, bool isFinger) { return default; }
        public string CollisionChannel { get; set; }
        public double CollisionsCount { get; set; }
        internal Infragistics.Controls.Charts.Implementation.CalloutLayer Owner { get; set; }
        public object Viewport { get; set; }
    }
}
