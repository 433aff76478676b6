/*
 * Keeps an ordered list of LConstrains objects and works on their Active flags: it counts them,
 * clears them all, and combines the Constrains strings of the active ones into one XML fragment.
 * ItemsClone builds a separate list by calling Clone on each item. GetActiveConstraints first
 * checks ActiveConstrains, so with no active items it returns an empty string, not an empty root
 * element.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.Xml;
namespace LANRERIA.Navigation.BaseClass
{
    [Serializable]
    [XmlInclude(typeof(LConstrains))]
    public class ConstrainsManager
    {
        private List<LConstrains> m_Constrains;
        public List<LConstrains> ConstrainsList
        {
            get { return m_Constrains; }
            set { m_Constrains = value; }
        }
        /// <summary>
        /// The list starts empty, but the public setter can replace it, and a null list makes every
        /// loop here throw.
        /// </summary>
        public ConstrainsManager()
        {
            m_Constrains = new List<LConstrains>();
        }
        /// <summary>
        /// The returned list is new, so adding or removing items from it leaves m_Constrains
        /// unchanged; how far each copy is separate from its original depends on LConstrains.Clone.
        /// </summary>
        public List<LConstrains> ItemsClone()
        {
            List<LConstrains> res = new List<LConstrains>();
            LConstrains c = null;
            foreach (LConstrains lc in m_Constrains)
            {
                c = lc.Clone();
                res.Add(c);
            }
            return res;
        }

        /// <summary>
        /// This walks the whole list on every read. For example, three items with two active gives
        /// 2.
        /// </summary>
        public int ActiveConstrains
        {
            get
            {
                int res = 0;
                foreach (LConstrains lc in m_Constrains)
                {
                    if (lc.Active)
                        res++;
                }
                return res;
            }
        }

        /// <summary>
        /// Only the flags change; no item is removed.
        /// </summary>
        public void DeactiveConstrains()
        {
            foreach (LConstrains ct in m_Constrains)
            {
                ct.Active = false;
            }
        }

        internal string GetActiveConstraints()
        {
            if (ActiveConstrains == 0)
                return string.Empty;
            else
            {
                StringBuilder builder = new StringBuilder();
                XmlWriterSettings xws = new XmlWriterSettings();
                xws.Indent = true;
                xws.Encoding = System.Text.Encoding.UTF8;
                // With the declaration omitted, WriteStartDocument adds no header line and the
                // output begins at the Constraints element.
                xws.OmitXmlDeclaration = true;

                using (XmlWriter xmlWriter = XmlWriter.Create(builder, xws))
                {
                    xmlWriter.WriteStartDocument();
                    xmlWriter.WriteStartElement("Constraints");
                    foreach (LConstrains lc in  m_Constrains)
                    {
                        if (lc.Active)
                        {
                            // WriteRaw copies each string unescaped and unchecked, in list order,
                            // so each active Constrains value must already be well-formed XML for
                            // the result to parse.
                            xmlWriter.WriteRaw(lc.Constrains);
                        }
                    }
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteEndDocument();
                    xmlWriter.Flush();
                }
                // The builder is read after the using block has disposed the writer, so the
                // closing Constraints tag is already in it.
                return builder.ToString();
            }
        }
    }
}
