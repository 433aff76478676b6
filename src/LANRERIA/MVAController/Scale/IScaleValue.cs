/*
 * Pairs a ScaleValue with a readable and writable double relation value.
 */
namespace LANRERIA.MVAController.Scale
{
	public interface IScaleValue
	{
		ScaleValue ScaleValue { get;}

		double TruthValueRelation { get; set;}

		string ToString();
	}
}
