/*
 * Two scale kinds, User or Nominal, with User as default.
 */
namespace LANRERIA.MVAController.Scale
{
	public enum EnumScaleType
	{
		User,
		Nominal
	}
}
