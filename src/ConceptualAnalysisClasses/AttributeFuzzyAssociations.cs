/*
 * Holds attribute associations keyed by attribute ID and serializes them by hand: first the count
 * under "Count", then each item named by its zero-based position. The protected constructor reads
 * the same layout back, so both sides must change together.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace ConceptualAnalysisClasses
{
    [Serializable]
    public class AttributeFuzzyAssociations:KeyedCollection<string, AttributeFuzzyAssociation>, ISerializable
    {
         public AttributeFuzzyAssociations()
            : base()
        {
        }

        /// <summary>
        /// The key is the ID alone, so an attribute can appear only once whatever its degree. A
        /// second Add with the same ID throws, and Contains(id) ignores the degree.
        /// </summary>
        protected override string GetKeyForItem(AttributeFuzzyAssociation item)
        {
            return item.Attribute.ID;
        }

        #region ISerializable Members

        protected AttributeFuzzyAssociations(SerializationInfo info, StreamingContext context)
        {
            int count = info.GetInt32("Count");
            for (int i = 0; i < count; i++)
            {
                this.Add((AttributeFuzzyAssociation)info.GetValue(i.ToString(), typeof(AttributeFuzzyAssociation)));
            }
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Count", this.Count);
            int i = 0;
            foreach (AttributeFuzzyAssociation attributeFuzzyAssociation in this)
            {
                info.AddValue(i.ToString(), attributeFuzzyAssociation);
                i++;
            }
        }

        #endregion



    }
}
