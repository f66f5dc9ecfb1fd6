using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using KCF600.Properties;

namespace KCF600
{
    public partial class ChooseInstallFolder : Form
    {
        /// <summary>
        /// The installation chosen; MainForm makes it current once this dialog is closed.
        /// </summary>
        public string InstallName => (string)lbInstall.SelectedItem;

        /// <summary>
        /// Constructor
        /// </summary>
        public ChooseInstallFolder(MainForm _main)
        {
            InitializeComponent();

            if (Properties.Settings.Default.clientName == "Braretix")
                this.Icon = Properties.Resources.BraretixLON;
            else
                this.Icon = Properties.Resources.Logo_Taldelio;

            // A missing workspaces folder leaves the list empty; miChooseInstall_Click then
            // restarts the application.
            if (Directory.Exists(Settings.Default.Workspaces_dir))
                lbInstall.Items.AddRange(Directory.GetDirectories(Settings.Default.Workspaces_dir).Select(Path.GetFileName).OrderBy(n => n).ToArray());
            lbInstall.SelectedItem = Settings.Default.current_workspace.Substring(1);
        }

        /// <summary>
        /// Makes the installation name current: pending changes are offered for saving in the
        /// installation being left, then the main window shows the new one. Called with the main
        /// window active again: under Mono, SaveAll run behind a modal dialog throws.
        /// </summary>
        internal static void MakeCurrent(MainForm main, string name)
        {
            if (Util.listKC600.Any(kc600 => kc600.changeOccured)
                && CustomYesNoMessageBox.ShowBox(Resources.Install_SaveChanges, Resources.KC600_ConfigSave) == (int)CustomYesNoMessageBox.BtnClick.Yes)
                main.SaveAll();

            Settings.Default.current_workspace = "\\" + name;
            Settings.Default.Save();

            main.LoadKC600List();
            main.UpdateTreeView();
            main.ChangeFormText();
            main.EnableKC600relatedMenus();
        }

        /// <summary>
        /// Choose button click
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (InstallName != null && "\\" + InstallName != Settings.Default.current_workspace)
                DialogResult = DialogResult.OK;
            else
                Close();
        }
    }
}
