using System;
using System.Reflection;
using System.Windows.Forms;

namespace Portable_Sat_Rotor
{
    public partial class AboutBox1 : Form
    {
        public AboutBox1()
        {
            InitializeComponent();

            Assembly assembly = Assembly.GetExecutingAssembly();
            labelProductName.Text = assembly.GetCustomAttribute<AssemblyProductAttribute>().Product;
            labelVersion.Text = "Version " + assembly.GetName().Version.ToString();
            labelCopyright.Text = assembly.GetCustomAttribute<AssemblyCopyrightAttribute>().Copyright;
            labelCompanyName.Text = assembly.GetCustomAttribute<AssemblyCompanyAttribute>().Company;
            textBoxDescription.Text = assembly.GetCustomAttribute<AssemblyDescriptionAttribute>().Description;
            // Built from the label, so the title follows the product attribute; each attribute
            // read above must be defined in the assembly.
            Text = "About " + labelProductName.Text;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
