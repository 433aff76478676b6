using System;
using System.Reflection;
using System.Windows.Forms;

namespace LatticeNavigator.Forms
{
    /// <summary>
    /// About box: program name, version of the assembly, a short description and the about picture.
    /// </summary>
    public partial class EfmAbout : Form
    {
        public EfmAbout()
        {
            InitializeComponent();
            Assembly asm = Assembly.GetExecutingAssembly();
            this.lblProduct.Text = asm.GetName().Name;
            this.lblVersion.Text = "Version " + asm.GetName().Version.ToString();
            this.Text = "About " + asm.GetName().Name;
        }
    }
}
