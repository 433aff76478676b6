/*
 * Builds crisp concepts, each an extent of objects and an intent of attributes, from
 * comma-separated ID lists or from a parent concept. The constructor calls the virtual InitClass,
 * which subclasses replace to set up their own list and helper. The lookup methods turn IDs into
 * concept objects and attributes using the helper's used context. CreateSingleConcept assembles or
 * derives the concept and may append it to m_lstConcept.
 */
using System;
using System.Collections.Generic;
using LANRERIA.ContextClasses;
using LANRERIA.Navigation;
using LANRERIA.Navigation.BaseClass;

namespace LANRERIA.Navigation
{
    /// <summary>
    /// Trida pro zajisteni vztakhu konceptu
    /// </summary>
    internal class KonceptySvazu
    {
        /// <summary>
        /// uchovava nalezeny koncept ( obsahuje na atributy a objekty )
        /// </summary>
        internal List<Concept> m_lstConcept = null;

        /// <summary>
        /// pomocna trida pro praci s objekty na atributy
        /// </summary>
        public NavigationHelper KontextHelper = null;
        /// <summary>
        /// InitClass is virtual and runs here, before any subclass constructor body.
        /// </summary>
        public KonceptySvazu()
        {
            InitClass();
        }

        protected virtual void InitClass()
        {
            m_lstConcept = new List<Concept>();
            KontextHelper = new NavigationHelper();
        }

        /// <summary>
        ///  Vygeneruje informace o objektu ( Jmeno )
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        protected virtual ConceptObject GetObjectInfo(int id)
        {
            // Linear scan of the context objects; the object's name goes into Description, and
            // null is returned for an unknown ID.
            ConceptObject obj = null;

            foreach (ContextObject cobj in KontextHelper.UsedContext.CObjects)
            {
                if (cobj.OID == id)
                {
                    obj = new ConceptObject();
                    obj.ObjectID = id;
                    obj.Description = cobj.Name;
                    return obj;
                }
            }
            return null;
        }

        /// <summary>
        /// Vygeneruje informace o atributu  ( Jmeno, poznamka)
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        protected virtual ConceptAttribute GetAttributeInfo(int id)
        {
            // Returns a new attribute for the first context attribute whose AID matches, or null
            // if none does.
            ConceptAttribute att = null;

            foreach (ContextAtribut cat in KontextHelper.UsedContext.CAtributes)
            {
                if (cat.AID == id)
                {
                    att = new ConceptAttribute(id, cat.AtributeName, cat.Description);
                    return att;
                }
            }

            return null;
        }

        /// <summary>
        /// Vytvori specificky koncept definovany zadanejmi vstupy
        /// </summary>
        /// <remarks>
        /// Bud vytvori spojeni z retezcu oddelenemi znakem a nebo prunikem 
        /// retezcu s jiz dosud nastavenymi informacemi konceptu.
        /// Pomoci "," se oddeluji jednotlive cisla ( jenz znazorni objekty nebo atributy )
        /// </remarks>
        /// <param name="objects">objekty jako cisla oddelene ","</param>
        /// <param name="attributs">atributy jako cisla ogeddelene ","</param>
        ///  <param name="conConcept">je-li NULL -> vytvori se umělý koncept -> je pouzit v pripade vytvareni skutehnyho konceptu</param>
        /// <param name="hidden">priznak zda je miniaplikace skryta</param>
        /// <returns></returns>
        internal virtual Concept CreateSingleConcept(string objects, string attributs, Concept conConcept, bool general, bool hidden, bool addTolist)
        {
            Concept con = new Concept();
            // OID is the list count plus one, so it only advances when concepts are stored with
            // addTolist.
            con.OID = m_lstConcept.Count + 1;
            con.Hidden = hidden;
            string[] extIDs = objects.Split(',');
            string[] intIDs = attributs.Split(',');

            if (conConcept == null)
            {
                // Manual case: each ID >= 0 is looked up and added. An ID unknown to the context
                // adds a null entry, and a duplicate ID adds the member twice.
                if (extIDs.Length > 0)
                {
                    int ID = -1;
                    ConceptObject cObject = null;
                    foreach (string s in extIDs)
                    {
                        ID = int.Parse(s);
                        if (ID >= 0)
                        {
                            cObject = GetObjectInfo(ID);
                            con.Extents.ConceptObjects.Add(cObject);
                        }
                    }

                }
                if (intIDs.Length > 0)
                {
                    int ID = -1;
                    ConceptAttribute cAttribute = null;
                    foreach (string s in intIDs)
                    {
                        ID = int.Parse(s);
                        if (ID >= 0)
                        {
                            cAttribute = GetAttributeInfo(ID);
                            con.Intents.ConceptAttributes.Add(cAttribute);
                        }
                    }
                }
            }
            else
            {
                // General case: keeps the parent's objects (the same instances, not copies),
                // appends the listed objects and drops the listed attributes. Example: parent
                // intent {1,2,3} with attributs "2" gives intent {1,3}.
                if (general)
                {
                    foreach (ConceptObject cObj in conConcept.Extents.ConceptObjects)
                    {
                        con.Extents.ConceptObjects.Add(cObj);
                    }

                    if (extIDs.Length > 0)
                    {
                        int ID = -1;
                        ConceptObject cObject = null;
                        foreach (string s in extIDs)
                        {
                            ID = int.Parse(s);
                            if (ID >= 0)
                            {
                                cObject = GetObjectInfo(ID);
                                con.Extents.ConceptObjects.Add(cObject);
                            }
                        }

                    }
                    Dictionary<int, object> d = null;
                    if (intIDs.Length > 0)
                    {
                        // Split always returns at least one element, so d is always created. A
                        // duplicate ID in the list makes Add throw.
                        d = new Dictionary<int, object>(intIDs.Length);
                        int ID = -1;
                        foreach (string s in intIDs)
                        {
                            ID = int.Parse(s);
                            if (ID >= 0)
                            {
                                d.Add(ID, null);
                            }
                        }
                    }

                    foreach (ConceptAttribute cAtt in conConcept.Intents.ConceptAttributes)
                    {
                        if (!d.ContainsKey(cAtt.AttributeID))
                        {
                            con.Intents.ConceptAttributes.Add(cAtt);
                        }
                    }
                }
                else
                {
                    // Specific case: keeps the parent's attributes, appends the listed ones and
                    // drops the listed objects from the parent's extent.
                    foreach (ConceptAttribute cAtt in conConcept.Intents.ConceptAttributes)
                    {
                        con.Intents.ConceptAttributes.Add(cAtt);
                    }
                    if (intIDs.Length > 0)
                    {
                        int ID = -1;
                        ConceptAttribute cAttribute = null;
                        foreach (string s in intIDs)
                        {
                            ID = int.Parse(s);
                            if (ID >= 0)
                            {
                                cAttribute = GetAttributeInfo(ID);
                                con.Intents.ConceptAttributes.Add(cAttribute);
                            }
                        }
                    }
                    Dictionary<int, object> d = null;
                    if (extIDs.Length > 0)
                    {
                        d = new Dictionary<int, object>(extIDs.Length);
                        int ID = -1;
                        foreach (string s in extIDs)
                        {
                            ID = int.Parse(s);
                            if (ID >= 0)
                            {
                                d.Add(ID, null);
                            }
                        }
                    }
                    foreach (ConceptObject cObj in conConcept.Extents.ConceptObjects)
                    {
                        if (!d.ContainsKey(cObj.ObjectID))
                        {
                            con.Extents.ConceptObjects.Add(cObj);
                        }
                    }
                }


            }
            if (addTolist)
            {
                m_lstConcept.Add(con);
            }

            // The caller gets the concept whether or not it was stored.
            return con;
        }
    }
}
