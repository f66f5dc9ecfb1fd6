/*
 * Renames one workspace folder under Workspaces_dir. The list shows its subfolder names sorted,
 * with the current workspace preselected. On OK, AddInstallFolder.CheckName vets the new name and
 * the folder is moved; if it was the current workspace, the setting is updated and saved and the
 * main form's title refreshed.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using KCF600.Properties;

namespace KCF600
{
    public partial class RenameInstallFolder : Form
    {
        private MainForm mainFormObj;

        /// <summary>
        /// Constructor
        /// </summary>
        public RenameInstallFolder(MainForm _main)
        {
            InitializeComponent();

            this.mainFormObj = _main;

            if (Properties.Settings.Default.clientName == "Braretix")
                this.Icon = Properties.Resources.BraretixLON;
            else
                this.Icon = Properties.Resources.Logo_Taldelio;

            cbInstall.Items.AddRange(Directory.GetDirectories(Settings.Default.Workspaces_dir).Select(Path.GetFileName).OrderBy(n => n).ToArray());
            // current_workspace keeps a leading backslash, as in its default "\Default", so
            // Substring(1) yields the bare name "Default".
            cbInstall.SelectedItem = Settings.Default.current_workspace.Substring(1);
        }

        /// <summary>
        /// Rename button click: moves the folder; the current installation follows its folder.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            string msg = AddInstallFolder.CheckName(txtName.Text);
            // A non-null message rejects the name and leaves the dialog open for another try.
            if (msg != null)
            {
                MessageBox.Show(msg);
                return;
            }
            Directory.Move(Settings.Default.Workspaces_dir + "\\" + cbInstall.SelectedItem, Settings.Default.Workspaces_dir + "\\" + txtName.Text);
            // The leading backslash is restored to match how current_workspace is stored.
            if ("\\" + cbInstall.SelectedItem == Settings.Default.current_workspace)
            {
                Settings.Default.current_workspace = "\\" + txtName.Text;
                Settings.Default.Save();
                mainFormObj.ChangeFormText();
            }
            Close();
        }
    }
}
