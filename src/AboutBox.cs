using System;
using System.Reflection;
using System.Windows.Forms;
using KCF600.Properties;

namespace KCF600
{
    /// <summary>
    /// Purpose: Show the product's name, version and copyright, read from the program's assembly
    /// (? > About).
    /// </summary>
    public partial class AboutBox : Form
    {
        public AboutBox()
        {
            InitializeComponent();

            if (Settings.Default.clientName == "Braretix")
                this.Icon = Resources.BraretixLON;
            else
                this.Icon = Resources.Logo_Taldelio;

            // The window title and the version label hold a {0} that the resources place.
            Assembly assembly = typeof(AboutBox).Assembly;
            lblProductName.Text = ((AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute))).Product;
            this.Text = String.Format(this.Text, lblProductName.Text);
            lblVersion.Text = String.Format(lblVersion.Text, assembly.GetName().Version);
            lblCopyright.Text = ((AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyCopyrightAttribute))).Copyright;
        }
    }
}
