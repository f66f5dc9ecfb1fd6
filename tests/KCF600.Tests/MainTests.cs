/*
 * Covers startup, login, registration and the main window's File and KC600 menus. Most tests log
 * in through Ui.Login on a fresh workspace of sample files. A few build MainForm themselves to
 * reach the login and registration dialogs, whose handlers must be registered before Show.
 * ConfigFile rebuilds the path where a controller is saved in the Default installation, so the
 * tests can check what reached the disk. SelectController selects a top-level node so that its
 * KC600 editor appears in Panel2. Field edits go through the editor's private Leave handlers, and
 * results are read from Util.listKC600, the files and Ui.Messages.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using KCF600.Properties;
using Microsoft.Win32;
using Xunit;

namespace KCF600.Tests
{
    /// <summary>Login, the main window and its File and KC600 menus.</summary>
    public class MainTests
    {
        private static string ConfigFile(string workspace, uint instanceNb)
        {
            // For example, workspace W and 1001 give W\Default\KC600_1001.xml.
            return Path.Combine(workspace, "Default", "KC600_" + instanceNb + ".xml");
        }

        private static void SelectController(MainForm main, int idx)
        {
            TreeView tree = Ui.Field<TreeView>(main, "tvMain");
            tree.SelectedNode = tree.Nodes[idx];
        }

        [Fact]
        public void ViewerLogsInAndSeesControllersWithConfigurationMenusHidden()
        {
            Ui.Run(() =>
            {
                Ui.NewWorkspace("KC600_1001.xml", "KC600_1002.xml");
                MainForm main = Ui.Login(0, "pass0");

                Assert.Equal("KCF600 - Installation : Default", main.Text);
                TreeView tree = Ui.Field<TreeView>(main, "tvMain");
                // One node per sample file, each showing "?" before the controller name.
                Assert.Equal(new[] { "? - Atelier", "? - Hall" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                // Eight children in this fixed order, the last labelled Versions. No Groups node
                // appears here, whereas after registration child index 7 is Groups.
                Assert.Equal(new[] { Resources.Main_Inputs, Resources.Main_KamInputs, Resources.Main_Outputs, Resources.Main_Lamp_Outputs,
                    Resources.Main_Scenes, Resources.Main_Setpoints, Resources.Main_LightLevels, "Versions" },
                    tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                // Logging in opens the first controller's editor.
                Assert.IsType<KC600>(Ui.Field<SplitContainer>(main, "scMain").Panel2.Controls[0]);
                // Available reports the item's own setting even while its menu is closed, where
                // Visible would read false.
                Assert.False(Ui.Field<ToolStripMenuItem>(main, "miKC600").Available);
                Assert.False(Ui.Field<ToolStripMenuItem>(main, "miCreateInstall").Enabled);
                Assert.False(Ui.Field<ToolStripMenuItem>(main, "miAdmin").Available);
                // Not registered: no group or schedule menu.
                Assert.False(Ui.Field<ToolStripMenuItem>(main, "miGroup").Available);
                Assert.False(Ui.Field<ToolStripMenuItem>(main, "miSchedules").Available);
            });
        }

        [Fact]
        public void WrongPasswordIsRefusedAndTheRightOneAccepted()
        {
            Ui.Run(() =>
            {
                Ui.NewWorkspace();
                Ui.OnDialog<UserConnect>(login =>
                {
                    // User type 1 with the type-0 password is refused: the window stays open with
                    // UserConn_InvalidPass. The right password is then accepted in the same
                    // dialog.
                    Ui.Field<ComboBox>(login, "cbUserType").SelectedIndex = 1;
                    Ui.Field<TextBox>(login, "txtPassword").Text = "pass0";
                    Ui.Field<Button>(login, "btnConnect").PerformClick();
                    Assert.True(login.Visible);
                    Assert.Contains(Ui.Messages, m => m.Contains(Resources.UserConn_InvalidPass));
                    Ui.Field<TextBox>(login, "txtPassword").Text = "pass1";
                    Ui.Field<Button>(login, "btnConnect").PerformClick();
                });
                MainForm main = new MainForm();
                // Showing the window brings up the login dialog, so its handler must already be
                // registered.
                main.Show();
                Assert.True(main.UserCanChangeConfig);
            });
        }

        [Fact]
        public void MadeUpRegistrationKeyIsRefused()
        {
            Ui.Run(() =>
            {
                Ui.NewWorkspace();
                // A first start: the login window creates the program's keys.
                Registry.LocalMachine.DeleteSubKeyTree("SOFTWARE\\KCF600", false);
                Ui.OnDialog<RegisterApp>(register =>
                {
                    Ui.Field<TextBox>(register, "txtKey").Text = "bWFkZS11cCBrZXkgMTIzNDU2Nzg5MDEyMzQ1Ng==";
                    Ui.Field<Button>(register, "btnRegister").PerformClick();
                    register.Close();
                });
                Ui.OnDialog<UserConnect>(login =>
                {
                    // The link handler is called directly with null event args. It opens
                    // RegisterApp, whose handler above types a key that gets refused.
                    Ui.Call(login, "lnkRegister_LinkClicked", login, null);
                    Ui.Field<TextBox>(login, "txtPassword").Text = "pass0";
                    Ui.Field<Button>(login, "btnConnect").PerformClick();
                });
                MainForm main = new MainForm();
                main.Show();

                Assert.Contains(Ui.Messages, m => m.Contains(Resources.Register_InvalidKey));
                // The program is still unregistered after the refusal, yet the login completes and
                // the window opens on Default.
                Assert.False(main.GetAppIsRegistered());
                // The login after the registration window went through.
                Assert.Equal("KCF600 - Installation : Default", main.Text);
            });
        }

        [Fact]
        public void FirstRunCreatesTheWorkspaceFolder()
        {
            Ui.Run(() =>
            {
                string workspace = Ui.NewWorkspace();
                // Removing the whole workspace folder means startup must recreate it and its
                // Default folder, and report Main_DefaultDirNotExist.
                Directory.Delete(workspace, true);
                Ui.Login(0, "pass0");

                Assert.True(Directory.Exists(Path.Combine(workspace, "Default")));
                Assert.Contains(Ui.Messages, m => m.Contains(Resources.Main_DefaultDirNotExist));
            });
        }

        [Fact]
        public void WorkspaceFolderThatCannotBeCreatedEndsTheStart()
        {
            Ui.Run(() =>
            {
                string workspace = Ui.NewWorkspace();
                Util.listKC600.Clear();
                Directory.Delete(workspace, true);
                // A file now sits at the workspace's path, so WORK beneath it cannot be created.
                File.WriteAllText(workspace, "");
                Settings.Default.Workspaces_dir = Path.Combine(workspace, "WORK");
                // An exception thrown in the window's Load goes to Application.ThreadException.
                Exception thrown = null;
                ThreadExceptionEventHandler handler = (s, e) => thrown = e.Exception;
                Application.ThreadException += handler;
                MainForm main;
                // Login runs the window's Load, where creating the folder fails.
                try { main = Ui.Login(0, "pass0"); }
                finally { Application.ThreadException -= handler; }
                // Deleted before the assertions, so a failing assertion does not leave the file
                // behind.
                File.Delete(workspace);

                Assert.Contains(Ui.Messages, m => m.Contains(Resources.Main_CreateDefaultDirError));
                // The failure is shown as a message and the window disposes itself, without an
                // exception reaching Application.ThreadException.
                Assert.Null(thrown);
                Assert.True(main.IsDisposed);
            });
        }

        [Fact]
        public void ClosingTheLoginWindowEndsTheProgram()
        {
            Ui.Run(() =>
            {
                Ui.NewWorkspace();
                Util.listKC600.Clear();
                // The login window is closed without connecting.
                Ui.OnDialog<UserConnect>(login => login.Close());
                MainForm main = new MainForm();
                // Returns once the program has ended.
                Application.Run(main);

                Assert.True(main.IsDisposed);
            });
        }

        [Fact]
        public void OtherXmlFilesOfTheInstallationAreLeftOutOfTheList()
        {
            Ui.Run(() =>
            {
                string workspace = Ui.NewWorkspace("KC600_1001.xml");
                // a.xml is not a controller file. After login it is neither in the list nor on
                // disk.
                File.WriteAllText(Path.Combine(workspace, "Default", "a.xml"), "<a/>");
                Ui.Login(0, "pass0");

                Assert.Equal(new uint[] { 1001 }, Util.listKC600.Select(c => c.instanceNb));
                Assert.False(File.Exists(Path.Combine(workspace, "Default", "a.xml")));
            });
        }

        [Fact]
        public void RenamedControllerIsSavedToItsFile()
        {
            Ui.Run(() =>
            {
                string workspace = Ui.NewWorkspace("KC600_1001.xml");
                MainForm main = Ui.Login(1, "pass1");
                SelectController(main, 0);
                KC600 editor = (KC600)Ui.Field<SplitContainer>(main, "scMain").Panel2.Controls[0];

                Ui.Field<TextBox>(editor, "txtName").Text = "Atelier Nord";
                // The name is applied only through the Leave handler, and Save then writes the
                // selected controller.
                Ui.Call(editor, "txtName_Leave", editor, null);
                Ui.Menu(main, "miSave");

                Assert.Equal("Atelier Nord", Util.listKC600[0].name);
                Assert.Contains("<name>Atelier Nord</name>", File.ReadAllText(ConfigFile(workspace, 1001)));
            });
        }

        [Fact]
        public void SelectingControllersDoesNotMarkThemChanged()
        {
            Ui.Run(() =>
            {
                Ui.NewWorkspace("KC600_1001.xml", "KC600_1002.xml");
                // The list is emptied so that login reloads it from the two files.
                Util.listKC600.Clear();
                MainForm main = Ui.Login(1, "pass1");
                // Controller 1's four display flags are set opposite to controller 0's, so
                // switching between them changes every check box.
                Util.listKC600[1].showLamps = !Util.listKC600[0].showLamps;
                Util.listKC600[1].showScenes = !Util.listKC600[0].showScenes;
                Util.listKC600[1].showSetpoints = !Util.listKC600[0].showSetpoints;
                Util.listKC600[1].showLightLvls = !Util.listKC600[0].showLightLvls;
                SelectController(main, 1);
                SelectController(main, 0);

                // Filling the check boxes on selection must not count as an edit for either
                // controller.
                Assert.All(Util.listKC600, config => Assert.False(config.changeOccured));
                KC600 editor = (KC600)Ui.Field<SplitContainer>(main, "scMain").Panel2.Controls[0];
                // After switching back, the check box shows controller 0's own flag.
                Assert.Equal(Util.listKC600[0].showLamps, Ui.Field<CheckBox>(editor, "chkDispLamps").Checked);
            });
        }

        [Fact]
        public void OutOfRangeEntriesAreRefusedAndTheBoxesShowTheStoredValues()
        {
            Ui.Run(() =>
            {
                Ui.NewWorkspace("KC600_1001.xml");
                MainForm main = Ui.Login(1, "pass1");
                SelectController(main, 0);
                KC600 editor = (KC600)Ui.Field<SplitContainer>(main, "scMain").Panel2.Controls[0];
                DataModels.objKC600_Config config = Util.listKC600[0];
                // 200 is beyond a longitude, 95 beyond a latitude, 70000 beyond a 16-bit port, and
                // 300 beyond a byte.
                foreach ((string box, string text) in new[] { ("txtLongitude", "200"), ("txtLatitude", "95"), ("txtBACnetPort", "70000"), ("txtDelayBetweenIAM", "300") })
                {
                    Ui.Field<TextBox>(editor, box).Text = text;
                    Ui.Call(editor, box + "_Leave", editor, null);
                }

                // Every value stays as loaded from the sample: -73.5, 45.5, port 47808 and delay
                // 0.
                Assert.Equal((-73.5f, 45.5f, 47808u, (ushort)0), (config.longitude, config.latitude, config.commConfig.bacnet_IP_Port, config.delayBetween_IAM_Sec));
                // Each box is reset to its stored value rather than keeping the refused text.
                Assert.Equal(new[] { config.longitude.ToString(), config.latitude.ToString(), "47808", "0" },
                    new[] { "txtLongitude", "txtLatitude", "txtBACnetPort", "txtDelayBetweenIAM" }.Select(box => Ui.Field<TextBox>(editor, box).Text));
                Assert.False(config.changeOccured);
                Assert.Contains(Ui.Messages, m => m.Contains(Resources.KC600_ValidByte));
            });
        }

        [Fact]
        public void InstanceNumberChangeThatCannotBeSavedKeepsTheOldFile()
        {
            Ui.Run(() =>
            {
                string workspace = Ui.NewWorkspace("KC600_1001.xml");
                // A folder under the new file's name: the number is free, but the file cannot be written.
                Directory.CreateDirectory(ConfigFile(workspace, 1234));
                MainForm main = Ui.Login(1, "pass1");
                SelectController(main, 0);
                KC600 editor = (KC600)Ui.Field<SplitContainer>(main, "scMain").Panel2.Controls[0];
                // Yes confirms the instance number change.
                Ui.OnDialog<CustomYesNoMessageBox>(box => Ui.Field<Button>(box, "btnYes").PerformClick());
                Ui.Field<TextBox>(editor, "txtInstanceNb").Text = "1234";
                Ui.Call(editor, "txtInstanceNb_Leave", editor, null);

                // The old file stays. The message names the new file and no invalid-number message
                // appears, so the failure came from writing, not from validation.
                Assert.True(File.Exists(ConfigFile(workspace, 1001)));
                Assert.Contains(Ui.Messages, m => m.Contains("KC600_1234.xml"));
                Assert.DoesNotContain(Ui.Messages, m => m.Contains(Resources.KC600_ValidNb));
            });
        }

        [Fact]
        public void ConfigFileWithAnOutOfRangeValueIsRefusedWithItsMessage()
        {
            Ui.Run(() =>
            {
                string workspace = Ui.NewWorkspace();
                string sample = File.ReadAllText(Path.Combine(Ui.Samples, "KC600_1001.xml"));
                Util.listKC600.Clear();
                // Each call writes a changed copy of the sample into its own random folder and
                // returns the parser's message.
                string Parse(string from, string to)
                {
                    string dir = Directory.CreateDirectory(Path.Combine(workspace, Path.GetRandomFileName())).FullName;
                    File.WriteAllText(Path.Combine(dir, "KC600_1001.xml"), sample.Replace(from, to));
                    return Util.ParseKC600Config(new DataModels.objKC600_Config(), Path.Combine(dir, "KC600_1001.xml"));
                }
                // The closing "<" makes the replacement match only that element's value.
                const string input2 = "<bacBinaryInput listNo=\"2\"><instanceNb>2<";
                const string output16 = "<bacBinaryOutput listNo=\"16\"><instanceNb>16<";

                // Card 1, point 17 and card 16, point 17 are out of range; card 1, point 1 is
                // valid and stops only at the missing card.
                Assert.Equal(Resources.ReadCfg_InputInvalidId, Parse(input2, input2.Replace(">2<", ">117<")));
                Assert.Equal(Resources.ReadCfg_OutInvalidId, Parse(output16, output16.Replace(">16<", ">1617<")));
                Assert.Equal(Resources.ReadCfg_InputNoCardId, Parse(input2, input2.Replace(">2<", ">101<")));
                // A delayBetweenIAM of 300 is refused with the same byte-range message the editor
                // uses.
                Assert.Equal(Resources.KC600_ValidByte, Parse("<delayBetweenIAM>0<", "<delayBetweenIAM>300<"));
            });
        }

        [Fact]
        public void ControllerIsExportedImportedAndDeleted()
        {
            Ui.Run(() =>
            {
                string workspace = Ui.NewWorkspace("KC600_1001.xml");
                string exported = Path.Combine(workspace, "exported.xml");
                MainForm main = Ui.Login(1, "pass1");
                SelectController(main, 0);

                // Each file dialog handler is registered just before its menu call and supplies
                // the chosen path.
                Ui.OnFileDialog(exported);
                Ui.Menu(main, "miExport");
                Assert.True(File.Exists(exported));

                Ui.OnFileDialog(Path.Combine(Ui.Samples, "KC600_1002.xml"));
                Ui.Menu(main, "miImport");
                // Importing adds the controller to the list and copies its file into the
                // installation as KC600_1002.xml.
                Assert.Equal(2, Util.listKC600.Count);
                Assert.True(File.Exists(ConfigFile(workspace, 1002)));

                SelectController(main, 1);
                Ui.OnDialog<CustomYesNoMessageBox>(box => Ui.Field<Button>(box, "btnYes").PerformClick());
                Ui.Menu(main, "miDelKC600");
                // Deleting after Yes removes the file as well as the list entry.
                Assert.False(File.Exists(ConfigFile(workspace, 1002)));
                Assert.Single(Util.listKC600);

                // A file of the current installation is neither imported nor an export target.
                Ui.OnDialog<CustomYesNoMessageBox>(box => Ui.Field<Button>(box, "btnYes").PerformClick());
                Ui.OnFileDialog(ConfigFile(workspace, 1001));
                Ui.Menu(main, "miImport");
                Assert.Contains(Ui.Messages, m => m.Contains(Resources.Main_FileInInstallFolder));
                // The installation's own file is refused for import and stays where it is.
                Assert.True(File.Exists(ConfigFile(workspace, 1001)));
                SelectController(main, 0);
                Ui.OnFileDialog(Path.Combine(workspace, "Default", "copy.xml"));
                Ui.Menu(main, "miExport");
                Assert.Contains(Ui.Messages, m => m.Contains(Resources.Main_ExportInstallFolder));
                // Exporting into the installation folder is refused and writes no file.
                Assert.False(File.Exists(Path.Combine(workspace, "Default", "copy.xml")));
            });
        }

        [Fact]
        public void YesNoBoxClosedWithoutAnswerSaysNo()
        {
            Ui.Run(() =>
            {
                Ui.OnDialog<CustomYesNoMessageBox>(box => Ui.Field<Button>(box, "btnYes").PerformClick());
                // Clicking Yes returns BtnClick.Yes as an int.
                Assert.Equal((int)CustomYesNoMessageBox.BtnClick.Yes, CustomYesNoMessageBox.ShowBox("a", "b"));
                Ui.OnDialog<CustomYesNoMessageBox>(box => box.Close());
                // Closing the box without clicking a button returns BtnClick.No.
                Assert.Equal((int)CustomYesNoMessageBox.BtnClick.No, CustomYesNoMessageBox.ShowBox("a", "b"));
            });
        }
    }
}
