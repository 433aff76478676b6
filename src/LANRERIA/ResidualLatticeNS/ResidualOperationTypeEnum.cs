/*
 * Selects the residual operation family: Łukasiewicz, Gödel or a User one.
 */
using LANRERIA.TruthValues;

namespace LANRERIA.ResidualLatticeNS
{
	public enum ResidualOperationTypeEnum
	{
		Łukasiewicz,
		Gödel,
		User
	}
}
