/*
 * Keyed collection of Object_conceptual items indexed by ID. It adds an Add(id, name) helper and
 * uses the same manual serialization as the other collections: "Count", then each item under its
 * position.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace ConceptualAnalysisClasses
{
    [Serializable]
    public class ObjectsCollection : KeyedCollection<string, Object_conceptual>, ISerializable
    {
        public ObjectsCollection()
            : base()
        {
        }

        /// <summary>
        /// Adding a second object with an existing ID throws ArgumentException.
        /// </summary>
        public void Add(String id, String name)
        {
            this.Add(new Object_conceptual(id, name));
        }

        protected override string GetKeyForItem(Object_conceptual item)
        {
            return item.ID;
        }

        #region ISerializable Members

        /// <summary>
        /// Reads items "0" to Count-1 in order and re-adds them, which rebuilds the ID index.
        /// </summary>
        protected ObjectsCollection(SerializationInfo info, StreamingContext context)
        {
            int count = info.GetInt32("Count");
            for (int i = 0; i < count; i++)
            {
                this.Add((Object_conceptual)info.GetValue(i.ToString(), typeof(Object_conceptual)));
            }
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Count", this.Count);
            int i = 0;
            foreach (Object_conceptual object_conceptual in this)
            {
                info.AddValue(i.ToString(), object_conceptual);
                i++;
            }
        }

        #endregion

    }
}
