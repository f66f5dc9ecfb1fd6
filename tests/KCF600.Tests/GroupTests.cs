/*
 * Exercises group editing on a workspace with two controllers: Atelier at tree index 0, and Hall
 * at index 1, which already holds one group. Start logs in, registers the program, rebuilds the
 * tree and sets the Groups menu from UserCanChangeConfig. The helpers then reach a controller's
 * Groups node as its eighth child. They open a group by selecting its node and take the Group
 * editor that the main split container shows in Panel2. Edits go through the editor's controls,
 * its private Leave handlers, and dialogs whose handlers are registered before the click that
 * opens them. Results are checked in the tree, the editor and Util.listKC600.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using KCF600.Properties;
using Xunit;

namespace KCF600.Tests
{
    /// <summary>Groups: the Groups menu, the group editor and its dialogs, on a registered program.</summary>
    public class GroupTests
    {
        /// <summary>
        /// Atelier (0) and Hall (1, holding GROUP_01 with OUT_01 and IN_01), logged in and registered
        /// by the test's own call: the tree and the Groups menu as a registered login shows them.
        /// </summary>
        private static MainForm Start(int userType = 1)
        {
            Ui.NewWorkspace("KC600_1001.xml", "KC600_1002.xml");
            MainForm main = Ui.Login(userType, "pass" + userType);
            main.AppIsRegistered();
            // UpdateTreeView runs after registration, so the rebuilt tree has the Groups node that
            // Groups reads at child index 7.
            main.UpdateTreeView();
            ToolStripMenuItem miGroup = Ui.Field<ToolStripMenuItem>(main, "miGroup");
            // Sets the menu by hand to what a registered login gets: shown and enabled only when
            // this user type may change the configuration.
            miGroup.Visible = miGroup.Enabled = main.UserCanChangeConfig;
            return main;
        }

        /// <summary>
        /// kc600 is the controller's index among the top-level nodes, and its Groups node is child
        /// index 7.
        /// </summary>
        private static TreeNode Groups(MainForm main, int kc600) => Ui.Field<TreeView>(main, "tvMain").Nodes[kc600].Nodes[7];

        private static string[] Texts(TreeNode node) => node.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();

        /// <summary>
        /// Items are read as strings, so a list holding any other item type would make the cast
        /// throw.
        /// </summary>
        private static string[] Items(Group editor, string list) => Ui.Field<ListBox>(editor, list).Items.Cast<string>().ToArray();

        /// <summary>Selects a group node as a click in the tree does; the editor it shows.</summary>
        private static Group Open(MainForm main, int kc600, int group)
        {
            Ui.Field<TreeView>(main, "tvMain").SelectedNode = Groups(main, kc600).Nodes[group];
            // The editor is taken as the first control of Panel2. The cast throws if the selection
            // showed some other screen.
            return (Group)Ui.Field<SplitContainer>(main, "scMain").Panel2.Controls[0];
        }

        private static Group AddGroup(MainForm main, int kc600)
        {
            // The controller's Groups node must be selected first, so that the new group goes to
            // that controller.
            Ui.Field<TreeView>(main, "tvMain").SelectedNode = Groups(main, kc600);
            Ui.Menu(main, "miAddGroup");
            return (Group)Ui.Field<SplitContainer>(main, "scMain").Panel2.Controls[0];
        }

        private static void Type(Group editor, string box, string text, string leave)
        {
            Ui.Field<TextBox>(editor, box).Text = text;
            // The Leave handler is called directly because setting Text does not move focus, and
            // only that handler applies the edit.
            Ui.Call(editor, leave, editor, EventArgs.Empty);
        }

        [Fact]
        public void AddTwoGroups() => Ui.Run(() =>
        {
            MainForm main = Start();
            AddGroup(main, 0);
            Group editor = AddGroup(main, 0);

            // New groups are named with increasing numbers. GROUP_01 got ID 99001 (see the rename
            // test), and the second group gets 99002.
            Assert.Equal(new[] { "BIN_OUT_GROUP_01", "BIN_OUT_GROUP_02" }, Texts(Groups(main, 0)));
            Assert.Equal("99002", Ui.Field<TextBox>(editor, "txtGroupID").Text);
            Assert.Equal("BIN_OUT_GROUP_02", Ui.Field<TextBox>(editor, "txtName").Text);
            // The controller node's prefix, shown as "?" after login, reads "X" after the
            // additions.
            Assert.Equal("X - Atelier", Ui.Field<TreeView>(main, "tvMain").Nodes[0].Text);
        });

        [Fact]
        public void RenameRefusesAnOutputNameAndKeepsTheTreeSorted() => Ui.Run(() =>
        {
            MainForm main = Start();
            AddGroup(main, 0);
            AddGroup(main, 0);
            Group editor = Open(main, 0, 0);

            // OUT_01 is an output name of the same controller, so the rename is refused and the
            // box shows the stored name again.
            Type(editor, "txtName", "OUT_01", "txtName_Leave");
            Assert.Equal(new[] { Resources.NameAlreadyUsedByObj }, Ui.Messages);
            Assert.Equal("BIN_OUT_GROUP_01", Ui.Field<TextBox>(editor, "txtName").Text);

            Type(editor, "txtName", "Z_Lobby", "txtName_Leave");
            // Renaming re-sorts the Groups node by name, so Z_Lobby moves after BIN_OUT_GROUP_02.
            Assert.Equal(new[] { "BIN_OUT_GROUP_02", "Z_Lobby" }, Texts(Groups(main, 0)));
            // The selection follows the renamed node to its new index 1.
            Assert.Same(Groups(main, 0).Nodes[1], Ui.Field<TreeView>(main, "tvMain").SelectedNode);
            // Renaming keeps the group's ID, 99001.
            Assert.Equal("99001", Ui.Field<TextBox>(editor, "txtGroupID").Text);
            // Index 1, not 0: the model list is reordered along with the tree. A typed name clears
            // name_BasedOnModel.
            Assert.False(Util.listKC600[0].groupCfg[1].name_BasedOnModel);
        });

        [Fact]
        public void AddTwoOutputsAndRemoveOne() => Ui.Run(() =>
        {
            Group editor = AddGroup(Start(), 0);
            Ui.OnDialog<AddOutputToGroup>(d =>
            {
                DataGridView grid = Ui.Field<DataGridView>(d, "gvOutputs");
                grid.ClearSelection();
                // The default selection is cleared, then rows 0 and 1 are selected together, so
                // one click adds two outputs.
                grid.Rows[0].Selected = grid.Rows[1].Selected = true;
                Ui.Field<Button>(d, "btnAddOutput").PerformClick();
                d.Close();
            });
            Ui.Field<Button>(editor, "btnAddOutput").PerformClick();
            // Each entry reads "<controller name> : <output name>".
            Assert.Equal(new[] { "Atelier : OUT_01", "Atelier : OUT_02" }, Items(editor, "lbOutputs"));

            Ui.Field<ListBox>(editor, "lbOutputs").SelectedIndex = 0;
            Ui.Field<Button>(editor, "btnRemoveOutput").PerformClick();
            Assert.Equal(new[] { "Atelier : OUT_02" }, Items(editor, "lbOutputs"));
            // In the first listOfKC600cfg entry, bit array 0 holds OUT_01 at bit 0 and OUT_02 at
            // bit 1. Removing the first list entry clears only bit 0.
            bool[] bits = Util.listKC600[0].groupCfg[0].listOfKC600cfg[0].outs_01_16_BelongingToGroup_BITFIELD[0];
            Assert.False(bits[0]);
            Assert.True(bits[1]);
        });

        [Fact]
        public void BindAnInputAndSetItsPriorityAndAnOption() => Ui.Run(() =>
        {
            MainForm main = Start();
            Group editor = AddGroup(main, 0);
            ComboBox inputs = Ui.Field<ComboBox>(editor, "cbInputs");
            // BTN_01 is offered alongside the two binary inputs.
            Assert.Equal(new[] { "IN_01", "IN_02", "BTN_01" }, inputs.Items.Cast<string>());
            inputs.SelectedIndex = 2;
            Ui.Field<Button>(editor, "btnAddInput").PerformClick();
            Assert.Equal(new[] { "BTN_01" }, Items(editor, "lbInputs"));
            // A bound input leaves the combo box, so it cannot be bound to the group twice.
            Assert.Equal(new[] { "IN_01", "IN_02" }, inputs.Items.Cast<string>());
            // Saving clears changeOccured, so the check below sees only what the options dialog
            // marks.
            Ui.Menu(main, "miSaveAll");
            editor = Open(main, 0, 0);

            bool priorityMarksTheChange = false;
            Ui.OnDialog<GroupOptions>(d =>
            {
                // Combo index 10 is stored as priority 12, as asserted below.
                Ui.Field<ComboBox>(d, "cbInPriority").SelectedIndex = 10;
                // Read right after the priority change, before the option change could also mark
                // the controller.
                priorityMarksTheChange = Util.listKC600[0].changeOccured;
                Ui.Field<ComboBox>(d, "cbInputsWarn_On").SelectedIndex = GroupOptions.COMBOX_IDX_OPT_ENABLE;
                d.Close();
            });
            Ui.Field<Button>(editor, "btnOptions").PerformClick();
            Assert.True(priorityMarksTheChange);

            DataModels.objInput_Requests request = Util.listKC600[0].groupCfg[0].inputsReqs[0];
            // 20001 is the instance number stored for BTN_01.
            Assert.Equal(20001u, request.bindedInput_InstNb);
            Assert.Equal(12, request.priority);
            // The options array is indexed by [group set, option]. Here the ON set's warn option
            // becomes enabled.
            Assert.Equal(DataModels.OPT_SET_VAL_ENABLE, request.optionsApplFromBACnetReq[GroupOptions.CFG_SET_GRP_IDX_ON, GroupOptions.CFG_OPT_IDX_WARN]);
            // The editor is back on its group.
            Assert.Same(Groups(main, 0).Nodes[0], Ui.Field<TreeView>(main, "tvMain").SelectedNode);
            // The same editor instance is still in Panel2, so closing the dialog built no new
            // screen.
            Assert.Same(editor, Ui.Field<SplitContainer>(main, "scMain").Panel2.Controls[0]);
        });

        [Fact]
        public void CopyAGroupToAnotherController() => Ui.Run(() =>
        {
            MainForm main = Start();
            // Opens Hall's group; the dialog then picks Atelier at combo index 0.
            Open(main, 1, 0);
            CopyGroup box = null;
            Ui.OnDialog<CopyGroup>(d =>
            {
                box = d;
                Ui.Field<ComboBox>(d, "cbKC600").SelectedIndex = 0;
                // Close is not called: clicking Choose ends the dialog by itself, as the
                // IsDisposed check shows.
                Ui.Field<Button>(d, "btnChoose").PerformClick();
            });
            Ui.Menu(main, "miCopyGroup");

            Assert.True(box.IsDisposed);
            Assert.Equal(new[] { "BIN_OUT_GROUP_01" }, Texts(Groups(main, 0)));
            Group editor = (Group)Ui.Field<SplitContainer>(main, "scMain").Panel2.Controls[0];
            // The copied output still names Hall, the controller it came from.
            Assert.Equal(new[] { "Hall : OUT_01" }, Items(editor, "lbOutputs"));
            // The input requests stay with the controller they came from.
            Assert.Empty(Items(editor, "lbInputs"));

            // The main window is usable again and KC600 > Save writes the copy.
            Assert.True(main.Enabled);
            // Selecting Atelier's node makes it the controller written by the single-file Save.
            Ui.Field<TreeView>(main, "tvMain").SelectedNode = Ui.Field<TreeView>(main, "tvMain").Nodes[0];
            Ui.Menu(main, "miSave");
            // Atelier is the controller loaded from KC600_1001.xml.
            Assert.Contains("<name>BIN_OUT_GROUP_01</name>", File.ReadAllText(Path.Combine(Settings.Default.Workspaces_dir, "Default", "KC600_1001.xml")));
        });

        [Fact]
        public void OptionsShowEachInputRequestAndStoreTheOnOnlyOffOnlyExclusion() => Ui.Run(() =>
        {
            MainForm main = Start();
            DataModels.objGroup_Config group = Util.listKC600[1].groupCfg[0];
            // A request for an input the configuration does not hold comes before IN_01's.
            group.inputsReqs.Insert(0, new DataModels.objInput_Requests { bindedInput_InstNb = 9 });
            DataModels.objInput_Requests in01 = group.inputsReqs[1];
            // Priority 12 should appear as combo index 10, as in the binding test.
            in01.priority = 12;
            // IN_01's and SCHEDULE_01's ON rows are stored with both ON-only and OFF-only set.
            in01.optionsApplFromBACnetReq[GroupOptions.CFG_SET_GRP_IDX_ON, GroupOptions.CFG_OPT_IDX_ON_ONLY] = DataModels.OPT_SET_VAL_ENABLE;
            in01.optionsApplFromBACnetReq[GroupOptions.CFG_SET_GRP_IDX_ON, GroupOptions.CFG_OPT_IDX_OFF_ONLY] = DataModels.OPT_SET_VAL_ENABLE;
            DataModels.objSchedule schedule = Util.listKC600[1].schedulesCfg[0];
            schedule.options[GroupOptions.CFG_SET_GRP_IDX_ON, GroupOptions.CFG_OPT_IDX_OFF_ONLY] = DataModels.OPT_SET_VAL_ENABLE;
            Group editor = Open(main, 1, 0);

            int in01Priority = -1, offOnlyShown = -1;
            Ui.OnDialog<GroupOptions>(d =>
            {
                ComboBox inputs = Ui.Field<ComboBox>(d, "cbInputs");
                // IN_01 is picked by its text rather than by position.
                inputs.SelectedIndex = inputs.Items.IndexOf("IN_01");
                in01Priority = Ui.Field<ComboBox>(d, "cbInPriority").SelectedIndex;
                offOnlyShown = Ui.Field<ComboBox>(d, "cbInputsOffOnly_On").SelectedIndex;
                d.Close();
            });
            Ui.Field<Button>(editor, "btnOptions").PerformClick();

            // Opening the dialog resolves the clashing pair. ON-only is kept and OFF-only is
            // cleared, in IN_01's request and in the schedule's options alike, and the box shows
            // OFF-only as disabled.
            Assert.Equal(10, in01Priority);
            Assert.Equal(GroupOptions.COMBOX_IDX_OPT_DISABLE, offOnlyShown);
            Assert.Equal(DataModels.OPT_SET_VAL_DISABLE, in01.optionsApplFromBACnetReq[GroupOptions.CFG_SET_GRP_IDX_ON, GroupOptions.CFG_OPT_IDX_OFF_ONLY]);
            Assert.Equal(DataModels.OPT_SET_VAL_ENABLE, in01.optionsApplFromBACnetReq[GroupOptions.CFG_SET_GRP_IDX_ON, GroupOptions.CFG_OPT_IDX_ON_ONLY]);
            Assert.Equal(DataModels.OPT_SET_VAL_DISABLE, schedule.options[GroupOptions.CFG_SET_GRP_IDX_ON, GroupOptions.CFG_OPT_IDX_OFF_ONLY]);
            // The other request is left as it was.
            Assert.Equal(240, group.inputsReqs[0].priority);
            // 240 and OPT_SET_VAL_KEEP are what the request was built with, so the dialog wrote
            // nothing to the request it could not match.
            Assert.Equal(DataModels.OPT_SET_VAL_KEEP, group.inputsReqs[0].optionsApplFromBACnetReq[GroupOptions.CFG_SET_GRP_IDX_ON, GroupOptions.CFG_OPT_IDX_OFF_ONLY]);
        });

        [Fact]
        public void DeleteTheOtherGroup() => Ui.Run(() =>
        {
            MainForm main = Start();
            // The new BIN_OUT_GROUP_02 sorts before the sample's GROUP_01. Index 1 is therefore
            // GROUP_01, and that group is opened and deleted.
            AddGroup(main, 1);
            Open(main, 1, 1);
            // Yes confirms the deletion.
            Ui.OnDialog<CustomYesNoMessageBox>(d => Ui.Field<Button>(d, "btnYes").PerformClick());
            Ui.Menu(main, "miDelGroup");

            Assert.Equal(new[] { "BIN_OUT_GROUP_02" }, Texts(Groups(main, 1)));
            // The deleted group's editor is taken off the panel, leaving it empty.
            Assert.Empty(Ui.Field<SplitContainer>(main, "scMain").Panel2.Controls);
        });

        [Fact]
        public void ChangesAreSavedAndReloaded() => Ui.Run(() =>
        {
            MainForm main = Start();
            Group editor = Open(main, 1, 0);
            Type(editor, "txtName", "Lobby", "txtName_Leave");
            Type(editor, "txtDescr", "Main hall", "txtDescr_Leave");
            Ui.Field<ListBox>(editor, "lbOutputs").SelectedIndex = 0;
            Ui.Field<Button>(editor, "btnRemoveOutput").PerformClick();
            // Index 1 ends up binding BTN_01, as the reload check below shows.
            Ui.Field<ComboBox>(editor, "cbInputs").SelectedIndex = 1;
            Ui.Field<Button>(editor, "btnAddInput").PerformClick();
            Ui.Menu(main, "miSaveAll");

            string xml = File.ReadAllText(Path.Combine(Settings.Default.Workspaces_dir, "Default", "KC600_1002.xml"));
            Assert.Contains("<name>Lobby</name>", xml);
            Assert.Contains("<descr>Main hall</descr>", xml);
            // Both output bit words are zero once the group's only output is removed.
            Assert.Contains("<kc600>00000000 00000000</kc600>", xml);
            Assert.Contains("<bindedObj_InstNb>20001</bindedObj_InstNb>", xml);

            // Reloading from the saved files and rebuilding the tree shows that the values below
            // come from disk.
            main.LoadKC600List();
            main.UpdateTreeView();
            editor = Open(main, 1, 0);
            Assert.Equal("Lobby", Groups(main, 1).Nodes[0].Text);
            Assert.Equal("Main hall", Ui.Field<TextBox>(editor, "txtDescr").Text);
            Assert.Empty(Items(editor, "lbOutputs"));
            // Inputs are listed in binding order, with the sample's IN_01 first.
            Assert.Equal(new[] { "IN_01", "BTN_01" }, Items(editor, "lbInputs"));
        });

        [Fact]
        public void ViewerCannotChangeAGroup() => Ui.Run(() =>
        {
            Group editor = Open(Start(0), 1, 0);

            // User type 0 gets a read-only name box and disabled add and remove buttons.
            Assert.True(Ui.Field<TextBox>(editor, "txtName").ReadOnly);
            Assert.False(Ui.Field<Button>(editor, "btnAddOutput").Enabled);
            Assert.False(Ui.Field<Button>(editor, "btnRemoveInput").Enabled);
        });

        [Fact]
        public void GroupOnlyInALaterScheduleGetsItsPriorityLock() => Ui.Run(() =>
        {
            MainForm main = Start();
            Group editor = AddGroup(main, 1);
            // SCHEDULE_02 alone controls the new group, at priority 3 with ON-only set.
            var schedule = new DataModels.objSchedule { name = "SCHEDULE_02", instanceNb = 2, priority = 3 };
            // SCHEDULE_02 holds only the new group's ID, 99002, and is added after the sample's
            // schedules.
            schedule.groupIDs.Add(99002);
            schedule.options[GroupOptions.CFG_SET_GRP_IDX_ON, GroupOptions.CFG_OPT_IDX_ON_ONLY] = DataModels.OPT_SET_VAL_ENABLE;
            Util.listKC600[1].schedulesCfg.Add(schedule);

            bool onOnlyEnabled = true;
            Ui.OnDialog<GroupOptions>(d =>
            {
                onOnlyEnabled = Ui.Field<ComboBox>(d, "cbSchedOnOnly_On").Enabled;
                d.Close();
            });
            Ui.Field<Button>(editor, "btnOptions").PerformClick();

            // Opening the options dialog locks the ON-only box and writes DISABLE into this
            // schedule's ON-only option.
            Assert.False(onOnlyEnabled);
            Assert.Equal(DataModels.OPT_SET_VAL_DISABLE, schedule.options[GroupOptions.CFG_SET_GRP_IDX_ON, GroupOptions.CFG_OPT_IDX_ON_ONLY]);
        });
    }
}
