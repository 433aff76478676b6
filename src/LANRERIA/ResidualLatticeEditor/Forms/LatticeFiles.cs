/*
 * Holds a file path and displays it by its file name only, or as "File" when no path is set.
 */
using System.Windows.Forms;
using ResidualLatticeEditor.Forms;

namespace LANRERIA.ResidualLatticeEditor.Forms
{
	internal class LatticeFiles
	{
		public string FullPath = string.Empty;

        public override string ToString()
		{
			string strFile  = (FullPath == string.Empty) ? "File" : System.IO.Path.GetFileName(FullPath);

			return strFile;
		}
	}
}
