/*
 * Tests the Installation menu end to end. Each test builds a workspace whose Default installation
 * holds sample controllers, then logs in. It drives the dialogs behind the menu items, with
 * handlers registered through Ui.OnDialog or Ui.OnFileDialog before the menu call that opens them.
 * Results are read from the window title, the top-level tree nodes,
 * Settings.Default.current_workspace and the installation folders on disk. Choose wraps the
 * select-and-OK sequence of the choose dialog, which other tests reuse to move between
 * installations.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using KCF600.Properties;
using Xunit;

namespace KCF600.Tests
{
    /// <summary>The Installation menu: create, choose, rename, delete, export and import.</summary>
    public class InstallationTests
    {
        private static string[] Nodes(MainForm main)
        {
            // Only the top-level controller nodes, by displayed text.
            return Ui.Field<TreeView>(main, "tvMain").Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        private static void Choose(MainForm main, string name)
        {
            Ui.OnDialog<ChooseInstallFolder>(f =>
            {
                Ui.Field<ListBox>(f, "lbInstall").SelectedItem = name;
                Ui.Field<Button>(f, "btnOk").PerformClick();
            });
            Ui.Menu(main, "miChooseInstall");
        }

        [Fact]
        public void CreatedInstallationIsCurrentAndChoosingSwitchesBackAndForth()
        {
            Ui.Run(() =>
            {
                string ws = Ui.NewWorkspace("KC600_1001.xml");
                MainForm main = Ui.Login(1, "pass1");
                Ui.OnDialog<AddInstallFolder>(f =>
                {
                    Ui.Field<TextBox>(f, "txtName").Text = "Site2";
                    Ui.Field<Button>(f, "btnOk").PerformClick();
                });
                Ui.Menu(main, "miCreateInstall");
                // Creating an installation also makes it current, as the title shows, and it
                // starts with no controllers.
                Assert.Equal("KCF600 - Installation : Site2", main.Text);
                Assert.Empty(Nodes(main));

                Ui.OnFileDialog(Path.Combine(Ui.Samples, "KC600_1002.xml"));
                Ui.Menu(main, "miImport");
                // Importing copies the file into the current installation's folder under the
                // workspace.
                Assert.True(File.Exists(Path.Combine(ws, "Site2", "KC600_1002.xml")));

                // A pending change is offered for saving before leaving the installation.
                Util.listKC600[0].location = "Banc 2";
                Util.listKC600[0].changeOccured = true;
                // Because changeOccured is set, switching asks to save. Yes writes the new
                // location to Site2's file before leaving.
                Ui.OnDialog<CustomYesNoMessageBox>(b => Ui.Field<Button>(b, "btnYes").PerformClick());
                Choose(main, "Default");
                Assert.Contains("<location>Banc 2</location>", File.ReadAllText(Path.Combine(ws, "Site2", "KC600_1002.xml")));
                Assert.Equal("KCF600 - Installation : Default", main.Text);
                Assert.Equal(new[] { "? - Atelier" }, Nodes(main));
                // The current installation is stored as a backslash followed by the folder name.
                Assert.Equal("\\Default", Settings.Default.current_workspace);

                Choose(main, "Site2");
                Assert.Equal("KCF600 - Installation : Site2", main.Text);
                Assert.Equal(new[] { "? - Hall" }, Nodes(main));
                // Save All stays enabled after switching installations.
                Assert.True(Ui.Field<ToolStripMenuItem>(main, "miSaveAll").Enabled);
            });
        }

        [Fact]
        public void RenamingTheCurrentInstallationMovesItsFolderAndTitle()
        {
            Ui.Run(() =>
            {
                string ws = Ui.NewWorkspace("KC600_1001.xml");
                // Site2 exists only as an empty folder. It is chosen first so that the rename
                // applies to the current installation.
                Directory.CreateDirectory(Path.Combine(ws, "Site2"));
                MainForm main = Ui.Login(1, "pass1");
                Choose(main, "Site2");
                Ui.OnDialog<RenameInstallFolder>(f =>
                {
                    // The rename dialog preselects the current installation.
                    Assert.Equal("Site2", Ui.Field<ComboBox>(f, "cbInstall").SelectedItem);
                    Ui.Field<TextBox>(f, "txtName").Text = "Site3";
                    Ui.Field<Button>(f, "btnOk").PerformClick();
                });
                Ui.Menu(main, "miRenameInstall");
                Assert.Equal("KCF600 - Installation : Site3", main.Text);
                Assert.Equal("\\Site3", Settings.Default.current_workspace);
                // The folder is moved: the old name no longer exists and the new one does.
                Assert.False(Directory.Exists(Path.Combine(ws, "Site2")));
                Assert.True(Directory.Exists(Path.Combine(ws, "Site3")));
            });
        }

        [Fact]
        public void EmptyInvalidAndExistingNamesAreRefused()
        {
            Ui.Run(() =>
            {
                string ws = Ui.NewWorkspace();
                MainForm main = Ui.Login(1, "pass1");
                Ui.OnDialog<AddInstallFolder>(f =>
                {
                    // Each name is tried in the same dialog. An empty name and one with a colon
                    // get Install_InvalidName, and an existing name gets Main_InstallExists. The
                    // dialog stays open after each try, so it is closed explicitly.
                    foreach (string name in new[] { "", "a:b", "Default" })
                    {
                        Ui.Field<TextBox>(f, "txtName").Text = name;
                        Ui.Field<Button>(f, "btnOk").PerformClick();
                    }
                    f.Close();
                });
                Ui.Menu(main, "miCreateInstall");
                Assert.Equal(new[] { Resources.Install_InvalidName, Resources.Install_InvalidName, Resources.Main_InstallExists }, Ui.Messages);
                // No folder was created besides Default.
                Assert.Equal(new[] { "Default" }, Directory.GetDirectories(ws).Select(Path.GetFileName));
                Assert.Equal("KCF600 - Installation : Default", main.Text);
            });
        }

        [Fact]
        public void ExportedInstallationIsImportedUnderTheArchiveNameThenDeleted()
        {
            Ui.Run(() =>
            {
                string ws = Ui.NewWorkspace("KC600_1001.xml", "KC600_1002.xml");
                // The archive lies in the temp folder, outside the workspace, and is named after
                // the workspace folder plus -Copy.gz.
                string archive = Path.Combine(Path.GetTempPath(), Path.GetFileName(ws) + "-Copy.gz");
                MainForm main = Ui.Login(1, "pass1");
                Ui.OnFileDialog(archive);
                // Both file dialog calls are given the same archive path: the export writes it and
                // the import reads it.
                Ui.Menu(main, "miExportInstall");
                Ui.OnFileDialog(archive);
                Ui.Menu(main, "miImportInstall");
                File.Delete(archive);

                // Import unpacks into a folder in the workspace named after the archive, without
                // .gz.
                string copy = Path.Combine(ws, Path.GetFileName(ws) + "-Copy");
                foreach (string file in new[] { "KC600_1001.xml", "KC600_1002.xml" })
                    Assert.Equal(File.ReadAllBytes(Path.Combine(ws, "Default", file)), File.ReadAllBytes(Path.Combine(copy, file)));
                // Exactly the two controller files, nothing else.
                Assert.Equal(2, Directory.GetFiles(copy).Length);

                Ui.OnDialog<DeleteInstallFolder>(f =>
                {
                    ListBox list = Ui.Field<ListBox>(f, "lbInstall");
                    // Only the imported copy is offered for deletion; the current Default is not
                    // listed.
                    Assert.Equal(new[] { Path.GetFileName(copy) }, list.Items.Cast<string>());
                    list.SelectedIndex = 0;
                    Ui.Field<Button>(f, "btnOk").PerformClick();
                });
                // The confirmation that follows the list dialog is answered Yes, and its handler
                // is also registered before the menu call.
                Ui.OnDialog<CustomYesNoMessageBox>(b => Ui.Field<Button>(b, "btnYes").PerformClick());
                Ui.Menu(main, "miDeleteInstall");
                Assert.False(Directory.Exists(copy));
            });
        }
    }
}
