/*
 * Declares a callback that receives moved label infos, plus the collision modes and the placement
 * positions a label can take.
 */
using System.Collections.Generic;

namespace Infragistics
{
	internal delegate void CollisionManagerLabelsMovedEventHandler(List<LabelCollisionInfo> movedLabels);

	internal enum LabelCollisionManagerCollisionMode
	{
		SimulatedAnnealing,
		Greedy,
		GreedyCenterOfMass
	}

	internal enum LabelCollisionPlacementPositions
	{
		Top,
		Left,
		Right,
		Bottom,
		TopLeft,
		TopRight,
		BottomLeft,
		BottomRight,
		LeftRight,
		Any
	}
}
