/*
 * Describes a constraints file: its directory, file name and extension, an active flag and the
 * constraint text itself. The class is marked serializable. FullFileName builds the file path from
 * the parts, and Clone copies every field into a new instance, so the copy can be edited without
 * changing the source.
 */
using System;
using System.IO;

namespace LANRERIA.Navigation.BaseClass
{
    /// <summary>
    /// Informace o souboru s omezenimi
    /// </summary>
    [Serializable]
    public class LConstrains
    {
        private string m_FileName;
        private string m_Extension;
        private string m_PathOfFile;
        private bool m_Active;
        /// <summary>
        /// Starts as an empty string rather than null, so Constrains can be read before anything is
        /// assigned.
        /// </summary>
        private string m_Constrains = string.Empty;

        public LConstrains()
        {
        }

        public string Constrains
        {
            get { return m_Constrains; }
            set { m_Constrains = value; }
        }

        public string FileName
        {
            get { return m_FileName; }
            set { m_FileName = value; }
        }

        public string Extension
        {
            get { return m_Extension; }
            set { m_Extension = value; }
        }

        public string PathOfFile
        {
            get { return m_PathOfFile; }
            set { m_PathOfFile = value; }
        }

        public bool Active
        {
            get { return m_Active; }
            set { m_Active = value; }
        }

        public string FullFileName
        {
            // Example: path "data", name "c" and extension ".txt" give "data/c.txt" where the
            // separator is '/'. No dot is inserted, so the extension must carry its own.
            get { return string.Concat(m_PathOfFile, Path.DirectorySeparatorChar, m_FileName, m_Extension); }
        }

        internal LConstrains Clone()
        {
            LConstrains lc = new LConstrains();
            lc.Active = Active;
            lc.Constrains = Constrains;
            lc.Extension = Extension;
            lc.FileName = FileName;
            lc.PathOfFile = PathOfFile;
            return lc;
        }
    }
}
