/*
 * Defines five named values for the kind of data source in use.
 */
namespace LatticeNavigator.Forms
{
	public enum DataTypeEnum
	{
		srcCSV,
		srcAcces,
		SrcXML,
		srcExcel,
		srcSQL
	}
}
