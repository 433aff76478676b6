/*
 * Carries one shape to selection event handlers; ClearShapes passes null.
 */
using System;

namespace LatticeGraphControls
{
	public class SelectionEventArgs : EventArgs
	{
		public BaseShape Shape;

		public SelectionEventArgs(BaseShape shape)
		{
			Shape = shape;
		}
	}
}
