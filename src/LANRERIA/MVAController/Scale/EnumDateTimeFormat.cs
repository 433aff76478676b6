/*
 * Three date-time format choices for a scale: None, Date or Time.
 */
namespace LANRERIA.MVAController.Scale
{
	public enum EnumDateTimeFormat
	{
		None,
		Date,
		Time
	}
}
