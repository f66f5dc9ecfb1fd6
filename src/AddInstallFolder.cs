using System;
using System.IO;
using System.Windows.Forms;
using KCF600.Properties;

namespace KCF600
{
    public partial class AddInstallFolder : Form
    {
        /// <summary>
        /// The name of the installation created; MainForm makes it current once this dialog is closed.
        /// </summary>
        public string InstallName => txtName.Text;

        /// <summary>
        /// Constructor
        /// </summary>
        public AddInstallFolder(MainForm _main)
        {
            InitializeComponent();

            if (Properties.Settings.Default.clientName == "Braretix")
                this.Icon = Properties.Resources.BraretixLON;
            else
                this.Icon = Properties.Resources.Logo_Taldelio;
        }

        /// <summary>
        /// Returns the message refusing name as a new installation folder, or null when it is
        /// valid. The characters Windows refuses are checked on every system, so that an
        /// installation can be exported and imported anywhere.
        /// </summary>
        internal static string CheckName(string name)
        {
            // Windows drops trailing dots and spaces: "Site." would be the folder "Site".
            if (name == "" || name != name.Trim().TrimEnd('.')
                || name.IndexOfAny("\\/:*?\"<>|".ToCharArray()) >= 0 || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                return Resources.Install_InvalidName;
            if (Directory.Exists(Settings.Default.Workspaces_dir + "\\" + name) || File.Exists(Settings.Default.Workspaces_dir + "\\" + name))
                return Resources.Main_InstallExists;
            return null;
        }

        /// <summary>
        /// Create button click: creates the folder.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            string msg = CheckName(txtName.Text);
            if (msg != null)
            {
                MessageBox.Show(msg);
                return;
            }
            Directory.CreateDirectory(Settings.Default.Workspaces_dir + "\\" + txtName.Text);
            DialogResult = DialogResult.OK;
        }
    }
}
