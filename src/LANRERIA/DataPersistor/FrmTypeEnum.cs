using System;

namespace LANRERIA.DataPersistor
{
	/// <summary>
	/// Enum s typy exportu
	/// </summary>
	public enum FrmTypeEnum
	{
		/// <summary>
		/// The declaration order fixes each member's underlying integer value.
		/// </summary>
		Excel_XML,
		Access_MDB,
		MSSQL,
		Text_CSV
    }
}
