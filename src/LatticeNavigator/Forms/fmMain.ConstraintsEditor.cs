/*
 * These main-form handlers start an external constraints editor, rebuild the recent-projects menu
 * and open the user property definitions. CallExternalEditor checks each precondition in turn,
 * showing a message and returning at the first one that fails: an active context, an existing
 * editor file, and configured type and method names. After a Yes/No confirmation it reads the
 * editor assembly into memory and writes the active context as XML to a temporary file while a
 * wait window is shown. It then loads and invokes the editor inside a separate AppDomain, which is
 * unloaded afterwards. Recent-project menu items carry their list index in Tag, and the click
 * handler opens the project at that index.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using System.Text;
using LatticeNavigator.Forms.Dialogs;
using LatticeNavigator.Properties;

using LANRERIA.BussinesLayer.Managers;
using LANRERIA.ContextClasses;
using LANRERIA.CommonForms.Forms;

namespace LatticeNavigator.Forms
{
    public partial class fmMain : Form
    {
        void CallExternalEditor()
        {
            // The active context is the data exported to the editor, so nothing can be started
            // without one.
            if (BussinesManager.Instance().CurrentProject.ActiveContext == null)
            {
                MessageBox.Show(this, "There is not created context. Before start constraints editor please create context.", Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Reload picks up edits made to the configuration since startup, so a path or type
            // changed in the settings file applies without restarting.
            // The temp folder set at startup is kept when none is stored.
            string tempPath = Properties.Settings.Default.TempPath;
            Properties.Settings.Default.Reload();
            if (Properties.Settings.Default.TempPath == string.Empty)
                Properties.Settings.Default.TempPath = tempPath;
            // Stays empty when no editor is configured, so the File.Exists check below fails and
            // the message shows an empty name.
            string sEditorFilename = string.Empty;
            if (Properties.Settings.Default.ConstraintsEditor != string.Empty)
            {
                // A bare file name has no directory part and is resolved against the startup
                // folder, e.g. "Editor.dll" becomes StartupPath\Editor.dll. Any name with a
                // directory is used as given.
                if (System.IO.Path.GetDirectoryName(Properties.Settings.Default.ConstraintsEditor) == string.Empty)
                {
                    sEditorFilename = Application.StartupPath + Path.DirectorySeparatorChar + Properties.Settings.Default.ConstraintsEditor;
                }
                else
                {
                    sEditorFilename = Properties.Settings.Default.ConstraintsEditor;
                }
            }
            if (System.IO.File.Exists(sEditorFilename) == false)
            {
                MessageBox.Show(this, "File doesn't exist\n" + sEditorFilename, Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (Settings.Default.ConstraintsEditorMethod == string.Empty)
            {
                MessageBox.Show(this, "Constraints editor method not assigned in configuration file", Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (Settings.Default.ConstraintsEditorType == string.Empty)
            {
                MessageBox.Show(this, "Constraints editor class type not assigned in configuration file", Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            DialogResult bCallEditor = MessageBox.Show(this, "Do you want start the constraints editor", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (bCallEditor != DialogResult.Yes)
            {
                return;
            }
            // Created before the try so the finally unloads it on every path, including failures
            // while reading the file or writing the temp context.
            AppDomain domainExternalEditor = AppDomain.CreateDomain("ExternalDomain");
            try
            {
                FileStream fsEditor = new FileStream(sEditorFilename, FileMode.Open, FileAccess.Read);
                byte[] readBuffer = new byte[fsEditor.Length];
                fsEditor.Read(readBuffer, 0, readBuffer.Length);
                fsEditor.Close();
                fsEditor.Dispose();
                Cursor oldCursor = Cursor;
                // The cursor and wait window cover only the context export. The inner finally
                // restores the cursor and closes the window even if writing fails.
                Cursor = Cursors.WaitCursor;
                EfmWaitWindow fWait = new EfmWaitWindow();
                string sNameTemp;
                try
                {
                    fWait.Show(this);
                    fWait.BringToFront();
                    fWait.TopMost = true;
                    fWait.Refresh();
                    // Lets the wait window paint before the export blocks the UI thread.
                    Application.DoEvents();
                    // A fixed name under TempPath, overwritten on each call. It reaches the editor
                    // as the first string argument.
                    sNameTemp = Settings.Default.TempPath + @"\TempContext.xml";
                    Context context = BussinesManager.Instance().CurrentProject.ActiveContext;
                    StringBuilder sb = context.GetXmlPresentation();
                    using (StreamWriter sw = new StreamWriter(sNameTemp))
                    {
                        sw.Write(sb.ToString());
                        sw.Flush();
                    }
                }
                finally
                {
                    fWait.Close();
                    fWait.Dispose();
                    Cursor = oldCursor;
                }
                // Lets the main form repaint after the wait window closes and before the editor
                // takes over.
                Application.DoEvents();
                // The editor is loaded, created and shown inside the extra domain only, so unloading
                // the domain frees it; the values it needs cross as the domain's data.
                domainExternalEditor.SetData("Editor", new object[] { readBuffer, Settings.Default.ConstraintsEditorType,
                    Settings.Default.ConstraintsEditorMethod, sNameTemp, Settings.Default.ConstrainPath, Settings.Default.ConstrainExt });
                // Runs synchronously in the other domain. The data array's slots are 0 assembly
                // bytes, 1 type name, 2 method name, 3 temp context file, 4 constraints path, 5
                // constraints extension.
                domainExternalEditor.DoCallBack(() =>
                {
                    object[] data = (object[])AppDomain.CurrentDomain.GetData("Editor");
                    Assembly assemblyEditor = Assembly.Load((byte[])data[0]);
                    string sType = (string)data[1];
                    Type typeEditor = assemblyEditor.GetType(sType);
                    string sMethod = (string)data[2];
                    // The editor type needs a public method with this name taking three strings,
                    // and a public parameterless constructor for Activator.CreateInstance.
                    MethodInfo miShow = typeEditor.GetMethod(sMethod, new Type[] { typeof(string), typeof(string), typeof(string) });
                    try
                    {
                        miShow.Invoke(Activator.CreateInstance(typeEditor), new object[] {
                            data[3],
                            data[4],
                            data[5]});
                    }
                    catch (Exception e)
                    {
                        // Reflection wraps the editor's own exception, so the inner message
                        // carries its actual error.
                        MessageBox.Show(e.Message + "\n" + (e.InnerException != null ? e.InnerException.Message : string.Empty));
                    }
                });
            }
            finally
            {
                AppDomain.Unload(domainExternalEditor);
            }
        }


        private void latticeNavigationToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // Re-evaluated each time the menu opens, so the item follows the current configuration
            // value.
            miConstraintsEditor.Enabled = Properties.Settings.Default.ConstraintsEditor != string.Empty;
        }

        private void miRecentProjects_DropDownOpening(object sender, EventArgs e)
        {
            // The list is rebuilt from scratch on every opening and numbered from 0; the Tag index
            // is what LastUsedProject_Click uses.
            miRecentProjects.DropDownItems.Clear();
            StringBuilder sb = new StringBuilder(50);
            string s = string.Empty;
            for (int i = 0; i < m_OldProjects.Count; i++)
            {
                // The 50 passed here matches the builder's initial capacity.
                PathCompactPathEx(sb, m_OldProjects[i], 50, 0);
                ToolStripMenuItem mi = new ToolStripMenuItem(string.Format("{0}. {1}", i, sb.ToString()));
                mi.Tag = i;
                mi.Click += new EventHandler(LastUsedProject_Click);
                miRecentProjects.DropDownItems.Add(mi);
            }
        }

        void LastUsedProject_Click(object sender, EventArgs e)
        {
            string sFilename = m_OldProjects[(int)(sender as ToolStripMenuItem).Tag];
            OpenProjectFromFilename(sFilename);
        }

        private void miUserConceptProperties_Click(object sender, EventArgs e)
        {
            ShowUserPropertiesDef();
        }

        private void ShowUserPropertiesDef()
        {
            List<string> lsColumns = new List<string>();
            System.Data.DataColumnCollection cols;
            // The column source is the active context data source if set, otherwise the provider's
            // imported data, otherwise the active context's table.
            if (BussinesManager.Instance().CurrentProject.ActiveContextDataSource != null)
            {
                cols = BussinesManager.Instance().CurrentProject.ActiveContextDataSource.Columns;
            }
            else if (BussinesManager.Instance().CurrentProject.ActiveContextDataSource == null && BussinesManager.Instance().CurrentProject.DataProvider != null)
            {
                cols = BussinesManager.Instance().CurrentProject.DataProvider.ImportedData.Columns;
            }
            else
            {
                cols = BussinesManager.Instance().CurrentProject.ActiveContext.GetTableContext().Columns;
            }
            foreach (System.Data.DataColumn col in cols)
            {
                // Each entry reads "name [type]", e.g. a column Age of type Int32 gives "Age
                // [Int32]".
                lsColumns.Add(col.ColumnName + " [" + col.DataType.Name + "]");
            }
            EfmUserInfo.ShowDefinitionOfUserInfo(this, BussinesManager.Instance().CurrentProject.ExtendedInfoList, lsColumns);
        }
    }
}
