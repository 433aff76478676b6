/*
 * Holds the main window's state: a field for each menu item, toolbar button, status bar part, file
 * dialog, label, picture and workflow button the window shows, plus fields for the open project's
 * state, a loading flag, the current context and a list of strings. Beyond declaring state, the
 * code does two jobs. It shortens a long file path with a middle ellipsis so it fits a given
 * length, keeping the file name visible where it can. It also releases the form's component
 * container when the form is disposed.
 */
using System.Runtime.InteropServices;
using System.Text;
using System.Collections.Specialized;
using System.Windows.Forms;
using LANRERIA;
using LANRERIA.ContextClasses;
using LatticeNavigator;
using System.Data.SqlClient;	


namespace LatticeNavigator.Forms
{
	public partial class fmMain : System.Windows.Forms.Form
	{
		private const string STR_Csv = ".csv\n";
		/// <summary>
		/// Container for the form's components. Dispose releases it only when it is not null, so a
		/// form whose container was never created still disposes cleanly.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// None of the control fields below has an initializer, so each one is null until something
		/// assigns it.
		/// </summary>
		private System.Windows.Forms.StatusStrip sbMain;
		private System.Windows.Forms.MenuStrip mnuMain;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem miFileOpen;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem miFileExit;
		private System.Windows.Forms.ToolStripMenuItem sourceStructuresToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem miDataSource;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem miContextCreate;
		private System.Windows.Forms.SplitContainer splitContainerMain;
		private System.Windows.Forms.TableLayoutPanel tableLayoutLeft;
		private System.Windows.Forms.Panel paHeaderLeft;
		private Label lbllabel1;
		private System.Windows.Forms.ToolStripMenuItem miFileNew;
		private System.Windows.Forms.ToolStripMenuItem miFileSave;
		private System.Windows.Forms.ToolStripMenuItem latticeNavigationToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem miLatticeNavigation;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpContextToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
		private Label lbllabel2;
		private Label label2;
		private Label label1;
		private Label lbllabel3;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
		private Label label3;
		private System.Windows.Forms.ToolStripMenuItem miAssignScales;
		/// <summary>
		/// Declared internal rather than private, so other classes in the same assembly can reach
		/// this status box directly.
		/// </summary>
		internal System.Windows.Forms.RichTextBox rtfStatus;
		private System.Windows.Forms.Button btnChangeDataSource;
		private System.Windows.Forms.Button btnCreateContext;
		private ToolStripStatusLabel sbpaMainText;
		private ToolTip toolTip;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton tbbtnNew;
		private System.Windows.Forms.ToolStripButton tbbtnOpenProject;
		private System.Windows.Forms.ToolStripButton tbbtnSaveProject;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton tbbtnSaveContext;
		private System.Windows.Forms.ToolStripButton tbBtnDataSource;
		private System.Windows.Forms.ToolStripButton tbBtnScale;
		private System.Windows.Forms.ToolStripButton tbBtnCreateContext;
		private ToolStripProgressBar sbProgressBar;
		private System.Windows.Forms.ContextMenuStrip cmSaveToDB;
		private Label lbllabel4;
		private System.Windows.Forms.ToolStripMenuItem miSaveContextMenu;
		private System.Windows.Forms.ToolStripMenuItem miFileSaveContext;
		private System.Windows.Forms.ToolStripMenuItem miSaveContextSchema;
		private System.Windows.Forms.ToolStripMenuItem saveContextFormatToolStripMenuItem;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ToolStripMenuItem navigationSettingsToolStripMenuItem;
		private System.Windows.Forms.Button btnContext;
		private System.Windows.Forms.Button btnScaling;
		private System.Windows.Forms.Button btnDataSource;
		private System.Windows.Forms.PictureBox picDataToContext;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.Button btnNavigation;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.Button btnConstrains;
		private System.Windows.Forms.Button btnResidualLattice;
		private System.Windows.Forms.Button btnColumnMap;
		private System.Windows.Forms.PictureBox pictureBox5;
		private System.Windows.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.ToolStripButton tbBtnResidualLattice;
		private System.Windows.Forms.ToolStripButton tbBtnConstraints;
		private System.Windows.Forms.ToolStripButton tbBtnNavigation;
		private System.Windows.Forms.ToolStripButton tbBtnSaveTransfData;
		private System.Windows.Forms.ToolStripButton tbBtnSaveContextSchema;
		private System.Windows.Forms.ToolStripMenuItem pmUlozitJako;
		private System.Windows.Forms.ToolStripMenuItem pmRemoveResidualLattice;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem miLatticeConstrains;
		private System.Windows.Forms.ToolStripMenuItem miSaveTransformedData;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripButton tbbtnHelpContext;
		private ToolStripMenuItem miAssignResidualLattice;
		private System.Windows.Forms.ToolStripMenuItem miChangeDataSourceOfProject;
		private HelpProvider helpProvider;
		private ToolStripMenuItem miApplicationSettings;
		private ToolStripSeparator toolStripSeparator5;
		private ToolStripMenuItem pmmiChangeDataSource;
		private ToolStripMenuItem pmmiOpendsWizzard;
		private Button btnSelectStressers;
		private PictureBox pictureBox1;
		private ToolStripMenuItem miAssignStresser;
		private ToolStripSeparator toolStripSeparator6;
		private ToolStripSeparator toolStripSeparator7;
		private ToolStripButton tbbtnAssignStresser;
		private Label label6;
		private ToolStripMenuItem sourceStructuresToolStripMenuItem1;
		private ToolStripMenuItem miResidualLatticeManager;
		private ToolStripMenuItem miScalesManager;
		private ToolStripMenuItem miTruthValues;
        private ToolStripMenuItem micmRemoveAssignedStressers;
        private ToolStripMenuItem pmmiDisableConstrains;
        private ToolStripMenuItem pmmiRemoveConstrains;
        private ToolStripMenuItem cmmiClearLog;
        private ToolStripMenuItem miOpenContext;
        private ToolStripButton tbbtnOpenContext;
        private ToolStripMenuItem pmmiOpenContext;
        private ToolStripMenuItem pmmiCreateCategorizedContext;
        private Button btnShowCategorizedContext;
        private Label label7;
        private RadioButton rbContextFull;
        private PictureBox pictureBox6;
        private RadioButton rbContextCategory;
        private PictureBox picBoxSmer;
        private PictureBox picBoxSmerDole;
        private ToolStripButton tbBtnDefineCategories;
        private ToolStripMenuItem miDefineCategories;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem pmmiDeactivateCategorized;
        private ToolStripMenuItem pmmiScalingSourceData;
        private ToolStripMenuItem pmmiRetransform;
        private ToolStripMenuItem miConstraintsEditor;
        private ToolStripMenuItem miRecentProjects;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem toolStripMenuItem7;
        private ToolStripMenuItem miOpenXMLContext;
        private ToolStripMenuItem miOpenDataContext;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem miUserConceptProperties;

		/// <summary>
		/// A new form starts with no project. Code that reads this state before a project is
		/// created or opened sees Empty.
		/// </summary>
		private ProjectStateEnum m_ProjectState = ProjectStateEnum.Empty;
		/// <summary>
		/// Starts false and has no other value until something assigns one.
		/// </summary>
		private bool m_ProjectLoading = false;
		/// <summary>
		/// No initializer, so this is null until a context is assigned; code reading it must allow
		/// for null.
		/// </summary>
		private Context m_Context;
		/// <summary>
		/// Null until assigned, like the context field above.
		/// </summary>
		private StringCollection m_OldProjects;

		/// <summary>
		/// Shortens a path to fit cchMax - 1 characters by putting an ellipsis in the middle,
		/// keeping the file name whole where it fits. dwFlags is unused.
		/// </summary>
		private static bool PathCompactPathEx(StringBuilder pszOut, string szPath, int cchMax, int dwFlags)
		{
			const string ellipsis = "...";
			// One character of cchMax is held back, so the result is never longer than cchMax - 1
			// characters.
			int max = cchMax - 1;
			// Clears whatever the caller left in the builder, so a reused builder holds only this
			// result.
			pszOut.Length = 0;
			// A path that already fits is copied unchanged and never gets an ellipsis.
			if (szPath.Length <= max)
			{
				pszOut.Append(szPath);
				return true;
			}
			string fileName = System.IO.Path.GetFileName(szPath);
			// head is how many leading characters of the path remain once the ellipsis, the file
			// name and the one separator before it are set aside. With cchMax 20 and
			// C:\Data\Projects\lattice.xml (28 characters), max is 19 and head is 19 - 3 - 11 - 1
			// = 4. The result is C:\D...\lattice.xml, exactly 19 characters.
			int head = max - ellipsis.Length - fileName.Length - 1;
			// A negative head means even the ellipsis, the separator and the whole file name
			// cannot fit. In that case the output is the ellipsis followed by the last max - 3
			// characters, which cuts into the file name. With max 10 and the path above, the
			// result is ...ice.xml. cchMax must be at least 4 here, or the Substring start index
			// passes the end of the string and throws ArgumentOutOfRangeException.
			if (head < 0)
				pszOut.Append(ellipsis).Append(szPath.Substring(szPath.Length - (max - ellipsis.Length)));
			else
				pszOut.Append(szPath.Substring(0, head)).Append(ellipsis).Append(szPath.Substring(szPath.Length - fileName.Length - 1));
			// Both branches return true, so the return value never reports a failure. Callers must
			// read the result from pszOut.
			return true;
		}

		/// <summary>
		/// The disposing flag is true only on an explicit Dispose call. Only then are the managed
		/// components released, because during finalization those objects may already have been
		/// collected.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			// The base form's own cleanup runs on every call, whichever way the branch above went.
			base.Dispose(disposing);
		}
	}
}
