using System;
using System.Windows.Forms;
using Microsoft.Win32;
using KCF600.Properties;

namespace KCF600
{
    /// <summary>
    /// Purpose: Change the password of one user type (Admin > Passwords). The passwords are kept
    /// encrypted in the registry as the login window reads them: USERS\0 to USERS\3.
    /// </summary>
    public partial class PasswordChange : Form
    {
        private MainForm mainFormObj;

        public PasswordChange(MainForm _main)
        {
            InitializeComponent();
            mainFormObj = _main;

            if (Settings.Default.clientName == "Braretix")
                this.Icon = Resources.BraretixLON;
            else
                this.Icon = Resources.Logo_Taldelio;

            cbUserType.SelectedIndex = 0;
        }

        /// <summary>
        /// The current password is compared as the login window does. The new one must not be
        /// empty (the login window exits on an empty value) and must match its confirmation.
        /// </summary>
        private void btnChange_Click(object sender, EventArgs e)
        {
            try
            {
                using (RegistryKey users_key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\" + Application.ProductName + "\\USERS", true))
                {
                    string user = cbUserType.SelectedIndex.ToString();
                    if (!CryptingFcts.SecureStringEqual(CryptingFcts.ToSecureString(txtCurrentPass.Text), CryptingFcts.DecryptString((string)users_key.GetValue(user))))
                    {
                        MessageBox.Show(Resources.UserConn_InvalidPass, Resources.PassChange_ConnErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtCurrentPass.Text = String.Empty;
                        return;
                    }
                    if (txtNewPass.Text == String.Empty || txtNewPass.Text != txtConfirmPass.Text)
                    {
                        MessageBox.Show(Resources.PassChange_NoMatch, Resources.PassChange_ConnErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    users_key.SetValue(user, CryptingFcts.EncryptString(CryptingFcts.ToSecureString(txtNewPass.Text)));
                }
                MessageBox.Show(Resources.PassChange_Done);
                this.Close();
            }
            catch (Exception)
            {
                //Not enough right to write in registry
                MessageBox.Show(Resources.PassChange_AdminRightsReq);
            }
        }
    }
}
