/*
 * Login window that prepares the application's registry key under HKEY_LOCAL_MACHINE\SOFTWARE and
 * checks a chosen user type against a stored password. On load, it creates the key and its USERS
 * subkey when they are missing and seeds an encrypted default password for each of the four user
 * types. It then compares a stored REGISTER value with the disk serial to tell MainForm whether
 * the app is registered. The connect button compares the typed password with the decrypted value
 * for the selected type and passes the type index to MainForm on a match. kcf600Keys is opened on
 * load, reopened writable before the registration window is shown, and closed when the form
 * closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace KCF600
{
    /// <summary>
    /// Purpose: User Connection window, application gets started with this form.
    /// </summary>
    public partial class UserConnect : Form
    {
        #region Attributes

        private MainForm mainFormObj;
        /// <summary>
        /// Opened read-only on load and reused by the connect handler; the registration link
        /// reopens it writable.
        /// </summary>
        RegistryKey kcf600Keys;
        /// <summary>
        /// Counts failed logins; the sixth wrong password brings the count to 6, which exceeds 5
        /// and closes the window.
        /// </summary>
        int nbRetries = 0;
     
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public UserConnect(MainForm _main)
        {
            this.InitializeComponent();
            mainFormObj = _main;

            // The window icon depends on the configured client name: one exact match picks one
            // resource, and any other value picks the other.
            if (KCF600.Properties.Settings.Default.clientName == "Braretix")
            {
                this.Icon = KCF600.Properties.Resources.BraretixLON;
            }
            else
            {
                this.Icon = KCF600.Properties.Resources.Logo_Taldelio;
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// Purpose: Called on load, application gets started here.
        /// Test if this the first launch, or a registered launch and check HD serial.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserConnect_Load(object sender, EventArgs e)
        {
            //Center the form
            this.StartPosition = FormStartPosition.Manual;
            // Centers the form on the primary screen by hand: for a 1920-pixel-wide screen and a
            // 400-pixel form, X = 960 - 200 = 760.
            this.Location = new Point(Screen.PrimaryScreen.Bounds.Width / 2 - this.Width / 2, Screen.PrimaryScreen.Bounds.Height / 2 - this.Height / 2);

            // Preselects the first user type so a user type is always selected when Connect is
            // pressed.
            cbUserType.SelectedIndex = 0;

            //Localmachine (HKEY)
            RegistryKey localMachineKey = Registry.LocalMachine;

            try
            {
                //Get or create the Software key => HKEY_LOCAL_MACHINE\SOFTWARE\KCF600
                kcf600Keys = localMachineKey.OpenSubKey("SOFTWARE\\" + Application.ProductName, false);
                // Creating the key needs write access to HKEY_LOCAL_MACHINE; without it the catch
                // below runs.
                if (kcf600Keys == null)
                {
                    //Software key --> example: HKEY_LOCAL_MACHINE\SOFTWARE\KCF600
                    kcf600Keys = localMachineKey.CreateSubKey("SOFTWARE\\" + Application.ProductName);
                }

                //Open or create users sub key to read it
                RegistryKey users_key = kcf600Keys.OpenSubKey("USERS", false);
                if (users_key == null)
                {
                    //Software key --> example: HKEY_LOCAL_MACHINE\SOFTWARE\KCF600\USERS
                    users_key = kcf600Keys.CreateSubKey("USERS");
                }
                //Pass for the various members (password is hidden and encrypted)
                for (int i = 0; i < 4; i++)
                {
                    // Only missing values are written, so a password that was already changed is
                    // kept. Values are named '0' to '3' after the user type index.
                    if (users_key.GetValue(i.ToString()) == null)
                    {
                        users_key.SetValue(i.ToString(), CryptingFcts.EncryptString(CryptingFcts.ToSecureString("pass" + i.ToString())));  //ex: "pass0" for the first user type
                    }
                }
                users_key.Close();

                //Test if the software is registered and the HD ID equal to the one stored
                RegistryKey register_key = kcf600Keys.OpenSubKey("REGISTER", false);
                //First test if the software has been registered
                if (register_key != null && register_key.GetValue("value") != null)      //Sub Key exists and value is filled
                {
                    //Test if the HD serial is the same to the one retrieved, otherwise delete the registration
                    if (CryptingFcts.SecureStringEqual(CryptingFcts.ToSecureString(Util.getHDSerial()),
                            CryptingFcts.DecryptString(register_key.GetValue("value").ToString())))
                    {
                        // A registration stored with the current disk serial marks the app as
                        // registered and hides the registration link.
                        mainFormObj.AppIsRegistered();
                        lnkRegister.Visible = false;
                    }
                    else    //Not the same HD serial
                    {
                        // A registration made on another disk is removed, leaving the app
                        // unregistered; no error is raised if the subkey is already gone.
                        kcf600Keys.DeleteSubKey("REGISTER", false);
                    }
                }
                // register_key is null when no registration exists, so the close is skipped in
                // that case.
                register_key?.Close();
            }
            catch (Exception ex)
            {
                //Not enough right to write in registry: the keys are removed where the rights allow it
                try
                {
                    localMachineKey.DeleteSubKeyTree("SOFTWARE\\" + Application.ProductName, false);
                }
                catch (Exception)
                {
                }
                // Closing here ends the login without any user type being set on MainForm.
                MessageBox.Show(Properties.Resources.UserConn_AdminRightsReq);
                this.Close();
            }
        }

        /// <summary>
        /// Get user type corresponding password it compare, if corresponds user type is transferred to mainForm.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            //Test if PASS value pass is the same is the one entered in the password field
            using RegistryKey users_key = kcf600Keys.OpenSubKey("USERS");
            // A missing USERS key or an empty stored value for the selected type closes the window
            // without logging in.
            if (users_key == null || (string)users_key.GetValue(cbUserType.SelectedIndex.ToString()) == String.Empty)
            {
                this.Close();
                return;
            }
            // Both sides are compared as SecureString: the typed text is converted, and the stored
            // value is decrypted.
            if (CryptingFcts.SecureStringEqual(CryptingFcts.ToSecureString(txtPassword.Text), CryptingFcts.DecryptString(users_key.GetValue(cbUserType.SelectedIndex.ToString()).ToString())))
            {
                // Only a match passes the selected index to MainForm; the index follows the combo
                // box order, 0 to 3.
                mainFormObj.SetUserType(cbUserType.SelectedIndex);
                this.Close();
            }
            else
            {
                MessageBox.Show(Properties.Resources.UserConn_InvalidPass,
                    KCF600.Properties.Resources.PassChange_ConnErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The field is cleared after each failure so the next attempt starts empty.
                txtPassword.Text = String.Empty;
                nbRetries++;
                if (nbRetries > 5)  //5 wrong attempt are allowed
                    this.Close();
            }

        }

        /// <summary>
        /// Purpose: Release the registry key. Closed without a login, this window ends the app:
        /// MainForm exits once it is closed (under Mono, Application.Exit called from this modal
        /// window, or from here, closes this window again and recurses).
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserConnect_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Null-conditional because the load can fail before the key is opened.
            kcf600Keys?.Close();
        }

        /// <summary>
        /// Purpose: Open the Registration window in order to register the application
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lnkRegister_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                //Localmachine (HKEY)
                RegistryKey localMachineKey = Registry.LocalMachine;

                // The read-only handle is closed and the key is reopened writable before
                // RegisterApp runs; the writable handle stays in kcf600Keys until the form closes.
                kcf600Keys.Close();
                kcf600Keys = localMachineKey.OpenSubKey("SOFTWARE\\" + Application.ProductName, true);
                RegisterApp registerWindow = new RegisterApp(mainFormObj);
                // Modal: execution resumes here after the registration window closes, and the link
                // is hidden only if MainForm now reports the app as registered.
                registerWindow.ShowDialog();
                if (mainFormObj.GetAppIsRegistered())
                    lnkRegister.Visible = false;
            }
            catch (Exception ex)
            {
                // Any failure, including lacking the rights to open the key writable, shows the
                // admin-rights message and leaves the link visible.
                MessageBox.Show(Properties.Resources.Register_AdminRightsReq);
            }
        }
        #endregion
    }
}
