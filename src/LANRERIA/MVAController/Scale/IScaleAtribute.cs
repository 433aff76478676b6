using System.Text;
using LANRERIA.TruthValues;

namespace LANRERIA.MVAController.Scale
{
	public interface IScaleAtribute
	{
		/// <summary>
		/// In comparison cases entered value.
		/// </summary>
		object TruthValueRelation { get; }

		/// <summary>
		/// Exposes the concrete attribute behind this interface.
		/// </summary>
		ScaleAtribute ScaleAtribute { get;}

		/// <summary>
		/// The truth value assigned to the attribute.
		/// </summary>
		TruthValue TruthValue { get;}

		/// <summary>
		/// Ascii intepretation of IScaleAtribute
		/// </summary>
		/// <returns>Ascii representation of IScaleAtribute</returns>
		string ToString();
	}
}
