using System;
using System.Windows.Forms;
using KCF600.Properties;

namespace KCF600
{
    /// <summary>
    /// Purpose: Choose the language of the program (Admin > Language). The program restarts to
    /// show the chosen language, since the texts are applied when each window is built.
    /// </summary>
    public partial class Language : Form
    {
        public Language(MainForm _main)
        {
            InitializeComponent();

            if (Settings.Default.clientName == "Braretix")
                this.Icon = Resources.BraretixLON;
            else
                this.Icon = Resources.Logo_Taldelio;

            // The code elsewhere compares app_language with "English" and "Francais" exactly.
            rbEnglish.Checked = Settings.Default.app_language == "English";
            rbFrench.Checked = !rbEnglish.Checked;
        }

        /// <summary>
        /// Stores the chosen language. A change ends the dialog with OK, on which MainForm
        /// restarts the program (MainForm.DisconnectWoMsg) so that the new language shows.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            string language = rbEnglish.Checked ? "English" : "Francais";
            if (language == Settings.Default.app_language)
            {
                this.Close();
                return;
            }
            Settings.Default.app_language = language;
            Settings.Default.Save();
            this.DialogResult = DialogResult.OK;
        }
    }
}
