/*
 * XML binding for the incidence relation of a context: a list of Incidence elements, each holding
 * repeated Object, Attribute and TruthValue children. XmlSerializer fills the three arrays
 * separately, each in the document order of its own element name.
 */
using System;
using System.Xml.Serialization;

namespace ConceptualAnalysisClasses.XMLContext
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [Serializable]
    public class ContextIncidence_Relation
    {

        /// <summary>
        /// Form Unqualified means the Incidence children are matched without a namespace prefix.
        /// </summary>
        private ContextIncidence_RelationIncidence[] incidenceField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Incidence", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ContextIncidence_RelationIncidence[] Incidence
        {
            get
            {
                return this.incidenceField;
            }
            set
            {
                this.incidenceField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [Serializable]
    public class ContextIncidence_RelationIncidence
    {

        /// <summary>
        /// The Object, Attribute and TruthValue arrays are filled independently, so the binding
        /// keeps no link between positions in different arrays. Any pairing of entry i across them
        /// is left to the code that reads them.
        /// </summary>
        private Object[] objectField;

        private Attribute[] attributeField;

        private TruthValue[] truthValue;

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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TruthValue")]
        public TruthValue[] TruthValue
        {
            get
            {
                return this.truthValue;
            }
            set
            {
                this.truthValue = value;
            }
        }
    }
}
