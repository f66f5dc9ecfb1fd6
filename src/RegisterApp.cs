/*
 * Registers the application with a key typed into a dialog. The key is Base64 text that, once
 * decrypted, must read as a date within one hour of the current UTC time. On success, an encrypted
 * disk serial is stored under the product's registry key, the main form is told through
 * AppIsRegistered, and the dialog closes. Any decoding, decryption or parsing failure is reported
 * as an invalid key.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.IO;

namespace KCF600
{
    public class RegisterApp : Form
    {
        private MainForm mainFormObj;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblEnterKey;
        private System.Windows.Forms.TextBox txtKey;
        private System.Windows.Forms.Button btnRegister;

        public RegisterApp(MainForm _main)
        {
            InitializeComponent();
            this.mainFormObj = _main;
            // The form icon depends on the clientName application setting.
            if (Properties.Settings.Default.clientName == "Braretix")
            {
                this.Icon = Properties.Resources.BraretixLON;
            }
            else
            {
                this.Icon = Properties.Resources.Logo_Taldelio;
            }
        }

        private void RegisterApp_Load(object sender, EventArgs e)
        {
            this.StartPosition = FormStartPosition.Manual;
            // Centers the dialog on the primary screen itself, whatever StartPosition the designer
            // set.
            this.Location = new Point((Screen.PrimaryScreen.Bounds.Width / 2) - (this.Width / 2), (Screen.PrimaryScreen.Bounds.Height / 2) - (this.Height / 2));
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtKey.Text != string.Empty)
                {
                    string okay = "";
                    string passBase = "KEYGEN_PASSPHRASE_PLACEHOLDER";
                    string saltBase = "SALT_PLACEHOLDER";
                    string ivBase = "IV_PLACEHOLDER16";

                    // Every step from here on can throw: bad Base64, a wrong length, or text that
                    // is not a date. The outer catch turns all of these into the invalid-key
                    // message.
                    var cipher64 = Convert.FromBase64String(txtKey.Text);

                    var salt = ASCIIEncoding.ASCII.GetBytes(saltBase);

                    // Rfc2898DeriveBytes is PBKDF2 over the passphrase and salt. The 32 bytes
                    // taken from it below make an AES-256 key.
                    var key = new Rfc2898DeriveBytes(passBase, salt);

                    // With padding set to None, the cipher text must be a whole number of 16-byte
                    // blocks. The decrypted text then ends in NUL filler, which TrimEnd removes.
                    RijndaelManaged crypto = new RijndaelManaged
                        {
                            Mode = CipherMode.CBC,
                            Padding = PaddingMode.None
                        };
                    var decryptor = crypto.CreateDecryptor(key.GetBytes(32),
                            ASCIIEncoding.ASCII.GetBytes(ivBase));

                    var inStream = new MemoryStream(cipher64);
                    var cryptStream = new CryptoStream(inStream, decryptor, CryptoStreamMode.Read);

                    byte[] rawDecoded = new byte[cipher64.Length];

                    int len = cryptStream.Read(rawDecoded, 0, rawDecoded.Length);

                    inStream.Close();
                    cryptStream.Close();

                    okay = UTF8Encoding.UTF8.GetString(rawDecoded, 0, len).TrimEnd("\0".ToCharArray());


                    // Convert.ToDateTime parses with the current culture, so the accepted date
                    // formats depend on the machine's regional settings.
                    DateTime dt = Convert.ToDateTime(okay);

                    // The key is accepted only inside a two-hour window centered on now (UTC). For
                    // example, at 12:00 UTC, a key dated 11:30 passes and one dated 13:30 fails.
                    if ((dt > DateTime.UtcNow.Subtract(new TimeSpan(1, 0, 0))) && (dt < DateTime.UtcNow.AddHours(1)))
                    {
                        // WriteInRegistry returns nothing, so registration goes on here even when
                        // its write did not happen.
                        WriteInRegistry();

                        mainFormObj.AppIsRegistered();
                        MessageBox.Show(Properties.Resources.Register_Success);
                        this.Close();
                    }
                    else
                    {
                        MessageBox.Show(Properties.Resources.Register_InvalidKey, Properties.Resources.Group_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show(Properties.Resources.Register_noText, Properties.Resources.Group_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception)
            {
                MessageBox.Show(Properties.Resources.Register_InvalidKey, Properties.Resources.Group_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Needs write access to HKEY_LOCAL_MACHINE\SOFTWARE\&lt;ProductName&gt;. If that key is
        /// missing, or if any step throws, it calls Application.Restart and does not report an
        /// error.
        /// </summary>
        static void WriteInRegistry()
        {
            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine;
            try
            {
                Microsoft.Win32.RegistryKey softKey = key.OpenSubKey("SOFTWARE\\" + Application.ProductName, true);

                if (softKey == null)
                {
                    Application.Restart();
                    return;
                }

                Microsoft.Win32.RegistryKey regKey = softKey.OpenSubKey("REGISTER", true);

                if (regKey == null)
                {
                    // The REGISTER subkey is created on first registration and reused after that,
                    // so the "value" entry is overwritten each time.
                    regKey = softKey.CreateSubKey("REGISTER");
                }

                regKey.SetValue("value", CryptingFcts.EncryptString(CryptingFcts.ToSecureString(Util.getHDSerial())));
            }
            catch (Exception)
            {
                Application.Restart();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegisterApp));
            this.lblEnterKey = new System.Windows.Forms.Label();
            this.txtKey = new System.Windows.Forms.TextBox();
            this.btnRegister = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblEnterKey
            // 
            resources.ApplyResources(this.lblEnterKey, "lblEnterKey");
            this.lblEnterKey.Name = "lblEnterKey";
            // 
            // txtKey
            // 
            resources.ApplyResources(this.txtKey, "txtKey");
            this.txtKey.Name = "txtKey";
            // 
            // btnRegister
            // 
            resources.ApplyResources(this.btnRegister, "btnRegister");
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.UseVisualStyleBackColor = true;
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // RegisterApp
            // 
            this.AcceptButton = this.btnRegister;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.txtKey);
            this.Controls.Add(this.lblEnterKey);
            this.MaximizeBox = false;
            this.Name = "RegisterApp";
            this.Load += new System.EventHandler(this.RegisterApp_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
