/*
 * Plain classes shaped for XmlSerializer to read a concept lattice. There is an array of concepts,
 * each with an ID, an extent of objects and an intent of attributes, and an array of orders, each
 * pairing an ancestor ID with a successor ID. IDs and truth values are kept as strings. Ancestor
 * and Successor trim one character from each end of the incoming ID.
 */
using System;
using System.Xml.Serialization;
using System.Xml;

namespace ConceptualAnalysisClasses.XMLLattice
{
    public class Concept_Lattice
    {
        /// <summary>
        /// Arrays without XmlElement attributes serialize inside a wrapper element named after the
        /// property, for example Concepts holding Concept children.
        /// </summary>
        private Concept[] concepts;

        private Order[] orders;

        public Concept[] Concepts
        {
            get
            {
                return this.concepts;
            }
            set
            {
                this.concepts = value;
            }
        }


        public Order[] Orders
        {
            get
            {
                return this.orders;
            }
            set
            {
                this.orders = value;
            }
        }
    }

    /// <summary>
    /// Its ID is a string XML attribute, unlike the integer ID of the domain Concept.
    /// </summary>
    public class Concept : IHasId
    {
        private string id;
        private Extent extent;
        private Intent intent;

        [System.Xml.Serialization.XmlAttribute]
        public string ID
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }

        public Extent Extent
        {
            get
            {
                return this.extent;
            }
            set
            {
                this.extent = value;
            }
        }

        public Intent Intent
        {
            get
            {
                return this.intent;
            }
            set
            {
                this.intent = value;
            }
        }
    }

    /// <summary>
    /// Extent and Intent wrap the object and attribute arrays, so each array appears as its own
    /// element in the XML.
    /// </summary>
    public class Extent
    {

        private Object[] objects;

        public Object[] Objects
        {
            get
            {
                return this.objects;
            }
            set
            {
                this.objects = value;
            }
        }
    }

    public class Intent
    {
        private Attribute[] attributes;


        public Attribute[] Attributes
        {
            get
            {
                return this.attributes;
            }
            set
            {
                this.attributes = value;
            }
        }
    }

    /// <summary>
    /// Attribute and Object have the same shape: an ID and a truth value, both written as XML
    /// attributes rather than child elements.
    /// </summary>
    public class Attribute : IHasId
    {
        private string id;
        /// <summary>
        /// The degree stays as raw attribute text; nothing in this class parses it to a float.
        /// </summary>
        private string truthValue;

        [System.Xml.Serialization.XmlAttribute]
        public string TruthValue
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

        [System.Xml.Serialization.XmlAttribute]
        public string ID
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }
    }

    public class Object : IHasId
    {

        private string id;

        private string truthValue;

        [System.Xml.Serialization.XmlAttribute]
        public string TruthValue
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

        [System.Xml.Serialization.XmlAttribute]
        public string ID
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }
    }

    /// <summary>
    /// One edge of the lattice order. Each side carries only the referenced concept's ID.
    /// </summary>
    public class Order
    {
        private Ancestor ancestor;

        private Successor successor;

        public Ancestor Ancestor
        {
            get
            {
                return this.ancestor;
            }
            set
            {
                this.ancestor = value;
            }
        }

        public Successor Successor
        {
            get
            {
                return this.successor;
            }
            set
            {
                this.successor = value;
            }
        }
    }

    public class Ancestor : IHasId
    {
        private string id;

        [System.Xml.Serialization.XmlAttribute]
        public string ID
        {
            get
            {
                return this.id;
            }
            set
            {
                // Stores the value without its first and last character, so "[7]" becomes "7". The
                // getter returns the trimmed form, so writing the object back drops those
                // characters. A value shorter than two characters makes Substring throw.
                this.id = value.Substring(1, value.Length-2);
            }
        }
    }

    public class Successor : IHasId
    {
        private string id;

        [System.Xml.Serialization.XmlAttribute]
        public string ID
        {
            get
            {
                return this.id;
            }
            set
            {
                // Same trimming as Ancestor.ID.
                this.id = value.Substring(1, value.Length - 2);
            }
        }
    }

    
}
