/*
 * Drives the first controller's light-level list and the Change date/time dialog through the real
 * forms. Private controls are reached by field name through Ui.Field. Each test builds a fresh
 * workspace from sample controller files and logs in as user type 1. It opens a screen by
 * selecting a tree node (OpenLevels) or through a menu, with a dialog handler registered first
 * (SendDateTime). Results are checked in Util.listKC600, in the lines a Device returns from
 * StateLine, and in the messages collected in Ui.Messages. Tests that talk to a controller keep
 * the Device in a using block for the whole exchange.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using KCF600.Properties;
using Xunit;

namespace KCF600.Tests
{
    /// <summary>The light levels list and the Change date/time dialog, against the stand-in device.</summary>
    public class DeviceScreensTests
    {
        /// <summary>Selects "Light levels" under the first controller, as a click in the tree does.</summary>
        private static Liste_LightLevels OpenLevels(MainForm main)
        {
            TreeView tree = Ui.Field<TreeView>(main, "tvMain");
            // The node is found by its Tag, not by index or displayed text. First throws when the
            // controller has no such child.
            tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().First(n => (string)n.Tag == "Levels");
            // Lets the selection handlers run, so that selectedLevelList is set before it is read.
            Ui.Pump();
            return Ui.Field<Liste_LightLevels>(main, "selectedLevelList");
        }

        [Fact]
        public void LightLevels_RefreshShowsDeviceValues() => Ui.Run(() =>
        {
            Ui.NewWorkspace("KC600_1001.xml");
            using (Device device = new Device())
            {
                Liste_LightLevels levels = OpenLevels(Ui.Login(1, "pass1"));
                DataGridView grid = Ui.Field<DataGridView>(levels, "gvLevels");
                // Column 1 holds the level name, and the sample file defines exactly these two
                // levels in this order.
                Assert.Equal(new[] { "LUXLVL_01", "LUXLVL_02" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value));

                Ui.Field<Button>(levels, "btnRefresh").PerformClick();

                // The device's lightLevels line must read exactly "40001=<row 0 value> 40002=<row
                // 1 value>". That shows the refresh filled column 3 of both rows, in order.
                Assert.Equal(device.StateLine("lightLevels"), "40001=" + grid[3, 0].Value + " 40002=" + grid[3, 1].Value);
                Assert.Empty(Ui.Messages);
            }
        });

        [Fact]
        public void LightLevels_NameOfAnInputIsRefused() => Ui.Run(() =>
        {
            Ui.NewWorkspace("KC600_1001.xml");
            Liste_LightLevels levels = OpenLevels(Ui.Login(1, "pass1"));
            DataGridView grid = Ui.Field<DataGridView>(levels, "gvLevels");
            DataModels.objKC600_Config kc600 = Util.listKC600[0];

            // Setting Value from code acts as a committed edit. The new name is the controller's
            // first input name, so it collides with an object of another kind.
            grid[1, 0].Value = kc600.inputCfg[0].name; // as a committed edit of the cell

            // Exactly one message. The model, the cell and changeOccured all stay as they were, so
            // a refused rename leaves nothing to save.
            Assert.Equal(new[] { Resources.NameAlreadyUsedByObj }, Ui.Messages);
            Assert.Equal("LUXLVL_01", kc600.lightLevelsCfg[0].name);
            Assert.Equal("LUXLVL_01", grid[1, 0].Value);
            Assert.False(kc600.changeOccured);
        });

        [Fact]
        public void LightLevels_CountMismatchShowsError() => Ui.Run(() =>
        {
            // The controller file lists one light level, the device answers two.
            string dir = Ui.NewWorkspace("KC600_1001.xml");
            string file = Path.Combine(dir, "Default", "KC600_1001.xml");
            // The count element and the second level's element are both removed. The file stays
            // consistent with itself and only disagrees with the two levels the device answers.
            string xml = File.ReadAllText(file).Replace("<nbOfLuxLevelsInputs>2<", "<nbOfLuxLevelsInputs>1<");
            File.WriteAllText(file, System.Text.RegularExpressions.Regex.Replace(xml, "<bacLuxLevelInput listNo=\"2\">.*?</bacLuxLevelInput>", ""));
            using (new Device())
            {
                Liste_LightLevels levels = OpenLevels(Ui.Login(1, "pass1"));
                Ui.Field<Button>(levels, "btnRefresh").PerformClick();

                // The mismatch is reported once, and row 0's state column shows State_Error in
                // place of a value.
                Assert.Equal(new[] { Resources.Error_Nb_Rcv_LightLevels }, Ui.Messages);
                Assert.Equal(Resources.State_Error, Ui.Field<DataGridView>(levels, "gvLevels")[3, 0].Value);
            }
        });

        /// <summary>Opens KC600 > Change date/time, checks every controller, fills the fields and sends.</summary>
        private static string[] SendDateTime(string date, string time, int zone)
        {
            // Filled inside the dialog callback, which has already run by the time Ui.Menu returns
            // below.
            string[] statuses = null;
            Ui.OnDialog<ChangeDateTime>(f =>
            {
                // Calls the private menu handler directly to check every controller in the list,
                // so each row gets a status.
                Ui.Call(f, "miSelectAll_Click", null, EventArgs.Empty);
                Ui.Field<TextBox>(f, "txtDate").Text = date;
                Ui.Field<TextBox>(f, "txtTime").Text = time;
                Ui.Field<ComboBox>(f, "cbTimeZone").SelectedIndex = zone;
                Ui.Field<Button>(f, "btnSend").PerformClick();
                // Column 3 holds each controller's send status and is read while the form is still
                // open.
                statuses = Ui.Field<DataGridView>(f, "gvKC600List").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[3].Value).ToArray();
                f.Close();
            });
            // The handler above is already registered, so opening the menu shows the dialog and
            // runs it before returning.
            Ui.Menu(Ui.Login(1, "pass1"), "miChangeDateTime");
            return statuses;
        }

        [Fact]
        public void ChangeDateTime_SetsCheckedControllers() => Ui.Run(() =>
        {
            // 1001 is the device on 127.0.0.1; 1002's address 127.0.0.2 has no device.
            Ui.NewWorkspace("KC600_1001.xml", "KC600_1002.xml");
            using (Device device = new Device())
            {
                // Zone index 2 selects Util.timeZones[2], which is checked on the device below.
                // 2024-02-29 is a real leap day.
                string[] statuses = SendDateTime("2024-02-29", "23:59:30", 2);

                // One status per checked row, in list order. The reachable controller succeeds,
                // the other reports a connection failure, and no message box appears.
                Assert.Equal(new[] { Resources.Transmit_Success, Resources.Refresh_ConnectFail }, statuses);
                Assert.Empty(Ui.Messages);
                // The device clock keeps running after it is set, so a reading 0 to 30 seconds
                // past the sent time passes. For example, a reading of 23:59:42 gives a drift of
                // 12 s.
                TimeSpan drift = DateTime.Parse(device.StateLine("clock")) - new DateTime(2024, 2, 29, 23, 59, 30);
                Assert.InRange(drift.TotalSeconds, 0, 30);
                Assert.Equal(Util.timeZones[2], device.StateLine("zone"));
            }
        });

        [Fact]
        public void ChangeDateTime_ImpossibleDateIsRefused() => Ui.Run(() =>
        {
            Ui.NewWorkspace("KC600_1001.xml");
            // 2023 is not a leap year, so 29 February cannot be a valid date.
            string[] statuses = SendDateTime("2023-02-29", "12:00:00", 0);

            Assert.Equal(new[] { Resources.SendDateTime_Invalid }, Ui.Messages);
            // The only row keeps "--", so nothing was sent. No Device is needed for this test.
            Assert.Equal(new[] { "--" }, statuses);
        });
    }
}
