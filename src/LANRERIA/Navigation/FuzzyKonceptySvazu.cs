/*
 * Builds fuzzy concepts, whose objects and attributes each carry a truth value picked by index
 * from an array of truth values. It overrides InitClass to put the shared NavigationHelper into
 * fuzzy mode, and looks objects and attributes up in the helper's used context with its own
 * methods that return fuzzy types. CreateSingleConcept either assembles a concept from ID lists,
 * or derives one from a parent by cloning its members, adding or re-valuing listed ones and
 * dropping those whose truth value index equals minTVID. Concepts may be appended to m_lstConcept,
 * whose count supplies the next OID.
 */
using System;
using System.Collections.Generic;
using LANRERIA.ContextClasses;
using LANRERIA.Navigation;
using LANRERIA.Navigation.BaseClass;
using LANRERIA.TruthValues;

namespace LANRERIA.Navigation
{
    /// <summary>
    /// Slouzi jako pomocna trida pro vztahy mezi fuzzyConcepty
    /// </summary>
    internal class FuzzyKonceptySvazu : KonceptySvazu
    {
        /// <summary>
        /// Hides the base list with one typed for fuzzy concepts. Field initializers run before the
        /// base constructor, so this null is assigned first and the list later created by InitClass
        /// survives.
        /// </summary>
        internal List<FuzzyConcept> m_lstConcept = null;
        public FuzzyKonceptySvazu()
        {
        }

        /// <summary>
        /// Called from the base constructor, before this class's constructor body runs, so it
        /// replaces the base setup rather than adding to it.
        /// </summary>
        protected override void InitClass()
        {
            m_lstConcept = new List<FuzzyConcept>();
            KontextHelper = new NavigationHelper();
            // The fuzzy flag is set on the helper before CreateFuzzyObjectData is called.
            KontextHelper.Fuzzy = true;
            KontextHelper.CreateFuzzyObjectData();
        }

        /// <summary>
        /// Vytvori fuzzyKoncept
        /// </summary>
        /// <param name="poleTV"></param>
        /// <param name="objects"></param>
        /// <param name="idTVObjects"></param>
        /// <param name="attributs"></param>
        /// <param name="idTVAttributes"></param>
        /// <param name="conConcept"></param>
        /// <param name="general"></param>
        /// <param name="hidden"></param>
        /// <param name="addTolist"></param>
        /// <param name="minTVID"></param>
        /// <param name="maxTVID"></param>
        /// <returns></returns>
        internal virtual FuzzyConcept CreateSingleConcept(TruthValue[] poleTV, string objects, string idTVObjects, string attributs, string idTVAttributes, FuzzyConcept conConcept, bool general, bool hidden, bool addTolist, int minTVID, int maxTVID)
        {

            FuzzyConcept con = new FuzzyConcept();
            // OIDs follow the list count, so with 3 stored concepts the new one gets 4; when
            // addTolist is false the count does not grow, and the next concept repeats the same
            // OID.
            con.OID = m_lstConcept.Count + 1;
            con.Hidden = hidden;
            // Split always yields at least one element, so the Length checks below always pass.
            // Every entry must parse as an integer, and the ID and truth value strings are
            // parallel arrays read at the same position.
            string[] extIDs = objects.Split(',');
            string[] intIDs = attributs.Split(',');
            string[] extIDTV = idTVObjects.Split(',');
            string[] intIDTV = idTVAttributes.Split(',');

            if (conConcept == null)
            {
                #region Koncept zadan rucne
                if (extIDs.Length > 0)
                {
                    int ID              = -1;
                    FuzzyConceptObject fo    = null;
                    int   pos = 0;
                    int   TVID;

                    // Manual case: each ID with ID >= 0 is looked up fresh in the context and
                    // given poleTV[TVID]. A negative ID is skipped, but its position in the truth
                    // value list is still consumed. Example: objects "5,-1" with idTVObjects "2,0"
                    // add only object 5, valued poleTV[2].
                    foreach (string s in extIDs)
                    {
                        ID      = int.Parse(s);
                        TVID    = int.Parse(extIDTV[pos]);
                        
                        if (ID >= 0)
                        {
                            // Returns null for an ID absent from the used context, and the
                            // property set on the next line then throws, so every listed ID must
                            // exist there.
                            fo                  = (FuzzyConceptObject)GetObjectInfo(ID);
                            fo.TruthValueID     = poleTV[TVID].TruthValueOID;
                            fo.TruthValue       = poleTV[TVID].ValueString;
                            con.Extents.ConceptObjects.Add(fo);
                        }
                        pos++;
                    }

                }
                if (intIDs.Length > 0)
                {
                    int ID = -1;
                    FuzzyConceptAttribute cAttribute = null;
                    int pos = 0;
                    int TVID;
                    foreach (string s in intIDs)
                    {
                        ID = int.Parse(s);
                        TVID = int.Parse(intIDTV[pos]);
                        
                        if (ID >= 0)
                        {
                            cAttribute = (FuzzyConceptAttribute)GetAttributeInfo(ID);
                            cAttribute.TruthValue = poleTV[TVID].ValueString;
                            cAttribute.TruthValueID = poleTV[TVID].TruthValueOID;
                            con.Intents.ConceptAttributes.Add(cAttribute);
                        }

                        pos++;
                    }
                }
                #endregion
            }
            else
            {
                #region Obecnejsi koncept
                // General case: starts from clones of the parent's objects and attributes, adds or
                // re-values the listed objects, and lowers or removes the listed attributes.
                if (general)
                {

                    FuzzyConceptObject ncFO = null;
                    Dictionary<int, FuzzyConceptObject> dObjectsFO = new Dictionary<int, FuzzyConceptObject>();
                    foreach (FuzzyConceptObject fOObj in conConcept.Extents.ConceptObjects)
                    {
                        ncFO = fOObj.Clone();
                        con.Extents.ConceptObjects.Add(ncFO);
                        // Indexes the clones by ObjectID so listed objects update the copy instead
                        // of being added twice; duplicate IDs in the parent make Add throw.
                        dObjectsFO.Add(ncFO.ObjectID, ncFO);
                    }

                    if (extIDs.Length > 0)
                    {
                        int ID = -1;
                
                        FuzzyConceptObject fatherFo = null;

                        int pos = 0;
                        int TVID;

                        foreach (string s in extIDs)
                        {
                            TVID = int.Parse(extIDTV[pos]);
                            ID = int.Parse(s);

                            if (ID >= 0)
                            {
                                // An object missing from the parent is fetched fresh and appended;
                                // an existing one reuses its clone, and both get the listed truth
                                // value.
                                if ( dObjectsFO.ContainsKey(ID) == false)
                                {
                                    fatherFo                = (FuzzyConceptObject)GetObjectInfo(ID);
                                    con.Extents.ConceptObjects.Add(fatherFo);
                                }
                                else
                                {
                                    fatherFo = dObjectsFO[ID];
                                }
                                fatherFo.TruthValueID   = poleTV[TVID].TruthValueOID;
                                fatherFo.TruthValue     = poleTV[TVID].ValueString;
                            }
                            pos++;
                        }

                    }
                    // Attribute clones are kept only in the dictionary, and the intent is filled
                    // from it at the end, so removals take effect.
                    Dictionary<int, FuzzyConceptAttribute> dAttributes = new Dictionary<int, FuzzyConceptAttribute>();
                    FuzzyConceptAttribute ncFA = null;
                    foreach (FuzzyConceptAttribute fAtt in conConcept.Intents.ConceptAttributes)
                    {
                        ncFA = fAtt.Clone();
                        dAttributes.Add(ncFA.AttributeID, ncFA);
                    }
                    if (intIDs.Length > 0)
                    {
                        int ID = -1;
                        int pos = 0;
                        int TVID;
                        foreach (string s in intIDs)
                        {
                            ID = int.Parse(s);
                            TVID = int.Parse(intIDTV[pos]);
                            
                            //pretizeni hodnot
                            if (ID >= 0)
                            {
                                // A negative truth value index leaves the attribute unchanged. An
                                // index equal to minTVID drops it. Any other index overwrites its
                                // value, which needs the ID to be among the parent's attributes or
                                // the indexer throws. Example: parent attributes {1,2,3},
                                // attributs "2,3", idTVAttributes "0,4" and minTVID 0 give intent
                                // {1,3}, with 3 valued poleTV[4].
                                if (TVID >= 0)
                                {
                                    if (TVID == minTVID)
                                    {
                                        dAttributes.Remove(ID);

                                    }
                                    else
                                    {

                                        ncFA = dAttributes[ID];
                                        if (ncFA != null)
                                        {
                                            ncFA.TruthValueID = poleTV[TVID].TruthValueOID;
                                            ncFA.TruthValue = poleTV[TVID].ValueString;
                                        }
                                    }
                                }
                            }

                            pos++;

                        }
                    }
                    foreach (int i in dAttributes.Keys)
                    {
                        ncFA = dAttributes[i];
                        if(ncFA != null)
                            con.Intents.ConceptAttributes.Add(ncFA);
                    }

                }
                else
                {
                    // Specific case, mirroring the general one: attributes are cloned and added or
                    // re-valued from the list, while listed objects are lowered or removed.
                    FuzzyConceptAttribute ncFA = null;
                    Dictionary<int, FuzzyConceptAttribute> dAttributes = new Dictionary<int, FuzzyConceptAttribute>();
                    foreach (FuzzyConceptAttribute fAtt in conConcept.Intents.ConceptAttributes)
                    {
                        ncFA = fAtt.Clone();
                        con.Intents.ConceptAttributes.Add(ncFA);
                        dAttributes.Add(ncFA.AttributeID, ncFA);
                    }
                    if (intIDs.Length > 0)
                    {
                        int ID = -1;
                        int pos = 0;
                        int TVID;
                        foreach (string s in intIDs)
                        {
                            TVID = int.Parse(intIDTV[pos]);
                            ID = int.Parse(s);

                            if (ID >= 0)
                            {
                                // An attribute that the parent lacks is fetched from the context
                                // and appended before receiving its truth value.
                                if (dAttributes.ContainsKey(ID) == false)
                                {
                                    //Attirbute kdyby nahodou nebyl v case vytvoreni Fathera

                                    ncFA = (FuzzyConceptAttribute)GetAttributeInfo(ID);
                                    con.Intents.ConceptAttributes.Add(ncFA);
                                }
                                else
                                {
                                    ncFA = dAttributes[ID];
                                }
                                ncFA.TruthValueID = poleTV[TVID].TruthValueOID;
                                ncFA.TruthValue = poleTV[TVID].ValueString;
                            }

                            pos++;
                        }
                    }
                    FuzzyConceptObject fo = null;
                    Dictionary<int, FuzzyConceptObject> dObjects = new Dictionary<int, FuzzyConceptObject>();
                    foreach (FuzzyConceptObject fObj in conConcept.Extents.ConceptObjects)
                    {
                        fo = fObj.Clone();
                        dObjects.Add(fo.ObjectID, fo);
                    }

                    // Tests the raw string rather than the split array, so an empty objects string
                    // skips this loop entirely.
                    if (objects.Length > 0)
                    {
                        int ID = -1;
                        int pos = 0;
                        int TVID;

                        foreach (string s in extIDs)
                        {
                            TVID = int.Parse(extIDTV[pos]);
                            ID = int.Parse(s);
                            if (ID >= 0)
                            {
                                // Same rule as for attributes in the general case: index minTVID
                                // removes the object clone, other non-negative indexes overwrite
                                // its value.
                                if (TVID >= 0)
                                {
                                    if (TVID == minTVID)
                                    {
                                        dObjects.Remove(ID);

                                    }
                                    else
                                    {

                                        fo = dObjects[ID];
                                        if (fo != null)
                                        {
                                            fo.TruthValueID = poleTV[TVID].TruthValueOID;
                                            fo.TruthValue = poleTV[TVID].ValueString;
                                        }
                                    }
                                }
                            }
                            pos++;

                        }
                    }
                    foreach (int i in dObjects.Keys)
                    {
                        fo = dObjects[i];
                        if(fo != null)
                            con.Extents.ConceptObjects.Add(fo);
                    }
                }
                #endregion
            }
            if (addTolist)
            {
                m_lstConcept.Add(con);
            }
            // Runs after the optional list insert, so a stored concept and the returned one are
            // the same updated instance.
            con.UpdateCrisply(maxTVID);
            return con;
        }

        /// <summary>
        ///  Vygeneruje informace o objektu ( Jmeno )
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        protected new ConceptObject GetObjectInfo(int id)
        {
            FuzzyConceptObject obj = null;

            // Finds the first context object with the given OID and wraps its name in a
            // FuzzyConceptObject. Declared with new, so calls made inside this class get fuzzy
            // objects, which the casts in CreateSingleConcept rely on.
            ContextObject cobj = KontextHelper.UsedContext.CObjects.Find(delegate(ContextObject co) { return co.OID == id; });
            if (cobj != null)
            {
                obj = new FuzzyConceptObject(id, cobj.Name);
                
                return obj;
            }
            return null;
        }

        /// <summary>
        /// Vygeneruje informace o atributu  ( Jmeno, poznamka, pravdomostni hodnota)
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        protected new ConceptAttribute GetAttributeInfo(int id)
        {
            FuzzyConceptAttribute att = null;

            // Starts the attribute with a null truth value, which CreateSingleConcept fills in
            // afterwards. Returns null when no context attribute has the ID.
            ContextAtribut cat = KontextHelper.UsedContext.CAtributes.Find(delegate(ContextAtribut ca) { return ca.AID == id; });
            if (cat != null)
            {
                att = new FuzzyConceptAttribute(id, cat.AtributeName, cat.Description, null);
                return att;
            }

            return null;
        }


    }
}
