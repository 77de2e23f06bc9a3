using System.Collections.Generic;
using Infragistics.Portable;
using Infragistics.Controls.Charts.Util;
namespace Infragistics.Controls.Charts.Implementation
{
	/// <summary>
	/// Collision detector that never reports a collision.
	/// </summary>
	internal class NonCollisionAvoider : IDetectsCollisions
	{
		/// <summary>
		/// The private constructor keeps Instance the only object.
		/// </summary>
		static NonCollisionAvoider()
		{
			NonCollisionAvoider.Instance = new NonCollisionAvoider();
		}



		private NonCollisionAvoider()
		{
		}
		/// <summary>
		/// Gets the NonCollisionAvoider singleton instance.
		/// </summary>
		internal static NonCollisionAvoider Instance { get; private set; }


		void IDetectsCollisions.Clear()
		{
		}

		/// <summary>
		/// Every rectangle is accepted, so every label is placed even where labels overlap.
		/// </summary>
		bool IDetectsCollisions.TryAdd( Rect rc )
		{
			return true;
		}
	}
}
