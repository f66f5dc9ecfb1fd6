/*
 * Drives the schedule editor, its event and exception dialogs and the special-days list through
 * the real main form on a fresh workspace, then checks both the shared lists in Util and what the
 * grids and tree show. Every test runs inside Ui.Run and starts from Start, which resets the
 * static lists that carry state between tests. A dialog's scripted answer is queued with
 * Ui.OnDialog before the click that opens it, since the dialog is modal and the click returns only
 * once it closes. Save-and-reload tests write through the menu and read the files back, so on-disk
 * round trips are checked as well as the in-memory model.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using KCF600.Properties;
using Xunit;
using static KCF600.DataModels;

namespace KCF600.Tests
{
    /// <summary>The schedule editor (Schedule), its dialogs, and the special-days list.</summary>
    public class ScheduleTests
    {
        /// <summary>
        /// Index of the schedule list among a controller node's children; Show and the reload test
        /// reach schedules only through it.
        /// </summary>
        private const int SCHEDULE_NODE = 8;

        /// <summary>
        /// Logs in (type 1 may change configurations) with the sample special days beside the
        /// installation, registers the program as the test's own step and rebuilds the tree.
        /// </summary>
        private static MainForm Start(int userType, params string[] samples)
        {
            // A fresh workspace holding the given controller samples, so one test's saved files
            // never reach the next.
            string dir = Ui.NewWorkspace(samples);
            File.Copy(Path.Combine(Ui.Samples, "SpecialDays.xml"), Path.Combine(dir, "SpecialDays.xml"));
            // listSpecialDates is static, so entries left by an earlier test are dropped before
            // login reads the copied file.
            Util.listSpecialDates.Clear();
            // The password is derived from the user type, so Start(0, …) and Start(1, …) log in as
            // the two workspace users.
            MainForm main = Ui.Login(userType, "pass" + userType);
            main.AppIsRegistered();
            // The tree is rebuilt after registration; Show indexes its nodes by controller and
            // SCHEDULE_NODE, so it must exist first.
            main.UpdateTreeView();
            return main;
        }

        private static TreeView Tree(MainForm main)
        {
            return Ui.Field<TreeView>(main, "tvMain");
        }

        /// <summary>Selects schedule idx of controller kc600 (its list node when idx is -1) and returns the editor.</summary>
        private static Schedule Show(MainForm main, int kc600, int idx)
        {
            TreeNode list = Tree(main).Nodes[kc600].Nodes[SCHEDULE_NODE];
            // Selecting a node is what makes the main form build the editor; an index of -1
            // selects the list node itself, which miAddSchedule needs.
            Tree(main).SelectedNode = idx < 0 ? list : list.Nodes[idx];
            // The editor is read back from the main form rather than created here, so tests act on
            // the instance the form holds.
            return Ui.Field<Schedule>(main, "selectedSchedule");
        }

        private static Schedule AddSchedule(MainForm main, int kc600)
        {
            // Adding a schedule is only reached from the controller's schedule list, so that node
            // is selected before the menu item runs.
            Show(main, kc600, -1);
            Ui.Menu(main, "miAddSchedule");
            // Re-read after the menu because adding selects the new schedule and swaps the editor.
            return Ui.Field<Schedule>(main, "selectedSchedule");
        }

        private static void Click(Control owner, string button)
        {
            Ui.Field<Button>(owner, button).PerformClick();
        }

        private static void AnswerYes()
        {
            // Queues a Yes answer for the next confirmation box; callers invoke it just before the
            // delete click that raises it.
            Ui.OnDialog<CustomYesNoMessageBox>(box => Click(box, "btnYes"));
        }

        private static void SelectRow(Control owner, string grid, int row)
        {
            DataGridView gv = Ui.Field<DataGridView>(owner, grid);
            // Setting CurrentCell moves the grid's current row, which the edit and delete buttons
            // act on.
            gv.CurrentCell = gv.Rows[row].Cells[0];
        }

        [Fact]
        public void AddedScheduleIsRenamedAndTheTreeFollows()
        {
            Ui.Run(() =>
            {
                MainForm main = Start(1, "KC600_1002.xml");
                Schedule editor = AddSchedule(main, 0);
                Assert.Equal("SCHEDULE_02", Tree(main).SelectedNode.Text);
                TextBox name = Ui.Field<TextBox>(editor, "txtName");
                Assert.Equal("SCHEDULE_02", name.Text);

                // Output 0's name is already in use, so leaving the box must refuse it and put the
                // previous name back.
                name.Text = Util.listKC600[0].outputCfg[0].name;
                Ui.Call(editor, "txtName_Leave", null, EventArgs.Empty);
                Assert.Contains(Ui.Messages, m => m.Contains(Resources.NameAlreadyUsedByObj));
                Assert.Equal("SCHEDULE_02", name.Text);

                // Focus goes from the Name box to the Description box, as Tab moves it.
                objSchedule other = Util.listKC600[0].schedulesCfg[0];
                string otherDescr = other.description;
                // The new name is typed only after the box has focus, so moving focus to txtDescr
                // raises the same Leave handler a user's Tab would.
                name.Select();
                name.Text = "Night";
                Ui.Field<TextBox>(editor, "txtDescr").Select();
                // Only the new schedule's name changes; the existing SCHEDULE_01 keeps its name,
                // description and model-based flag.
                Assert.Equal(new[] { "Night", "SCHEDULE_01" }, Util.listKC600[0].schedulesCfg.Select(x => x.name));
                Assert.Equal(otherDescr, other.description);
                Assert.True(other.descr_BasedOnModel);
                Assert.Equal("Night", Tree(main).SelectedNode.Text);
                // The controller's node text is unchanged, showing a schedule rename does not
                // touch the controller's own label.
                Assert.Equal("X - Hall", Tree(main).Nodes[0].Text);
            });
        }

        [Fact]
        public void ScheduleControlsAGroupAndGroupOptionsListsIt()
        {
            Ui.Run(() =>
            {
                MainForm main = Start(1, "KC600_1002.xml");
                Schedule editor = AddSchedule(main, 0);
                CheckedListBox groups = Ui.Field<CheckedListBox>(editor, "clbGroups");
                // The controller has a single group, so the list holds one item; checking it
                // stores that group's ID 99001 on the new schedule at index 1.
                Assert.Equal(new object[] { "GROUP_01" }, groups.Items.Cast<object>());
                groups.SetItemChecked(0, true);
                Assert.Equal(new uint[] { 99001 }, Util.listKC600[0].schedulesCfg[1].groupIDs);

                // Node 7 of the controller is its group list; selecting its first child makes the
                // main form hold the group editor passed to GroupOptions.
                Tree(main).SelectedNode = Tree(main).Nodes[0].Nodes[7].Nodes[0];
                using (GroupOptions options = new GroupOptions(Ui.Field<Group>(main, "selectedGroup"), main, 0, 0))
                {
                    options.Show();
                    // The group options combo must already list the schedule added a moment ago,
                    // in numbering order.
                    Assert.Equal(new[] { "SCHEDULE_01", "SCHEDULE_02" },
                        Ui.Field<ComboBox>(options, "cbSchedules").Items.Cast<object>().Select(i => i.ToString()));
                }
            });
        }

        [Fact]
        public void MondayGetsAnOnAndASunsetOffEventAndOneIsEdited()
        {
            Ui.Run(() =>
            {
                MainForm main = Start(1, "KC600_1001.xml");
                Schedule editor = AddSchedule(main, 0);
                // A new schedule's editor opens on Monday, so the events added below go to
                // weeklySchedules[0].
                Assert.Equal("Monday", Ui.Field<ComboBox>(editor, "cbDay").Text);

                Ui.OnDialog<AddEditTV>(tv =>
                {
                    Ui.Field<CheckBox>(tv, "chkOn").Checked = true;
                    Ui.Field<DateTimePicker>(tv, "tpOnTime").Value = new DateTime(2000, 1, 1, 7, 0, 0);
                    Ui.Field<CheckBox>(tv, "chkOff").Checked = true;
                    // The off event is tied to sunset with an offset of 15 rather than a clock
                    // time; the dialog is closed by hand after adding.
                    Ui.Field<RadioButton>(tv, "rbOffSet").Checked = true;
                    Ui.Field<TextBox>(tv, "txtOffSet").Text = "15";
                    Click(tv, "btnAdd");
                    tv.Close();
                });
                Click(editor, "btnAddTv");

                // Row 1 is the off event: the 07:00 on event sorts first.
                SelectRow(editor, "gvTvList", 1);
                Ui.OnDialog<AddEditTV>(tv =>
                {
                    Ui.Field<TextBox>(tv, "txtOffSet").Text = "30";
                    // The PM button flips the offset's sign, so 30 becomes -30, the value asserted
                    // below.
                    Click(tv, "btnOffSetPM");
                    Click(tv, "btnAdd");
                });
                Click(editor, "btnEditTv");

                var monday = Util.listKC600[0].schedulesCfg[0].weeklySchedules[0];
                Assert.Equal(2, monday.Count);
                // The on event keeps value 1, clock type 0 and 07:00.
                Assert.Equal((1, 0, "07:00"), (monday[0].value, (int)monday[0].typeSunSetRise, monday[0].time.ToString("HH:mm")));
                // The edited event is an off event (value 0) of sunset type 2 with offset -30, and
                // the grid below renders it as Sunset followed by "- 30 mins.".
                Assert.Equal((0, 2, -30), (monday[1].value, (int)monday[1].typeSunSetRise, monday[1].offset));
                DataGridView grid = Ui.Field<DataGridView>(editor, "gvTvList");
                Assert.Equal("07:00", grid.Rows[0].Cells[1].Value);
                Assert.Equal(Resources.Schedule_Sunset + "- 30 mins.", grid.Rows[1].Cells[1].Value);
            });
        }

        [Fact]
        public void ExceptionsOnADateAndOnASpecialDayAreAddedToTheirOwnControllerAndOneIsDeleted()
        {
            Ui.Run(() =>
            {
                // Hall (1002) is the second controller: its special day must not go to Atelier.
                MainForm main = Start(1, "KC600_1001.xml", "KC600_1002.xml");
                // Controller 1 is Hall; its first schedule already carries the Noel exception tied
                // to calendar 1.
                Schedule editor = Show(main, 1, 0);

                // The Noel exception is edited: its event moved, then a yearly Feb 29 refused, then
                // Cancel. The exception, its event and its calendar stay as they were.
                SelectRow(editor, "gvExceptions", 0);
                // Captured so the test can check afterwards that the event dialog opened from the
                // exception dialog was disposed.
                AddEditTV eventDialog = null;
                Ui.OnDialog<AddEditExceptions>(d =>
                {
                    SelectRow(d, "gvTvList", 0);
                    Ui.OnDialog<AddEditTV>(tv =>
                    {
                        eventDialog = tv;
                        Ui.Field<DateTimePicker>(tv, "tpOffTime").Value = new DateTime(2000, 1, 1, 6, 0, 0);
                        Click(tv, "btnAdd");
                    });
                    Click(d, "btnEditTv");
                    Ui.Field<RadioButton>(d, "rbEveryDayOfMonth").Checked = true;
                    Ui.Field<ComboBox>(d, "cbMonths1").SelectedIndex = 1;
                    Ui.Field<ComboBox>(d, "cbDaysOfMonths").SelectedIndex = 28;
                    // The refused OK leaves the dialog open, so Cancel must follow to close it
                    // without keeping the moved event.
                    Click(d, "btnOk");
                    Click(d, "btnCancel");
                });
                Click(editor, "btnEditEx");
                Assert.Contains(Ui.Messages, m => m.Contains(Resources.SendDateTime_Invalid));
                objExceptionSchedule noel = Util.listKC600[1].schedulesCfg[0].exceptionSchedules[0];
                Assert.Equal((1, 1u, "00:00"), ((int)noel.caltype, noel.calendarRef, noel.tv[0].time.ToString("HH:mm")));
                // Cancel also left the calendar list alone: still only calendar 1.
                Assert.Equal(new uint[] { 1 }, Util.listKC600[1].calendarsCfg.Select(c => c.instanceNb));
                Assert.True(eventDialog.IsDisposed);

                Ui.OnDialog<AddEditExceptions>(d =>
                {
                    // A fixed-date exception on 1 July 2030; the grid shows it in the UI culture's
                    // short date format.
                    Ui.Field<DateTimePicker>(d, "dpFixedDate").Value = new DateTime(2030, 7, 1);
                    Click(d, "btnOk");
                });
                Click(editor, "btnAddEx");
                Ui.OnDialog<AddEditExceptions>(d =>
                {
                    Ui.Field<RadioButton>(d, "rbSpecialDay").Checked = true;
                    // The combo index is looked up by name, so the test does not depend on the
                    // order of the special days in the file.
                    Ui.Field<ComboBox>(d, "cbSpecialDays").SelectedIndex = Util.listSpecialDates.FindIndex(c => c.name == "Fete du Travail");
                    Click(d, "btnOk");
                });
                Click(editor, "btnAddEx");

                DataGridView grid = Ui.Field<DataGridView>(editor, "gvExceptions");
                Assert.Equal(new object[] { "Noel", new DateTime(2030, 7, 1).ToString("d", System.Globalization.CultureInfo.CurrentUICulture), "Fete du Travail" },
                    grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                // Both additions went to Hall: Atelier still has no calendars.
                Assert.Empty(Util.listKC600[0].calendarsCfg);
                // Only the special-day exception created a calendar (number 2); the fixed date
                // added none.
                Assert.Equal(new uint[] { 1, 2 }, Util.listKC600[1].calendarsCfg.Select(c => c.instanceNb));

                // Row 2 is Fete du Travail, the last added.
                SelectRow(editor, "gvExceptions", 2);
                AnswerYes();
                Click(editor, "btnDelEx");
                Assert.Equal(2, Util.listKC600[1].schedulesCfg[0].exceptionSchedules.Count);
                // Deleting that exception also removed its calendar 2, leaving Noel's calendar 1.
                Assert.Equal(new uint[] { 1 }, Util.listKC600[1].calendarsCfg.Select(c => c.instanceNb));
            });
        }

        [Fact]
        public void SpecialDaysAreAddedEditedAndDeletedAndSaved()
        {
            Ui.Run(() =>
            {
                MainForm main = Start(1, "KC600_1001.xml");
                Ui.OnDialog<SpecialDays>(list =>
                {
                    Ui.OnDialog<AddEditSpecialDays>(d =>
                    {
                        // OK with an empty name is refused with Special_NoName and the dialog
                        // stays open for the real entry.
                        Click(d, "btnOk");
                        Assert.Contains(Ui.Messages, m => m.Contains(Resources.Special_NoName));
                        Ui.Field<TextBox>(d, "txtName").Text = "Bastille";
                        // Day index 13 and month index 6 make Bastille; it is appended as row 2
                        // after the two entries from the file.
                        Ui.Field<ComboBox>(d, "cbDaysOfMonths").SelectedIndex = 13;
                        Ui.Field<ComboBox>(d, "cbMonths1").SelectedIndex = 6;
                        Click(d, "btnOk");
                    });
                    Click(list, "btnAdd");

                    // Refused edits of Bastille: a day June does not have, then another special
                    // day's name; Cancel leaves the entry as it was.
                    SelectRow(list, "gvSpecialDays", 2);
                    Ui.OnDialog<AddEditSpecialDays>(d =>
                    {
                        Ui.Field<TextBox>(d, "txtName").Text = "Quatorze";
                        Ui.Field<TextBox>(d, "txtDesc").Text = "Fete nationale";
                        Ui.Field<ComboBox>(d, "cbDaysOfMonths").SelectedIndex = 30;
                        Ui.Field<ComboBox>(d, "cbMonths1").SelectedIndex = 5;
                        Click(d, "btnOk");
                        Ui.Field<TextBox>(d, "txtName").Text = "Noel";
                        Ui.Field<ComboBox>(d, "cbMonths1").SelectedIndex = 6;
                        Click(d, "btnOk");
                        Click(d, "btnCancel");
                    });
                    Click(list, "btnEdit");
                    Assert.Contains(Ui.Messages, m => m.Contains(Resources.SendDateTime_Invalid));
                    Assert.Contains(Ui.Messages, m => m.Contains(Resources.Special_ExistingName));
                    Assert.Equal(new[] { "Noel", "Fete du Travail", "Bastille" }, Util.listSpecialDates.Select(c => c.name));
                    // A description typed in a refused or cancelled edit is not kept: Bastille's
                    // description stays empty.
                    Assert.Equal(string.Empty, Util.listSpecialDates[2].description);

                    SelectRow(list, "gvSpecialDays", 2);
                    Ui.OnDialog<AddEditSpecialDays>(d =>
                    {
                        Ui.Field<RadioButton>(d, "rbDowOfMonth").Checked = true;
                        Ui.Field<ComboBox>(d, "cbCount").SelectedIndex = 1;
                        Ui.Field<ComboBox>(d, "cbDow").SelectedIndex = 6;
                        // Count index 1, weekday index 6 and month index 6 turn Bastille into the
                        // rule shown as "Second Sunday of July" in column 2.
                        Ui.Field<ComboBox>(d, "cbMonths2").SelectedIndex = 6;
                        Click(d, "btnOk");
                    });
                    Click(list, "btnEdit");

                    SelectRow(list, "gvSpecialDays", 0);
                    AnswerYes();
                    // Deleting row 0 after the queued Yes removes Noel; the grid then shows only
                    // the two remaining rules.
                    Click(list, "btnDelete");
                    Assert.Equal(new object[] { "First Monday of September", "Second Sunday of July" },
                        Ui.Field<DataGridView>(list, "gvSpecialDays").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value));
                    list.Close();
                });
                // The list dialog is modal, so this call returns only after list.Close above; the
                // checks below see the state it left.
                Ui.Menu(main, "miSpecialDays");

                Assert.Equal(new[] { "Fete du Travail", "Bastille" }, Util.listSpecialDates.Select(c => c.name));
                // The list was written to the workspaces folder on close, so the file holds
                // Bastille and no longer Noel.
                string saved = File.ReadAllText(Path.Combine(Settings.Default.Workspaces_dir, "SpecialDays.xml"));
                Assert.Contains("Bastille", saved);
                Assert.DoesNotContain("Noel", saved);
                // Reading the saved file back in place of the list gives the same list.
                Assert.True(Util.ReadSpecialDaysFromDisk(Path.Combine(Settings.Default.Workspaces_dir, "SpecialDays.xml"), true));
                Assert.Equal(new[] { "Fete du Travail", "Bastille" }, Util.listSpecialDates.Select(c => c.name));
            });
        }

        [Fact]
        public void EveryChangeIsFoundAfterSaveAndReload()
        {
            Ui.Run(() =>
            {
                MainForm main = Start(1, "KC600_1002.xml");
                Schedule editor = AddSchedule(main, 0);
                Ui.Field<TextBox>(editor, "txtDescr").Text = "Outside lights";
                // Leave handlers are called directly because these boxes never take focus here;
                // the description's Leave runs first, and setting it also clears
                // descr_BasedOnModel.
                Ui.Call(editor, "txtDescr_Leave", null, EventArgs.Empty);
                Ui.Field<TextBox>(editor, "txtName").Text = "Night";
                Ui.Call(editor, "txtName_Leave", null, EventArgs.Empty);
                // The rename replaces the editor the main form holds, so it is fetched again
                // before more changes are made.
                editor = Ui.Field<Schedule>(main, "selectedSchedule");
                Ui.Field<CheckedListBox>(editor, "clbGroups").SetItemChecked(0, true);
                // Index 5 selects the sixth day, so the event added next lands in
                // weeklySchedules[5].
                Ui.Field<ComboBox>(editor, "cbDay").SelectedIndex = 5;
                editor.AddTv(new TimeValue { typeSunSetRise = 1, offset = 20, value = 1, valueModifier = 2 });
                // A date exception with priority 3; only its month and day are checked after
                // reload.
                editor.AddException(new objExceptionSchedule { priority = 3, calendarEntry = new objCalendarDate { dt = new DateTime(2155, 12, 31) } });

                Ui.Menu(main, "miSaveAll");
                // Reloading replaces the in-memory controllers, so every assertion below reads
                // what was parsed back from disk.
                main.LoadKC600List();
                main.UpdateTreeView();

                objSchedule night = Util.listKC600[0].schedulesCfg.Single(s => s.name == "Night");
                // The new schedule keeps number 2 through the save, with the typed description and
                // no longer model-based.
                Assert.Equal((2u, "Outside lights", false), (night.instanceNb, night.description, night.descr_BasedOnModel));
                Assert.Equal(new uint[] { 99001 }, night.groupIDs);
                Assert.Equal((1, 20, 1, 2), (night.weeklySchedules[5][0].typeSunSetRise, night.weeklySchedules[5][0].offset, night.weeklySchedules[5][0].value, night.weeklySchedules[5][0].valueModifier));
                Assert.Equal((3, 12, 31), (night.exceptionSchedules[0].priority, night.exceptionSchedules[0].calendarEntry.dt.Month, night.exceptionSchedules[0].calendarEntry.dt.Day));
                // Loading orders the schedules by number.
                Assert.Equal("Night", Tree(main).Nodes[0].Nodes[SCHEDULE_NODE].Nodes[1].Text);
                // Selecting the reloaded node builds a new editor, which must show the saved
                // description.
                Assert.Equal("Outside lights", Ui.Field<TextBox>(Show(main, 0, 1), "txtDescr").Text);
            });
        }

        [Fact]
        public void UnknownScheduleOptionLoadsAsResetAndTheFileSavesAgain()
        {
            Ui.Run(() =>
            {
                // The sample is written into the workspace with one warning option set to a text
                // the parser does not know.
                string file = Path.Combine(Ui.NewWorkspace(), "Default", "KC600_1002.xml");
                File.WriteAllText(file, File.ReadAllText(Path.Combine(Ui.Samples, "KC600_1002.xml"))
                    .Replace("<optWarning>set</optWarning></optRequestON>", "<optWarning>maybe</optWarning></optRequestON>"));
                // Parsing is called without logging in, so the static lists are cleared by hand to
                // start from nothing.
                Util.listKC600.Clear();
                Util.listSpecialDates.Clear();
                var config = new objKC600_Config();
                // An empty string means the file parsed without error, despite the unknown option.
                Assert.Equal("", Util.ParseKC600Config(config, file));

                // Saving and parsing again shows the reset value is written in a form the parser
                // accepts.
                Util.SaveKC600ConfigToDisk(config, file);
                var reloaded = new objKC600_Config();
                Assert.Equal("", Util.ParseKC600Config(reloaded, file));
                // Row 1 is the ON request, column 0 the warning option: 0 is "reset".
                Assert.Equal(0, reloaded.schedulesCfg[0].options[1, 0]);
            });
        }

        [Fact]
        public void TwentiethScheduleIsNumbered20AndTheFileStillLoads()
        {
            Ui.Run(() =>
            {
                MainForm main = Start(1, "KC600_1001.xml");
                Show(main, 0, -1);
                // Twenty-one additions: the last one is refused with Main_MaxSchedReached.
                for (int i = 0; i < 21; i++)
                    Ui.Menu(main, "miAddSchedule");
                Assert.Contains(Ui.Messages, m => m.Contains(Resources.Main_MaxSchedReached));
                // Numbers are sorted before comparing, so the test holds whatever order the list
                // keeps; they must run 1 through 20 with none repeated.
                Assert.Equal(Enumerable.Range(1, 20).Select(n => (uint)n), Util.listKC600[0].schedulesCfg.Select(s => s.instanceNb).OrderBy(n => n));

                Ui.Menu(main, "miSaveAll");
                main.LoadKC600List();
                // Single also proves the reload found exactly one controller.
                Assert.Equal(20, Util.listKC600.Single().schedulesCfg.Count);
            });
        }

        [Fact]
        public void UserWhoMayNotChangeConfigurationsOnlySeesTheSchedule()
        {
            Ui.Run(() =>
            {
                // User type 0 may not change configurations.
                MainForm main = Start(0, "KC600_1002.xml");
                Schedule editor = Show(main, 0, 0);
                Assert.Equal("SCHEDULE_01", Ui.Field<TextBox>(editor, "txtName").Text);
                // The editor still shows the schedule, but its name box is read-only and every
                // control that changes the schedule is disabled.
                Assert.True(Ui.Field<TextBox>(editor, "txtName").ReadOnly);
                Assert.False(Ui.Field<CheckedListBox>(editor, "clbGroups").Enabled);
                Assert.False(Ui.Field<Button>(editor, "btnAddTv").Enabled);
                Assert.False(Ui.Field<Button>(editor, "btnAddEx").Enabled);
                Assert.False(Ui.Field<Button>(editor, "btnDelEx").Enabled);
            });
        }
    }
}
