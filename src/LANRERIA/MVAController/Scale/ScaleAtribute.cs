/*
 * Holds one named scale attribute with a numeric ID, a description and an ordered list of
 * ScaleRelation objects. Instances are created only inside this assembly through the internal
 * constructors, and the relation list is changed only through the internal Add, Delete and Insert
 * methods. For XML, Name and the ID are written as attributes while the relation list is skipped,
 * so a deserialized instance starts with an empty relation list.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace LANRERIA.MVAController.Scale
{
	[Serializable]
	public class ScaleAtribute
	{
		#region Private value

		private string m_Name = null;
		private List<ScaleRelation> m_ScaleRelations = null;

		private string m_Description = null;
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
		/// Starts at -1 and is replaced either by the oid given to the two-argument constructor or
		/// through the setter.
		/// </summary>
		private int m_ScaleAtributeOID = -1;

		#endregion

		#region Constructors

		internal ScaleAtribute()
		{
			m_ScaleRelations = new List<ScaleRelation>();

		}

		/// <summary>
		/// Chains to the parameterless constructor first, so the relation list exists before the ID
		/// and name are set.
		/// </summary>
		internal ScaleAtribute(int oid, string name)
			: this()
		{
			m_ScaleAtributeOID = oid;
			m_Name = name;
		}

		#endregion

		#region Properties

		[XmlAttribute(AttributeName = "Name")]
		public string Name
		{
			get
			{
				return m_Name;
			}
			set
			{
				m_Name = value;
			}
		}

		[XmlAttribute( AttributeName = "ID" )]
		public int ScaleAtributeOID
		{
			get
			{
				return m_ScaleAtributeOID;
			}
			set
			{
				m_ScaleAtributeOID = value;
			}
		}

		/// <summary>
		/// Excluded from XML serialization and has no setter, so callers can only change the
		/// existing list in place.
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

		#endregion

		#region Overrides

		public override string ToString()
		{
			return m_Name;
		}

		#endregion

		#region Internal void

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
		/// With a null oldRelation the relation is appended. Otherwise it takes oldRelation's
		/// position and moves that item and later ones back. oldRelation must be in the list:
		/// IndexOf returns -1 for a missing item, and List.Insert throws
		/// ArgumentOutOfRangeException on -1.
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

		#region Public void methods

		/// <summary>
		/// Copies the description, name and ID but not the relations. The copy gets its own empty
		/// list, so changing either relation list leaves the other unchanged.
		/// </summary>
		public ScaleAtribute Clone()
		{
			ScaleAtribute scaleAtribute = new ScaleAtribute();
			scaleAtribute.m_Description = this.m_Description;
			scaleAtribute.m_Name = this.Name;
			scaleAtribute.ScaleAtributeOID = this.ScaleAtributeOID;

			return scaleAtribute;
		}

		#endregion
	}
}
