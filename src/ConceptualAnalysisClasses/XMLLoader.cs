/*
 * Reads XML text into the serializer shapes from XMLContext and XMLLattice, then rebuilds them as
 * a Context: first attributes, objects and incidences, then concepts with weighted extent and
 * intent, and finally the order between concepts. Loading a lattice needs a context that already
 * holds the objects and attributes, because every concept member is looked up by its ID in
 * context.Objects or context.Attributes. ObjectFuzzyAssociations keys object/degree pairs by
 * object ID and serializes them by position. Utils wraps XmlSerializer to convert between objects
 * and XML strings.
 */
using ConceptualAnalysisClasses.XMLContext;
using ConceptualAnalysisClasses.XMLLattice;
using System;
using System.Text;
using System.Xml.Serialization;
using System.IO;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
namespace ConceptualAnalysisClasses
{
    public class XMLLoader
    {
        public static Context GetContextFromXMLFile(string fileName)
        {
            return GetContextFromXMLString(File.ReadAllText(fileName));
        }
        public static Context GetContextFromXMLString(string xml)
        {
            // Only the first Attributes, Objects and Incidence_Relation element is read; int.Parse
            // throws if the context ID is not an integer.
            var xmlContext = (XMLContext.Context)Utils.StringToObject(xml, typeof(XMLContext.Context));
            var context = new Context();
            context.Description = xmlContext.Description;
            context.ID = int.Parse(xmlContext.ID);
            // Attributes and objects are added before the incidence loop, so incidences refer to
            // entries already present.
            foreach (var xmlAtr in xmlContext.Attributes[0].Attribute)
            {
                context.AddAttribute(xmlAtr.ID.ToString(), xmlAtr.Name);
            }
            foreach (var xmlObj in xmlContext.Objects[0].Object)
            {
                context.AddObject(xmlObj.ID.ToString(), xmlObj.Name);
            }

            // Each incidence contributes only its first Object child and its first Attribute
            // child.
            foreach (var xmlInRel in xmlContext.Incidence_Relation[0].Incidence)
            {
                context.AddAttributeToObject(xmlInRel.Object[0].ID.ToString(), xmlInRel.Attribute[0].ID.ToString());
            }
            return context;
        }

        /// <summary>
        /// The context file must be loaded first, because the lattice step resolves object and
        /// attribute IDs against it.
        /// </summary>
        public static Context GetContextAndConceptsFromXML(string latticeXMLFileName, string contextXMLFileName)
        {
            Context context = GetContextFromXMLFile(contextXMLFileName);

            LoadLatticeFromFile(latticeXMLFileName, ref context);
            return context;
        }

        public static void LoadLatticeFromFile(string latticeXMLFileName, ref Context context)
        {
            var xml = File.ReadAllText(latticeXMLFileName);
            LoadLatticeFromString(xml, ref context);
        }

        public static void LoadLatticeFromString(string xml, ref Context context)
        {
            // The caller must pass a context already filled with the objects and attributes that
            // the lattice names.
            var xmlConceptLattice = (Concept_Lattice)Utils.StringToObject(xml, typeof(Concept_Lattice));
            var xmlConcepts = xmlConceptLattice.Concepts;

            foreach (var xmlConcept in xmlConcepts)
            {
                var objects = new ObjectFuzzyAssociations();
                var objS = xmlConcept.Extent.Objects;
                foreach (var obj in objS)
                {
                    float objTruthValue;
                    // A missing TruthValue means full membership, 1. The invariant culture makes
                    // "0.75" parse as 0.75 whatever the machine locale is.
                    if (obj.TruthValue != null)
                        objTruthValue = float.Parse(obj.TruthValue, System.Globalization.CultureInfo.InvariantCulture);
                    else
                        objTruthValue = 1;
                    var objFuzzyAss = new ObjectFuzzyAssociation(context.Objects[obj.ID], objTruthValue);
                        objects.Add(objFuzzyAss);
                }

                var attributes = new AttributeFuzzyAssociations();
                var atrS = xmlConcept.Intent.Attributes;
                foreach (var atr in atrS)
                {
                    float atrTruthValue;
                    if (atr.TruthValue != null)
                        atrTruthValue = float.Parse(atr.TruthValue, System.Globalization.CultureInfo.InvariantCulture);
                    else
                        atrTruthValue = 1;
                    var attFuzzyAss = new AttributeFuzzyAssociation(context.Attributes[atr.ID], atrTruthValue);
                        attributes.Add(attFuzzyAss);;
                }
                var con = new Concept();
                con.Extent = objects;
                con.Intent = attributes;
                // Concepts are added before any order, so AddOrder receives concept IDs that are
                // already present.
                con.ID = int.Parse(xmlConcept.ID);
                context.AddConcept(con);
            }

            var xmlOrders = xmlConceptLattice.Orders;
            foreach (var xmlOrder in xmlOrders)
            {
                // Each order entry gives ancestor and successor concept IDs as text; int.Parse
                // throws on anything that is not an integer.
                var ancIx = int.Parse(xmlOrder.Ancestor.ID);
                var sucIx = int.Parse(xmlOrder.Successor.ID);

                context.AddOrder(ancIx, sucIx);
            }
        }
    }

    /// <summary>
    /// Pairs an object with its membership degree; the degree defaults to 1, which means crisp
    /// membership.
    /// </summary>
    [Serializable()]
    public class ObjectFuzzyAssociation
    {
        Object_conceptual theobject = null;
        float truthValue = 1;
        public ObjectFuzzyAssociation(Object_conceptual theobject, float truthValue)
        {
            this.theobject = theobject;
            this.truthValue = truthValue;
        }
        /// <summary>
        /// The degree is shown only when it is not exactly 1. For example, name "A" with 0.5 gives
        /// "A(0.5)", or "A(0,5)" under a comma-decimal culture, since float.ToString uses the
        /// current culture.
        /// </summary>
        public string GetFuzzyName()
        {
            if (truthValue != 1)
                return Object_conceptual.Name + "(" + truthValue.ToString() + ")";
            else
                return Object_conceptual.Name;
        }
        /// <summary>
        /// Same rule as GetFuzzyName, applied to the object ID.
        /// </summary>
        public string GetFuzzyID()
        {
            if (truthValue != 1)
                return Object_conceptual.ID + "(" + truthValue.ToString() + ")";
            else
                return Object_conceptual.ID;
        }
        public float TruthValue { get { return truthValue; } set { truthValue = value; } }

        public Object_conceptual Object_conceptual
        {
            get { return theobject; }
            set { theobject = value; }
        }
    }

    [Serializable()]
    public class ObjectFuzzyAssociations:KeyedCollection<string, ObjectFuzzyAssociation>, ISerializable
    {
        public ObjectFuzzyAssociations(): base() { }
        /// <summary>
        /// KeyedCollection uses this key, so adding a second association for the same object ID
        /// throws ArgumentException.
        /// </summary>
        protected override string GetKeyForItem(ObjectFuzzyAssociation item)
        {
            return item.Object_conceptual.ID;
        }

        /// <summary>
        /// Rebuilds the items from the "Count" entry and the keys "0" to Count-1, which mirrors
        /// GetObjectData.
        /// </summary>
        protected ObjectFuzzyAssociations(SerializationInfo info, StreamingContext context)
        {
            int count = info.GetInt32("Count");
            for (int i = 0; i < count; i++)
            {
                Add((ObjectFuzzyAssociation)info.GetValue(i.ToString(), typeof(ObjectFuzzyAssociation)));
            }
        }
        // constructor needed for deserialization

        // this function gets called when this object is serialized
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Items are stored in enumeration order under their index as a string, which the
            // constructor above reads back.
            info.AddValue("Count", Count);
            int i = 0;
            foreach (ObjectFuzzyAssociation t in this)
            {
                info.AddValue(i.ToString(), t);
                i++;
            }
        }
    }
    public class Utils
    {
        public static string ObjectToString(object inputObject)
        {
            // The runtime type of the object drives serialization. Because the output goes to a
            // StringWriter, the emitted XML declaration names utf-16.
            var serializer = new XmlSerializer(inputObject.GetType());
            var memoryStream = new MemoryStream();
            var stringBuilder = new StringBuilder();
            var textWriter = new StringWriter(stringBuilder);
            serializer.Serialize(textWriter, inputObject);
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Returns an object; callers cast it to the type they passed in.
        /// </summary>
        public static object StringToObject(string xml, Type type)
        {
            var deSerializer = new XmlSerializer(type);
            var reader = new StringReader(xml);
            return deSerializer.Deserialize(reader);
        }
    }
}
