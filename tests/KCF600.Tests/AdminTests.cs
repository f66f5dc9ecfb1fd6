using System.IO;
using System.Linq;
using System.Windows.Forms;
using KCF600.Properties;
using Microsoft.Win32;
using Xunit;

namespace KCF600.Tests
{
    /// <summary>Admin and "?" menus, validation, polarity reset and closing with changes pending.</summary>
    public class AdminTests
    {
        // Under Mono, Application.ProductName is the product of the assembly that asks for it.
        private const string UsersKey = "SOFTWARE\\KCF600\\USERS";

        private static void ChangePassword(int userType, string current, string newPass, string confirm)
        {
            Ui.OnDialog<PasswordChange>(dlg =>
            {
                Ui.Field<ComboBox>(dlg, "cbUserType").SelectedIndex = userType;
                Ui.Field<TextBox>(dlg, "txtCurrentPass").Text = current;
                Ui.Field<TextBox>(dlg, "txtNewPass").Text = newPass;
                Ui.Field<TextBox>(dlg, "txtConfirmPass").Text = confirm;
                Ui.Field<Button>(dlg, "btnChange").PerformClick();
                dlg.Close();
            });
        }

        [Fact]
        public void InstallerPasswordIsChangedAndOnlyTheNewOneLogsIn()
        {
            Ui.Run(() =>
            {
                Ui.NewWorkspace();
                MainForm admin = Ui.Login(3, "pass3");
                // The registry persists on this machine: the old value is put back at the end.
                object old = Registry.LocalMachine.OpenSubKey(UsersKey).GetValue("1");
                try
                {
                    ChangePassword(1, "pass1", "neuf1", "neuf1");
                    Ui.Menu(admin, "miUpdatePasswords");
                    Assert.Contains(Ui.Messages, m => m.Contains(Resources.PassChange_Done));

                    Ui.OnDialog<UserConnect>(login =>
                    {
                        Ui.Field<ComboBox>(login, "cbUserType").SelectedIndex = 1;
                        foreach (string pass in new[] { "pass1", "neuf1" })
                        {
                            Ui.Field<TextBox>(login, "txtPassword").Text = pass;
                            Ui.Field<Button>(login, "btnConnect").PerformClick();
                        }
                    });
                    MainForm main = new MainForm();
                    main.Show();

                    Assert.Contains(Ui.Messages, m => m.Contains(Resources.UserConn_InvalidPass));
                    Assert.True(main.UserCanChangeConfig);
                }
                finally
                {
                    using (RegistryKey users = Registry.LocalMachine.OpenSubKey(UsersKey, true))
                        users.SetValue("1", old);
                }
            });
        }

        [Fact]
        public void WrongCurrentPasswordOrDifferentConfirmationChangesNothing()
        {
            Ui.Run(() =>
            {
                Ui.NewWorkspace();
                MainForm admin = Ui.Login(3, "pass3");
                object old = Registry.LocalMachine.OpenSubKey(UsersKey).GetValue("1");

                ChangePassword(1, "pass0", "neuf1", "neuf1");
                Ui.Menu(admin, "miUpdatePasswords");
                ChangePassword(1, "pass1", "neuf1", "neuf2");
                Ui.Menu(admin, "miUpdatePasswords");

                Assert.Equal(new[] { Resources.UserConn_InvalidPass, Resources.PassChange_NoMatch }, Ui.Messages);
                Assert.Equal(old, Registry.LocalMachine.OpenSubKey(UsersKey).GetValue("1"));
            });
        }

        [Fact]
        public void FrenchIsStoredAndShownByTheNextMainWindowThenEnglishAgain()
        {
            Ui.Run(() =>
            {
                Ui.NewWorkspace();
                MainForm admin = Ui.Login(3, "pass3");
                // MainForm restarts the program when the dialog ends with OK; the test host must
                // not restart, so the dialog is shown here and the restart is played by a new login.
                foreach (string language in new[] { "Francais", "English" })
                {
                    Ui.OnDialog<Language>(dlg =>
                    {
                        Ui.Field<RadioButton>(dlg, language == "English" ? "rbEnglish" : "rbFrench").Checked = true;
                        Ui.Field<Button>(dlg, "btnSave").PerformClick();
                    });
                    Assert.Equal(DialogResult.OK, new Language(admin).ShowDialog());
                    Settings.Default.Reload();
                    Assert.Equal(language, Settings.Default.app_language);
                    admin = Ui.Login(3, "pass3");
                    Assert.Equal(language == "English" ? "Admin" : "Administration", Ui.Field<ToolStripMenuItem>(admin, "miAdmin").Text);
                }
            });
        }

        [Fact]
        public void AboutShowsNameAndVersion()
        {
            Ui.Run(() =>
            {
                Ui.NewWorkspace();
                MainForm main = Ui.Login(0, "pass0");
                string name = null, version = null;
                Ui.OnDialog<AboutBox>(about =>
                {
                    name = Ui.Field<Label>(about, "lblProductName").Text;
                    version = Ui.Field<Label>(about, "lblVersion").Text;
                    about.Close();
                });
                Ui.Menu(main, "miAbout");

                Assert.Equal("KCF600", name);
                Assert.Equal("Version " + typeof(MainForm).Assembly.GetName().Version, version);
            });
        }

        [Fact]
        public void HelpWritesTheManualBesideTheProgram()
        {
            Ui.Run(() =>
            {
                Ui.NewWorkspace();
                MainForm main = Ui.Login(0, "pass0");
                string manual = Path.Combine(Application.StartupPath, "KC600 user manual.pdf");
                File.Delete(manual);
                Ui.Menu(main, "miHelp");

                Assert.Equal(Resources.KC600_user_manual, File.ReadAllBytes(manual));
            });
        }

        [Fact]
        public void ValidateListsEachControllerWithOkOrItsMessage()
        {
            Ui.Run(() =>
            {
                Ui.NewWorkspace("KC600_1001.xml", "KC600_1002.xml");
                MainForm main = Ui.Login(1, "pass1");
                Util.listKC600[1].outputCfg.RemoveAt(0);
                Ui.Menu(main, "miValidateKC600");

                ValidateConsole console = (ValidateConsole)Ui.Field<SplitContainer>(main, "scMain").Panel2.Controls[0];
                Assert.Equal(new[] { "Atelier OK", "Hall " + Resources.ReadCfg_OutNbNoMatch },
                    Ui.Field<DataGridView>(console, "gvResults").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + " " + r.Cells[1].Value));
            });
        }

        [Fact]
        public void ResetPolarityOfAControllerReportsTwoAndSavesNone()
        {
            Ui.Run(() =>
            {
                string workspace = Ui.NewWorkspace("KC600_1001.xml");
                MainForm main = Ui.Login(1, "pass1");
                Util.listKC600[0].inputCfg[0].polarityReversed = true;
                Util.listKC600[0].inputCfg[1].polarityReversed = true;
                TreeView tree = Ui.Field<TreeView>(main, "tvMain");
                tree.SelectedNode = tree.Nodes[0];
                Ui.OnDialog<CustomYesNoMessageBox>(box => Ui.Field<Button>(box, "btnYes").PerformClick());
                Ui.Menu(main, "miResetObjPolarityFor1KC600");

                Assert.Contains(Ui.Messages, m => m.Contains(Resources.ResetPolarity_Completed_Msg + "2"));
                Assert.DoesNotContain("<polarityReversed>True", File.ReadAllText(Path.Combine(workspace, "Default", "KC600_1001.xml")));
                Assert.True(main.Enabled);
            });
        }

        [Fact]
        public void ClosingWithAChangePendingAsksAndCancelKeepsTheWindow()
        {
            Ui.Run(() =>
            {
                Ui.NewWorkspace("KC600_1001.xml");
                MainForm main = Ui.Login(1, "pass1");
                TreeView tree = Ui.Field<TreeView>(main, "tvMain");
                tree.SelectedNode = tree.Nodes[0];
                KC600 editor = (KC600)Ui.Field<SplitContainer>(main, "scMain").Panel2.Controls[0];
                Ui.Field<TextBox>(editor, "txtName").Text = "Atelier Nord";
                Ui.Call(editor, "txtName_Leave", editor, null);
                bool asked = false;
                Ui.OnDialog<CustomSaveMessageBox>(box => { asked = true; Ui.Field<Button>(box, "btnCancel").PerformClick(); });
                main.Close();

                Assert.True(asked);
                Assert.True(main.Visible && main.Enabled && !main.IsDisposed);
            });
        }
    }
}
