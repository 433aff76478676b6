namespace LatticeNavigator.UserControls
{
	/// <summary>
	/// Specifies the appearance of the page when used in the Wizard.
	/// </summary>
	public enum WizardPageStyle
	{
		/// <summary>
		/// Normal page using the Wizard's Header and Moustache.
		/// </summary>
		Standard,
		/// <summary>
		/// Fullscreen page with no Header or Mustache suitable for a Welcome page.
		/// </summary>
		Welcome,
		/// <summary>
		/// Fullscreen page with no Header or Mustache suitable for a Finish page.
		/// </summary>
		Finish,
		/// <summary>
		/// Custom page where you can override the host Wizard's look and feel suitable for First and Last pages.
		/// </summary>
		Custom
	}
}
