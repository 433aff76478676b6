using LANRERIA.ResidualLatticeNS.Operations;


namespace LANRERIA.Navigation.Manager
{
	/// <summary>
	/// Delegát stresseru.
	/// </summary>
	/// <param name="stresserX">Stresser, ovlivňující časovou osu.</param>
	/// <param name="stresserY">Stresser, ovlivňující druhou osu.</param>
	public delegate void StresserDelegate(out Stresser stresserX, out Stresser stresserY);
}
