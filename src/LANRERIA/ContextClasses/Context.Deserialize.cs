using System;
using System.Collections.Generic;
using LANRERIA.CommonClasses;

namespace LANRERIA.ContextClasses
{
    public partial class Context
    {
        /// <summary>
        /// Rebuilds the references of the relations from their IDs and resets the ID seeds.
        /// </summary>
        public void InitAfterDeserialize()
        {
            // Restored first because the relations below resolve their TruthValueID against this
            // group.
            if (m_TruthValuesGroup != null)
                ((IXmlDeserializable)m_TruthValuesGroup).InitAfterDeserialize();

            // A duplicate OID does not throw; the later object wins.
            Dictionary<long, ContextObject> objects = new Dictionary<long, ContextObject>();
            foreach (ContextObject aObject in m_CObjects)
                objects[aObject.OID] = aObject;

            Dictionary<long, ContextAtribut> atributes = new Dictionary<long, ContextAtribut>();
            // The seed becomes the highest AID + 1, or 1 when there are no attributes. For
            // example, AIDs 3 and 7 give 8.
            m_AtributeID = 1;
            foreach (ContextAtribut aAtribut in m_CAtributes)
            {
                atributes[aAtribut.AID] = aAtribut;
                m_AtributeID = Math.Max(m_AtributeID, aAtribut.AID + 1);
            }

            m_RelationID = 1;
            foreach (ContextRelation aRelation in m_CRelations)
            {
                ContextObject aObject;
                ContextAtribut aAtribut;
                // An ID with no match leaves the reference as it was.
                if (objects.TryGetValue(aRelation.ObjectID, out aObject))
                    aRelation.CObject = aObject;
                if (atributes.TryGetValue(aRelation.AtributeID, out aAtribut))
                    aRelation.Atribut = aAtribut;
                // -1 means no truth value. Other IDs are narrowed to int for the lookup.
                if (m_TruthValuesGroup != null && aRelation.TruthValueID != -1)
                {
                    TruthValues.TruthValue aValue = m_TruthValuesGroup.FindTruthValueByID((int)aRelation.TruthValueID);
                    if (aValue != null)
                        aRelation.TruthValue = aValue;
                }
                m_RelationID = Math.Max(m_RelationID, aRelation.RID + 1);
            }
        }
    }
}
