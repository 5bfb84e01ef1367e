using System;
using System.Reflection;
using System.Windows.Forms;

namespace RWizard
{
    /// <summary>
    /// Help > About: the program's name, version and copyright, read from its assembly.
    /// </summary>
    public partial class AboutBox1 : Form
    {
        public AboutBox1()
        {
            InitializeComponent();
            this.Text = "About " + AssemblyProduct;
            labelProductName.Text = AssemblyProduct;
            labelVersion.Text = "Version " + AssemblyVersion;
            labelCopyright.Text = AssemblyCopyright;
        }

        /// <summary>
        /// The Product attribute of the program's assembly.
        /// </summary>
        public static string AssemblyProduct
        {
            get { return typeof(AboutBox1).Assembly.GetCustomAttribute<AssemblyProductAttribute>().Product; }
        }

        public static string AssemblyVersion
        {
            get { return typeof(AboutBox1).Assembly.GetName().Version.ToString(); }
        }

        public static string AssemblyCopyright
        {
            get { return typeof(AboutBox1).Assembly.GetCustomAttribute<AssemblyCopyrightAttribute>().Copyright; }
        }
    }
}
