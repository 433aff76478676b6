/*
 * XML binding that reads a list of Attribute elements into a plain array.
 */
using System;
using System.Xml.Serialization;

namespace ConceptualAnalysisClasses.XMLContext
{
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [Serializable]
    public class ContextAttributes
    {

        /// <summary>
        /// Each repeated Attribute child element becomes one entry, in order, with no wrapper
        /// element.
        /// </summary>
        private Attribute[] attributeField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Attribute")]
        public Attribute[] Attribute
        {
            get
            {
                return this.attributeField;
            }
            set
            {
                this.attributeField = value;
            }
        }
    }
}
