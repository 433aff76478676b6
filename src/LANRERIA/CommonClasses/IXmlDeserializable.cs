namespace LANRERIA.CommonClasses
{
	/// <summary>
	/// Interface pro objekty, které je nutné inicalizovat po deserializaci.
	/// </summary>
	public interface IXmlDeserializable
	{
		/// <summary>
		/// Metoda pro inicializaci objektu po provedení deserializace.
		/// </summary>
		void InitAfterDeserialize();
	}
}
