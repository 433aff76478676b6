/*
 * Root XML binding for a document with no namespace whose top-level children mix Object, Context
 * and Attribute elements.
 */
using System;
using System.Xml.Serialization;

namespace ConceptualAnalysisClasses.XMLContext
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    [Serializable]
    public class NewDataSet
    {

        /// <summary>
        /// Items keeps those children in document order, each bound to the type chosen by its
        /// element name, so readers must check the type of each entry.
        /// </summary>
        private object[] itemsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Object", typeof(Object))]
        [System.Xml.Serialization.XmlElementAttribute("Context", typeof(Context))]
        [System.Xml.Serialization.XmlElementAttribute("Attribute", typeof(Attribute))]
        public object[] Items
        {
            get
            {
                return this.itemsField;
            }
            set
            {
                this.itemsField = value;
            }
        }
    }
}
