/*
 * XML binding that reads a list of Object elements into a plain array in document order, without a
 * wrapper element.
 */
using System;
using System.Xml.Serialization;

namespace ConceptualAnalysisClasses.XMLContext
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [Serializable]
    public class ContextObjects
    {

        private Object[] objectField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Object")]
        public Object[] Object
        {
            get
            {
                return this.objectField;
            }
            set
            {
                this.objectField = value;
            }
        }
    }
}
