using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using LANRERIA.MVAController.Scale;

namespace LANRERIA.MVAController
{
   /// <summary>
   /// Třída sloužící jako kontejner pro MVA atributy
   /// </summary>
   [Serializable]
   [XmlInclude(typeof(LANRERIA.MVAController.Scale.Scale))]
   [XmlInclude(typeof(LANRERIA.MVAController.Scale.FuzzyScale))]
   [XmlInclude(typeof(LANRERIA.MVAController.ManyValuedAtribute))]
   public class MultiValueController
   {
      /// <summary>
      /// The XML serializer uses the public ManyValuedAtributes property, not this field.
      /// </summary>
      [NonSerialized]
      private List<ManyValuedAtribute> m_ManyValuedAtributes = null;

      /// <summary>
      /// Prázdný konstruktor pro serializaci
      /// </summary>
      public MultiValueController()
      {
         // The list must exist before deserialization, because XmlSerializer adds items to the
         // list a get-only collection property returns.
         m_ManyValuedAtributes = new List<ManyValuedAtribute>();
      }

      /// <summary>
      /// Propery na vnitřní seznam mnohoatributů controleru
      /// </summary>
      public List<ManyValuedAtribute> ManyValuedAtributes
      {
         get
         {
            return m_ManyValuedAtributes;
         }
      }

      /// <summary>
      /// Počet mnohoatributů v controleru
      /// </summary>
      public int MVACount
      {
         get
         {
            return m_ManyValuedAtributes.Count;
         }
      }

      /// <summary>
      /// Metoda nahrávající do controleru MVA atribut
      /// </summary>
      /// <param name="addMVAtribute">MVA atribut</param>
      public void AddMVAtribute( ManyValuedAtribute addMVAtribute )
      {
         // Duplicates are not checked; the same attribute can be added twice.
         if (addMVAtribute == null)
         {
            throw new ArgumentNullException("Není zadán objekt pro přidání do seznamu");
         }

         this.m_ManyValuedAtributes.Add(addMVAtribute);
      }

      /// <summary>
      /// Metoda k smazání MVA atributu
      /// </summary>
      /// <param name="deleteMVAtribute">Atribut pro smazání</param>
      public void DeleteMVAtribute( ManyValuedAtribute deleteMVAtribute )
      {
         if (deleteMVAtribute == null)
         {
            throw new ArgumentNullException("Není zadán objekt pro smazání");
         }

         // Removes only the first matching entry; an attribute not in the list is silently
         // ignored.
         this.m_ManyValuedAtributes.Remove(deleteMVAtribute);
      }

      /// <summary>
      /// Metoda k vložení MVA Atributu do controleru
      /// </summary>
      /// <param name="oldMVAtribute">Atribut portu</param>
      /// <param name="insertMVAtribute">Atribut, který se vkládá</param>
      public void InsertMVAtribute( ManyValuedAtribute oldMVAtribute, ManyValuedAtribute insertMVAtribute )
      {
         if (insertMVAtribute == null)
         {
            throw new ArgumentNullException("Není zadán objekt pro vložení do seznamu");
         }

         if (oldMVAtribute == null)
         {
            this.AddMVAtribute( insertMVAtribute );
         }
         else
         {
            int indexOld = m_ManyValuedAtributes.IndexOf( oldMVAtribute );

            // When the old attribute is missing (-1), the new one is appended at the end.
            if (indexOld < 0)
            {
               this.AddMVAtribute( insertMVAtribute );
            }
            else
            {
               // The new attribute takes the old one's position: old at index 2 means new at 2,
               // old moves to 3.
               this.m_ManyValuedAtributes.Insert( indexOld, insertMVAtribute );
            }
         }
      }

      /// <summary>
      /// Metoda pro získání seznamu několikahodnotových atributů daného typu
      /// </summary>
      /// <param name="type">Typ pro získání seznamu</param>
      /// <returns>Seznam několikahodnotových atributů</returns>
      public List<ManyValuedAtribute> GetMVAtributesByTypeValue(string type )
      {
         // Only an empty string is rejected; null passes and matches attributes whose ValueType is
         // null.
         if (type == "")
         {
            throw new ArgumentNullException( "Není zadán typ pro výběr ze seznamu" );
         }

         // Returns null for an empty controller, but an empty list when nothing matches, so
         // callers must handle both.
         if (MVACount > 0)
         {
            List<ManyValuedAtribute> mVAtributes = new List<ManyValuedAtribute>();

            foreach (ManyValuedAtribute mVAtribute in this.m_ManyValuedAtributes)
            {
               if (mVAtribute.ValueType == type)
               {
                  mVAtributes.Add( mVAtribute );
               }
            }

            return mVAtributes;
         }

         return null;
      }

      /// <summary>
      /// Metoda pro vytvoření nového Mnohoatributu
      /// </summary>
      /// <returns>Vytvořený mnohoatribut</returns>
      public ManyValuedAtribute CreateNewMVAAtribute()
      {
         ManyValuedAtribute mVAAtribute = new ManyValuedAtribute();
         // The attribute is not added here, so two calls without adding give the same OID.
         mVAAtribute.MVAOID = this.GetNewOID();
         return mVAAtribute;
      }

      /// <summary>
      /// Metoda k získaní následujícího OID v pro MVA atribut
      /// </summary>
      /// <returns>Následující OID</returns>
      public int GetNewOID()
      {
         // Next OID is the highest existing OID plus one: OIDs 1, 4, 2 give 5. Gaps are not
         // reused, and an empty list gives 1.
         if( m_ManyValuedAtributes.Count == 0 )
         {
            return 1;
         }
         else
         {
            int oid = 0;
            foreach( ManyValuedAtribute mVAAtribute in m_ManyValuedAtributes )
            {
               if( mVAAtribute.MVAOID > oid )
               {
                  oid = mVAAtribute.MVAOID;
               }
            }

            return oid + 1;
         }
      }

      /// <summary>
      /// Inicializace načteného kontroleru
      /// </summary>
      public void InitConrollerAfterLoad()
      {
         // Call after loading so each attribute can rebuild state the serializer does not restore.
         foreach( ManyValuedAtribute mVAAtribute in m_ManyValuedAtributes )
         {
            mVAAtribute.InitMVAAfterLoad();
         }
      }

   }
}
