/*
 * Defines five project states, valued 0 to 4 from Empty to Context.
 */
namespace LatticeNavigator.Forms
{
	public enum ProjectStateEnum
	{
		Empty,
		DataSource,
		Mapping,
		Scaling,
		Context
	}
}
