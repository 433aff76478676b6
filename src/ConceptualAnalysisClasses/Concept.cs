/*
 * Models one node of a concept lattice: an extent of object associations, an intent of attribute
 * associations, an integer ID, and links to neighbours in both directions. Navigation follows the
 * first link repeatedly to reach an end of the lattice. The string methods collect fuzzy IDs or
 * names, can drop those already held by neighbours, then sort them and wrap them in braces.
 * GetDescription substitutes these strings into a caller's template. Both link lists must be
 * filled on each side, as Context.AddOrder does, for the "new only" filters to work.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;


namespace ConceptualAnalysisClasses
{
    [Serializable]
    public class Concept
    {
        ObjectFuzzyAssociations extent = null;
        /// <summary>
        /// Keyed by attribute ID, so an attribute appears at most once here whatever its degree.
        /// </summary>
        AttributeFuzzyAssociations intent = null;
        int id;
        /// <summary>
        /// Both link lists are ConceptsCollections keyed by concept ID, so a neighbour can be
        /// linked only once per list. Context.AddOrder adds to the successors of one concept and
        /// the ancestors of the other together.
        /// </summary>
        ConceptsCollection ancestors = null;                  // pouzijeme generictisnaty zoznam
        ConceptsCollection successors = null;                 // -"-

        /// <summary>
        /// All four collections start empty rather than null, so the string methods can iterate
        /// them on a fresh concept.
        /// </summary>
        public Concept()
        {
            ancestors = new ConceptsCollection();
            successors = new ConceptsCollection();
            intent = new AttributeFuzzyAssociations();
            extent = new ObjectFuzzyAssociations();
        }

        #region GetTop/BootomConcept

        /// <summary>
        /// Follows the first successor link recursively until it reaches a concept with no
        /// successors, and returns that concept. A lone concept returns itself. Recursion depth
        /// equals the path length, and the links must not form a cycle.
        /// </summary>
        public Concept GetTopConcept()
        {
            if (this.Successors.Count == 0)
            {
                return this;
            }
            else
            {
                System.Collections.IEnumerator enumerator = this.Successors.GetEnumerator();
                enumerator.MoveNext();
                return ((Concept)enumerator.Current).GetTopConcept();
            }
        }

        /// <summary>
        /// Mirror of GetTopConcept that follows the first ancestor link until it reaches a concept
        /// without ancestors.
        /// </summary>
        public Concept GetBottomConcept()
        {
            if (this.Ancestors.Count == 0)
            {
                return this;
            }
            else
            {
                System.Collections.IEnumerator enumerator = this.Ancestors.GetEnumerator();
                enumerator.MoveNext();
                return ((Concept)enumerator.Current).GetBottomConcept();
            }

        }

        #endregion

        #region GetStrings

        /// <summary>
        /// Replaces the placeholders oIDs, oNames, aIDs and aNames with brace lists from the
        /// methods below, then conceptID, aCount and oCount with numbers. If no substituted list is
        /// non-empty, it returns "" unless the template has conceptID and neither count. Example
        /// with ID 5 and no new attributes: "conceptID aNames" gives "5 {}", but "aNames aCount"
        /// gives "". The counts are the full intent and extent sizes, not the filtered ones.
        /// </summary>
        public virtual string GetDescription(string formattingString, bool newAttributesOnly, bool newObjectsOnly)
        {
            String oIDs = null, oNames = null, aIDs = null, aNames = null;
            bool nedefault = false;
            if (formattingString.Contains("oIDs"))
            {
                oIDs = this.GetObjectIDs(newObjectsOnly);
                if (oIDs != "{}")
                    nedefault = true;
                formattingString = formattingString.Replace("oIDs", oIDs);
            }

            if (formattingString.Contains("oNames"))
            {
                oNames = this.GetObjectNames(newObjectsOnly);
                if (oNames != "{}")
                    nedefault = true;
                formattingString = formattingString.Replace("oNames", oNames);
            }

            if (formattingString.Contains("aIDs"))
            {
                aIDs = this.GetAttributeIDs(newAttributesOnly);
                if (aIDs != "{}")
                    nedefault = true;
                formattingString = formattingString.Replace("aIDs", aIDs);
            }

            if (formattingString.Contains("aNames"))
            {
                aNames = this.GetAttributeNames(newAttributesOnly);
                if (aNames != "{}")
                    nedefault = true;
                formattingString = formattingString.Replace("aNames", aNames);
            }

            if (!nedefault)
            {
                if ((!formattingString.Contains("conceptID")) || (formattingString.Contains("aCount")) || (formattingString.Contains("oCount")))
                {
                    return "";
                }
            }

            // Numbers are substituted only after the emptiness check, so that check still sees the
            // raw placeholders.
            formattingString = formattingString.Replace("conceptID", this.id.ToString());
            formattingString = formattingString.Replace("aCount", this.Intent.Count.ToString());
            formattingString = formattingString.Replace("oCount", this.Extent.Count.ToString());
            
            return formattingString;
        }

        /// <summary>
        /// Lists the fuzzy IDs of the ancestor's attributes whose ID is missing from this intent,
        /// sorted and joined with "," and no space. For example, ancestor {a,b,c} and this {a} give
        /// "{b,c}". Returns null, not "{}", when nothing is added.
        /// </summary>
        public virtual string GetAncestorsAddedAttributeIDs(Concept ancestor)
        {
            StringBuilder retList = new StringBuilder();
            // The array is sized by the count difference. That matches the number of added
            // attributes only when every attribute ID here also appears in the ancestor's intent.
            string[] attr = new string[ancestor.Intent.Count - this.Intent.Count];
            int count = 0;

            foreach (AttributeFuzzyAssociation attribute in ancestor.Intent)
            {
                if (!this.Intent.Contains(attribute.Attribute.ID))
                {
                    attr[count++] = attribute.GetFuzzyID();
                }
            }

            if (count != 0)
            {
                retList.Append("{");
                Array.Sort(attr);
                retList.Append(String.Join(",", attr));
                retList.Append("}");
                return retList.ToString();
            }
            return
                null;
        }

        /// <summary>
        /// Same as GetAncestorsAddedAttributeIDs but uses fuzzy names, and also returns null when
        /// nothing is added.
        /// </summary>
        public virtual string GetAncestorAddedAttributeNames(Concept ancestor)
        {
            StringBuilder retList = new StringBuilder();
            string[] attr = new string[ancestor.Intent.Count - this.Intent.Count];
            int count = 0;

            foreach (AttributeFuzzyAssociation attribute in ancestor.Intent)
            {
                if (!this.Intent.Contains(attribute.Attribute.ID))
                {
                    attr[count++] = attribute.GetFuzzyName();
                }
            }

            if (count == 0)
            {
                return null;
            }
            else
            {
                retList.Append("{");
                Array.Sort(attr);
                retList.Append(String.Join(",", attr));
                retList.Append("}");
                return retList.ToString();
            }
        }

        /// <summary>
        /// Returns the sorted fuzzy IDs of the intent as "{x, y}", or "{}" when it is empty. With
        /// newOnly, any entry whose exact fuzzy string also appears in a successor's intent is
        /// dropped. Matching is by text, so "b(0.5)" here survives a successor holding "b".
        /// </summary>
        public String GetAttributeIDs(bool newOnly)
        {
            StringBuilder retList = new StringBuilder();
            System.Collections.ObjectModel.Collection<String> attrs =
                new System.Collections.ObjectModel.Collection<String>();

            foreach (AttributeFuzzyAssociation attr in this.Intent)
            {
                attrs.Add(attr.GetFuzzyID());
            }

            if (newOnly)
            {
                foreach (Concept successor in this.Successors)
                {
                    foreach (AttributeFuzzyAssociation succAttr in successor.Intent)
                    {
                        if (attrs.Contains(succAttr.GetFuzzyID()))
                        {
                            attrs.Remove(succAttr.GetFuzzyID());
                        }
                    }
                }
            }

            retList.Append("{");
            String[] attrsArr = new String[attrs.Count];
            attrs.CopyTo(attrsArr, 0);
            // Array.Sort on strings uses culture-aware comparison, which sets the order of the
            // output.
            Array.Sort(attrsArr);
            retList.Append(String.Join(", ", attrsArr));
            retList.Append("}");

            return retList.ToString();
        }

        /// <summary>
        /// Name counterpart of GetAttributeIDs, with the same newOnly filter against successors.
        /// </summary>
        public String GetAttributeNames(bool newOnly)
        {
            StringBuilder retList = new StringBuilder();
            System.Collections.ObjectModel.Collection<String> attrs =
                new System.Collections.ObjectModel.Collection<String>();

            foreach (AttributeFuzzyAssociation attr in this.Intent)
            {
                attrs.Add(attr.GetFuzzyName());
            }

            if (newOnly)
            {
                foreach (Concept successor in this.Successors)
                {
                    foreach (AttributeFuzzyAssociation succAttr in successor.Intent)
                    {
                        if (attrs.Contains(succAttr.GetFuzzyName()))
                        {
                            attrs.Remove(succAttr.GetFuzzyName());
                        }
                    }
                }
            }

            retList.Append("{");
            String[] attrsArr = new String[attrs.Count];
            attrs.CopyTo(attrsArr, 0);
            Array.Sort(attrsArr);
            retList.Append(String.Join(", ", attrsArr));
            retList.Append("}");

            return retList.ToString();
        }

        /// <summary>
        /// Returns the sorted fuzzy IDs of the extent as "{x, y}". With newOnly the filter runs
        /// against ancestors instead of successors: any object also found, by exact fuzzy string,
        /// in an ancestor's extent is dropped.
        /// </summary>
        public String GetObjectIDs(bool newOnly)
        {
            StringBuilder retList = new StringBuilder();
            System.Collections.ObjectModel.Collection<String> objs =
                new System.Collections.ObjectModel.Collection<String>();

            foreach (ObjectFuzzyAssociation obj in this.extent)
            {
                objs.Add(obj.GetFuzzyID());
            }

            if (newOnly)
            {
                foreach (Concept anc in this.Ancestors)
                {
                    foreach (ObjectFuzzyAssociation ancObj in anc.Extent)
                    {
                        if (objs.Contains(ancObj.GetFuzzyID()))
                        {
                            objs.Remove(ancObj.GetFuzzyID());
                        }
                    }
                }
            }

            retList.Append("{");
            String[] objsArr = new String[objs.Count];
            objs.CopyTo(objsArr, 0);
            Array.Sort(objsArr);
            retList.Append(String.Join(", ", objsArr));
            retList.Append("}");

            return retList.ToString();
        }

        /// <summary>
        /// Name counterpart of GetObjectIDs, filtering against the ancestors' extents.
        /// </summary>
        public String GetObjectNames(bool newOnly)
        {
            StringBuilder retList = new StringBuilder();
            System.Collections.ObjectModel.Collection<String> objs =
                new System.Collections.ObjectModel.Collection<String>();

            foreach (ObjectFuzzyAssociation obj in this.extent)
            {
                objs.Add(obj.GetFuzzyName());
            }

            if (newOnly)
            {
                foreach (Concept anc in this.Ancestors)
                {
                    foreach (ObjectFuzzyAssociation ancObj in anc.Extent)
                    {
                        if (objs.Contains(ancObj.GetFuzzyName()))
                        {
                            objs.Remove(ancObj.GetFuzzyName());
                        }
                    }
                }
            }

            retList.Append("{");
            String[] objsArr = new String[objs.Count];
            objs.CopyTo(objsArr, 0);
            Array.Sort(objsArr);
            retList.Append(String.Join(", ", objsArr));
            retList.Append("}");

            return retList.ToString();
        }

        #endregion

        /// <summary>
        /// The string methods iterate these collections, so they expect the setters to be given
        /// non-null values.
        /// </summary>
        public ObjectFuzzyAssociations Extent
        {
            get { return extent; }
            set { extent = value; }
        }

        public AttributeFuzzyAssociations Intent
        {
            get { return intent; }
            set { intent = value; }
        }

        /// <summary>
        /// ID is the key in every ConceptsCollection that holds this concept, so change it only
        /// before adding the concept to one. GetDescription prints it for conceptID.
        /// </summary>
        public int ID
        {
            get { return id; }
            set { id = value; }
        }

        public ConceptsCollection Ancestors
        {
            get { return ancestors; }
            set { ancestors = value; }
        }

        public ConceptsCollection Successors
        {
            get { return successors; }
            set { successors = value; }
        }
    }
}
