/*
 * Implementers render themselves onto whatever Graphics surface is passed to Draw.
 */
namespace NavigationVisualizer.Base
{
	public interface IDrawable
	{
		void Draw(System.Drawing.Graphics graphics);
	}
}
