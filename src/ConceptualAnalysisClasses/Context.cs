/*
 * Holds one formal context: objects and attributes keyed by string ID, concepts keyed by integer
 * ID, plus an ID and a description. AddAttributeToObject and AddOrder look items up through the
 * keyed indexers. So the objects, attributes and concepts they name must be added first.
 */
using System;

namespace ConceptualAnalysisClasses
{
    [Serializable]
    public class Context
    {
        private ObjectsCollection objects;
        private AttributesCollection attributes;
        private int id;
        private string description;
        private ConceptsCollection concepts;

        public ObjectsCollection Objects
        {
            get { return objects; }
            set { objects = value; }
        }

        public AttributesCollection Attributes
        {
            get { return attributes; }
            set { attributes = value; }
        }

        /// <summary>
        /// ID and description keep their defaults, and the three collections start empty.
        /// </summary>
        public Context()
        {
            attributes = new AttributesCollection();
            objects = new ObjectsCollection();
            concepts = new ConceptsCollection();
        }

        // destruktor
        ~Context()
        {
        }

        public int ID
        {
            get { return this.id; }
            set { this.id = value; }
        }

        public string Description
        {
            get { return this.description; }
            set { this.description = value; }
        }

        #region AddObject/Attribute

        public void AddObject(Object_conceptual objectConceptual)
        {
            objects.Add(objectConceptual);
        }

        public void AddObject(String id, string name)
        {
            AddObject(new Object_conceptual(id, name));
        }

        public void AddAttribute(Attribute attribute)
        {
            attributes.Add(attribute);
        }

        public void AddAttribute(String id, string name)
        {
            AddAttribute(new Attribute(id, name));
        }

        #endregion

        // Poradi konceptu podla ID v ramci zoznamu
        public void AddOrder(int ancestorConteptID, int successorConceptID)
        {
            // Links both directions, so the ancestor lists the successor and the successor lists
            // the ancestor. An unknown ID makes the indexer throw KeyNotFoundException, and
            // linking the same pair twice throws on the duplicate key.
            this.concepts[ancestorConteptID].Successors.Add(this.concepts[successorConceptID]);
            this.concepts[successorConceptID].Ancestors.Add(this.concepts[ancestorConteptID]);
        }

        public void AddAttributeToObject(string objectId, string attributeId)
        {
            // Adds the context's own Attribute instance to the object's list, so the object and
            // the context share it. Both IDs must already exist.
            this.Objects[objectId].Attributes.Add(Attributes[attributeId]);
        }

        public ConceptsCollection Concepts
        {
            get { return concepts; }
            set { concepts = value; }
        }

        #region Concepts

        public void AddConcept(Concept concept)
        {
            concepts.Add(concept);
        }

        #endregion
    }
}
