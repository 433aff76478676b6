/*
 * Lets the user choose which navigation constraints are active, mixing files found in a folder
 * with the constraints the caller already holds. ShowConstrainsDialog works on a copy of the
 * caller's list. FillList matches folder files to those entries by full path and makes new
 * inactive entries for the other files. The checked state of each list row becomes that entry's
 * Active flag. On OK, each row's constraint text is read, from its file when the file exists, and
 * only then are the caller's list and path replaced.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using LANRERIA.Navigation.BaseClass;

namespace LatticeNavigator.Forms
{
    /// <summary>
    /// Lists the constraint files of a folder and the project's constraints, and lets the user
    /// choose which of them are active.
    /// </summary>
    public partial class EfmSelectConstrains : Form
    {
        private string m_Path = string.Empty;
        private string m_Ext = string.Empty;
        /// <summary>
        /// Working copy of the caller's constraints; btnFolder_Click can add to it, and the
        /// caller's list is replaced only on OK.
        /// </summary>
        private List<LConstrains> m_Project = null;

        /// <summary>
        /// Creates the form.
        /// </summary>
        public EfmSelectConstrains()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the constraint files of folder path with extension ext together with the
        /// constraints in the list; on OK the list holds every shown constraint with its Active
        /// flag and path holds the folder shown last.
        /// </summary>
        public static DialogResult ShowConstrainsDialog(Form owner, ref string path, string ext, List<LConstrains> constrains)
        {
            using (EfmSelectConstrains f = new EfmSelectConstrains())
            {
                f.m_Path = path ?? string.Empty;
                f.m_Ext = ext ?? string.Empty;
                // The list is copied but the LConstrains objects are shared, so the Active and
                // Constrains values set inside the dialog reach the caller's objects.
                f.m_Project = constrains == null ? new List<LConstrains>() : new List<LConstrains>(constrains);
                f.FillList();
                DialogResult dr = f.ShowDialog(owner);
                if (dr == DialogResult.OK)
                {
                    path = f.m_Path;
                    // With a null list only the path is passed back.
                    if (constrains != null)
                    {
                        constrains.Clear();
                        constrains.AddRange(f.GetResult());
                    }
                }
                return dr;
            }
        }

        private string SearchPattern
        {
            get
            {
                if (m_Ext.Length == 0)
                    return "*.*";
                // "con" and ".con" both give "*.con"; an empty extension lists every file.
                return m_Ext.StartsWith(".") ? "*" + m_Ext : "*." + m_Ext;
            }
        }

        private static string FullName(LConstrains lc)
        {
            // For example, PathOfFile "rules", FileName "a" and Extension ".xml" give
            // "rules\a.xml"; the extension carries its dot, as Path.GetExtension supplies it.
            return Path.Combine(lc.PathOfFile ?? string.Empty, (lc.FileName ?? string.Empty) + (lc.Extension ?? string.Empty));
        }

        private static bool SameFile(string a, string b)
        {
            try
            {
                // Paths are compared in full form and ignoring case; a path that GetFullPath
                // rejects counts as a different file.
                return string.Equals(Path.GetFullPath(a), Path.GetFullPath(b), StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Fills the list: files of the folder first (checked when the project has them active),
        /// then the project's constraints that are not in the folder.
        /// </summary>
        private void FillList()
        {
            edPath.Text = m_Path;
            lvConstrains.BeginUpdate();
            try
            {
                lvConstrains.Items.Clear();
                List<LConstrains> used = new List<LConstrains>();
                // Files are listed in sorted order. A file matching a project entry reuses that
                // entry with its Active flag, and the entry is recorded in used so it is not
                // listed twice.
                if (m_Path.Length > 0 && Directory.Exists(m_Path))
                {
                    string[] files = Directory.GetFiles(m_Path, SearchPattern);
                    Array.Sort(files, StringComparer.OrdinalIgnoreCase);
                    foreach (string file in files)
                    {
                        LConstrains lc = null;
                        foreach (LConstrains p in m_Project)
                        {
                            if (SameFile(FullName(p), file))
                            {
                                lc = p;
                                break;
                            }
                        }
                        if (lc != null)
                            used.Add(lc);
                        else
                        {
                            lc = new LConstrains();
                            lc.PathOfFile = Path.GetDirectoryName(file);
                            lc.FileName = Path.GetFileNameWithoutExtension(file);
                            lc.Extension = Path.GetExtension(file);
                            lc.Active = false;
                        }
                        AddItem(lc, file);
                    }
                }
                // Project entries matched by no folder file follow and are marked "Project".
                foreach (LConstrains p in m_Project)
                {
                    if (!used.Contains(p))
                        AddItem(p, null);
                }
            }
            finally
            {
                lvConstrains.EndUpdate();
            }
            UpdateInfo();
        }

        private void AddItem(LConstrains lc, string file)
        {
            ListViewItem lvi = new ListViewItem((lc.FileName ?? string.Empty) + (lc.Extension ?? string.Empty));
            lvi.SubItems.Add(lc.PathOfFile ?? string.Empty);
            // Only rows from the folder scan pass a file, so this column tells folder rows from
            // project rows.
            lvi.SubItems.Add(file != null ? "Folder" : "Project");
            lvi.Checked = lc.Active;
            lvi.Tag = lc;
            lvConstrains.Items.Add(lvi);
        }

        private void UpdateInfo()
        {
            int active = 0;
            foreach (ListViewItem lvi in lvConstrains.Items)
            {
                if (lvi.Checked)
                    active++;
            }
            lblInfo.Text = string.Format("Constraints: {0}, active: {1}  (files {2})", lvConstrains.Items.Count, active, SearchPattern);
        }

        /// <summary>
        /// Reads the constraint text of a file; an XML declaration is dropped, because the text is
        /// written into the common Constraints element.
        /// </summary>
        private static string ReadConstrains(string file)
        {
            string text = File.ReadAllText(file).Trim();
            // Example: for text beginning "<?xml ... ?>", only what follows the first "?>" is
            // kept, trimmed.
            if (text.StartsWith("<?xml"))
            {
                int end = text.IndexOf("?>");
                if (end >= 0)
                    text = text.Substring(end + 2).Trim();
            }
            return text;
        }

        /// <summary>
        /// Text of a constraint: the file when it exists, otherwise what the project keeps.
        /// </summary>
        private static string GetText(LConstrains lc)
        {
            string file = FullName(lc);
            // File content takes precedence; a missing file falls back to the stored text, and to
            // an empty string when that is null.
            if (File.Exists(file))
                return ReadConstrains(file);
            return lc.Constrains ?? string.Empty;
        }

        private List<LConstrains> GetResult()
        {
            List<LConstrains> result = new List<LConstrains>();
            foreach (ListViewItem lvi in lvConstrains.Items)
            {
                LConstrains lc = (LConstrains)lvi.Tag;
                // Writes the checked state into the shared entry, so this also changes Active when
                // called from btnFolder_Click.
                lc.Active = lvi.Checked;
                result.Add(lc);
            }
            return result;
        }

        private void btnFolder_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                fbd.Description = "Folder of constraint files";
                if (m_Path.Length > 0 && Directory.Exists(m_Path))
                    fbd.SelectedPath = m_Path;
                if (fbd.ShowDialog(this) == DialogResult.OK)
                {
                    // Checked files of the old folder stay in the list.
                    foreach (LConstrains lc in GetResult())
                    {
                        // Checked folder entries are kept for the new listing; unchecked
                        // folder-only entries are dropped when the folder changes, while project
                        // entries remain in m_Project.
                        if (lc.Active && !m_Project.Contains(lc))
                            m_Project.Add(lc);
                    }
                    m_Path = fbd.SelectedPath;
                    FillList();
                }
            }
        }

        private void lvConstrains_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvConstrains.SelectedItems.Count == 0)
            {
                edContent.Text = string.Empty;
                return;
            }
            LConstrains lc = (LConstrains)lvConstrains.SelectedItems[0].Tag;
            try
            {
                edContent.Text = GetText(lc);
            }
            catch (Exception ex)
            {
                edContent.Text = "Can not read constraints: " + ex.Message;
            }
        }

        private void lvConstrains_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            UpdateInfo();
        }

        /// <summary>
        /// Reads the text of every listed constraint from its file before closing.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The first file that cannot be read, or any checked constraint with empty text, stops
            // the loop and keeps the dialog open; unchecked empty constraints are allowed.
            foreach (ListViewItem lvi in lvConstrains.Items)
            {
                LConstrains lc = (LConstrains)lvi.Tag;
                try
                {
                    lc.Constrains = GetText(lc);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, string.Format("Can not read constraints file {0}\n{1}", FullName(lc), ex.Message), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (lvi.Checked && lc.Constrains.Length == 0)
                {
                    MessageBox.Show(this, string.Format("Constraints {0} are empty", lvi.Text), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
