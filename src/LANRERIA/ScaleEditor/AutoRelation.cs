/*
 * Defines plain data holders for a scale editor. ScAtribute carries an id, a name, an untyped
 * value, an optional ScaleAtribute link and an integer FuzzyA. ScValue is a single value (Od) or
 * an interval (Od to Do), and holds a list of ScRelation entries that each tie one ScAtribute to a
 * fuzzy id and name. AutoRelation has only an empty constructor.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using LANRERIA;
using LANRERIA.MVAController;
using LANRERIA.MVAController.Scale;



namespace LANRERIA.ScaleEditor
{
    class ScRelation
    {
        public ScAtribute Atribut;
        public int IDFuzzy;
        public string Fuzzy;
        public ScRelation(ScAtribute atr)
        {
            Atribut = atr;
            // IDFuzzy of -1 and an empty Fuzzy mark a relation with no fuzzy value chosen yet.
            IDFuzzy = -1;
            Fuzzy = "";
        }
    }

    class ScValue
    {
        internal bool Interval;
        internal object Od;
        internal object Do;
        internal List<ScRelation> Relace;

        public ScValue(bool interval)
        {
            Interval = interval;
            Od = null;
            Do = null;
            Relace = new List<ScRelation>();
        }
        public override string ToString()
        {
            // Od, and Do when Interval is true, must be set first because both start null; for
            // example Od=1, Do=5 gives "(1 - 5)".
            return (Interval) ? String.Format("({0} - {1})", Od.ToString(), Do.ToString()) : String.Format("({0})", Od.ToString());
        }
        public bool ExistAtrib(ScAtribute atr)
        {
            foreach (ScRelation rel in Relace)
            {
                // Compares references, so a separate ScAtribute with the same OID does not match.
                if (rel.Atribut == atr)
                    return true;
            }
            return false;
        }
    }

    public class ScAtribute
    {
        private long m_OID = -1;
        public long OID
        {
            get { return m_OID; }
            set { m_OID = value; }
        }
        private string m_AtribName = "";
        public string AtribName
        {
            get { return m_AtribName; }
            set { m_AtribName = value; }
        }

        public LANRERIA.MVAController.Scale.ScaleAtribute ScaleAtr = null;

        private object m_Object = null;
        public object Value
        {
            get { return m_Object; }
            set { m_Object = value; }
        }

        public override string ToString()
        {
            return m_AtribName;
        }

        //------------------
        private int m_FuzzyA = 0;

        public ScAtribute(int id)
        {
            // The int id widens to the long OID, replacing the -1 default.
            m_OID = id;
        }

        public int FuzzyA
        {
            get { return m_FuzzyA; }
            set { m_FuzzyA = value; }
        }
    }

    public class AutoRelation
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public AutoRelation()
        {
            
        }
    }
};
