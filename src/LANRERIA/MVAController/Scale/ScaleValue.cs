/*
 * Defines the abstract base for one value on a scale. Subclasses supply the text form and a copy
 * of themselves, while the base keeps a description, a numeric ID and an ordered list of
 * ScaleRelation objects. The XmlInclude list names each closed generic SingleScaleValue and
 * IntervalScaleValue type that XmlSerializer may meet through a ScaleValue reference, so a new
 * generic argument must also be added there before it can be serialized. The static
 * GetSupportedValueTypes returns a list of value type names taken from Scale.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace LANRERIA.MVAController.Scale
{
   /// <summary>
   /// Základní třída pro definici hodnoty
   /// </summary>
   [Serializable]
	[XmlInclude(typeof(SingleScaleValue<System.DateTime>))]
	[XmlInclude(typeof(IntervalScaleValue<System.DateTime>))]
	[XmlInclude(typeof(SingleScaleValue<System.Boolean>))]
	[XmlInclude(typeof(IntervalScaleValue<System.String>))]
	[XmlInclude(typeof(SingleScaleValue<System.String>))]
	[XmlInclude(typeof(SingleScaleValue<System.Int64>))]
	[XmlInclude(typeof(IntervalScaleValue<System.Int32>))]
	[XmlInclude(typeof(SingleScaleValue<System.Int16>))]
	[XmlInclude(typeof(IntervalScaleValue<System.Int16>))]
	[XmlInclude(typeof(SingleScaleValue<System.Int32>))]
	[XmlInclude(typeof(SingleScaleValue<System.Double>))]
	[XmlInclude(typeof(IntervalScaleValue<System.Int64>))]
	[XmlInclude(typeof(IntervalScaleValue<System.Double>))]
	[XmlInclude(typeof(SingleScaleValue<System.Char>))]
	[XmlInclude(typeof(IntervalScaleValue<System.Char>))]
   public abstract class ScaleValue
	{
		#region Private values

		private string m_Description = null;
		private List<ScaleRelation> m_ScaleRelations = null;

		#endregion

		#region Abstract and virtual methods

      /// <summary>
      /// Vrací string reprezentaci hodnoty
      /// </summary>
      /// <returns>Hodnota charakteristiky</returns>
		public abstract override string ToString();

      /// <summary>
      /// Vrací nový objekt s obsahem stejným jako u tohoto objektu
      /// </summary>
      /// <returns>Klonovaný objekt</returns>
		public abstract ScaleValue Clone();
		#endregion

		#region Properties

		/// <summary>
		/// Written as an XML attribute named Description, so it round-trips through XmlSerializer
		/// together with the ID.
		/// </summary>
		[XmlAttribute(AttributeName = "Description")]
		public string Description
		{
			get
			{
				return m_Description;
			}
			set
			{
				m_Description = value;
			}
		}

		/// <summary>
		/// Protected, so subclasses may assign it without going through the property. It holds -1
		/// until something sets it.
		/// </summary>
		protected int m_ScaleValueOID = -1;

		#endregion

		#region Constructors

      /// <summary>
      /// Konstruktor pro hodnotu
      /// </summary>
		public ScaleValue()
      {
			// The relation list is created here and no shown code replaces it. ScaleRelations and
			// RelationCount therefore work on every instance, including instances that
			// XmlSerializer builds through this constructor.
			m_ScaleRelations = new List<ScaleRelation>();
      }

		#endregion

		#region Properties

		/// <summary>
		/// Not serialized and has no setter, so a deserialized value starts with an empty relation
		/// list.
		/// </summary>
		[XmlIgnore]
		public List<ScaleRelation> ScaleRelations
		{
			get
			{
				return m_ScaleRelations;
			}
		}

		public int RelationCount
		{
			get
			{
				return m_ScaleRelations.Count;
			}
		}

		[XmlAttribute( AttributeName = "ID" )]
		public int ScaleValueOID
		{
			get
			{
				return m_ScaleValueOID;
			}
			set
			{
				m_ScaleValueOID = value;
			}
		}

		#endregion

		#region Internal void methods

		internal void AddRelation(ScaleRelation relace)
		{
			m_ScaleRelations.Add(relace);
		}

		internal void DeleteRelation(ScaleRelation relace)
		{
			m_ScaleRelations.Remove(relace);
			relace = null;
		}

		/// <summary>
		/// A null oldRelation appends the relation. Otherwise the relation is inserted at
		/// oldRelation's index, so oldRelation must already be in the list, because Insert throws
		/// ArgumentOutOfRangeException on the -1 that IndexOf returns for a missing item.
		/// </summary>
		internal void InsertRelation(ScaleRelation oldRelation, ScaleRelation relation)
		{
			if (oldRelation == null)
			{
				AddRelation(relation);
			}
			else
			{
				int indexOld = m_ScaleRelations.IndexOf(oldRelation);
				m_ScaleRelations.Insert(indexOld, relation);
			}
		}

		#endregion

      /// <summary>
      /// Metoda sloužící získaní podporovaných datových typů
      /// </summary>
      /// <returns>Seznam string reprezentací all datových typů</returns>
      public static List<string> GetSupportedValueTypes()
      {
          // Builds a new list on each call, so callers may change it without affecting later
          // calls. The six entries come from constants on Scale, in this fixed order.
          List<string> suppValues = new List<string>();
          suppValues.Add( Scale.coString );
          suppValues.Add( Scale.coBoolean );
          suppValues.Add( Scale.coLong );
          suppValues.Add( Scale.coDouble );
          suppValues.Add( Scale.coDatum );
          suppValues.Add( Scale.coCas );
          return suppValues;
      }
	}
}
