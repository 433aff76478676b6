namespace LANRERIA.DataExtractor.DataProviders
{
	/// <summary>
	/// Informace o sloupci zdroje dat.
	/// </summary>
	internal struct StrInfo
	{
		/// <summary>
		/// This is a value type, so changing a copy leaves the stored entry unchanged.
		/// </summary>
		public int Delka;
		public string Sloupec;
		public bool Retezec;
	}
}
