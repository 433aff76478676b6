/*
 * Startup and shutdown wiring for the main window. The constructor hooks a handler that reports
 * unhandled UI-thread exceptions, marks the project state as empty, normalises the folder settings
 * and copies them into SharedParams, then calls BussinesManager.Instance(). SaveParamsToConfig
 * writes SharedParams and the recent-project list back to the settings. The two menu handlers open
 * modal editors, passing each one a controller from BussinesManager and storing whatever
 * controller the editor holds once it closes. The Load handler resolves the help file location,
 * copies the stored recent projects into m_OldProjects, and refreshes the state display and
 * buttons.
 */
using System;
using System.Windows.Forms;
using LANRERIA.TruthValuesEditor.Forms;
using LANRERIA.ScaleEditor.Forms;
using System.IO;
using LANRERIA.CommonClasses;
using LANRERIA.BussinesLayer.Managers;


namespace LatticeNavigator.Forms
{
    public partial class fmMain : System.Windows.Forms.Form
    {
		public fmMain()
        {            
			InitializeComponent();

            // Windows Forms raises ThreadException only for exceptions escaping UI-thread event
            // handlers, so those are shown in a message box and the application keeps running
            // instead of closing.
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(
                Application_ThreadException);
            
            m_ProjectState = ProjectStateEnum.Empty;
            LoadParamsFromConfig();            
            BussinesManager.Instance();
        }

        /// <summary>
        /// Each of the five folder settings goes through the same check: if it is empty or names a
        /// missing folder, it is replaced by a subfolder of the startup folder, which is created if
        /// absent. For example, an empty ConstrainPath becomes StartupPath + "\Constrains". These
        /// replacements stay in memory until SaveParamsToConfig calls Save.
        /// </summary>
        private void LoadParamsFromConfig()
        {
            // Reload discards any unsaved in-memory setting changes, so the checks below start
            // from the persisted values.
            Properties.Settings.Default.Reload();
            bool isSucceed = Properties.Settings.Default.ConstrainPath != string.Empty;
            isSucceed = isSucceed && Directory.Exists(Properties.Settings.Default.ConstrainPath);
            if (!isSucceed)
            {
                Properties.Settings.Default.ConstrainPath = Application.StartupPath + "\\Constrains";
                isSucceed = Directory.Exists(Properties.Settings.Default.ConstrainPath);
                if (!isSucceed) { Directory.CreateDirectory(Properties.Settings.Default.ConstrainPath); }
            }

            isSucceed = Properties.Settings.Default.ProjectPath != string.Empty;
            isSucceed = isSucceed && Directory.Exists(Properties.Settings.Default.ProjectPath);
            if (!isSucceed)
            {
                Properties.Settings.Default.ProjectPath = Application.StartupPath + "\\Projects";
                isSucceed = Directory.Exists(Properties.Settings.Default.ProjectPath);
                if (!isSucceed) { Directory.CreateDirectory(Properties.Settings.Default.ProjectPath); }
            }

            isSucceed = Properties.Settings.Default.ScalesPath != string.Empty;
            isSucceed = isSucceed && Directory.Exists(Properties.Settings.Default.ScalesPath);
            if (!isSucceed)
            {
                Properties.Settings.Default.ScalesPath = Application.StartupPath + "\\Scales";
                isSucceed = Directory.Exists(Properties.Settings.Default.ScalesPath);
                if (!isSucceed) { Directory.CreateDirectory(Properties.Settings.Default.ScalesPath); }
            }

            isSucceed = Properties.Settings.Default.ResidualPath != string.Empty;
            isSucceed = isSucceed && Directory.Exists(Properties.Settings.Default.ResidualPath);
            if (!isSucceed)
            {
                Properties.Settings.Default.ResidualPath = Application.StartupPath + "\\ResidualLattices";
                isSucceed = Directory.Exists(Properties.Settings.Default.ResidualPath);
                if (!isSucceed) { Directory.CreateDirectory(Properties.Settings.Default.ResidualPath); }
            }

            isSucceed = Properties.Settings.Default.TempPath != string.Empty;
            isSucceed = isSucceed && Directory.Exists(Properties.Settings.Default.TempPath);
            if (!isSucceed)
            {
                Properties.Settings.Default.TempPath = Application.StartupPath + "\\Temp";
                isSucceed = Directory.Exists(Properties.Settings.Default.TempPath);
                if (!isSucceed) { Directory.CreateDirectory(Properties.Settings.Default.TempPath); }
            }

            // Only the extensions are copied unchanged. TempPath is checked above but is not
            // published to SharedParams here.
            SharedParams.ConstrainsPath = Properties.Settings.Default.ConstrainPath;
            SharedParams.ConstrainsExt = Properties.Settings.Default.ConstrainExt;
            SharedParams.ProjectPath = Properties.Settings.Default.ProjectPath;
            SharedParams.ProjectExt = Properties.Settings.Default.ProjectExt;
            SharedParams.ScalesPath = Properties.Settings.Default.ScalesPath;
            SharedParams.ResidualPath = Properties.Settings.Default.ResidualPath;
            SharedParams.ResidualExt = Properties.Settings.Default.ResidualExt;
            SharedParams.ScalesExt = Properties.Settings.Default.ScalesExt;
        }

        /// <summary>
        /// This writes back the SharedParams values, so path or extension changes made elsewhere
        /// through SharedParams are persisted, along with the current recent-project list.
        /// </summary>
        private void SaveParamsToConfig()
        {
            Properties.Settings.Default.ConstrainPath = SharedParams.ConstrainsPath;
            Properties.Settings.Default.ConstrainExt = SharedParams.ConstrainsExt;
            Properties.Settings.Default.ProjectPath = SharedParams.ProjectPath;
            Properties.Settings.Default.ProjectExt = SharedParams.ProjectExt;
            Properties.Settings.Default.ScalesPath = SharedParams.ScalesPath;
            Properties.Settings.Default.ResidualPath = SharedParams.ResidualPath;
            Properties.Settings.Default.ResidualExt = SharedParams.ResidualExt;
            Properties.Settings.Default.ScalesExt = SharedParams.ScalesExt;
            Properties.Settings.Default.LastProjects = m_OldProjects;
            Properties.Settings.Default.Save();
        }

        public static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            MessageBox.Show(e.Exception.Message, "Lattice navigator", 
                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        #region Methods with Controller and Params

        private void truthValuesManagerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenTruthValueContoller();
        }

        private void OpenTruthValueContoller()
        {
            // The controller is handed over through a public field before the modal dialog opens.
            // It is read back after the dialog closes, whatever the dialog result, and the dialog
            // is disposed when the using block ends.
            using (EfmTruthValuesEditor edfTVEItor = new EfmTruthValuesEditor())
            {
                edfTVEItor.m_TVController = BussinesManager.Instance().ControllerTruthValues;
                edfTVEItor.ShowDialog(this);

                BussinesManager.Instance().ControllerTruthValues = edfTVEItor.m_TVController;
            }
        }

        private void scalesManagerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenScalesManager();
        }

        private void OpenScalesManager()
        {
            using (EfmScaleEditor edfScaleEditor = new EfmScaleEditor())
            {
                // The paths are read from the settings rather than from SharedParams. After
                // startup the two hold the same values until something changes one of them.
                string scalesPath = Properties.Settings.Default.ScalesPath;
                string scalesExt = Properties.Settings.Default.ScalesExt;
                edfScaleEditor.ShowFormMVA(this, BussinesManager.Instance().ControllerMultiValueAtr, scalesPath, scalesExt);

                // This line takes the editor's controller back into BussinesManager, so any
                // replacement the editor made survives the dialog's disposal.
                BussinesManager.Instance().ControllerMultiValueAtr = edfScaleEditor.m_MVAController;
            }
        }
        #endregion

        private void fmMain_Load(object sender, EventArgs e)
        {
            string helpNamespace = string.Empty;
            // GetDirectoryName returns an empty string for a bare file name. For example,
            // "help.chm" resolves to StartupPath + "/Help/help.chm", while a value that already
            // contains a folder is used as given.
            if (Path.GetDirectoryName(Properties.Settings.Default.HelpFullFileName) == string.Empty)
            {
                helpNamespace = Application.StartupPath + "/Help/" + Properties.Settings.Default.HelpFullFileName;
            }
            else
            {
                helpNamespace = Properties.Settings.Default.HelpFullFileName;
            }

            // The stored entries are copied into a fresh collection, so m_OldProjects can change
            // without touching the settings until SaveParamsToConfig assigns it back. A null or
            // empty setting leaves an empty list.
            m_OldProjects = new System.Collections.Specialized.StringCollection();
            if (Properties.Settings.Default.LastProjects != null && Properties.Settings.Default.LastProjects.Count > 0)
            {
                foreach (string line in Properties.Settings.Default.LastProjects)
                {
                    m_OldProjects.Add(line);
                }
            }
            helpProvider.HelpNamespace = helpNamespace;
            // These calls come after m_OldProjects is filled, so the display and button setup see
            // the loaded recent-project list.
            ShowProjectState();
            SetupButtonsForContext();
        }
	}
}
