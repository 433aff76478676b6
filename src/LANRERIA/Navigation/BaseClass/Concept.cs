/*
 * Models a lattice concept as an extent of objects and an intent of attributes, with a fuzzy
 * subclass whose members also carry truth values. The text methods compare this concept with a
 * neighbouring concept by member ID and list the members found on one side only. They stop with a
 * "...." marker once a display budget runs out. The fuzzy overrides count a member as shared only
 * when its ID and its truth value ID both match, and they show a changed truth value as a pair.
 * The ID-list methods flatten members into comma-separated strings, and the fuzzy ones also return
 * a parallel list of truth value IDs.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace LANRERIA.Navigation.BaseClass
{
    /// <summary>
    /// Concept in lattice.
    /// </summary>
    public class Concept
    {
        #region === DATA MEMBER ===
            private long m_OID = 0; //ID of concept in data source

            private string m_Description = String.Empty; //description of concept
            /// <summary>
            /// Created empty by the constructor; ObjectsCount, Description and every text method
            /// read through it without a null check, so assigning null through Extents makes them
            /// throw.
            /// </summary>
            private Extent m_Extents;
            /// <summary>
            /// Created empty by the constructor; AttributesCount, Description and the attribute
            /// text methods read through it without a null check, so the Intents setter must not be
            /// given null.
            /// </summary>
            private Intent m_Intents;

            /// <summary>
            /// A plain flag held for callers; no method in this class reads or changes it.
            /// </summary>
            private bool m_Hidden = false;
        #endregion === DATA MEMBER ===

        #region === PROPERTY ===
            /// <summary>
            /// ID of concept in data source.
            /// </summary>
            public long OID
            {
                get { return m_OID; }
                set { m_OID = value; }
            }
            /// <summary>
            /// Concept extents.
            /// </summary>
            public Extent Extents
            {
                get { return m_Extents; }
                set { m_Extents = value; }
            }
            /// <summary>
            /// Concept intents.
            /// </summary>
            public Intent Intents
            {
                get { return m_Intents; }
                set { m_Intents = value; }
            }
            /// <summary>
            /// Description of concept.
            /// </summary>
            public string Description
            {
                get
                {
                    // Only an exactly empty description is replaced by the generated text. For a
                    // concept with 3 objects and 2 attributes, the generated text reads "Concept
                    // properties:" followed by a newline and "Objects:(3), Attributes:(2)". A null
                    // description is returned as null.
                    return (m_Description == String.Empty) ?
                        String.Format("Concept properties:\nObjects:({0}), Attributes:({1})",
                        ObjectsCount, AttributesCount) :
                        m_Description;
                }
                set { m_Description = value; }
            }

            /// <summary>
            /// Return count of objects in extent.
            /// </summary>
            public int ObjectsCount
            {
                // Counts the current extent list, so the value changes whenever the list is edited
                // or Extents is replaced.
                get { return m_Extents.ConceptObjects.Count; }
            }
            /// <summary>
            /// Return count of attributes in intents.
            /// </summary>
            public int AttributesCount
            {
                get { return m_Intents.ConceptAttributes.Count; }
            }

            /// <summary>
            /// Return concept intents difference.
            /// </summary>
            /// <param name="conc"></param>
            /// <returns></returns>
            public List<Concept> GetDifference(Concept conc)
            {
                List<Concept> l = null;
                return l;
            }
        #endregion === PROPERTY ===

        #region === CONSTRUCTOR ===
            /// <summary>
            /// Initialize concept.
            /// </summary>
            public Concept()
            {
                // Both containers start empty, so the counts and text methods work on a new
                // concept and return 0 or an empty string.
                m_Extents = new Extent();
                m_Intents = new Intent();
            }
        #endregion === CONSTRUCTOR ===

        #region === PROCEDURE && FUNCTION ===
            /// <summary>
            /// Return attributes in upper/lower neighbour. Intent of this concept in upperneighbour are ignored.
            /// </summary>
            /// <param name="concept">upper neighbor for selected concept</param>
            /// <param name="upperNeighbour">if true then return text for upper neighbours</param>
            /// <param name="showItems">count shown items</param>
            /// <returns></returns>
            public virtual string GetDiffAttributesText(Concept concept, bool upperNeighbour, int showItems)
            {
                bool found = false;
                // The budget is counted down once for each listed item, and the loop stops when it
                // goes below zero. With showItems = 2 and five differing attributes, three are
                // listed and then "...." is appended. A budget that is already negative adds
                // "...." on the first pass, even when nothing was listed.
                int shItems = showItems;

                StringBuilder sb = new StringBuilder();
                // For an upper neighbour, this lists the neighbour's attributes that this concept
                // lacks. Otherwise it lists this concept's attributes that the given concept
                // lacks. The match is by AttributeID only, using a linear search, so the cost is
                // the product of the two list sizes.
                if (upperNeighbour)
                    foreach (ConceptAttribute i in concept.Intents.ConceptAttributes)
                    {
                        found = false;
                        foreach (ConceptAttribute j in Intents.ConceptAttributes)
                            if (i.AttributeID == j.AttributeID)
                            {
                                found = true;
                                break;
                            }
                        if (!found)
                        {
                            sb.Append(string.Format("{0}, ", i.ToString()));
                            shItems--;
                        }
                        // The budget is checked on every pass, even when the current attribute
                        // matched and nothing was appended.
                        if (shItems < 0)
                        {
                            sb.Append("....");
                            break;
                        }
                    }
                else
                    foreach (ConceptAttribute i in Intents.ConceptAttributes)
                    {
                        found = false;
                        foreach (ConceptAttribute j in concept.Intents.ConceptAttributes)
                            if (i.AttributeID == j.AttributeID)
                            {
                                found = true;
                                break;
                            }
                        if (!found)
                        {
                            sb.Append(string.Format("{0}, ", i.ToString()));
                            shItems--;
                        }
                        if (shItems < 0)
                        {
                            sb.Append("....");
                            break;
                        }
                    }

                // Removes the trailing ", " after the last item. When the "...." marker ends the
                // text there is nothing to trim, so the result looks like "a, b, c, ....".
                return sb.ToString().TrimEnd(new char[] { ' ', ',' });
            }

            /// <summary>
            /// Return objects in upper/lower neighbour. Extent of this concept in upperneighbour are ignored.
            /// </summary>
            /// <param name="concept">upper neighbor for selected concept</param>
            /// <param name="upperNeighbour">if true then return text for upper neighbours</param>
            /// <param name="showedItems">count of showed items</param>
            /// <returns></returns>
            public virtual string GetDiffObjectsText(Concept concept, bool upperNeighbour, int showedItems)
            {
                bool found = false;
                StringBuilder sb = new StringBuilder();
                int shItems = showedItems;

                // The directions are the reverse of GetDiffAttributesText. For an upper neighbour,
                // this lists this concept's objects that are missing from the given concept.
                // Otherwise it lists the given concept's objects that are missing from this one.
                // The match is by ObjectID.
                if (upperNeighbour)
                    foreach (ConceptObject i in Extents.ConceptObjects)
                    {
                        found = false;
                        foreach (ConceptObject j in concept.Extents.ConceptObjects)
                            if (i.ObjectID == j.ObjectID)
                            {
                                found = true;
                                break;
                            }
                        if (!found)
                        {
                            sb.Append(string.Format("{0}, ", i.ToString()));
                            // The budget is counted down on the parameter itself, so the copy in
                            // shItems stays unchanged. The cut-off matches the attribute version:
                            // with a budget of n, n + 1 objects are listed before "....".
                            showedItems--;
                        }
                        if (showedItems < 0)
                        {
                            sb.Append("....");
                            break;
                        }
                    }
                else
                    foreach (ConceptObject i in concept.Extents.ConceptObjects)
                    {
                        found = false;
                        foreach (ConceptObject j in Extents.ConceptObjects)
                            if (i.ObjectID == j.ObjectID)
                            {
                                found = true;
                                break;
                            }
                        if (!found)
                        {
                            sb.Append(string.Format("{0}, ", i.ToString()));
                            showedItems--;
                        }
                        if (showedItems < 0)
                        {
                            sb.Append("....");
                            break;
                        }
                    }

                return sb.ToString().TrimEnd(new char[] { ' ', ',' });
            }

            /// <summary>
            /// Return this concept intent.
            /// </summary>
            /// <param name="showItems">count of displayed items</param>
            /// <returns></returns>
            public virtual string GetAttributesText(int showItems)
            {
                // Lists every attribute of this concept with no comparison. With showItems = 0,
                // one attribute is written and then "...." is appended. With an empty intent the
                // result is an empty string.
                int shItems = showItems;
                StringBuilder sb = new StringBuilder();
                foreach (ConceptAttribute o in Intents.ConceptAttributes)
                {
                    sb.Append(string.Format("{0}, ", o.ToString()));
                    shItems--;
                    // The check comes right after an append, so "...." is also added when the item
                    // that took the budget below zero was the last one.
                    if (shItems < 0)
                    {
                        sb.Append("....");
                        break;
                    }
                }
                return sb.ToString().TrimEnd(new char[] { ' ', ',' });
            }

            /// <summary>
            /// Return this concept extent.
            /// </summary>
            /// <param name="showedItems">count of displayed items</param>
            /// <returns></returns>
            public virtual string GetObjectsText(int showedItems)
            {
                StringBuilder sb = new StringBuilder();
                int shItems = showedItems;
                foreach (ConceptObject o in Extents.ConceptObjects)
                {
                    sb.Append(string.Format("{0}, ", o.ToString()));
                    // The parameter is counted down directly, and shItems is not read. The limit
                    // works the same way as in GetAttributesText.
                    showedItems--;
                    if (showedItems < 0)
                    {
                        sb.Append("....");
                        break;
                    }
                }
                return sb.ToString().TrimEnd(new char[] { ' ', ',' });
            }

            /// <summary>
            /// Update node for validity with current displayed state, when cutting node at level filter.
            /// </summary>
            public bool Hidden
            {
                get { return m_Hidden; }
                set { m_Hidden = value; }
            }

            /// <summary>
            /// Return list of atribute IDs.
            /// </summary>
            /// <returns></returns>
            public string GetAtributesIDList()
            {
                StringBuilder sb = new StringBuilder();

                // Each ID is followed by a comma, so the IDs 3 and 7 give "3,7," with the trailing
                // comma kept. An empty intent gives an empty string.
                foreach (ConceptAttribute o in m_Intents.ConceptAttributes)
                    sb.Append(string.Format("{0},", o.AttributeID));

                return sb.ToString();
            }
            /// <summary>
            /// Return list of objects IDs.
            /// </summary>
            /// <returns></returns>
            public string GetObjectsIDList()
            {
                StringBuilder sb = new StringBuilder();

                // Builds the same comma-terminated format as the attribute list, using ObjectID,
                // for example "4,9,".
                foreach (ConceptObject o in m_Extents.ConceptObjects)
                    sb.Append(string.Format("{0},", o.ObjectID));

                return sb.ToString();
            }
        #endregion === PROCEDURE && FUNCTION ===
    }

    /// <summary>
    /// Fuzzy concept.
    /// </summary>
    public class FuzzyConcept : Concept
    {
        #region === DATA MEMBER ===
            /// <summary>
            /// Both counters are filled only by UpdateCrisply. They stay 0, or keep stale values,
            /// until it is called again after the extent or intent changes.
            /// </summary>
            private int m_CrisplyObjectsCount; //count of crisply objects
            private int m_CrisplyAttributesCount; //count of crisply attributes
        #endregion === DATA MEMBER ===

        #region === PROPERTY ===
            /// <summary>
            /// Count of crisply objects.
            /// </summary>
            public int CrisplyObjectsCount
            {
                get { return m_CrisplyObjectsCount; }
                set { m_CrisplyObjectsCount = value; }
            }

            /// <summary>
            /// Count of crisply attributes.
            /// </summary>
            public int CrisplyAttributesCount
            {
                get { return m_CrisplyAttributesCount; }
                set { m_CrisplyAttributesCount = value; }
            }
            /// <summary>
            /// Information about count of crisply objets and attributes.
            /// </summary>
            public string CrisplyInfo {
                get
                {
                    // Reads the stored counters rather than recounting them, so this text is only
                    // as current as the last UpdateCrisply call.
                    return String.Format("Crisply objects: {0}\nCrisply attributes: {1}", m_CrisplyObjectsCount, m_CrisplyAttributesCount);
                }
            }
            #endregion === PROPERTY ===

        #region === PROCEDURE && FUNCTION ===
            /// <summary>
            /// Update count of crisply objects and attributes.
            /// </summary>
            /// <param name="indexTV">index of crisply degree</param>
            public void UpdateCrisply(int indexTV)
            {
                // Resets both counters first, so repeated calls do not add up.
                m_CrisplyObjectsCount = 0;
                m_CrisplyAttributesCount = 0;
                // The foreach casts each element to the fuzzy type, so a plain ConceptObject in
                // the extent throws InvalidCastException. An object is counted only when its
                // TruthValueID equals indexTV exactly.
                foreach (FuzzyConceptObject cob in Extents.ConceptObjects)
                    if (cob.TruthValueID == indexTV)
                        m_CrisplyObjectsCount++;
                // Attributes are counted in the same way as the objects above, by comparing
                // TruthValueID with indexTV.
                foreach (FuzzyConceptAttribute cob in Intents.ConceptAttributes)
                    if (cob.TruthValueID == indexTV)
                        m_CrisplyAttributesCount++;
            }

            /// <summary>
            /// Return differences between concepts in attributes.
            /// </summary>
            /// <param name="upperNeighbour">set true if considered relation is upper neighbour</param>
            /// <returns>string of attributes.</returns>
            public override string GetDiffAttributesText(Concept concept, bool upperNeighbour, int showItems)
            {
                bool found = false;
                int shItems = showItems;
                string tv = String.Empty;

                StringBuilder sb = new StringBuilder();
                // This keeps the same directions as the base attribute method. The difference is
                // that an attribute with the same ID but another truth value ID also counts as a
                // difference.
                if (upperNeighbour)
                    foreach (FuzzyConceptAttribute fa in concept.Intents.ConceptAttributes)
                    {
                        found = false;
                        tv = String.Empty;
                        // When IDs match but truth value IDs differ, tv records the pair with the
                        // neighbour's value first, then "»", then this concept's value. The inner
                        // search still ends with found false, so the attribute is listed.
                        foreach (FuzzyConceptAttribute ofa in Intents.ConceptAttributes)
                            if (ofa.AttributeID == fa.AttributeID)
                            {
                                if (ofa.TruthValueID == fa.TruthValueID) {
                                    found = true;
                                    break;
                                }
                                else tv = String.Format("{1}»{0}", ofa.TruthValue, fa.TruthValue);
                            }
                        // For example, this concept holds A with a truth value shown as 0.5, and
                        // the upper neighbour holds A with 1. The outer item is the neighbour's A.
                        // The IDs match and the truth values differ, so the output has "A /1»0.5".
                        if (!found)
                        {
                            // If no attribute with the same ID was found at all, only the item's
                            // own truth value is shown after the slash.
                            if (tv == String.Empty)
                                tv = fa.TruthValue.ToString();
                            sb.Append(string.Format("{0} /{1}, ", fa.ToStringNoFV(), tv));
                            shItems--;
                        }
                        if (shItems < 0)
                        {
                            sb.Append("....");
                            break;
                        }
                    }
                else
                    foreach (FuzzyConceptAttribute fa in Intents.ConceptAttributes)
                    {
                        found = false;
                        tv = String.Empty;
                        // In this branch the outer item is this concept's attribute and the inner
                        // one is the neighbour's. The argument order is swapped so that the
                        // neighbour's value still comes first in the pair.
                        foreach (FuzzyConceptAttribute ofa in concept.Intents.ConceptAttributes)
                            if (ofa.AttributeID == fa.AttributeID)
                            {
                                if (ofa.TruthValueID == fa.TruthValueID)
                                {
                                    found = true;
                                    break;
                                }
                                else tv = String.Format("{0}»{1}", ofa.TruthValue, fa.TruthValue);
                            }
                        if (!found)
                        {
                            if (tv == String.Empty)
                                tv = fa.TruthValue.ToString();
                            sb.Append(string.Format("{0} /{1}, ", fa.ToStringNoFV(), tv));
                            shItems--;
                        }
                        if (shItems < 0)
                        {
                            sb.Append("....");
                            break;
                        }
                    }

            // Trims the trailing separator in the same way as the base methods. Each entry has the
            // form "description /truth value".
            return sb.ToString().TrimEnd(new char[] { ' ', ',' });
        }

        /// <summary>
        /// Return differences between concepts in objects.
        /// </summary>
        /// <param name="upperNeighbour">set true if considered relation is upper neighbour</param>
        /// <returns>string of objects.</returns>
        public override string GetDiffObjectsText(Concept concept, bool upperNeighbour, int showedItems)
        {
            string tv = String.Empty;
            bool found = false;
            StringBuilder sb = new StringBuilder();
            int shItems = showedItems;

            // For an upper neighbour, this walks this concept's objects and looks them up in the
            // given concept, the same directions as the base object method.
            if (upperNeighbour)
                foreach (FuzzyConceptObject fo in Extents.ConceptObjects)
                {
                    found = false;
                    tv = String.Empty;
                    // The format indices are reversed, so the neighbour's truth value (ofo) comes
                    // first. This matches the order used in the attribute override.
                    foreach (FuzzyConceptObject ofo in concept.Extents.ConceptObjects)
                        if (ofo.ObjectID == fo.ObjectID)
                        {
                            if (ofo.TruthValueID == fo.TruthValueID)
                            {
                                found = true;
                                break;
                            }
                            else tv = String.Format("{1}»{0}", fo.TruthValue, ofo.TruthValue);
                        }
                    if (!found)
                    {
                        if (tv == String.Empty)
                            tv = fo.TruthValue.ToString();
                        sb.Append(string.Format("{0} /{1}, ", fo.ToStringNoFV(), tv));
                        // As in the base method, the budget is counted down on the parameter, so
                        // shItems is not read.
                        showedItems--;
                    }
                    if (showedItems < 0)
                    {
                        sb.Append("....");
                        break;
                    }
                }
            else
                foreach (FuzzyConceptObject fo in concept.Extents.ConceptObjects)
                {
                    found = false;
                    tv = String.Empty;
                    // Here the outer object belongs to the given concept, so "{0}»{1}" again puts
                    // the neighbour's truth value first and this concept's second.
                    foreach (FuzzyConceptObject ofo in Extents.ConceptObjects)
                        if (ofo.ObjectID == fo.ObjectID)
                        {
                            if (ofo.TruthValueID == fo.TruthValueID)
                            {
                                found = true;
                                break;
                            }
                            else tv = String.Format("{0}»{1}", fo.TruthValue, ofo.TruthValue);
                        }
                    if (!found)
                    {
                        if (tv == String.Empty)
                            tv = fo.TruthValue.ToString();
                        sb.Append(string.Format("{0} /{1}, ", fo.ToStringNoFV(), tv));
                        showedItems--;
                    }
                    if (showedItems < 0)
                    {
                        sb.Append("....");
                        break;
                    }
                }

            // Each entry has the form "description /value" or "description
            // /neighbourValue»thisValue". A "...." marker is appended when the budget runs out.
            return sb.ToString().TrimEnd(new char[] { ' ', ',' });
        }


        /// <summary>
        /// Return list of atribute IDs.
        /// </summary>
        /// <returns></returns>
        public string GetAttributeIDList(out string atrTVIDList, bool addEnd)
        {
            // sb collects attribute IDs and sbb collects their truth value IDs in the same order,
            // so position k in one string pairs with position k in the other.
            StringBuilder sb = new StringBuilder();
            StringBuilder sbb = new StringBuilder();

            foreach (FuzzyConceptAttribute fo in Intents.ConceptAttributes)
            {
                sb.Append(string.Format("{0},", fo.AttributeID));
                sbb.Append(string.Format("{0},", fo.TruthValueID));
            }
            // With addEnd set, both lists end with "-1" in place of a trailing comma. For example,
            // IDs 3 and 7 with truth value IDs 1 and 0 give "3,7,-1" and "1,0,-1".
            if (addEnd)
            {
                sb.Append("-1");
                sbb.Append("-1");
            }

            // The truth value ID list is returned through the out parameter, and the attribute IDs
            // are the return value.
            atrTVIDList = sbb.ToString();
            return sb.ToString();
        }

        /// <summary>
        /// Return list of objects IDs.
        /// </summary>
        /// <returns></returns>
        public string GetObjectsIDList(out string objTVIDList, bool addEnd)
        {
            // This overload sits beside the inherited parameterless GetObjectsIDList. It builds
            // object IDs and their truth value IDs in matching order.
            StringBuilder sb = new StringBuilder();
            StringBuilder sbb = new StringBuilder();

            foreach (FuzzyConceptObject fo in Extents.ConceptObjects)
            {
                sb.Append(string.Format("{0},", fo.ObjectID));
                sbb.Append(string.Format("{0},", fo.TruthValueID));
            }

            // As with the attribute list, "-1" closes both strings. Without addEnd, each string
            // keeps its trailing comma, and an empty extent gives empty strings.
            if (addEnd)
            {
                sb.Append("-1");
                sbb.Append("-1");
            }

            objTVIDList = sbb.ToString();
            return sb.ToString();
        }
        #endregion === PROCEDURE && FUNCTION ===
    }

    
}
