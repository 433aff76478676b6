/*
 * Stores a context's attributes keyed by ID. It adds an Add(id, name) helper and uses the same
 * hand-written serialization as the other keyed collections: "Count" first, then items named "0",
 * "1" and so on.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace ConceptualAnalysisClasses
{
    [Serializable]
    public class AttributesCollection : KeyedCollection<string, Attribute>, ISerializable
    {
        public AttributesCollection()
            : base()
        {
        }

        /// <summary>
        /// Builds the Attribute and adds it. A duplicate ID makes the keyed collection throw
        /// ArgumentException.
        /// </summary>
        public void Add(String id, String name)
        {
            this.Add(new Attribute(id, name));
        }
        
        protected override string GetKeyForItem(Attribute item)
        {
            return item.ID;
        }

        #region ISerializable Members

        /// <summary>
        /// Only the items are saved, so re-adding each one in stored order rebuilds the ID index.
        /// </summary>
        protected AttributesCollection(SerializationInfo info, StreamingContext context)
        {
            int count = info.GetInt32("Count");
            for (int i = 0; i < count; i++)
            {
                this.Add((Attribute)info.GetValue(i.ToString(), typeof(Attribute)));
            }
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Count", this.Count);
            int i = 0;
            foreach(Attribute attribute in this)
            {
                info.AddValue(i.ToString(), attribute);
                i++;
            }
        }

        #endregion
    }
}
