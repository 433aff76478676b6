/*
 * Keyed collection of concepts indexed by their integer ID, used both for a context's concept list
 * and for each concept's ancestor and successor links. Serialization writes "Count", then each
 * concept under its position, and the protected constructor re-adds them in that order.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace ConceptualAnalysisClasses
{
    [Serializable]
    public class ConceptsCollection : KeyedCollection<int, Concept>, ISerializable
    {
        public ConceptsCollection()
            : base()
        {
        }

        /// <summary>
        /// A duplicate ID throws on Add.
        /// </summary>
        protected override int GetKeyForItem(Concept item)
        {
            return item.ID;
        }

        #region ISerializable Members

        protected ConceptsCollection(SerializationInfo info, StreamingContext context)
        {
            int count = info.GetInt32("Count");
            for (int i = 0; i < count; i++)
            {
                this.Add((Concept)info.GetValue(i.ToString(), typeof(Concept)));
            }
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Count", this.Count);
            int i = 0;
            foreach (Concept Concept in this)
            {
                info.AddValue(i.ToString(), Concept);
                i++;
            }
        }

        #endregion

    }
}
