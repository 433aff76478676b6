/*
 * Declares two callback signatures taking an owner form; only the second returns a DialogResult.
 */
namespace NavigationVisualizer.Forms
{
    public delegate void CallFunctionDelegate(System.Windows.Forms.Form owner);

    public delegate System.Windows.Forms.DialogResult CallFunctionDlgDelegate(System.Windows.Forms.Form owner);
}
