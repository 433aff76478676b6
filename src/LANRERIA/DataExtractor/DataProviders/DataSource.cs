using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using LANRERIA.DataExtractor.Forms;

namespace LANRERIA.DataExtractor.DataProviders
{
	/// <summary>
	/// Třída definující specifikaci importovaného sloupce
	/// </summary>
	[Serializable]
	public class ImportDataColumn : IDeserializationCallback
	{
		
		public ImportDataColumn()
		{
		}
		/// <summary>
		/// kostruktor sloupce v tabulce
		/// </summary>
		public ImportDataColumn(string colName, Type type, string alias, bool vyber, long sirka)
		{
			m_SourceColumnName = colName;
			m_SelectForImport = vyber;
			m_Alias = alias;
			// A null type leaves the column type empty, so ToString and ChangeType still work on a
			// non-null string.
			m_TypeColumn = type == null ? "" : type.Name;
			m_Width = sirka;
		}
		/// <summary>
		/// jméno sloupce v databázi
		/// </summary>
		private string m_SourceColumnName;
		/// <summary>
		/// jméno sloupce v databázi
		/// </summary>
		[
			ReadOnly(true), 
		Description("Source column name"),
			
		]
		public virtual string SourceColumnName
		{
			get {return m_SourceColumnName;}
			set { m_SourceColumnName = value;}
		}
		
		/// <summary>
		/// datový typ sloupce v tabulce
		/// </summary>
		private string m_TypeColumn;
		/// <summary>
		/// datový typ sloupce v tabulce
		/// </summary>
		[
		TypeConverterAttribute(typeof(ColumnTypeNameConverter)), 
		Description("Data type for import. Is possible change source and destination data type")
		]
		public string TypeColumn
		{
			get {return m_TypeColumn;}
			set {

				// DateTime source columns cannot be retyped to Double, Int32 or Boolean; the check
				// is skipped while SourceNetType is still null, for example during Clone, which
				// sets SourceNetType after the type.
				if (m_SourceNetType!=null)
					if (m_SourceNetType==typeof(DateTime).Name)
						if ((value == typeof(double).Name) || (value == typeof(int).Name) || (value == typeof(bool).Name))
							throw(new ArgumentException(string.Format( "Nelze provést převod typů DateTime na {0}" , value) ));
				// Switching to String resets Width to 255, and switching to any other type resets
				// it to -1; assigning the same type keeps any width the user entered.
				if ((m_TypeColumn != value) && (value == typeof(string).Name)) m_Width = 255;
				if ((m_TypeColumn != value) && (value != typeof(string).Name)) m_Width = -1;
				// Assigned last, so the width rules above compare against the previous type.
				m_TypeColumn = value;
			}
		}
		private bool m_SelectForImport = true;
		/// <summary>
		/// příznak použití pole pro import
		/// </summary>
		[
		Description("Column is selected for import")
		]
		public bool SelectForImport
		{
			get {return m_SelectForImport;}
			set {m_SelectForImport = value;}
		}
		bool m_ObjectName = false;
		/// <summary>
		/// označuje sloupec jako název datového řádku
		/// </summary>
		[
			Description("Column is name of datarow")
		]
		public bool ObjectName
		{
			get {return m_ObjectName;}
			set {m_ObjectName = value;}
		}
		private string m_Alias;
		/// <summary>
		/// alias názvu pole
		/// </summary>
		[
		Description("Alternate name of column")
		]
		public string Alias
		{
			get{return m_Alias;}
			set{m_Alias = value;}
		}
		private long m_Width;
		/// <summary>
		/// šířka datového sloupce
		/// </summary>
		[
		Description("Data width of imported column")
		]
		public long Width
		{
			get{return m_Width;}
			set{m_Width = value;}
		}
		/// <summary>
		/// předefinovaná metoda ToString()
		/// </summary>
		public override string ToString()
		{
			// Throws if TypeColumn was never set, because only the parameterised constructor fills
			// it.
			string rs = string.Format("({0}), {1}", m_SourceColumnName, m_TypeColumn.ToString());
			return rs;
		}
		/// <summary>
		/// Datový typ sloupce ve zdrojové databázi
		/// </summary>
		private string m_SourceDataType;
		/// <summary>
		/// Datový typ sloupce ve zdrojové databázi
		/// </summary>
		[
		ReadOnly(true),
		Description("Destination data type of column")
		]
		public string SourceDataType
		{
			get {return m_SourceDataType;}
			set {m_SourceDataType = value;}
		}
		private bool m_AllowNull = false;
		/// <summary>
		/// příznak když je pole nulové
		/// </summary>
		[
		Description("Is nullable column")
		]
		public bool AllowNull
		{
			get{return m_AllowNull;}
			set{m_AllowNull = value;}
		}
		/// <summary>
		/// Vrací název pole, které se má použít v importu
		/// </summary>
		[
		Browsable(false)
		]
		public string UsedColName
		{
			get
			{
				// A null or empty alias falls back to the source column name, so an alias of ""
				// never reaches the import.
				string rs = (m_Alias != null && m_Alias.Length > 0 )? m_Alias:m_SourceColumnName;
				return rs;
			}
		}
		private bool m_Calculated = false;
		/// <summary>
		/// Příznak že pole je počítáno
		/// </summary>
		[
		Description("Calculated column"),
		ReadOnly(true),
		]
		public bool Calculated
		{
			get{return m_Calculated;}
			set{m_Calculated = value;}
		}
		private string m_Expression = string.Empty;
		/// <summary>
		/// Textový výraz, podle kterého se počítá hodnota sloupce
		/// </summary>
		/// <remarks>Neimplementováno</remarks>
		[
		Description("Expression for calculate column"),
		ReadOnly(true),
		Editor(typeof(ExpressionValueEditor), typeof(UITypeEditor))
		]
		public string Expression 
		{
			get {return m_Expression;}
			set 
			{
				// An expression can be stored only on a calculated column; clearing it to
				// string.Empty is always allowed.
				if (!m_Calculated && value != string.Empty)
					throw(new ArgumentException("If column isn't calciulated, there is not possible define expression"));
				else
					m_Expression = value;
			}
		}
		private long m_SourceDataWidth = -1;
		/// <summary>
		/// šířka datového pole ve zdrojovém datasetu
		/// </summary>
		[
		Description("Data width of data source column"),
		ReadOnly(true)
		]
		public long SourceDataWidth
		{
			get {return m_SourceDataWidth;}
			set {m_SourceDataWidth = value;}
		}
		private bool m_PrimaryIndexColumn = false;
		/// <summary>
		/// Indikuje pole, které je v tabulce primárním klíčem
		/// </summary>
		[
		Browsable(false)
		]
		public bool PrimaryIndexColumn
		{
			get {return m_PrimaryIndexColumn;}
			set {m_PrimaryIndexColumn = value;}
		}
		/// <summary>
		/// Indikuje že se bude měnit datový typ
		/// </summary>
		[
		Browsable(false)
		]
		public bool ChangeType
		{
			get 
			{
				// Calculated columns never count as retyped; other columns count as retyped
				// whenever the .NET source type name differs from TypeColumn, including when one
				// of them is null.
				bool rs = ( m_Calculated )?
					false:
					( m_SourceNetType != m_TypeColumn );
				return rs;
			}
		}
		private string m_SourceNetType;
		/// <summary>
		/// .NET systémový datový typ učený ve zdrojovu datasetu
		/// </summary>
		[
		ReadOnly(true),
		Description(".NET system data type of data column")
		]
		public string SourceNetType
		{
			get {return m_SourceNetType;}
			set {m_SourceNetType = value;}
		}
		private object m_NullValue = null;
		/// <summary>
		/// Nahrazující hodnota pro null data
		/// </summary>
		[
		Description("This value replace the null source value"),
		Editor(typeof(NullValueEditor), typeof(UITypeEditor))
		]
		public object NullValue
		{
			get{return m_NullValue;}
			set {m_NullValue = value;}
		}

		#region Serializace
		/// <summary>
		/// metoda pro serializaci instance
		/// </summary>
		public void OnDeserialization(object sender)
		{
		}
		#endregion
		/// <summary>
		/// Vrací přesnou kopií instance typu ImportDataColumn
		/// </summary>
		public ImportDataColumn Clone()
		{
			// Fields are copied directly so the TypeColumn setter's width reset and DateTime check
			// do not run on the copy; NullValue is copied by reference.
			ImportDataColumn rs = new ImportDataColumn();
			rs.m_Alias = m_Alias;
			rs.m_AllowNull = m_AllowNull;
			rs.m_Calculated = m_Calculated;
			rs.m_Expression = m_Expression;
			rs.m_NullValue = m_NullValue;
			rs.m_ObjectName = ObjectName;
			rs.PrimaryIndexColumn = PrimaryIndexColumn;
			rs.SelectForImport = SelectForImport;
			rs.SourceColumnName = SourceColumnName;
			rs.SourceDataType = SourceDataType;
			rs.SourceDataWidth = SourceDataWidth;
			rs.SourceNetType = SourceNetType;
			rs.m_TypeColumn = m_TypeColumn;
			rs.m_Width = m_Width;
			return rs;
		}

       

    }

	/// <summary>
	/// Manager, který se získává v průvodci pro import dat
	/// </summary>
	public class ProviderManager
	{
		private List<BaseDataProvider> m_Providers;
		private BaseDataProvider m_CurrentProvider;

		

		public BaseDataProvider CurrentProvider
		{
			get{return m_CurrentProvider;}
			set{m_CurrentProvider = value;}
		}
		public List<BaseDataProvider> RegisteredProviders
		{
			get{return m_Providers;}
		}

        public ProviderManager()
		{
			m_Providers = new List<BaseDataProvider>();
			RegisterExternalProviders();
		}


		/// <summary>
		/// The constructor does not call this, so RegisteredProviders starts empty.
		/// </summary>
		private void RegisterProviders()
		{
			m_Providers.Add(new MSSqlDataProvider());
			m_Providers.Add(new AccesDataProvider());
            m_Providers.Add(new XCelDataProvider());
            m_Providers.Add(new CSVDataProvider());
		}
		private void RegisterExternalProviders()
		{
		}

		/// <summary>
		/// Selects the first registered provider of exactly this type; a subclass does not match.
		/// </summary>
		[Obsolete]
		public void GetConcreteProvider(Type providerType)
		{
			foreach (BaseDataProvider provider in this.m_Providers)
			{
				if (provider.GetType() == providerType)
				{
					m_CurrentProvider = provider;
					return;
				}
			}
			throw (new Exception("Neznámý typ poskytovatele: " + providerType.ToString()));
		}
        /// <summary>
        /// Vrací vytvořenou instanci poskytovatele dat pros aktivní projekt
        /// </summary>
        /// <param name="idProvider">id poskytovatele</param>
        public BaseDataProvider CreateProviderByID(string idProvider)
        {
            // Both null and empty ids raise ArgumentNullException; ids are matched
            // case-sensitively.
            if (idProvider == null || idProvider == string.Empty ) throw( new ArgumentNullException("Nezadané id poskytovatele"));
            if (idProvider == "XcelProvider" ) return new XCelDataProvider();
            if (idProvider == "CSVProvider") return new CSVDataProvider();
            if (idProvider == "XMLProvider") return new XMLDataProvider();
            if (idProvider == "AccessProvider") return new AccesDataProvider();
            if (idProvider == "MSSQLProvider") return new MSSqlDataProvider();
            throw (new ArgumentException("Data provider není podporován: " + idProvider));
        }

	}

	/// <summary>
	/// Editor pro zobržení dialogu zadání defaultní hodnoty pro null hodnotu
	/// </summary>
	public class NullValueEditor : UITypeEditor
	{
		private IWindowsFormsEditorService service;

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
            // The service is kept from earlier calls, so a later call without a context can reach
            // the block below with a null context.
            if (context != null && context.Instance != null && provider != null)
            {
                this.service = provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
            }
            if (this.service != null)
            {
                ImportDataColumn column = context.Instance as ImportDataColumn;
                // Calculated columns take no null replacement.
                if (column.Calculated)
                    return value;
                object v = column.NullValue;
                // The column is changed directly when the dialog confirms, and the new value is
                // returned too, because Mono's grid assigns whatever the editor returns.
                if (EfmNullObjectValue.Execute(column.TypeColumn, ref v))
                {
                    column.NullValue = v;
                    return v;
                }
            }
            // Returning the unchanged value leaves the grid's own assignment as a no-op.
            return value;

		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return
				(context == null || context.Instance == null) ? base.GetEditStyle(context) : UITypeEditorEditStyle.Modal;
		}
	}
	/// <summary>
	/// Editor pro zobrazení dialogu zadání výrazu počítaného sloupce
	/// </summary>
	public class ExpressionValueEditor : UITypeEditor
	{
		private IWindowsFormsEditorService service;

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
            if (context != null && context.Instance != null && provider != null)
            {
                this.service = provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
            }
            if (this.service != null)
            {
                ImportDataColumn column = context.Instance as ImportDataColumn;
                string value2 = column.Expression;
                // Only calculated columns open the dialog, which matches the Expression setter's
                // rule.
                if (!column.Calculated)
                    return value;
                if (EfmExpressionEditor.Execute(ref value2))
                {
                    // The column is updated directly; the grid receives the original value back.
                    column.Expression = value2;
                }
            }
            return value;

		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return
				(context == null || context.Instance == null) ? base.GetEditStyle(context) : UITypeEditorEditStyle.Modal;
		}
	}
	/// <summary>
	/// Editor pro DataType sloupce
	/// </summary>
    
	public class ColumnTypeNameConverter : StringConverter
	{
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			const bool rs = true;
			return rs;
		}

		public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{

			// These names must equal Type.Name values, because TypeColumn and ChangeType compare
			// against typeof(...).Name.
			string[] sa = {"String", "Double", "Int32", "Boolean", "DateTime"};
			TypeConverter.StandardValuesCollection rs = new StandardValuesCollection(sa);
			return rs;
		}
	}

}
