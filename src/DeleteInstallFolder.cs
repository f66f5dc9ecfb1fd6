/*
 * Lists the workspace folders under the configured workspaces directory, sorted by name, and
 * deletes the chosen one with all its contents after a yes/no confirmation. The current workspace
 * is left out because its setting is stored with a leading backslash: a folder "WS1" is hidden
 * when current_workspace is "\WS1".
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using KCF600.Properties;

namespace KCF600
{
    public partial class DeleteInstallFolder : Form
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DeleteInstallFolder()
        {
            InitializeComponent();

            // The form icon depends on the configured client name.
            if (Properties.Settings.Default.clientName == "Braretix")
                this.Icon = Properties.Resources.BraretixLON;
            else
                this.Icon = Properties.Resources.Logo_Taldelio;

            // The current installation cannot be deleted.
            lbInstall.Items.AddRange(Directory.GetDirectories(Settings.Default.Workspaces_dir).Select(Path.GetFileName)
                .Where(n => "\\" + n != Settings.Default.current_workspace).OrderBy(n => n).ToArray());
        }

        /// <summary>
        /// Delete button click: deletes the folder and its files once confirmed.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // With no selection, or any answer but Yes, nothing is deleted and the dialog stays
            // open.
            if (lbInstall.SelectedItem != null
                && CustomYesNoMessageBox.ShowBox(String.Format(Resources.Install_ConfirmDelete, lbInstall.SelectedItem), this.Text) == (int)CustomYesNoMessageBox.BtnClick.Yes)
            {
                // Recursive delete: subfolders and files go too.
                Directory.Delete(Settings.Default.Workspaces_dir + "\\" + lbInstall.SelectedItem, true);
                Close();
            }
        }
    }
}
