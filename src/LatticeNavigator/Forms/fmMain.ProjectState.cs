/*
 * Enables or disables the main form's step buttons, menu items and toolbar buttons from the
 * project state held in m_ProjectState and from what the current project of the BussinesManager
 * singleton contains, and starts choosing a data source. ShowProjectState first applies one set of
 * values per state, then recomputes most of the same controls from the project's data, and
 * refreshes the status bar last. DataSourceMetod is reached from the source data menu item. When
 * the project has no data provider, it may reset the project and redraw the controls as Empty
 * before it calls GetDataSource and SetupButtonsForContext.
 */
namespace LatticeNavigator.Forms
{
	using LANRERIA.BussinesLayer;
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Security;
	using System.Drawing.Drawing2D;
	using System.Drawing.Imaging;
	using LatticeNavigator;
	using System.Xml.XPath;
	using LANRERIA;
	using LANRERIAManagers = LANRERIA.BussinesLayer.Managers;

	public partial class fmMain : Form
	{
		#region "VERTICAL TAB"

		/// <summary>
		/// Call this after m_ProjectState or the current project changes. Every value comes from
		/// BussinesManager.Instance().CurrentProject, read again on each line, so the controls show
		/// whatever the project holds at the moment of the call.
		/// </summary>
		private void ShowProjectState()
		{
			// Only some controls keep the value their case assigns: miDataSource, miAssignScales,
			// miAssignResidualLattice, miContextCreate, tbBtnDataSource, tbBtnScale,
			// tbBtnCreateContext and tbBtnResidualLattice. The common block after the switch
			// assigns every other control set here again from project data. A change made only
			// inside a case has no effect for those controls.
			switch (m_ProjectState) {
				// No project data is loaded yet. Only the data source entry points, the menu item
				// and the toolbar button, stay usable. No step button of the vertical tab is
				// enabled here.
				case ProjectStateEnum.Empty:
					btnDataSource.Enabled = false;
					btnColumnMap.Enabled = false;
					btnResidualLattice.Enabled = false;
					btnSelectStressers.Enabled = false;
					btnScaling.Enabled = false;
					btnConstrains.Enabled = false;
					btnContext.Enabled = false;
					btnNavigation.Enabled = false;
					picDataToContext.Enabled = false;
					// The Empty case never reads the data provider's rows, so the arrow image is
					// set to SipkaData directly rather than chosen by row count.
					picDataToContext.Image = global::LatticeNavigator.Properties.Resources.SipkaData;

					miDataSource.Enabled = true;
					miAssignScales.Enabled = false;
					miAssignResidualLattice.Enabled = false;
					miAssignStresser.Enabled = false;
					miContextCreate.Enabled = false;

					tbBtnDataSource.Enabled = true;
					tbBtnScale.Enabled = false;
					tbBtnCreateContext.Enabled = false;
					tbbtnSaveContext.Enabled = false;
					tbBtnSaveContextSchema.Enabled = false;
					tbbtnSaveProject.Enabled = false;
					tbBtnConstraints.Enabled = false;
					tbBtnResidualLattice.Enabled = false;
					tbBtnNavigation.Enabled = false;
					tbbtnAssignStresser.Enabled = false;

					// With a category list of, for example, 3 entries the button is enabled. With
					// 0 entries it is disabled.
					btnShowCategorizedContext.Enabled = LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.CategoryManager.Kategorie.Count > 0;
					// The radio button needs both conditions. If Kategorie has entries but
					// IsActiveDefinition is false, it stays disabled. With no entries,
					// IsActiveDefinition is not read at all.
					rbContextCategory.Enabled = LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.CategoryManager.Kategorie.Count > 0 ? LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.CategoryManager.IsActiveDefinition : false;
					// Defining categories and user concept properties needs a computed context, so
					// these items follow whether ContextNormal is null.
					miDefineCategories.Enabled = (!(LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ContextNormal == null));
					miUserConceptProperties.Enabled = (!(LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ContextNormal == null));
					tbBtnDefineCategories.Enabled = (!(LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ContextNormal == null));
					tbBtnSaveTransfData.Enabled = false;
					miSaveTransformedData.Enabled = false;
					break;
				// A data source is loaded. Column mapping, the residual lattice menu and saving
				// the project open up. Scaling, context creation and navigation stay closed at
				// this step.
				case ProjectStateEnum.DataSource:
					btnDataSource.Enabled = true;
					btnColumnMap.Enabled = true;
					miAssignResidualLattice.Enabled = true;
					btnScaling.Enabled = false;
					// The residual lattice button follows whether ResidualNormal exists, not the
					// project state.
					btnResidualLattice.Enabled = (!(LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ResidualNormal == null));
					// The constraints button is enabled only when at least one constraint is in
					// ConstrainsList.
					btnConstrains.Enabled = LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ConstrainManager.ConstrainsList.Count > 0;
					btnContext.Enabled = false;
					btnNavigation.Enabled = false;
					picDataToContext.Enabled = false;
					// This reads DataProvider.ImportedData.Rows directly, with no null test on
					// DataProvider, unlike the Context case. An imported table with 0 rows gives
					// false. A table with 5 rows gives true.
					picDataToContext.Enabled = LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.DataProvider.ImportedData.Rows.Count > 0;
					// The arrow image marks whether data is present: SipkaDataFull when the arrow
					// is enabled, SipkaData otherwise. The same pair is chosen the same way
					// wherever the arrow is set.
					if (picDataToContext.Enabled) {
						picDataToContext.Image = global::LatticeNavigator.Properties.Resources.SipkaDataFull;
					}else{
						picDataToContext.Image = global::LatticeNavigator.Properties.Resources.SipkaData;
					}
					miDataSource.Enabled = true;
					miAssignScales.Enabled = true;
					miContextCreate.Enabled = false;
					tbBtnDataSource.Enabled = true;
					tbBtnScale.Enabled = true;
					tbBtnCreateContext.Enabled = false;
					tbbtnSaveContext.Enabled = false;
					tbBtnSaveContextSchema.Enabled = false;
					tbbtnSaveProject.Enabled = true;
					tbBtnConstraints.Enabled = false;
					tbBtnResidualLattice.Enabled = true;
					tbBtnNavigation.Enabled = false;
					// One set axis is enough. StresserX set and StresserY null still enables the
					// button. Only both null disables it.
					btnSelectStressers.Enabled = (!(LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.StresserX == null) || !(LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.StresserY == null)) ;
					miAssignStresser.Enabled = false;
					tbbtnAssignStresser.Enabled = false;
					btnShowCategorizedContext.Enabled = LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.CategoryManager.Kategorie.Count > 0;
					rbContextCategory.Enabled = LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.CategoryManager.Kategorie.Count > 0 ? LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.CategoryManager.IsActiveDefinition : false;
					miDefineCategories.Enabled = (!(LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ContextNormal == null));
					miUserConceptProperties.Enabled = (!(LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ContextNormal == null));
					tbBtnDefineCategories.Enabled = (!(LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ContextNormal == null));
					// This tests ImportedData for null only, not for rows. An imported table with
					// 0 rows therefore enables saving transformed data while the arrow above is
					// disabled.
					tbBtnSaveTransfData.Enabled = (!(LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.DataProvider.ImportedData == null));
					miSaveTransformedData.Enabled = (!(LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.DataProvider.ImportedData == null));
					break;
				// The Mapping case assigns the same final values as the DataSource case. The only
				// difference is that it has no separate preliminary false for the arrow.
				case ProjectStateEnum.Mapping:
					btnDataSource.Enabled = true;
					btnColumnMap.Enabled = true;
					miAssignResidualLattice.Enabled = true;
					btnScaling.Enabled = false;
					btnContext.Enabled = false;
					btnNavigation.Enabled = false;
					btnResidualLattice.Enabled = (!(LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ResidualNormal == null));
					btnConstrains.Enabled = LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ConstrainManager.ConstrainsList.Count > 0;
					picDataToContext.Enabled = LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.DataProvider.ImportedData.Rows.Count > 0;
					if (picDataToContext.Enabled) {
						picDataToContext.Image = global::LatticeNavigator.Properties.Resources.SipkaDataFull;
					}else{
						picDataToContext.Image = global::LatticeNavigator.Properties.Resources.SipkaData;
					}
					miDataSource.Enabled = true;
					miAssignScales.Enabled = true;
					miContextCreate.Enabled = false;
					tbBtnDataSource.Enabled = true;
					tbBtnScale.Enabled = true;
					tbBtnConstraints.Enabled = false;
					tbBtnResidualLattice.Enabled = true;
					tbBtnNavigation.Enabled = false;
					tbBtnCreateContext.Enabled = false;
					tbbtnSaveContext.Enabled = false;
					tbBtnSaveContextSchema.Enabled = false;
					tbbtnSaveProject.Enabled = true;
					btnSelectStressers.Enabled = (!(LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.StresserX == null) || !(LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.StresserY == null)) ;
					miAssignStresser.Enabled = false;
					tbbtnAssignStresser.Enabled = false;
					btnShowCategorizedContext.Enabled = LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.CategoryManager.Kategorie.Count > 0;
					rbContextCategory.Enabled = LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.CategoryManager.Kategorie.Count > 0 ? LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.CategoryManager.IsActiveDefinition : false;
					miDefineCategories.Enabled = (!(LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ContextNormal == null));
					miUserConceptProperties.Enabled = (!(LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ContextNormal == null));
					tbBtnDefineCategories.Enabled = (!(LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ContextNormal == null));
					tbBtnSaveTransfData.Enabled = (!(LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.DataProvider.ImportedData == null));
					miSaveTransformedData.Enabled = (!(LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.DataProvider.ImportedData == null));
					break;
				// Scaling is available. Context creation and the constraints toolbar button are
				// enabled. Stresser assignment now depends on the active residual lattice.
				case ProjectStateEnum.Scaling:
					btnDataSource.Enabled = true;
					btnColumnMap.Enabled = true;
					btnScaling.Enabled = true;
					btnContext.Enabled = false;
					btnNavigation.Enabled = false;
					btnResidualLattice.Enabled = (!(LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ResidualNormal == null));
					btnConstrains.Enabled = LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ConstrainManager.ConstrainsList.Count > 0;
					picDataToContext.Enabled = LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.DataProvider.ImportedData.Rows.Count > 0;
					if (picDataToContext.Enabled) {
						picDataToContext.Image = global::LatticeNavigator.Properties.Resources.SipkaDataFull;
					}else{
						picDataToContext.Image = global::LatticeNavigator.Properties.Resources.SipkaData;
					}
					miDataSource.Enabled = true;
					miAssignScales.Enabled = true;
					miAssignResidualLattice.Enabled = true;
					miContextCreate.Enabled = true;
					tbBtnDataSource.Enabled = true;
					tbBtnScale.Enabled = true;
					tbBtnCreateContext.Enabled = true;
					tbBtnConstraints.Enabled = true;
					tbBtnResidualLattice.Enabled = true;
					tbBtnNavigation.Enabled = false;
					tbbtnSaveContext.Enabled = false;
					tbBtnSaveContextSchema.Enabled = false;
					tbbtnSaveProject.Enabled = true;
					// Here a set stresser axis counts only while ActiveResidualLattice is not
					// null. The common block later recomputes this button from StresserX and
					// StresserY alone.
					btnSelectStressers.Enabled = (LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ActiveResidualLattice != null) ?
						(!(LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.StresserX == null) || !(LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.StresserY == null)) : false;
					// Both stresser assignment entries need an active residual lattice with at
					// least one stresser. A lattice with 0 stressers gives false, and a null
					// lattice gives false without reading Stressers.
					miAssignStresser.Enabled = (LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ActiveResidualLattice != null) ? LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ActiveResidualLattice.Stressers.Count > 0 : false;
					tbbtnAssignStresser.Enabled = (LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ActiveResidualLattice != null) ? LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ActiveResidualLattice.Stressers.Count > 0 : false;
					btnShowCategorizedContext.Enabled = LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.CategoryManager.Kategorie.Count > 0;
					rbContextCategory.Enabled = LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.CategoryManager.Kategorie.Count > 0 ? LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.CategoryManager.IsActiveDefinition : false;
					miDefineCategories.Enabled = (!(LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ContextNormal == null));
					miUserConceptProperties.Enabled = (!(LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ContextNormal == null));
					tbBtnDefineCategories.Enabled = (!(LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ContextNormal == null));
					tbBtnSaveTransfData.Enabled = (!(LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.DataProvider.ImportedData == null));
					miSaveTransformedData.Enabled = (!(LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.DataProvider.ImportedData == null));
					break;
				// A context exists. Every step, navigation, context saving and schema saving are
				// enabled. In this case DataProvider is tested for null before its imported data
				// is read.
				case ProjectStateEnum.Context:
					btnDataSource.Enabled = true;
					btnColumnMap.Enabled = true;
					btnScaling.Enabled = true;
					btnContext.Enabled = true;
					btnNavigation.Enabled = true;
					btnResidualLattice.Enabled = (!(LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ResidualNormal == null));
					btnConstrains.Enabled = LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ConstrainManager.ConstrainsList.Count > 0;
					btnNavigation.Enabled = true;
					// If DataProvider is null, the arrow is disabled and SipkaData is shown.
					// Otherwise it follows the row count, as in the other cases.
					picDataToContext.Enabled = LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.DataProvider != null ? LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.DataProvider.ImportedData.Rows.Count > 0 : false;
					if (picDataToContext.Enabled) {
						picDataToContext.Image = global::LatticeNavigator.Properties.Resources.SipkaDataFull;
					}else{
						picDataToContext.Image = global::LatticeNavigator.Properties.Resources.SipkaData;
					}
					miDataSource.Enabled = true;
					miAssignScales.Enabled = true;
					miContextCreate.Enabled = true;
					miAssignResidualLattice.Enabled = true;
					tbBtnDataSource.Enabled = true;
					tbBtnScale.Enabled = true;
					tbBtnCreateContext.Enabled = true;
					tbBtnSaveContextSchema.Enabled = true;
					tbBtnConstraints.Enabled = true;
					tbBtnResidualLattice.Enabled = true;
					tbBtnNavigation.Enabled = true;
					tbbtnSaveContext.Enabled = true;
					tbbtnSaveProject.Enabled = true;
					btnSelectStressers.Enabled = (LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ActiveResidualLattice != null) ?
						(!(LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.StresserX == null) || !(LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.StresserY == null)) : false;
					miAssignStresser.Enabled = (LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ActiveResidualLattice != null) ? LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ActiveResidualLattice.Stressers.Count > 0 : false;
					tbbtnAssignStresser.Enabled = (LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ActiveResidualLattice != null) ? LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ActiveResidualLattice.Stressers.Count > 0 : false;
					btnShowCategorizedContext.Enabled = LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.CategoryManager.Kategorie.Count > 0;
					rbContextCategory.Enabled = LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.CategoryManager.Kategorie.Count > 0 ? LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.CategoryManager.IsActiveDefinition : false;
					miDefineCategories.Enabled = (!(LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ContextNormal == null));
					miUserConceptProperties.Enabled = (!(LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ContextNormal == null));
					tbBtnDefineCategories.Enabled = (!(LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ContextNormal == null));
					// Saving transformed data needs both a data provider and a non-null
					// ImportedData table. Either one missing gives false.
					tbBtnSaveTransfData.Enabled = (!(LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.DataProvider == null)) ? (!(LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.DataProvider.ImportedData == null)) : false;
					miSaveTransformedData.Enabled = (!(LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.DataProvider == null)) ? (!(LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.DataProvider.ImportedData == null)) : false;
					// SetupButtonsForContext runs before the common block below. Any control that
					// both it and that block assign ends with the block's value.
					SetupButtonsForContext();
					break;
				// Any state value without a case of its own lands here. The step buttons are
				// closed, but the data source menu item and toolbar button stay usable, so data
				// can still be loaded.
				default:
					btnDataSource.Enabled = false;
					btnColumnMap.Enabled = false;
					btnScaling.Enabled = false;
					btnContext.Enabled = false;
					btnNavigation.Enabled = false;
					btnResidualLattice.Enabled = (!(LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ResidualNormal == null));
					btnConstrains.Enabled = LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ConstrainManager.ConstrainsList.Count > 0;
					picDataToContext.Enabled = LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.DataProvider.ImportedData.Rows.Count > 0;
					btnSelectStressers.Enabled = (!(LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.StresserX == null) || !(LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.StresserY == null)) ;
					miAssignStresser.Enabled = (LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ActiveResidualLattice != null) ? LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ActiveResidualLattice.Stressers.Count > 0 : false;
					tbbtnAssignStresser.Enabled = (LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ActiveResidualLattice != null) ? LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ActiveResidualLattice.Stressers.Count > 0 : false;
					if (picDataToContext.Enabled) {
						picDataToContext.Image = global::LatticeNavigator.Properties.Resources.SipkaDataFull;
					}else{
						picDataToContext.Image = global::LatticeNavigator.Properties.Resources.SipkaData;
					}
					miDataSource.Enabled = true;
					miAssignResidualLattice.Enabled = false;
					miAssignScales.Enabled = false;
					miContextCreate.Enabled = false;
					tbBtnDataSource.Enabled = true;
					tbBtnScale.Enabled = false;
					tbBtnCreateContext.Enabled = false;
					tbbtnSaveContext.Enabled = false;
					// Saving the project is closed in this branch, but the common block below
					// recomputes it from the data provider and active context.
					tbbtnSaveProject.Enabled = false;
					tbBtnSaveContextSchema.Enabled = false;
					btnShowCategorizedContext.Enabled = LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.CategoryManager.Kategorie.Count > 0;
					rbContextCategory.Enabled = LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.CategoryManager.Kategorie.Count > 0 ? LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.CategoryManager.IsActiveDefinition : false;
					miDefineCategories.Enabled = (!(LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ContextNormal == null));
					miUserConceptProperties.Enabled = (!(LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ContextNormal == null));
					tbBtnDefineCategories.Enabled = (!(LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ContextNormal == null));
					tbBtnSaveTransfData.Enabled = (!(LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.DataProvider.ImportedData == null));
					miSaveTransformedData.Enabled = (!(LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.DataProvider.ImportedData == null));
					// As in the Context case, this call comes before the common block, which may
					// still replace what it sets.
					SetupButtonsForContext();
					break;
			}

			// From here on every listed control is set from the project's contents regardless of
			// m_ProjectState. The column map and data source buttons need only a data provider.
			btnDataSource.Enabled = (!(LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.DataProvider == null));
			btnColumnMap.Enabled = (!(LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.DataProvider == null));
			// The && binds tighter than ?:, so both DataProvider and ContextExtractor must be
			// non-null before ContextColumns is read. With both present and 2 context columns the
			// button is enabled. With 0 columns, or either object null, it is disabled.
			btnScaling.Enabled = (LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.DataProvider != null) && (LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ContextExtractor != null) ? LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ContextExtractor.ContextColumns.Count > 0 : false;
			// The navigation menu item, the toolbar navigation button and the context button
			// follow ContextNormal.
			miLatticeNavigation.Enabled = (!(LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ContextNormal == null));
			tbBtnNavigation.Enabled = (!(LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ContextNormal == null));
			btnContext.Enabled = (!(LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ContextNormal == null));
			btnResidualLattice.Enabled = (!(LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ResidualNormal == null));
			// The navigation button follows ActiveContext instead. It can therefore differ from
			// btnContext when only one of the two contexts is set.
			btnNavigation.Enabled = (!(LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ActiveContext == null));
			// The constraints toolbar button needs only a ConstrainManager, even with an empty
			// list. The side button below needs at least one constraint.
			tbBtnConstraints.Enabled = (!(LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ConstrainManager == null));
			btnConstrains.Enabled = LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ConstrainManager.ConstrainsList.Count > 0;
			// The arrow is guarded against a null DataProvider here, and its image is chosen again
			// below from this final value.
			picDataToContext.Enabled = LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.DataProvider != null ? LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.DataProvider.ImportedData.Rows.Count > 0 : false;
			// This final value ignores ActiveResidualLattice. Any set stresser axis enables the
			// button, whatever the case above decided.
			btnSelectStressers.Enabled = (!(LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.StresserX == null) || !(LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.StresserY == null)) ;
			miAssignStresser.Enabled = (LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ActiveResidualLattice != null) ? LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ActiveResidualLattice.Stressers.Count > 0 : false;
			tbbtnAssignStresser.Enabled = (LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ActiveResidualLattice != null) ? LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ActiveResidualLattice.Stressers.Count > 0 : false;
			if (picDataToContext.Enabled) {
				picDataToContext.Image = global::LatticeNavigator.Properties.Resources.SipkaDataFull;
			}else{
				picDataToContext.Image = global::LatticeNavigator.Properties.Resources.SipkaData;
			}
			// The category and transformed data rules repeat the case rules, so they hold even for
			// states whose case skipped a null test.
			btnShowCategorizedContext.Enabled = LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.CategoryManager.Kategorie.Count > 0;
			rbContextCategory.Enabled = LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.CategoryManager.Kategorie.Count > 0 ? LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.CategoryManager.IsActiveDefinition : false;
			miDefineCategories.Enabled = (!(LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ContextNormal == null));
			miUserConceptProperties.Enabled = (!(LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ContextNormal == null));
			tbBtnDefineCategories.Enabled = (!(LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ContextNormal == null));
			tbBtnSaveTransfData.Enabled = (!(LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.DataProvider == null)) ? (!(LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.DataProvider.ImportedData == null)) : false;
			miSaveTransformedData.Enabled = (!(LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.DataProvider == null)) ? (!(LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.DataProvider.ImportedData == null)) : false;
			// Saving the project needs a project and either a data provider or an active context.
			// Example: DataProvider present gives true whatever the context. DataProvider null
			// with ActiveContext null gives false. DataProvider null with a context gives true.
			tbbtnSaveProject.Enabled = (LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject != null) ? ((LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.DataProvider == null) ? (!(LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ActiveContext == null)) : true) : false;
			// Saving the context and saving its schema both need an active context in the current
			// project.
			tbbtnSaveContext.Enabled = (LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject != null) ? !(LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ActiveContext == null) : false;
			tbBtnSaveContextSchema.Enabled = (LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject != null) ? !(LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ActiveContext == null) : false;
			// The status bar refresh runs last, after every control above has its final Enabled
			// value.
			UpdateStatusBar();
		}

		#endregion

		#region "PUBLIC METODS"

		/// <summary>
		/// The source data menu item only delegates to DataSourceMetod.
		/// </summary>
		private void sourceDataToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DataSourceMetod();
		}

		/// <summary>
		/// Starts the choice of a data source. The project is reset first only when it has no data
		/// provider. When a provider exists, this goes straight to GetDataSource with the project
		/// unchanged.
		/// </summary>
		private void DataSourceMetod()
		{
			if (LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.DataProvider == null) {
				// The user is asked only if an active context would be lost. A project with
				// neither a provider nor a context is reset without a prompt.
				if (LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ActiveContext != null) {
					// OK runs NewProjectInit. Cancel returns at once, so neither the state, the
					// controls nor GetDataSource are touched.
					if (System.Windows.Forms.DialogResult.OK == System.Windows.Forms.MessageBox.Show(this, "The current project will be inicialized. Do you want continue", this.Text,  System.Windows.Forms.MessageBoxButtons.OKCancel , MessageBoxIcon.Question))
					{
						NewProjectInit();
					}else{
						return;
					}
				}
				// The state is set to Empty and the controls are redrawn before rtfStatus is
				// cleared and the data source dialog logic runs, so the form shows the reset
				// project while a source is chosen.
				m_ProjectState = ProjectStateEnum.Empty;
				ShowProjectState();
				rtfStatus.Clear();
			}
			// This runs both after a reset and when a data provider already exists.
			GetDataSource();
			// The context buttons are set up again after GetDataSource, so they reflect whatever
			// source it loaded.
			SetupButtonsForContext();
		}
		#endregion

	}
}
