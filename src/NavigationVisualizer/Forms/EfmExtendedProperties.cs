/*
 * Shows a modal list of a concept's active extended properties, each aggregated over the data rows
 * that belong to the concept's objects. ShowExtendedProperties fills the fields before showing the
 * dialog, because the Shown handler reads them. The Shown handler lists each active item and seeds
 * its accumulator. CalculateAll then finds the data rows, either directly by object ID or through
 * a mapping table, and CalculateRow folds each row into every accumulator. FinalizeCalculate turns
 * sums into averages, and UpdateLvProperties adds the results as a second column.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using LANRERIA.Navigation.BaseClass;

namespace NavigationVisualizer.Forms
{
	public partial class EfmExtendedProperties : Form
	{

		#region Atributes

		List<ConceptExtendedInfo>	m_ExtendedInfo					= null;
		/// <summary>
		/// The active items in list order; the accumulation steps work only on these.
		/// </summary>
		List<ConceptExtendedInfo>	m_LstActive;
		LANRERIA.Navigation.BaseClass.Concept				m_Concept						= null;
		
		DataTable					m_SourceData					= null;
		DataTable					m_SrcMapping					= null;

		/// <summary>
		/// Divisor for averages: the number of matched mapping rows, or the concept's object count
		/// when no mapping is used.
		/// </summary>
		long						m_NumberDataRows 				= 0;
		#endregion

		public EfmExtendedProperties()
		{
			InitializeComponent();
		}

		public static void ShowExtendedProperties(Form owner, LANRERIA.Navigation.BaseClass.Concept concept, DataTable sourceData, DataTable srcMapping, List<ConceptExtendedInfo> cCInfo)
		{
			// The dialog is modal and is disposed by the using block once the user closes it.
			using (EfmExtendedProperties eep = new EfmExtendedProperties())
			{
				eep.m_ExtendedInfo		= cCInfo;
				eep.m_SourceData		= sourceData;
				eep.m_SrcMapping		= srcMapping;
				eep.m_Concept			= concept;
				eep.ShowDialog(owner);
			}
		}

		private void EfmExtendedProperties_Shown(object sender, EventArgs e)
		{
			m_LstActive = new List<ConceptExtendedInfo>();
			lvInfo.BeginUpdate();

			try
			{
				lvInfo.Items.Clear(); 

				foreach (ConceptExtendedInfo element in m_ExtendedInfo)
				{
					if (!element.Active)
						continue;
				
					ListViewItem lvItemActive = new ListViewItem();
					lvItemActive.Text = element.Name;
					lvItemActive.ToolTipText = element.Description;
					lvItemActive.Tag = element;
					lvInfo.Items.Add(lvItemActive);
				
					// Seeds each accumulator with a neutral start value: Max starts at
					// double.MinValue so any value beats it, Min starts at double.MaxValue, and
					// Count, Sum and AVG start at 0.
					if (element.ForAllFunction == GlobalFunctionEnum.FnMax)
					{
						element.Value = double.MinValue ;
						m_LstActive.Add(element);
					}
					else if (element.ForAllFunction == GlobalFunctionEnum.FnMin)
					{
						element.Value = double.MaxValue;
						m_LstActive.Add(element);
					}
					else
					{
						element.Value = 0.0;
						m_LstActive.Add(element);
					}
				}
			}
			finally
			{
				lvInfo.EndUpdate();
			}
			// With no objects, the list shows names only; no calculation runs and no value column
			// is added.
			if (m_Concept.ObjectsCount <= 0)
			{
				return;
			}

			// Lets the list paint before the calculation, which may take a while, runs.
			Application.DoEvents();
			CalculateAll();
			Application.DoEvents();
			UpdateLvProperties();
		}

		private void UpdateLvProperties()
		{
			lvInfo.BeginUpdate();
			try
			{
				foreach (ListViewItem lviTemp in lvInfo.Items)
				{
					ConceptExtendedInfo cCInfo = (lviTemp.Tag as ConceptExtendedInfo);
				
					// Adds the value as a new subitem in fixed-point format; it is called once,
					// after the calculation.
					lviTemp.SubItems.Add(String.Format("{0:F}", cCInfo.Value));
				}
			}
			finally
			{
				lvInfo.EndUpdate();
			}
		}

		private void CalculateAll()
		{
			if (m_SrcMapping != null && m_SrcMapping.Rows.Count > 0)
			{
				System.Text.StringBuilder sqlSB = new System.Text.StringBuilder();
				
				string headingMap = m_SrcMapping.Columns[0].ColumnName;
				
				foreach (ConceptObject objTemp in m_Concept.Extents.ConceptObjects)
				{
					// Builds an OR filter over the mapping table's first column. For IDs 3 and 7
					// and a column named Obj, this gives "(Obj = 3) OR (Obj = 7) OR "; the Remove
					// below cuts the trailing " OR ".
					sqlSB.Append(String.Format("({0} = {1}) OR ", headingMap, objTemp.ObjectID));
				}

				string sqlExpr = sqlSB.ToString();
				DataRow[] drcMappings = m_SrcMapping.Select(sqlExpr.Remove(sqlExpr.Length - 4, 4));
				m_NumberDataRows = drcMappings.Length;
				foreach (DataRow rMap in drcMappings)
				{
					// The mapping row's second column is looked up in the source table with
					// Rows.Find, which needs that table to have a primary key.
					DataRow rData = m_SourceData.Rows.Find(rMap[1]);
					CalculateRow(rData);
				}
			}
			else
			{
				m_NumberDataRows = m_Concept.ObjectsCount;

				foreach (ConceptObject objTemp in m_Concept.Extents.ConceptObjects)
				{
					DataRow zdrojRadek = m_SourceData.Rows.Find(objTemp.ObjectID);
				
					CalculateRow(zdrojRadek);
				}
			}
			FinalizeCalculate();
		}

		private void FinalizeCalculate()
		{
			foreach (ConceptExtendedInfo element in m_LstActive)
			{
				// Only an AVG item is changed here: its sum is divided by the row count. For
				// example, 2 and 4 over 2 rows give 6 / 2 = 3.
				if (element.Value is double || element.Value is Int32)
				{
					if (element.ForAllFunction == GlobalFunctionEnum.FnAVG)
					{
						element.Value = Convert.ToDouble(element.Value) / m_NumberDataRows;
					}
				}
			}
		}

		private void CalculateRow(DataRow zdrojRadek)
		{
			foreach (ConceptExtendedInfo element in m_LstActive)
			{
				// Drops the first and last character of the expression to get the source column
				// name.
				string source = element.ExpressionString.Substring(1, element.ExpressionString.Length - 2);
				object objTemp = zdrojRadek[source];
				object value = element.Value;

				// Null and DBNull cells are skipped, so Count counts non-empty cells only, while
				// AVG still divides by all rows.
				if (objTemp != null && objTemp != System.DBNull.Value)
				{
					if (element.ForAllFunction == GlobalFunctionEnum.FnCount)
					{
						value = Convert.ToDouble((value == null ? 0 : value)) + 1;
					}
					else if (element.ForAllFunction == GlobalFunctionEnum.FnSum || element.ForAllFunction == GlobalFunctionEnum.FnAVG)
					{
						value = Convert.ToDouble((value == null ? 0 : value)) + Convert.ToDouble(objTemp);
					}
					else if (element.ForAllFunction == GlobalFunctionEnum.FnMax)
					{
						// Because the test is >=, an equal value also replaces the current
						// maximum; the result is the same number either way.
						if (Convert.ToDouble(objTemp) >= Convert.ToDouble(value))
							value = Convert.ToDouble((objTemp == null ? 0 : objTemp));
					}
					else if (element.ForAllFunction == GlobalFunctionEnum.FnMin)
					{
						if (Convert.ToDouble(objTemp) <= Convert.ToDouble(value))
							value = Convert.ToDouble((objTemp == null ? 0 : objTemp));
					}
				}
				element.Value = value;	
			}
		}
	}
}
