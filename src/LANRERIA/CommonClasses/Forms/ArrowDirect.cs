/*
 * Four values pairing Left or Right with Top or Bot, one per corner.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace LANRERIA.CommonClasses.Forms
{
	public enum ArrowDirect
	{
		e_LeftTop,
		e_LeftBot,
		e_RightTop,
		e_RightBot
	};
}
