namespace KCF600
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using KCF600.Properties;
    using static KCF600.DataModels;

    /// <summary>
    /// Dialog for one group of one device; it keeps no copy of the configuration and reads and
    /// writes Util.listKC600[idxKC600].groupCfg[idxGroup] and that device's schedulesCfg in place,
    /// so each edit is stored as soon as its control changes.
    /// </summary>
    public class GroupOptions : Form
    {
        private Group groupObj;
        /// <summary>
        /// Main window, used for the UserCanChangeConfig permission check, to refresh the group
        /// tree view and to bring it forward when this dialog closes.
        /// </summary>
        private MainForm mainFormObj;
        /// <summary>
        /// Position of the device in Util.listKC600; set only by the four-argument constructor, so
        /// it stays 0 when only the two-argument constructor runs.
        /// </summary>
        private int idxKC600;
        /// <summary>
        /// Position of the edited group in that device's groupCfg list; set by the same constructor
        /// as idxKC600.
        /// </summary>
        private int idxGroup;
        /// <summary>
        /// Position in the device's full schedulesCfg list, not in cbSchedules:
        /// cbSchedules_SelectedIndexChanged copies it from the selected ScheduleItem.Idx. It keeps
        /// its last value when the schedule list is empty, which is why EnableOptionsForColSched
        /// also checks the item count.
        /// </summary>
        private int schedIdx;
        /// <summary>
        /// Positions of the three items of every option combo box; each option combo is built with
        /// exactly three items, so these are its only valid non-negative indices.
        /// </summary>
        public const byte COMBOX_IDX_OPT_KEEP = 0;
        public const byte COMBOX_IDX_OPT_ENABLE = 1;
        public const byte COMBOX_IDX_OPT_DISABLE = 2;
        /// <summary>
        /// Maps combo index to stored value: index 0 → 2, 1 → 1, 2 → 0.
        /// </summary>
        private static byte[] optSetValCorrToIdx = new byte[] { OPT_SET_VAL_KEEP, OPT_SET_VAL_ENABLE, OPT_SET_VAL_DISABLE };//conversion from combox index to kam value
        /// <summary>
        /// Inverse of optSetValCorrToIdx, indexed by the stored option value: with the mapping in
        /// the summary above, stored 0 gives combo index 2, 1 gives 1 and 2 gives 0. Any stored
        /// value outside 0 to 2 makes the lookup throw IndexOutOfRangeException when the combos are
        /// filled.
        /// </summary>
        private static byte[] comboxIdxCorrToOptSet = new byte[] { COMBOX_IDX_OPT_DISABLE, COMBOX_IDX_OPT_ENABLE, COMBOX_IDX_OPT_KEEP };//conversion from kam values to combox index
        /// <summary>
        /// Raised by cbInputs_SelectedIndexChanged while it fills the input combos from stored
        /// values; the input option handlers and cbInPriority_SelectedIndexChanged do nothing while
        /// it is set, so showing an input neither rewrites it nor marks the device changed.
        /// </summary>
        private bool newInputSelected = false;
        /// <summary>
        /// Same role as newInputSelected, raised by cbSchedules_SelectedIndexChanged and checked by
        /// the schedule option and priority handlers.
        /// </summary>
        private bool newSchedSelected = false;

        /// <summary>
        /// First index of the two-dimensional option arrays: row 0 holds the options applied to OFF
        /// commands, row 1 those applied to ON commands.
        /// </summary>
        public const int CFG_SET_GRP_IDX_OFF = 0;//not used in tab group 
        public const int CFG_SET_GRP_IDX_ON = 1;

        /// <summary>
        /// Second index of the option arrays, picking one of the four options within a row.
        /// </summary>
        public const int CFG_OPT_IDX_WARN = 0;
        public const int CFG_OPT_IDX_TOE = 1;
        public const int CFG_OPT_IDX_ON_ONLY = 2;
        public const int CFG_OPT_IDX_OFF_ONLY = 3;

        /// <summary>
        /// Builds the controls and picks the window icon; it does not set idxKC600 or idxGroup,
        /// which the chained four-argument constructor sets afterwards.
        /// </summary>
        public GroupOptions(Group _group, MainForm _main)
        {
            this.InitializeComponent();
            this.groupObj = _group;
            this.mainFormObj = _main;

            // The icon depends on the clientName application setting; any value other than the one
            // tested gets the other icon resource.
            if (Settings.Default.clientName == "Braretix")
            {
                this.Icon = Resources.BraretixLON;
            }
            else
            {
                this.Icon = Resources.Logo_Taldelio;
            }
        }

        /// <summary>
        /// Runs once when the form is first shown and relies on idxKC600 and idxGroup having been
        /// set by the constructor.
        /// </summary>
        private void GroupOptions_Load(object sender, EventArgs e)
        {
            // Without config permission every editing panel is disabled; LoadInputList and
            // LoadScheduleList re-enable panels only when UserCanChangeConfig is true, so for such
            // users they stay read-only.
            if (!this.mainFormObj.UserCanChangeConfig)
            {
                panBacnetOnOff.Enabled = false;
                panInputsOnOff.Enabled = false;
                panSchedulesONOFF.Enabled = false;
                panDuree.Enabled = false;
                panInputPriority.Enabled = false;
                panSchedulePriority.Enabled = false;
                panelRelinqPrior.Enabled = false;
                panelReinitToe.Enabled = false;
            }

            // Each assignment fires that combo's handler, which converts the index back, finds it
            // equal to the stored value and so writes nothing and marks nothing.
            this.cbBacnetOffOnly_On.SelectedIndex = comboxIdxCorrToOptSet[Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].optionsApplFromBACnetReq[GroupOptions.CFG_SET_GRP_IDX_ON, GroupOptions.CFG_OPT_IDX_OFF_ONLY]];
            this.cbBacnetOnOnly_On.SelectedIndex = comboxIdxCorrToOptSet[Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].optionsApplFromBACnetReq[GroupOptions.CFG_SET_GRP_IDX_ON, GroupOptions.CFG_OPT_IDX_ON_ONLY]];
            this.cbBacnetToe_On.SelectedIndex = comboxIdxCorrToOptSet[Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].optionsApplFromBACnetReq[GroupOptions.CFG_SET_GRP_IDX_ON, GroupOptions.CFG_OPT_IDX_TOE]];
            this.cbBacnetWarn_On.SelectedIndex = comboxIdxCorrToOptSet[Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].optionsApplFromBACnetReq[GroupOptions.CFG_SET_GRP_IDX_ON, GroupOptions.CFG_OPT_IDX_WARN]];

            // Same fill for the OFF row, read from row CFG_SET_GRP_IDX_OFF.
            this.cbBacnetOffOnly_Off.SelectedIndex = comboxIdxCorrToOptSet[Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].optionsApplFromBACnetReq[GroupOptions.CFG_SET_GRP_IDX_OFF, GroupOptions.CFG_OPT_IDX_OFF_ONLY]];
            this.cbBacnetOnOnly_Off.SelectedIndex = comboxIdxCorrToOptSet[Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].optionsApplFromBACnetReq[GroupOptions.CFG_SET_GRP_IDX_OFF, GroupOptions.CFG_OPT_IDX_ON_ONLY]];
            this.cbBacnetToe_Off.SelectedIndex = comboxIdxCorrToOptSet[Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].optionsApplFromBACnetReq[GroupOptions.CFG_SET_GRP_IDX_OFF, GroupOptions.CFG_OPT_IDX_TOE]];
            this.cbBacnetWarn_Off.SelectedIndex = comboxIdxCorrToOptSet[Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].optionsApplFromBACnetReq[GroupOptions.CFG_SET_GRP_IDX_OFF, GroupOptions.CFG_OPT_IDX_WARN]];

            // The durations are shown as plain numbers; they are validated and stored only when
            // their text box loses focus.
            this.txtDurToe.Text = Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].optionDuration_TOE_MIN.ToString();
            this.txtDurWarn.Text = Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].optionDuration_WARNING_MIN.ToString();


            //make ON/OFF and OFF/ON coherent
            ProtectOnOffOnlyOptions(cbBacnetOnOnly_On, cbBacnetOffOnly_On);
            // If the stored data had both ON-only and OFF-only enabled in a row, OFF-only is reset
            // to DISABLE; the BACnet handlers have no loading flag, so that reset is stored and
            // the device is marked changed.
            ProtectOnOffOnlyOptions(cbBacnetOnOnly_Off, cbBacnetOffOnly_Off);


            //inputs requests lists
            this.LoadInputList();
            // LoadInputList selected the first input, so cbInPriority now shows its priority;
            // index 15 stands for Util.HIGHEST_PRIORITY, which rules out relinquish-when-off. With
            // no inputs the index is -1 and the test fails.
            if (this.cbInPriority.SelectedIndex > 14)
            {
                // Unchecking fires chkRelinqWhenOff_CheckedChanged, which has no loading flag and
                // stores false if the input had the flag set.
                this.chkRelinqWhenOff.Checked = false;
                this.chkRelinqWhenOff.Enabled = false;
            }
            // Applies the priority-based locks to the first input's combos.
            this.EnableOptionsForColInput();

            //schedules lists
            this.LoadScheduleList();
            // Applies the priority-based locks to the first schedule's combos.
            this.EnableOptionsForColSched();
        }

        /// <summary>
        /// Constructor used to open the dialog on one group: it runs the two-argument constructor
        /// first, then records which device and group every handler indexes.
        /// </summary>
        public GroupOptions(Group _group, MainForm _main, int idxListKC600, int idxListGroup)
            : this(_group, _main)
        {
            this.idxKC600 = idxListKC600;
            this.idxGroup = idxListGroup;
        }

        /// <summary>
        /// Rebuilds cbInputs from the group's input requests, selects the first one and sets which
        /// input panels can be used.
        /// </summary>
        private void LoadInputList()
        {
            this.cbInputs.Items.Clear();//empty the list

            // The handlers index inputsReqs with cbInputs.SelectedIndex, so every request adds one
            // item: a request whose bound instance has no matching config entry shows the instance
            // number, as the group editor lists it.
            foreach (objInput_Requests inreq in Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].inputsReqs)
            {
                // Instance numbers below Util.IDX_OF_FIRST_KAM_INPUT are looked up in the device's
                // inputCfg, the others in kamInputCfg; both lookups match on instanceNb.
                if (inreq.bindedInput_InstNb < Util.IDX_OF_FIRST_KAM_INPUT)
                {
                    //it's a physical input
                    int idxGlobalInputCfg = Util.listKC600[this.idxKC600].inputCfg.FindIndex(
                            delegate(objInput_Config inputCfg) { return inputCfg.instanceNb == inreq.bindedInput_InstNb; });
                    // FindIndex returns -1 when nothing matches; when several entries share the
                    // instance number, the first one's name is shown.
                    if (idxGlobalInputCfg != -1)//exist in the listKC600[idxKC600].inputCfg  
                    {
                        this.cbInputs.Items.Add(Util.listKC600[this.idxKC600].inputCfg[idxGlobalInputCfg].name);
                    }
                    else
                    {
                        this.cbInputs.Items.Add(inreq.bindedInput_InstNb.ToString());
                    }
                }
                else
                {
                    //it's a KAM virtual input
                    int idxGlobalKamInputCfg = Util.listKC600[this.idxKC600].kamInputCfg.FindIndex(
                            delegate(objKamInput_Config kamInputCfg) { return kamInputCfg.instanceNb == inreq.bindedInput_InstNb; });
                    if (idxGlobalKamInputCfg != -1)//exist in the listKC600[idxKC600].kamInputCfg
                    {
                        this.cbInputs.Items.Add(Util.listKC600[this.idxKC600].kamInputCfg[idxGlobalKamInputCfg].name);
                    }
                    else
                    {
                        this.cbInputs.Items.Add(inreq.bindedInput_InstNb.ToString());
                    }
                }
            }

            // Selecting index 0 fires cbInputs_SelectedIndexChanged, which fills every input
            // combo; the panels are then re-enabled only for users allowed to change the
            // configuration, since Load may have disabled them.
            if (this.cbInputs.Items.Count > 0)
            {
                this.cbInputs.SelectedIndex = 0;

                if (this.mainFormObj.UserCanChangeConfig)
                {
                    this.panInputsOnOff.Enabled = true;
                    this.cbInPriority.Enabled = true;
                    this.chkRelinqWhenOff.Enabled = true;
                    this.chkResetTOE.Enabled = true;
                }
            }
            else //if no inputs
            {
                // With no requests the input selector panel is disabled and cbInputs keeps index
                // -1, so EnableOptionsForColInput skips its work.
                this.panInputs.Enabled = false;
            }
        }

        /// <summary>
        /// Forces one input option combo to DISABLE and stores the disabled value for the selected
        /// request directly, since the combo's own handler stores nothing while newInputSelected is
        /// set. Returns true only when the combo was not already at DISABLE; a combo already there
        /// is left alone even if the stored value differs.
        /// </summary>
        private bool EnableOneInputOptCombox(ComboBox comboxOpt, int cfgSetGrpOnOffIdx, int cfgOptionIdx)
        {
            bool val = false;

            if (comboxOpt.SelectedIndex != COMBOX_IDX_OPT_DISABLE)
            {
                comboxOpt.SelectedIndex = COMBOX_IDX_OPT_DISABLE;//0 correspond to kam = 2 (disable)
                Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].inputsReqs[cbInputs.SelectedIndex].optionsApplFromBACnetReq[cfgSetGrpOnOffIdx, cfgOptionIdx] = OPT_SET_VAL_DISABLE;

                val = true;
            }    

            return val;
        }

        /// <summary>
        /// Schedule counterpart of EnableOneInputOptCombox; it always writes into the ON row of the
        /// schedule at schedIdx, the only row its caller forces.
        /// </summary>
        private bool EnableOneSchedOptCombox(ComboBox comboxOpt, int cfgOptionIdx)
        {
            bool val = false;

            if (comboxOpt.SelectedIndex != COMBOX_IDX_OPT_DISABLE)
            {
                comboxOpt.SelectedIndex = COMBOX_IDX_OPT_DISABLE;//0 correspond to kam = 2 (disable)
                Util.listKC600[this.idxKC600].schedulesCfg[this.schedIdx].options[GroupOptions.CFG_SET_GRP_IDX_ON, cfgOptionIdx] = OPT_SET_VAL_DISABLE;

                val = true;
            }

            return val;
        }

        /// <summary>
        /// Sets the restart-TOE checkbox for the selected input. It reads the TOE combos rather
        /// than the stored options, so it must run after those combos show the current input.
        /// </summary>
        private void EnableRestartToeOption()
        {
            if (this.cbInputs.Items.Count > 0)
            {
                // A priority value at or below Util.LOWEST_BYPASS_OPT_PRIOR counts as high
                // priority, the same test EnableOptionsForColInput uses.
                bool isHighPrio = Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].inputsReqs[cbInputs.SelectedIndex].priority <= Util.LOWEST_BYPASS_OPT_PRIOR;

                if (isHighPrio)
                {
                    // Unchecking fires chkResetTOE_CheckedChanged, which stores false and marks
                    // the change if the request had the flag set.
                    this.chkResetTOE.Checked = false;
                    this.chkResetTOE.Enabled = false;
                }
                else
                {
                    // With TOE at DISABLE in both rows the flag is also cleared in the data
                    // directly, so it ends false even when the checkbox was already unchecked and
                    // its handler does not fire.
                    if (this.cbInputsToe_On.SelectedIndex == COMBOX_IDX_OPT_DISABLE && this.cbInputsToe_Off.SelectedIndex == COMBOX_IDX_OPT_DISABLE)
                    {
                        this.chkResetTOE.Checked = false;
                        this.chkResetTOE.Enabled = false;

                        Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].inputsReqs[cbInputs.SelectedIndex].restartTOEWithEachOn = false;
                    }
                    else
                    {
                        this.chkResetTOE.Enabled = true;
                    }
                }
            }
            else //if nothing in combox
            {
                // With no inputs there is no request to read, so the checkbox is only cleared and
                // locked.
                this.chkResetTOE.Checked = false;
                this.chkResetTOE.Enabled = false;
            }
        }

        /// <summary>
        /// Applies the priority rules to the selected input. For a high priority every ON option is
        /// forced to DISABLE and locked, and the OFF options are forced and locked too unless
        /// relinquish-when-off is set, in which case they stay editable. For other priorities every
        /// combo is unlocked and the ON-only/OFF-only exclusion is reapplied per row. The group
        /// tree is refreshed at the end.
        /// </summary>
        private void EnableOptionsForColInput()
        {
            int selectedIdx = cbInputs.SelectedIndex;

            // Guards against an empty list and a cleared selection of -1, either of which would
            // make the inputsReqs lookups below throw.
            if (this.cbInputs.Items.Count > 0 && selectedIdx >= 0 && selectedIdx < this.cbInputs.Items.Count)
            {
                bool hasRelinqWhenOff_On = Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].inputsReqs[selectedIdx].applyRelinqWhenTurnedOff;
                bool isHighPrio = Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].inputsReqs[selectedIdx].priority <= Util.LOWEST_BYPASS_OPT_PRIOR;
                // Uses |= rather than || so every helper still runs after one returns true; the
                // device is then marked once for all forced resets.
                bool changeOccured = false;

                //Behavior changes with priority level
                if (isHighPrio)
                {
                    changeOccured |= EnableOneInputOptCombox(this.cbInputsOnOnly_On, GroupOptions.CFG_SET_GRP_IDX_ON, GroupOptions.CFG_OPT_IDX_ON_ONLY);
                    changeOccured |= EnableOneInputOptCombox(this.cbInputsOffOnly_On, GroupOptions.CFG_SET_GRP_IDX_ON, GroupOptions.CFG_OPT_IDX_OFF_ONLY);
                    changeOccured |= EnableOneInputOptCombox(this.cbInputsToe_On, GroupOptions.CFG_SET_GRP_IDX_ON, GroupOptions.CFG_OPT_IDX_TOE);
                    changeOccured |= EnableOneInputOptCombox(this.cbInputsWarn_On, GroupOptions.CFG_SET_GRP_IDX_ON, GroupOptions.CFG_OPT_IDX_WARN);

                    this.cbInputsOnOnly_On.Enabled = false;
                    this.cbInputsOffOnly_On.Enabled = false;
                    this.cbInputsToe_On.Enabled = false;
                    this.cbInputsWarn_On.Enabled = false;

                    // With relinquish-when-off unset, the OFF row is forced like the ON row; with
                    // it set, the OFF values are kept as stored.
                    if (!hasRelinqWhenOff_On)
                    {
                        changeOccured |= EnableOneInputOptCombox(this.cbInputsOnOnly_Off, GroupOptions.CFG_SET_GRP_IDX_OFF, GroupOptions.CFG_OPT_IDX_ON_ONLY);
                        changeOccured |= EnableOneInputOptCombox(this.cbInputsOffOnly_Off, GroupOptions.CFG_SET_GRP_IDX_OFF, GroupOptions.CFG_OPT_IDX_OFF_ONLY);
                        changeOccured |= EnableOneInputOptCombox(this.cbInputsToe_Off, GroupOptions.CFG_SET_GRP_IDX_OFF, GroupOptions.CFG_OPT_IDX_TOE);
                        changeOccured |= EnableOneInputOptCombox(this.cbInputsWarn_Off, GroupOptions.CFG_SET_GRP_IDX_OFF, GroupOptions.CFG_OPT_IDX_WARN);
                    }

                    // The OFF row is editable exactly when relinquish-when-off is set.
                    this.cbInputsOnOnly_Off.Enabled = hasRelinqWhenOff_On;
                    this.cbInputsOffOnly_Off.Enabled = hasRelinqWhenOff_On;
                    this.cbInputsToe_Off.Enabled = hasRelinqWhenOff_On;
                    this.cbInputsWarn_Off.Enabled = hasRelinqWhenOff_On;
                }
                else
                {
                    // Everything is unlocked first because a previous high-priority input or an
                    // earlier exclusion may have left combos disabled; ProtectOnOffOnlyOptions
                    // then locks at most one partner per row.
                    this.cbInputsOnOnly_On.Enabled = true;
                    this.cbInputsOffOnly_On.Enabled = true;
                    this.cbInputsToe_On.Enabled = true;
                    this.cbInputsWarn_On.Enabled = true;

                    ProtectOnOffOnlyOptions(this.cbInputsOnOnly_On, this.cbInputsOffOnly_On);

                    this.cbInputsOnOnly_Off.Enabled = true;
                    this.cbInputsOffOnly_Off.Enabled = true;
                    this.cbInputsToe_Off.Enabled = true;
                    this.cbInputsWarn_Off.Enabled = true;

                    ProtectOnOffOnlyOptions(this.cbInputsOnOnly_Off, this.cbInputsOffOnly_Off);
                }

                // Runs after the resets above, since it reads the TOE combos they may have
                // changed.
                EnableRestartToeOption();

                // MarkChangeOccured refreshes the tree only when it sets the device flag, so the
                // else branch refreshes it here.
                if (changeOccured)
                {
                    this.MarkChangeOccured(this.idxKC600);
                }
                else
                {
                   this.mainFormObj.UpdateGroupTreeView(this.idxKC600);
                }                               
            } //else if no inputs, don't do anything
        }

        /// <summary>
        /// Schedule counterpart of EnableOptionsForColInput. Schedules have no relinquish setting,
        /// so for a high priority only the ON row is forced to DISABLE and locked, while the OFF
        /// row always stays editable and only keeps its ON-only/OFF-only exclusion.
        /// </summary>
        private void EnableOptionsForColSched()
        {
            // schedIdx is checked against the full schedulesCfg list because it holds a list
            // position, not a combo index.
            if (this.cbSchedules.Items.Count > 0 && this.schedIdx >= 0 && this.schedIdx < Util.listKC600[this.idxKC600].schedulesCfg.Count)
            {
                bool isHighPrio = Util.listKC600[this.idxKC600].schedulesCfg[this.schedIdx].priority <= Util.LOWEST_BYPASS_OPT_PRIOR;
                bool changeOccured = false;

                //Behavior changes with priority level
                if (isHighPrio)
                {
                    changeOccured |= EnableOneSchedOptCombox(this.cbSchedOnOnly_On, GroupOptions.CFG_OPT_IDX_ON_ONLY);
                    changeOccured |= EnableOneSchedOptCombox(this.cbSchedOffOnly_On, GroupOptions.CFG_OPT_IDX_OFF_ONLY);
                    changeOccured |= EnableOneSchedOptCombox(this.cbSchedToe_On, GroupOptions.CFG_OPT_IDX_TOE);
                    changeOccured |= EnableOneSchedOptCombox(this.cbSchedWarn_On, GroupOptions.CFG_OPT_IDX_WARN);

                    this.cbSchedOnOnly_On.Enabled = false;
                    this.cbSchedOffOnly_On.Enabled = false;
                    this.cbSchedToe_On.Enabled = false;
                    this.cbSchedWarn_On.Enabled = false;
                }
                else
                {
                    this.cbSchedOnOnly_On.Enabled = true;
                    this.cbSchedOffOnly_On.Enabled = true;
                    this.cbSchedToe_On.Enabled = true;
                    this.cbSchedWarn_On.Enabled = true;

                    ProtectOnOffOnlyOptions(this.cbSchedOnOnly_On, this.cbSchedOffOnly_On);
                }

                ProtectOnOffOnlyOptions(this.cbSchedOnOnly_Off, this.cbSchedOffOnly_Off);

                if (changeOccured)
                {
                    this.MarkChangeOccured(this.idxKC600);
                }
                else
                {
                    this.mainFormObj.UpdateGroupTreeView(this.idxKC600);
                }                
            }//else if nothing in combox, nothing to do
        }

        /// <summary>
        /// Shows the options of the request picked in cbInputs. newInputSelected stays raised for
        /// the whole method, so setting the combos and the priority from stored values does not
        /// write them back.
        /// </summary>
        private void cbInputs_SelectedIndexChanged(object sender, EventArgs e)
        {
            int
                inputIdx = cbInputs.SelectedIndex;//objInput index inside obj_input_requests

            this.newInputSelected = true;
            

            //make sure that OnOnly option can be reverted
            cbInputsOffOnly_On.Enabled = true;
            cbInputsOnOnly_Off.Enabled = true;

            // ON row first, then OFF row; the order within a row has no effect because the option
            // handlers return at once while the flag is raised.
            this.cbInputsOffOnly_On.SelectedIndex = comboxIdxCorrToOptSet[Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].inputsReqs[inputIdx].optionsApplFromBACnetReq[GroupOptions.CFG_SET_GRP_IDX_ON, GroupOptions.CFG_OPT_IDX_OFF_ONLY]];
            this.cbInputsOnOnly_On.SelectedIndex = comboxIdxCorrToOptSet[Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].inputsReqs[inputIdx].optionsApplFromBACnetReq[GroupOptions.CFG_SET_GRP_IDX_ON, GroupOptions.CFG_OPT_IDX_ON_ONLY]];
            this.cbInputsToe_On.SelectedIndex = comboxIdxCorrToOptSet[Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].inputsReqs[inputIdx].optionsApplFromBACnetReq[GroupOptions.CFG_SET_GRP_IDX_ON, GroupOptions.CFG_OPT_IDX_TOE]];
            this.cbInputsWarn_On.SelectedIndex = comboxIdxCorrToOptSet[Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].inputsReqs[inputIdx].optionsApplFromBACnetReq[GroupOptions.CFG_SET_GRP_IDX_ON, GroupOptions.CFG_OPT_IDX_WARN]];

            this.cbInputsOffOnly_Off.SelectedIndex = comboxIdxCorrToOptSet[Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].inputsReqs[inputIdx].optionsApplFromBACnetReq[GroupOptions.CFG_SET_GRP_IDX_OFF, GroupOptions.CFG_OPT_IDX_OFF_ONLY]];
            this.cbInputsOnOnly_Off.SelectedIndex = comboxIdxCorrToOptSet[Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].inputsReqs[inputIdx].optionsApplFromBACnetReq[GroupOptions.CFG_SET_GRP_IDX_OFF, GroupOptions.CFG_OPT_IDX_ON_ONLY]];
            this.cbInputsToe_Off.SelectedIndex = comboxIdxCorrToOptSet[Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].inputsReqs[inputIdx].optionsApplFromBACnetReq[GroupOptions.CFG_SET_GRP_IDX_OFF, GroupOptions.CFG_OPT_IDX_TOE]];
            this.cbInputsWarn_Off.SelectedIndex = comboxIdxCorrToOptSet[Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].inputsReqs[inputIdx].optionsApplFromBACnetReq[GroupOptions.CFG_SET_GRP_IDX_OFF, GroupOptions.CFG_OPT_IDX_WARN]];

            //Relinquish and Toe Options
            this.chkRelinqWhenOff.Checked = Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].inputsReqs[inputIdx].applyRelinqWhenTurnedOff;
            // Both checkboxes are set from stored values, so their handlers, which have no loading
            // flag, see no difference and store nothing.
            this.chkResetTOE.Checked = Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].inputsReqs[inputIdx].restartTOEWithEachOn;

            //priority
            if (Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].inputsReqs[inputIdx].priority < 6)
            {   //From LON Cabling : [1-5] => (minus (priority - 1)), for ex : 5 is on index 4 of the Combobox
                // Example: priority 3 gives index 2; a priority of 0 would give -1, which clears
                // the selection.
                this.cbInPriority.SelectedIndex = Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].inputsReqs[inputIdx].priority - 1;
            }
            else if (Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].inputsReqs[inputIdx].priority <= 16)
            {   //From LON Cabling : [6, 7, 10 to 16] => (priority  - 2)
                // Example: priority 16 gives index 14, the last index before the one used for
                // Util.HIGHEST_PRIORITY. A value above 16 that is not Util.HIGHEST_PRIORITY
                // matches no branch, so cbInPriority keeps the selection of the previously shown
                // input.
                this.cbInPriority.SelectedIndex = Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].inputsReqs[inputIdx].priority - 2;
            }
            else if (Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].inputsReqs[inputIdx].priority == Util.HIGHEST_PRIORITY)
            {   //From LON Cabling : 255 => 15
                this.cbInPriority.SelectedIndex = 15;
            }

            // Index 15, Util.HIGHEST_PRIORITY, cannot use relinquish-when-off: unchecking fires
            // chkRelinqWhenOff_CheckedChanged, which stores false and marks the device changed if
            // the flag was set.
            if (this.cbInPriority.SelectedIndex > 14)
            {
                this.chkRelinqWhenOff.Checked = false;
                this.chkRelinqWhenOff.Enabled = false;
            }
            else
            {
                // For other priorities the checkbox is re-enabled and shows the stored flag again,
                // since a previous high-priority input may have cleared and locked it.
                this.chkRelinqWhenOff.Enabled = true;
                this.chkRelinqWhenOff.Checked = Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].inputsReqs[inputIdx].applyRelinqWhenTurnedOff;
            }

            // Applies the priority locks to the combos just filled, while the loading flag is
            // still raised.
            this.EnableOptionsForColInput();

            // The flag is cleared only after EnableOptionsForColInput has run. The resets it makes
            // for a high priority rely on its own explicit stores, and those of the ON-only/OFF-only
            // exclusion on the handlers, which ProtectOnOffOnlyOptions lets through.
            this.newInputSelected = false;
        }

        /// <summary>
        /// Fills cbSchedules with the device's schedules whose groupIDs contain this group's
        /// main-digits ID. Each item carries the schedule's position in schedulesCfg, because
        /// skipped schedules make combo indices and list positions differ: with only positions 0
        /// and 2 matching, combo index 1 holds position 2.
        /// </summary>
        private void LoadScheduleList()
        {
            this.cbSchedules.Items.Clear();//empty the list
            uint currentKC600GroupID = Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].groupID_MainDigits;
            // Counts positions over every schedule, matched or not.
            int i = 0;

            foreach (objSchedule sched in Util.listKC600[this.idxKC600].schedulesCfg)
            {
                if (sched.groupIDs.Contains(currentKC600GroupID))
                {
                    cbSchedules.Items.Add(new ScheduleItem(sched.name, i));
                }

                i++;
            }

            if (cbSchedules.Items.Count > 0)
            {
                // Fires cbSchedules_SelectedIndexChanged, which sets schedIdx and fills the
                // schedule combos.
                cbSchedules.SelectedIndex = 0;

                if (this.mainFormObj.UserCanChangeConfig)
                {
                    this.panSchedulesONOFF.Enabled = true;
                    this.cbSchedPriority.Enabled = true;
                }
            }
            else //if no schedules
            {
                // The schedule priority panel is disabled as well, since cbSchedPriority has no
                // schedule to act on.
                this.panSchedules.Enabled = false;
                this.panSchedulePriority.Enabled = false;
            }
        }

        /// <summary>
        /// Flags the device as changed and refreshes its tree entry on the first change only; later
        /// calls find the flag already set and do nothing, so callers may call it after every
        /// store.
        /// </summary>
        private void MarkChangeOccured(int idxKC600)
        {
            if (!Util.listKC600[idxKC600].changeOccured)
            {
                Util.listKC600[idxKC600].changeOccured = true;
                // Set only together with the first change flag; later changes leave it as it is.
                Util.listKC600[idxKC600].transmitOccured = DataOperation.TransferByBACnet;//System
                this.mainFormObj.UpdateGroupTreeView(idxKC600);//add a * in the group name in the tree
            }
        }

        //Function used to protect ON_ONLY and OFF_ONLY combination
        private void ProtectOnOffOnlyOptions(ComboBox comboxOnOnly, ComboBox comboxOffOnly)
        {
            // Keeps ON-only and OFF-only from both being at COMBOX_IDX_OPT_ENABLE in one row. The
            // one forced back to COMBOX_IDX_OPT_DISABLE stays locked until its partner leaves
            // ENABLE. ON-only is tested first, so if both are loaded at ENABLE, ON-only wins:
            // OFF-only goes to DISABLE and the second test finds nothing to do. Setting
            // SelectedIndex fires that combo's handler, which stores 0 and calls back here. The
            // nested call finds the pair already consistent and changes nothing more. The loading
            // flags are lifted meanwhile, so the handler also stores a reset made while an input or
            // a schedule is being loaded.
            bool inputLoading = this.newInputSelected, schedLoading = this.newSchedSelected;
            this.newInputSelected = this.newSchedSelected = false;

            if (comboxOnOnly.SelectedIndex == COMBOX_IDX_OPT_ENABLE)
            {
                comboxOffOnly.Enabled = false;
                comboxOffOnly.SelectedIndex = COMBOX_IDX_OPT_DISABLE;
            }
            else if (!comboxOffOnly.Enabled)
            {
                comboxOffOnly.Enabled = true;
            }

            if (comboxOffOnly.SelectedIndex == COMBOX_IDX_OPT_ENABLE)
            {
                comboxOnOnly.Enabled = false;
                comboxOnOnly.SelectedIndex = COMBOX_IDX_OPT_DISABLE;
            }
            else if (!comboxOnOnly.Enabled)
            {
                comboxOnOnly.Enabled = true;
            }

            // Restores the flags, so a caller still filling combos from stored values goes on
            // suppressing writes after this call returns.
            this.newInputSelected = inputLoading;
            this.newSchedSelected = schedLoading;
        }

        /// <summary>
        /// Shows the options of the schedule picked in cbSchedules, with newSchedSelected raised so
        /// the fills below are not written back. Unlike the input handler it has no relinquish or
        /// restart-TOE checkbox to set.
        /// </summary>
        private void cbSchedules_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.newSchedSelected = true;

            // The cast needs every cbSchedules item to be a ScheduleItem, as LoadScheduleList adds
            // them; schedIdx must be set before the combos are filled because every schedule
            // handler indexes with it.
            this.schedIdx = ((ScheduleItem)cbSchedules.SelectedItem).Idx;

            //make sure that OnOnly option can be reverted
            this.cbSchedOffOnly_On.Enabled = true;
            this.cbSchedOnOnly_Off.Enabled = true;

            this.cbSchedOffOnly_On.SelectedIndex = comboxIdxCorrToOptSet[Util.listKC600[this.idxKC600].schedulesCfg[this.schedIdx].options[GroupOptions.CFG_SET_GRP_IDX_ON, GroupOptions.CFG_OPT_IDX_OFF_ONLY]];
            this.cbSchedOnOnly_On.SelectedIndex = comboxIdxCorrToOptSet[Util.listKC600[this.idxKC600].schedulesCfg[this.schedIdx].options[GroupOptions.CFG_SET_GRP_IDX_ON, GroupOptions.CFG_OPT_IDX_ON_ONLY]];
            this.cbSchedToe_On.SelectedIndex = comboxIdxCorrToOptSet[Util.listKC600[this.idxKC600].schedulesCfg[this.schedIdx].options[GroupOptions.CFG_SET_GRP_IDX_ON, GroupOptions.CFG_OPT_IDX_TOE]];
            this.cbSchedWarn_On.SelectedIndex = comboxIdxCorrToOptSet[Util.listKC600[this.idxKC600].schedulesCfg[this.schedIdx].options[GroupOptions.CFG_SET_GRP_IDX_ON, GroupOptions.CFG_OPT_IDX_WARN]];

            this.cbSchedOffOnly_Off.SelectedIndex = comboxIdxCorrToOptSet[Util.listKC600[this.idxKC600].schedulesCfg[this.schedIdx].options[GroupOptions.CFG_SET_GRP_IDX_OFF, GroupOptions.CFG_OPT_IDX_OFF_ONLY]];
            this.cbSchedOnOnly_Off.SelectedIndex = comboxIdxCorrToOptSet[Util.listKC600[this.idxKC600].schedulesCfg[this.schedIdx].options[GroupOptions.CFG_SET_GRP_IDX_OFF, GroupOptions.CFG_OPT_IDX_ON_ONLY]];
            this.cbSchedToe_Off.SelectedIndex = comboxIdxCorrToOptSet[Util.listKC600[this.idxKC600].schedulesCfg[this.schedIdx].options[GroupOptions.CFG_SET_GRP_IDX_OFF, GroupOptions.CFG_OPT_IDX_TOE]];
            this.cbSchedWarn_Off.SelectedIndex = comboxIdxCorrToOptSet[Util.listKC600[this.idxKC600].schedulesCfg[this.schedIdx].options[GroupOptions.CFG_SET_GRP_IDX_OFF, GroupOptions.CFG_OPT_IDX_WARN]];

            // Same priority-to-index mapping as for inputs: 3 gives 2, 16 gives 14,
            // Util.HIGHEST_PRIORITY gives 15, and other values above 16 leave the previous
            // selection.
            if (Util.listKC600[this.idxKC600].schedulesCfg[this.schedIdx].priority < 6)
            {
                this.cbSchedPriority.SelectedIndex = Util.listKC600[this.idxKC600].schedulesCfg[this.schedIdx].priority - 1;
            }
            else if (Util.listKC600[this.idxKC600].schedulesCfg[this.schedIdx].priority <= 16)
            {
                this.cbSchedPriority.SelectedIndex = Util.listKC600[this.idxKC600].schedulesCfg[this.schedIdx].priority - 2;
            }
            else if (Util.listKC600[this.idxKC600].schedulesCfg[this.schedIdx].priority == Util.HIGHEST_PRIORITY)
            {
                this.cbSchedPriority.SelectedIndex = 15;
            }

            // Runs while newSchedSelected is still raised, so forced resets are stored by
            // EnableOneSchedOptCombox itself.
            this.EnableOptionsForColSched();

            // Lowered only at the end, so the priority and option handlers ignore every change
            // made while the schedule was being shown.
            this.newSchedSelected = false;
        }

        /// <summary>
        /// The BACnet handlers have no loading flag; comparing the converted index with the stored
        /// value is what keeps the fills in Load from writing. For example, with the mapping in the
        /// optSetValCorrToIdx summary, picking index 1 stores 1 and then reapplies the exclusion
        /// with the ON-only partner.
        /// </summary>
        private void cbBacnetOffOnly_On_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (optSetValCorrToIdx[this.cbBacnetOffOnly_On.SelectedIndex] != Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].optionsApplFromBACnetReq[GroupOptions.CFG_SET_GRP_IDX_ON, GroupOptions.CFG_OPT_IDX_OFF_ONLY])
            {
                Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].optionsApplFromBACnetReq[GroupOptions.CFG_SET_GRP_IDX_ON, GroupOptions.CFG_OPT_IDX_OFF_ONLY] = optSetValCorrToIdx[this.cbBacnetOffOnly_On.SelectedIndex];

                // If ON-only is also enabled, ON-only wins and this combo is set back to DISABLE;
                // the nested call of this handler stores that reset before control returns here.
                ProtectOnOffOnlyOptions(this.cbBacnetOnOnly_On, this.cbBacnetOffOnly_On);

                this.MarkChangeOccured(this.idxKC600);

                return;
            }
        }

        /// <summary>
        /// Stores ON-only for BACnet ON commands; enabling it while OFF-only is enabled makes
        /// ProtectOnOffOnlyOptions set OFF-only back to DISABLE and lock it, and that combo's
        /// handler stores the reset.
        /// </summary>
        private void cbBacnetOnOnly_On_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (optSetValCorrToIdx[this.cbBacnetOnOnly_On.SelectedIndex] != Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].optionsApplFromBACnetReq[GroupOptions.CFG_SET_GRP_IDX_ON, GroupOptions.CFG_OPT_IDX_ON_ONLY])
            {
                Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].optionsApplFromBACnetReq[GroupOptions.CFG_SET_GRP_IDX_ON, GroupOptions.CFG_OPT_IDX_ON_ONLY] = optSetValCorrToIdx[this.cbBacnetOnOnly_On.SelectedIndex];

                ProtectOnOffOnlyOptions(this.cbBacnetOnOnly_On, this.cbBacnetOffOnly_On);

                this.MarkChangeOccured(this.idxKC600);

                return;
            }
        }

        /// <summary>
        /// TOE and warning have no partner option, so these handlers only store the new value and
        /// mark the device.
        /// </summary>
        private void cbBacnetToe_On_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (optSetValCorrToIdx[this.cbBacnetToe_On.SelectedIndex] != Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].optionsApplFromBACnetReq[GroupOptions.CFG_SET_GRP_IDX_ON, GroupOptions.CFG_OPT_IDX_TOE])
            {
                Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].optionsApplFromBACnetReq[GroupOptions.CFG_SET_GRP_IDX_ON, GroupOptions.CFG_OPT_IDX_TOE] = optSetValCorrToIdx[this.cbBacnetToe_On.SelectedIndex];

                this.MarkChangeOccured(this.idxKC600);

                return;
            }
        }

        /// <summary>
        /// Same store-if-different rule for the ON-row warning option.
        /// </summary>
        private void cbBacnetWarn_On_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (optSetValCorrToIdx[this.cbBacnetWarn_On.SelectedIndex] != Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].optionsApplFromBACnetReq[GroupOptions.CFG_SET_GRP_IDX_ON, GroupOptions.CFG_OPT_IDX_WARN])
            {
                Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].optionsApplFromBACnetReq[GroupOptions.CFG_SET_GRP_IDX_ON, GroupOptions.CFG_OPT_IDX_WARN] = optSetValCorrToIdx[this.cbBacnetWarn_On.SelectedIndex];

                this.MarkChangeOccured(this.idxKC600);

                return;
            }
        }

        /// <summary>
        /// OFF-row counterpart of cbBacnetOffOnly_On_SelectedIndexChanged, with the exclusion
        /// applied to the OFF-row pair.
        /// </summary>
        private void cbBacnetOffOnly_Off_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (optSetValCorrToIdx[this.cbBacnetOffOnly_Off.SelectedIndex] != Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].optionsApplFromBACnetReq[GroupOptions.CFG_SET_GRP_IDX_OFF, GroupOptions.CFG_OPT_IDX_OFF_ONLY])
            {
                Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].optionsApplFromBACnetReq[GroupOptions.CFG_SET_GRP_IDX_OFF, GroupOptions.CFG_OPT_IDX_OFF_ONLY] = optSetValCorrToIdx[this.cbBacnetOffOnly_Off.SelectedIndex];

                ProtectOnOffOnlyOptions(this.cbBacnetOnOnly_Off, this.cbBacnetOffOnly_Off);

                this.MarkChangeOccured(this.idxKC600);

                return;
            }
        }

        /// <summary>
        /// OFF-row counterpart of cbBacnetOnOnly_On_SelectedIndexChanged, with the exclusion
        /// applied to the OFF-row pair.
        /// </summary>
        private void cbBacnetOnOnly_Off_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (optSetValCorrToIdx[this.cbBacnetOnOnly_Off.SelectedIndex] != Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].optionsApplFromBACnetReq[GroupOptions.CFG_SET_GRP_IDX_OFF, GroupOptions.CFG_OPT_IDX_ON_ONLY])
            {
                Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].optionsApplFromBACnetReq[GroupOptions.CFG_SET_GRP_IDX_OFF, GroupOptions.CFG_OPT_IDX_ON_ONLY] = optSetValCorrToIdx[this.cbBacnetOnOnly_Off.SelectedIndex];

                ProtectOnOffOnlyOptions(this.cbBacnetOnOnly_Off, this.cbBacnetOffOnly_Off);

                this.MarkChangeOccured(this.idxKC600);

                return;
            }
        }

        /// <summary>
        /// OFF-row TOE option; store-if-different only.
        /// </summary>
        private void cbBacnetToe_Off_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (optSetValCorrToIdx[this.cbBacnetToe_Off.SelectedIndex] != Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].optionsApplFromBACnetReq[GroupOptions.CFG_SET_GRP_IDX_OFF, GroupOptions.CFG_OPT_IDX_TOE])
            {
                Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].optionsApplFromBACnetReq[GroupOptions.CFG_SET_GRP_IDX_OFF, GroupOptions.CFG_OPT_IDX_TOE] = optSetValCorrToIdx[this.cbBacnetToe_Off.SelectedIndex];

                this.MarkChangeOccured(this.idxKC600);

                return;
            }
        }

        /// <summary>
        /// OFF-row warning option; store-if-different only.
        /// </summary>
        private void cbBacnetWarn_Off_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (optSetValCorrToIdx[this.cbBacnetWarn_Off.SelectedIndex] != Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].optionsApplFromBACnetReq[GroupOptions.CFG_SET_GRP_IDX_OFF, GroupOptions.CFG_OPT_IDX_WARN])
            {
                Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].optionsApplFromBACnetReq[GroupOptions.CFG_SET_GRP_IDX_OFF, GroupOptions.CFG_OPT_IDX_WARN] = optSetValCorrToIdx[this.cbBacnetWarn_Off.SelectedIndex];

                this.MarkChangeOccured(this.idxKC600);

                return;
            }
        }

        /// <summary>
        /// The input handlers reach the request through cbInputs.SelectedIndex, so they rely on the
        /// combo index matching the position in inputsReqs. They write nothing while
        /// newInputSelected is raised; ProtectOnOffOnlyOptions lowers it during its own resets so
        /// those are stored.
        /// </summary>
        private void cbInputsOffOnly_On_SelectedIndexChanged(object sender, EventArgs e)
        {
            int
                inputIdx = cbInputs.SelectedIndex;//objInput index inside obj_input_requests
            
            if (!this.newInputSelected)    //needed to avoid marking cbInChannel as modified when a input is changed by user
            {
                if (optSetValCorrToIdx[this.cbInputsOffOnly_On.SelectedIndex] != Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].inputsReqs[inputIdx].optionsApplFromBACnetReq[GroupOptions.CFG_SET_GRP_IDX_ON, GroupOptions.CFG_OPT_IDX_OFF_ONLY])
                {
                    Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].inputsReqs[inputIdx].optionsApplFromBACnetReq[GroupOptions.CFG_SET_GRP_IDX_ON, GroupOptions.CFG_OPT_IDX_OFF_ONLY] = optSetValCorrToIdx[this.cbInputsOffOnly_On.SelectedIndex];

                    this.ProtectOnOffOnlyOptions(this.cbInputsOnOnly_On, this.cbInputsOffOnly_On);

                    this.MarkChangeOccured(this.idxKC600);

                    return;
                }
            }
        }

        /// <summary>
        /// ON-row ON-only for the selected input; enabling it forces OFF-only in the same row back
        /// to DISABLE and locks it.
        /// </summary>
        private void cbInputsOnOnly_On_SelectedIndexChanged(object sender, EventArgs e)
        {
            int
                inputIdx = cbInputs.SelectedIndex;//objInput index inside obj_input_requests
            if (!this.newInputSelected)    //needed to avoid marking cbInChannel as modified when a input is changed by user
            {
                if (optSetValCorrToIdx[this.cbInputsOnOnly_On.SelectedIndex] != Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].inputsReqs[inputIdx].optionsApplFromBACnetReq[GroupOptions.CFG_SET_GRP_IDX_ON, GroupOptions.CFG_OPT_IDX_ON_ONLY])
                {
                    Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].inputsReqs[inputIdx].optionsApplFromBACnetReq[GroupOptions.CFG_SET_GRP_IDX_ON, GroupOptions.CFG_OPT_IDX_ON_ONLY] = optSetValCorrToIdx[this.cbInputsOnOnly_On.SelectedIndex];

                    this.ProtectOnOffOnlyOptions(this.cbInputsOnOnly_On, this.cbInputsOffOnly_On);

                    this.MarkChangeOccured(this.idxKC600);

                    return;
                }
            }
        }

        /// <summary>
        /// ON-row TOE for the selected input. EnableRestartToeOption runs on every selection made
        /// outside loading, even when the value did not change, because the restart-TOE checkbox
        /// depends on both TOE combos.
        /// </summary>
        private void cbInputsToe_On_SelectedIndexChanged(object sender, EventArgs e)
        {
            int
                inputIdx = cbInputs.SelectedIndex;//objInput index inside obj_input_requests

            if (!this.newInputSelected)    //needed to avoid marking cbInChannel as modified when a input is changed by user
            {
                if (optSetValCorrToIdx[this.cbInputsToe_On.SelectedIndex] != Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].inputsReqs[inputIdx].optionsApplFromBACnetReq[GroupOptions.CFG_SET_GRP_IDX_ON, GroupOptions.CFG_OPT_IDX_TOE])
                {
                    Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].inputsReqs[inputIdx].optionsApplFromBACnetReq[GroupOptions.CFG_SET_GRP_IDX_ON, GroupOptions.CFG_OPT_IDX_TOE] = optSetValCorrToIdx[this.cbInputsToe_On.SelectedIndex];

                    this.MarkChangeOccured(this.idxKC600);
                }

                EnableRestartToeOption();

            }
        }

        /// <summary>
        /// ON-row warning for the selected input; store-if-different only.
        /// </summary>
        private void cbInputsWarn_On_SelectedIndexChanged(object sender, EventArgs e)
        {
            int
                inputIdx = cbInputs.SelectedIndex;//objInput index inside obj_input_requests
            
            if (!this.newInputSelected)    //needed to avoid marking cbInChannel as modified when a input is changed by user
            {
                if (optSetValCorrToIdx[this.cbInputsWarn_On.SelectedIndex] != Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].inputsReqs[inputIdx].optionsApplFromBACnetReq[GroupOptions.CFG_SET_GRP_IDX_ON, GroupOptions.CFG_OPT_IDX_WARN])
                {
                    Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].inputsReqs[inputIdx].optionsApplFromBACnetReq[GroupOptions.CFG_SET_GRP_IDX_ON, GroupOptions.CFG_OPT_IDX_WARN] = optSetValCorrToIdx[this.cbInputsWarn_On.SelectedIndex];

                    this.MarkChangeOccured(this.idxKC600);

                    return;
                }
            }
        }

        /// <summary>
        /// OFF-row OFF-only for the selected input, with the exclusion applied to the OFF-row pair.
        /// </summary>
        private void cbInputsOffOnly_Off_SelectedIndexChanged(object sender, EventArgs e)
        {
            int
                inputIdx = cbInputs.SelectedIndex;//objInput index inside obj_input_requests
            
            if (!this.newInputSelected)    //needed to avoid marking cbInChannel as modified when a input is changed by user
            {
                if (optSetValCorrToIdx[this.cbInputsOffOnly_Off.SelectedIndex] != Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].inputsReqs[inputIdx].optionsApplFromBACnetReq[GroupOptions.CFG_SET_GRP_IDX_OFF, GroupOptions.CFG_OPT_IDX_OFF_ONLY])
                {
                    Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].inputsReqs[inputIdx].optionsApplFromBACnetReq[GroupOptions.CFG_SET_GRP_IDX_OFF, GroupOptions.CFG_OPT_IDX_OFF_ONLY] = optSetValCorrToIdx[this.cbInputsOffOnly_Off.SelectedIndex];

                    this.ProtectOnOffOnlyOptions(this.cbInputsOnOnly_Off, this.cbInputsOffOnly_Off);

                    this.MarkChangeOccured(this.idxKC600);

                    return;
                }
            }
        }

        /// <summary>
        /// OFF-row ON-only for the selected input, with the exclusion applied to the OFF-row pair.
        /// </summary>
        private void cbInputsOnOnly_Off_SelectedIndexChanged(object sender, EventArgs e)
        {
            int
                inputIdx = cbInputs.SelectedIndex;//objInput index inside obj_input_requests
            
            if (!this.newInputSelected)    //needed to avoid marking cbInChannel as modified when a input is changed by user
            {
                if (optSetValCorrToIdx[this.cbInputsOnOnly_Off.SelectedIndex] != Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].inputsReqs[inputIdx].optionsApplFromBACnetReq[GroupOptions.CFG_SET_GRP_IDX_OFF, GroupOptions.CFG_OPT_IDX_ON_ONLY])
                {
                    Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].inputsReqs[inputIdx].optionsApplFromBACnetReq[GroupOptions.CFG_SET_GRP_IDX_OFF, GroupOptions.CFG_OPT_IDX_ON_ONLY] = optSetValCorrToIdx[this.cbInputsOnOnly_Off.SelectedIndex];

                    this.ProtectOnOffOnlyOptions(this.cbInputsOnOnly_Off, this.cbInputsOffOnly_Off);

                    this.MarkChangeOccured(this.idxKC600);

                    return;
                }
            }
        }

        /// <summary>
        /// OFF-row TOE for the selected input; unlike the ON-row handler, the restart-TOE checkbox
        /// is refreshed only when the stored value changed.
        /// </summary>
        private void cbInputsToe_Off_SelectedIndexChanged(object sender, EventArgs e)
        {
            int
                inputIdx = cbInputs.SelectedIndex;//objInput index inside obj_input_requests
            
            if (!this.newInputSelected)    //needed to avoid marking cbInChannel as modified when a input is changed by user
            {
                if (optSetValCorrToIdx[this.cbInputsToe_Off.SelectedIndex] != Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].inputsReqs[inputIdx].optionsApplFromBACnetReq[GroupOptions.CFG_SET_GRP_IDX_OFF, GroupOptions.CFG_OPT_IDX_TOE])
                {
                    Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].inputsReqs[inputIdx].optionsApplFromBACnetReq[GroupOptions.CFG_SET_GRP_IDX_OFF, GroupOptions.CFG_OPT_IDX_TOE] = optSetValCorrToIdx[this.cbInputsToe_Off.SelectedIndex];

                    this.MarkChangeOccured(this.idxKC600);

                    // After the store, so disabling TOE in both rows clears and locks restart-TOE.
                    EnableRestartToeOption();
                }
            }
        }

        /// <summary>
        /// OFF-row warning for the selected input; store-if-different only.
        /// </summary>
        private void cbInputsWarn_Off_SelectedIndexChanged(object sender, EventArgs e)
        {
            int
                inputIdx = cbInputs.SelectedIndex;//objInput index inside obj_input_requests
            
            if (!this.newInputSelected)    //needed to avoid marking cbInChannel as modified when a input is changed by user
            {
                if (optSetValCorrToIdx[this.cbInputsWarn_Off.SelectedIndex] != Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].inputsReqs[inputIdx].optionsApplFromBACnetReq[GroupOptions.CFG_SET_GRP_IDX_OFF, GroupOptions.CFG_OPT_IDX_WARN])
                {
                    Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].inputsReqs[inputIdx].optionsApplFromBACnetReq[GroupOptions.CFG_SET_GRP_IDX_OFF, GroupOptions.CFG_OPT_IDX_WARN] = optSetValCorrToIdx[this.cbInputsWarn_Off.SelectedIndex];

                    this.MarkChangeOccured(this.idxKC600);

                    return;
                }
            }
        }

        /// <summary>
        /// Stores the relinquish-when-off flag of the selected input. It checks no loading flag, so
        /// only the comparison with the stored value keeps programmatic updates from writing. A
        /// real change reruns EnableOptionsForColInput because, for a high priority, this flag
        /// decides whether the OFF row is forced and locked.
        /// </summary>
        private void chkRelinqWhenOff_CheckedChanged(object sender, EventArgs e)
        {
            int
                inputIdx = cbInputs.SelectedIndex;//objInput index inside obj_input_requests

            if (Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].inputsReqs[inputIdx].applyRelinqWhenTurnedOff != this.chkRelinqWhenOff.Checked)
            {
                Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].inputsReqs[inputIdx].applyRelinqWhenTurnedOff = this.chkRelinqWhenOff.Checked;

                this.MarkChangeOccured(this.idxKC600);

                this.EnableOptionsForColInput();
            }
        }

        /// <summary>
        /// Stores the restart-TOE flag; like the relinquish handler it has no loading flag and
        /// writes only when the checkbox differs from the stored value, which is also how the
        /// unchecking done by EnableRestartToeOption reaches the data.
        /// </summary>
        private void chkResetTOE_CheckedChanged(object sender, EventArgs e)
        {
            int
                inputIdx = cbInputs.SelectedIndex;//objInput index inside obj_input_requests

            if (Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].inputsReqs[inputIdx].restartTOEWithEachOn != this.chkResetTOE.Checked)
            {
                Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].inputsReqs[inputIdx].restartTOEWithEachOn = this.chkResetTOE.Checked;

                this.MarkChangeOccured(this.idxKC600);
            }
        }

        /// <summary>
        /// Stores the input priority chosen by the user, marks the change and reapplies the option
        /// rules. It is skipped while an input is being loaded.
        /// </summary>
        private void cbInPriority_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.newInputSelected)    //needed to avoid marking cbInChannel as modified when a input is changed by user
            {
                int
                    inputIdx = cbInputs.SelectedIndex;

                byte
                    storedPriority, kamValue;

                //From LON Cabling Guide : conversion for index 0 to 14 : (index + 1)
                //Desktop menu : {"1", "2", "3", "4", "5", "server", "programme", "manuelle", "4", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15", "16", "faible" }
                //Priority	:	1	2	3	4	5	6	7	10	11	12	13	14	15	16	255
                //Index		:	0	1	2	3	4	5	6	7	8	9	10	11	12	13	14

                storedPriority = Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].inputsReqs[inputIdx].priority;

                // Index 15 stands for Util.HIGHEST_PRIORITY; every other item's text is parsed as
                // the priority number, so it must read as a byte from 0 to 255 or Convert.ToByte
                // throws, with no catch here. For example, an item reading 12 stores 12.
                if (cbInPriority.SelectedIndex == 15)
                {
                    kamValue = Util.HIGHEST_PRIORITY;
                }
                else
                {
                    kamValue = Convert.ToByte(this.cbInPriority.SelectedItem.ToString());
                }


                // Nothing is stored or marked when the chosen priority equals the stored one.
                if (storedPriority != kamValue)
                {
                    Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].inputsReqs[inputIdx].priority = kamValue;
                    this.MarkChangeOccured(this.idxKC600);

                    // Util.HIGHEST_PRIORITY rules out relinquish-when-off; unchecking fires
                    // chkRelinqWhenOff_CheckedChanged, which stores false if the flag was set.
                    // EnableOptionsForColInput then reapplies the locks for the new priority and
                    // refreshes restart-TOE.
                    if (kamValue == Util.HIGHEST_PRIORITY)
                    {
                        chkRelinqWhenOff.Checked = false;
                        chkRelinqWhenOff.Enabled = false;
                    }
                    else
                    {
                        chkRelinqWhenOff.Enabled = true;
                    }

                    this.EnableOptionsForColInput();
                }
            }
        }

        /// <summary>
        /// Schedule handlers write into schedulesCfg[schedIdx], the position carried by the
        /// selected ScheduleItem, and do nothing while newSchedSelected is raised.
        /// </summary>
        private void cbSchedOffOnly_On_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.newSchedSelected)    //needed to avoid marking cbInChannel as modified when a input is changed by user
            {
                if (optSetValCorrToIdx[this.cbSchedOffOnly_On.SelectedIndex] != Util.listKC600[this.idxKC600].schedulesCfg[this.schedIdx].options[GroupOptions.CFG_SET_GRP_IDX_ON, GroupOptions.CFG_OPT_IDX_OFF_ONLY])
                {
                    Util.listKC600[this.idxKC600].schedulesCfg[this.schedIdx].options[GroupOptions.CFG_SET_GRP_IDX_ON, GroupOptions.CFG_OPT_IDX_OFF_ONLY] = optSetValCorrToIdx[this.cbSchedOffOnly_On.SelectedIndex];

                    this.ProtectOnOffOnlyOptions(this.cbSchedOnOnly_On, this.cbSchedOffOnly_On);

                    this.MarkChangeOccured(this.idxKC600);

                    return;
                }
            }
        }

        /// <summary>
        /// OFF-row OFF-only for the schedule, with the exclusion applied to the OFF-row pair.
        /// </summary>
        private void cbSchedOffOnly_Off_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.newSchedSelected)    //needed to avoid marking cbInChannel as modified when a input is changed by user
            {

                if (optSetValCorrToIdx[this.cbSchedOffOnly_Off.SelectedIndex] != Util.listKC600[this.idxKC600].schedulesCfg[this.schedIdx].options[GroupOptions.CFG_SET_GRP_IDX_OFF, GroupOptions.CFG_OPT_IDX_OFF_ONLY])
                {
                    Util.listKC600[this.idxKC600].schedulesCfg[this.schedIdx].options[GroupOptions.CFG_SET_GRP_IDX_OFF, GroupOptions.CFG_OPT_IDX_OFF_ONLY] = optSetValCorrToIdx[this.cbSchedOffOnly_Off.SelectedIndex];

                    this.ProtectOnOffOnlyOptions(this.cbSchedOnOnly_Off, this.cbSchedOffOnly_Off);

                    this.MarkChangeOccured(this.idxKC600);

                    return;
                }
            }
        }

        /// <summary>
        /// ON-row ON-only for the schedule; enabling it forces OFF-only in the same row back to
        /// DISABLE and locks it.
        /// </summary>
        private void cbSchedOnOnly_On_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.newSchedSelected)    //needed to avoid marking cbInChannel as modified when a input is changed by user
            {
                if (optSetValCorrToIdx[this.cbSchedOnOnly_On.SelectedIndex] != Util.listKC600[this.idxKC600].schedulesCfg[this.schedIdx].options[GroupOptions.CFG_SET_GRP_IDX_ON, GroupOptions.CFG_OPT_IDX_ON_ONLY])
                {
                    Util.listKC600[this.idxKC600].schedulesCfg[this.schedIdx].options[GroupOptions.CFG_SET_GRP_IDX_ON, GroupOptions.CFG_OPT_IDX_ON_ONLY] = optSetValCorrToIdx[this.cbSchedOnOnly_On.SelectedIndex];

                    this.ProtectOnOffOnlyOptions(this.cbSchedOnOnly_On, this.cbSchedOffOnly_On);

                    this.MarkChangeOccured(this.idxKC600);

                    return;
                }
            }
        }

        /// <summary>
        /// OFF-row ON-only for the schedule, with the exclusion applied to the OFF-row pair.
        /// </summary>
        private void cbSchedOnOnly_Off_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.newSchedSelected)    //needed to avoid marking cbInChannel as modified when a input is changed by user
            {

                if (optSetValCorrToIdx[this.cbSchedOnOnly_Off.SelectedIndex] != Util.listKC600[this.idxKC600].schedulesCfg[this.schedIdx].options[GroupOptions.CFG_SET_GRP_IDX_OFF, GroupOptions.CFG_OPT_IDX_ON_ONLY])
                {
                    Util.listKC600[this.idxKC600].schedulesCfg[this.schedIdx].options[GroupOptions.CFG_SET_GRP_IDX_OFF, GroupOptions.CFG_OPT_IDX_ON_ONLY] = optSetValCorrToIdx[this.cbSchedOnOnly_Off.SelectedIndex];

                    this.ProtectOnOffOnlyOptions(this.cbSchedOnOnly_Off, this.cbSchedOffOnly_Off);

                    this.MarkChangeOccured(this.idxKC600);

                    return;
                }
            }
        }

        /// <summary>
        /// Schedule TOE and warning handlers only store and mark; schedules have no restart-TOE
        /// checkbox.
        /// </summary>
        private void cbSchedToe_On_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.newSchedSelected)    //needed to avoid marking cbInChannel as modified when a input is changed by user
            {

                if (optSetValCorrToIdx[this.cbSchedToe_On.SelectedIndex] != Util.listKC600[this.idxKC600].schedulesCfg[this.schedIdx].options[GroupOptions.CFG_SET_GRP_IDX_ON, GroupOptions.CFG_OPT_IDX_TOE])
                {
                    Util.listKC600[this.idxKC600].schedulesCfg[this.schedIdx].options[GroupOptions.CFG_SET_GRP_IDX_ON, GroupOptions.CFG_OPT_IDX_TOE] = optSetValCorrToIdx[this.cbSchedToe_On.SelectedIndex];

                    this.MarkChangeOccured(this.idxKC600);

                    return;
                }
            }
        }

        /// <summary>
        /// OFF-row TOE for the schedule; store-if-different only.
        /// </summary>
        private void cbSchedToe_Off_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.newSchedSelected)    //needed to avoid marking cbInChannel as modified when a input is changed by user
            {

                if (optSetValCorrToIdx[this.cbSchedToe_Off.SelectedIndex] != Util.listKC600[this.idxKC600].schedulesCfg[this.schedIdx].options[GroupOptions.CFG_SET_GRP_IDX_OFF, GroupOptions.CFG_OPT_IDX_TOE])
                {
                    Util.listKC600[this.idxKC600].schedulesCfg[this.schedIdx].options[GroupOptions.CFG_SET_GRP_IDX_OFF, GroupOptions.CFG_OPT_IDX_TOE] = optSetValCorrToIdx[this.cbSchedToe_Off.SelectedIndex];

                    this.MarkChangeOccured(this.idxKC600);

                    return;
                }
            }
        }

        /// <summary>
        /// ON-row warning for the schedule; store-if-different only.
        /// </summary>
        private void cbSchedWarn_On_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.newSchedSelected)    //needed to avoid marking cbInChannel as modified when a input is changed by user
            {
                if (optSetValCorrToIdx[this.cbSchedWarn_On.SelectedIndex] != Util.listKC600[this.idxKC600].schedulesCfg[this.schedIdx].options[GroupOptions.CFG_SET_GRP_IDX_ON, GroupOptions.CFG_OPT_IDX_WARN])
                {
                    Util.listKC600[this.idxKC600].schedulesCfg[this.schedIdx].options[GroupOptions.CFG_SET_GRP_IDX_ON, GroupOptions.CFG_OPT_IDX_WARN] = optSetValCorrToIdx[this.cbSchedWarn_On.SelectedIndex];

                    this.MarkChangeOccured(this.idxKC600);
                    return;
                }

            }
        }

        /// <summary>
        /// OFF-row warning for the schedule; store-if-different only.
        /// </summary>
        private void cbSchedWarn_Off_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.newSchedSelected)    //needed to avoid marking cbInChannel as modified when a input is changed by user
            {

                if (optSetValCorrToIdx[this.cbSchedWarn_Off.SelectedIndex] != Util.listKC600[this.idxKC600].schedulesCfg[this.schedIdx].options[GroupOptions.CFG_SET_GRP_IDX_OFF, GroupOptions.CFG_OPT_IDX_WARN])
                {
                    Util.listKC600[this.idxKC600].schedulesCfg[this.schedIdx].options[GroupOptions.CFG_SET_GRP_IDX_OFF, GroupOptions.CFG_OPT_IDX_WARN] = optSetValCorrToIdx[this.cbSchedWarn_Off.SelectedIndex];
                    this.MarkChangeOccured(this.idxKC600);
                    return;
                }
            }
        }

        /// <summary>
        /// Stores the schedule priority with the same index conversion as
        /// cbInPriority_SelectedIndexChanged, and reruns EnableOptionsForColSched so that a move to
        /// a high priority forces and locks the ON row. There is no relinquish checkbox to update
        /// for schedules.
        /// </summary>
        private void cbSchedPriority_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.newSchedSelected)    //needed to avoid marking cbInChannel as modified when a input is changed by user
            {
                byte
                    storedPriority, kamValue;

                //From LON Cabling Guide : conversion for index 0 to 14 : (index + 1)
                //Desktop menu : {"1", "2", "3", "4", "5", "server", "standard", "manuelle", "4", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15", "16", "faible" }
                //Priority	:	1	2	3	4	5	6	7	10	11	12	13	14	15	16	255
                //Index		:	0	1	2	3	4	5	6	7	8	9	10	11	12	13	14

                storedPriority = Util.listKC600[this.idxKC600].schedulesCfg[this.schedIdx].priority;

                if (this.cbSchedPriority.SelectedIndex == 15)
                {
                    kamValue = Util.HIGHEST_PRIORITY;
                }
                else
                {
                    kamValue = Convert.ToByte(this.cbSchedPriority.SelectedItem.ToString());
                }


                if (storedPriority != kamValue)
                {
                    Util.listKC600[this.idxKC600].schedulesCfg[this.schedIdx].priority = kamValue;
                    this.MarkChangeOccured(this.idxKC600);

                    this.EnableOptionsForColSched();
                }
            }
        }

        /// <summary>
        /// Validates and stores the TOE duration when its box loses focus. An empty box counts as
        /// 0; text that is not a whole number from 0 to 65535 makes Convert.ToUInt16 throw, and the
        /// catch puts the stored value back and shows a message. For example, 70000 is rejected and
        /// the previous value reappears.
        /// </summary>
        private void txtDurToe_Leave(object sender, EventArgs e)
        {
            try
            {
                if (this.txtDurToe.Text == string.Empty)
                {
                    this.txtDurToe.Text = "0";
                }

                // Writing only when the value differs keeps a focus change over an unchanged box
                // from marking the device.
                if (Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].optionDuration_TOE_MIN != Convert.ToUInt16(this.txtDurToe.Text))
                {
                    Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].optionDuration_TOE_MIN = Convert.ToUInt16(this.txtDurToe.Text);
                    this.MarkChangeOccured(this.idxKC600);
                }
            }
            catch (Exception)
            {
                this.txtDurToe.Text = Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].optionDuration_TOE_MIN.ToString();
                MessageBox.Show(Resources.GroupOptions_ValidNb);
            }
        }

        /// <summary>
        /// Same as txtDurToe_Leave for the warning duration, which is stored as a byte.
        /// </summary>
        private void txtDurWarn_Leave(object sender, EventArgs e)
        {
            try
            {
                if (this.txtDurWarn.Text == string.Empty)
                {
                    this.txtDurWarn.Text = "0";
                }

                // Convert.ToByte limits the warning duration to 0 to 255, so an entry of 300 ends
                // in the catch below and the stored value is shown again.
                if (Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].optionDuration_WARNING_MIN != Convert.ToByte(this.txtDurWarn.Text))
                {
                    Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].optionDuration_WARNING_MIN = Convert.ToByte(this.txtDurWarn.Text);
                    this.MarkChangeOccured(this.idxKC600);
                }
            }
            catch (Exception)
            {
                this.txtDurWarn.Text = Util.listKC600[this.idxKC600].groupCfg[this.idxGroup].optionDuration_WARNING_MIN.ToString();
                MessageBox.Show(Resources.GroupOptions_ValidNb);
            }
        }

        /// <summary>
        /// On closing, any pending duration edit is validated by moving focus, the main window is
        /// brought forward and the dialog is disposed; every other setting was already stored by
        /// its control handler.
        /// </summary>
        private void GroupOptions_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.cbBacnetOffOnly_Off.Select();//bad code, to prevent a textleave event to be thrown after this window is closed
            mainFormObj.BringToFront();
            this.Dispose();
        }

        #region Initialize Component Functions

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupOptions));
            this.panSchedulePriority = new System.Windows.Forms.Panel();
            this.cbSchedPriority = new System.Windows.Forms.ComboBox();
            this.panInputPriority = new System.Windows.Forms.Panel();
            this.cbInPriority = new System.Windows.Forms.ComboBox();
            this.lblPriority = new System.Windows.Forms.Label();
            this.panDuree = new System.Windows.Forms.Panel();
            this.lblDuree = new System.Windows.Forms.Label();
            this.txtDurWarn = new System.Windows.Forms.TextBox();
            this.txtDurToe = new System.Windows.Forms.TextBox();
            this.lblOrigine = new System.Windows.Forms.Label();
            this.panSchedules = new System.Windows.Forms.Panel();
            this.cbSchedules = new System.Windows.Forms.ComboBox();
            this.lblCedules = new System.Windows.Forms.Label();
            this.panSchedulesONOFF = new System.Windows.Forms.Panel();
            this.cbSchedWarn_Off = new System.Windows.Forms.ComboBox();
            this.cbSchedWarn_On = new System.Windows.Forms.ComboBox();
            this.cbSchedToe_Off = new System.Windows.Forms.ComboBox();
            this.cbSchedToe_On = new System.Windows.Forms.ComboBox();
            this.cbSchedOnOnly_Off = new System.Windows.Forms.ComboBox();
            this.cbSchedOnOnly_On = new System.Windows.Forms.ComboBox();
            this.cbSchedOffOnly_Off = new System.Windows.Forms.ComboBox();
            this.lblHORS3 = new System.Windows.Forms.Label();
            this.cbSchedOffOnly_On = new System.Windows.Forms.ComboBox();
            this.lblEN3 = new System.Windows.Forms.Label();
            this.panInputs = new System.Windows.Forms.Panel();
            this.cbInputs = new System.Windows.Forms.ComboBox();
            this.lblEntrees = new System.Windows.Forms.Label();
            this.panBacnet = new System.Windows.Forms.Panel();
            this.lblBacnet = new System.Windows.Forms.Label();
            this.panInputsOnOff = new System.Windows.Forms.Panel();
            this.cbInputsWarn_Off = new System.Windows.Forms.ComboBox();
            this.cbInputsToe_Off = new System.Windows.Forms.ComboBox();
            this.cbInputsOnOnly_Off = new System.Windows.Forms.ComboBox();
            this.cbInputsOffOnly_Off = new System.Windows.Forms.ComboBox();
            this.lblHORS2 = new System.Windows.Forms.Label();
            this.cbInputsWarn_On = new System.Windows.Forms.ComboBox();
            this.cbInputsToe_On = new System.Windows.Forms.ComboBox();
            this.cbInputsOnOnly_On = new System.Windows.Forms.ComboBox();
            this.cbInputsOffOnly_On = new System.Windows.Forms.ComboBox();
            this.lblEN2 = new System.Windows.Forms.Label();
            this.panBacnetOnOff = new System.Windows.Forms.Panel();
            this.cbBacnetWarn_Off = new System.Windows.Forms.ComboBox();
            this.cbBacnetToe_Off = new System.Windows.Forms.ComboBox();
            this.cbBacnetOnOnly_Off = new System.Windows.Forms.ComboBox();
            this.cbBacnetOffOnly_Off = new System.Windows.Forms.ComboBox();
            this.lblHORS1 = new System.Windows.Forms.Label();
            this.cbBacnetWarn_On = new System.Windows.Forms.ComboBox();
            this.cbBacnetToe_On = new System.Windows.Forms.ComboBox();
            this.cbBacnetOnOnly_On = new System.Windows.Forms.ComboBox();
            this.cbBacnetOffOnly_On = new System.Windows.Forms.ComboBox();
            this.lblEN1 = new System.Windows.Forms.Label();
            this.panAppliquer = new System.Windows.Forms.Panel();
            this.lblAvertissement = new System.Windows.Forms.Label();
            this.lblTempsMaintien = new System.Windows.Forms.Label();
            this.lblEnSeul = new System.Windows.Forms.Label();
            this.lblHorsSeul = new System.Windows.Forms.Label();
            this.panelRelinqPrior = new System.Windows.Forms.Panel();
            this.chkRelinqWhenOff = new System.Windows.Forms.CheckBox();
            this.panelReinitToe = new System.Windows.Forms.Panel();
            this.chkResetTOE = new System.Windows.Forms.CheckBox();
            this.panSchedulePriority.SuspendLayout();
            this.panInputPriority.SuspendLayout();
            this.panDuree.SuspendLayout();
            this.panSchedules.SuspendLayout();
            this.panSchedulesONOFF.SuspendLayout();
            this.panInputs.SuspendLayout();
            this.panBacnet.SuspendLayout();
            this.panInputsOnOff.SuspendLayout();
            this.panBacnetOnOff.SuspendLayout();
            this.panAppliquer.SuspendLayout();
            this.panelRelinqPrior.SuspendLayout();
            this.panelReinitToe.SuspendLayout();
            this.SuspendLayout();
            // 
            // panSchedulePriority
            // 
            resources.ApplyResources(this.panSchedulePriority, "panSchedulePriority");
            this.panSchedulePriority.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panSchedulePriority.Controls.Add(this.cbSchedPriority);
            this.panSchedulePriority.Name = "panSchedulePriority";
            // 
            // cbSchedPriority
            // 
            resources.ApplyResources(this.cbSchedPriority, "cbSchedPriority");
            this.cbSchedPriority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSchedPriority.FormattingEnabled = true;
            this.cbSchedPriority.Items.AddRange(new object[] {
            resources.GetString("cbSchedPriority.Items"),
            resources.GetString("cbSchedPriority.Items1"),
            resources.GetString("cbSchedPriority.Items2"),
            resources.GetString("cbSchedPriority.Items3"),
            resources.GetString("cbSchedPriority.Items4"),
            resources.GetString("cbSchedPriority.Items5"),
            resources.GetString("cbSchedPriority.Items6"),
            resources.GetString("cbSchedPriority.Items7"),
            resources.GetString("cbSchedPriority.Items8"),
            resources.GetString("cbSchedPriority.Items9"),
            resources.GetString("cbSchedPriority.Items10"),
            resources.GetString("cbSchedPriority.Items11"),
            resources.GetString("cbSchedPriority.Items12"),
            resources.GetString("cbSchedPriority.Items13"),
            resources.GetString("cbSchedPriority.Items14"),
            resources.GetString("cbSchedPriority.Items15")});
            this.cbSchedPriority.Name = "cbSchedPriority";
            this.cbSchedPriority.SelectedIndexChanged += new System.EventHandler(this.cbSchedPriority_SelectedIndexChanged);
            // 
            // panInputPriority
            // 
            resources.ApplyResources(this.panInputPriority, "panInputPriority");
            this.panInputPriority.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panInputPriority.Controls.Add(this.cbInPriority);
            this.panInputPriority.Name = "panInputPriority";
            // 
            // cbInPriority
            // 
            resources.ApplyResources(this.cbInPriority, "cbInPriority");
            this.cbInPriority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInPriority.FormattingEnabled = true;
            this.cbInPriority.Items.AddRange(new object[] {
            resources.GetString("cbInPriority.Items"),
            resources.GetString("cbInPriority.Items1"),
            resources.GetString("cbInPriority.Items2"),
            resources.GetString("cbInPriority.Items3"),
            resources.GetString("cbInPriority.Items4"),
            resources.GetString("cbInPriority.Items5"),
            resources.GetString("cbInPriority.Items6"),
            resources.GetString("cbInPriority.Items7"),
            resources.GetString("cbInPriority.Items8"),
            resources.GetString("cbInPriority.Items9"),
            resources.GetString("cbInPriority.Items10"),
            resources.GetString("cbInPriority.Items11"),
            resources.GetString("cbInPriority.Items12"),
            resources.GetString("cbInPriority.Items13"),
            resources.GetString("cbInPriority.Items14"),
            resources.GetString("cbInPriority.Items15")});
            this.cbInPriority.Name = "cbInPriority";
            this.cbInPriority.SelectedIndexChanged += new System.EventHandler(this.cbInPriority_SelectedIndexChanged);
            // 
            // lblPriority
            // 
            resources.ApplyResources(this.lblPriority, "lblPriority");
            this.lblPriority.BackColor = System.Drawing.Color.Transparent;
            this.lblPriority.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPriority.ForeColor = System.Drawing.Color.Black;
            this.lblPriority.Name = "lblPriority";
            // 
            // panDuree
            // 
            resources.ApplyResources(this.panDuree, "panDuree");
            this.panDuree.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panDuree.Controls.Add(this.lblDuree);
            this.panDuree.Controls.Add(this.txtDurWarn);
            this.panDuree.Controls.Add(this.txtDurToe);
            this.panDuree.Name = "panDuree";
            // 
            // lblDuree
            // 
            resources.ApplyResources(this.lblDuree, "lblDuree");
            this.lblDuree.BackColor = System.Drawing.Color.Transparent;
            this.lblDuree.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDuree.ForeColor = System.Drawing.Color.Black;
            this.lblDuree.Name = "lblDuree";
            // 
            // txtDurWarn
            // 
            resources.ApplyResources(this.txtDurWarn, "txtDurWarn");
            this.txtDurWarn.Name = "txtDurWarn";
            this.txtDurWarn.Leave += new System.EventHandler(this.txtDurWarn_Leave);
            // 
            // txtDurToe
            // 
            resources.ApplyResources(this.txtDurToe, "txtDurToe");
            this.txtDurToe.Name = "txtDurToe";
            this.txtDurToe.Leave += new System.EventHandler(this.txtDurToe_Leave);
            // 
            // lblOrigine
            // 
            resources.ApplyResources(this.lblOrigine, "lblOrigine");
            this.lblOrigine.BackColor = System.Drawing.Color.Transparent;
            this.lblOrigine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblOrigine.ForeColor = System.Drawing.Color.Black;
            this.lblOrigine.Name = "lblOrigine";
            // 
            // panSchedules
            // 
            resources.ApplyResources(this.panSchedules, "panSchedules");
            this.panSchedules.BackColor = System.Drawing.Color.Transparent;
            this.panSchedules.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panSchedules.Controls.Add(this.cbSchedules);
            this.panSchedules.Controls.Add(this.lblCedules);
            this.panSchedules.Name = "panSchedules";
            // 
            // cbSchedules
            // 
            this.cbSchedules.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSchedules.FormattingEnabled = true;
            resources.ApplyResources(this.cbSchedules, "cbSchedules");
            this.cbSchedules.Name = "cbSchedules";
            this.cbSchedules.SelectedIndexChanged += new System.EventHandler(this.cbSchedules_SelectedIndexChanged);
            // 
            // lblCedules
            // 
            this.lblCedules.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblCedules, "lblCedules");
            this.lblCedules.Name = "lblCedules";
            // 
            // panSchedulesONOFF
            // 
            resources.ApplyResources(this.panSchedulesONOFF, "panSchedulesONOFF");
            this.panSchedulesONOFF.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panSchedulesONOFF.Controls.Add(this.cbSchedWarn_Off);
            this.panSchedulesONOFF.Controls.Add(this.cbSchedWarn_On);
            this.panSchedulesONOFF.Controls.Add(this.cbSchedToe_Off);
            this.panSchedulesONOFF.Controls.Add(this.cbSchedToe_On);
            this.panSchedulesONOFF.Controls.Add(this.cbSchedOnOnly_Off);
            this.panSchedulesONOFF.Controls.Add(this.cbSchedOnOnly_On);
            this.panSchedulesONOFF.Controls.Add(this.cbSchedOffOnly_Off);
            this.panSchedulesONOFF.Controls.Add(this.lblHORS3);
            this.panSchedulesONOFF.Controls.Add(this.cbSchedOffOnly_On);
            this.panSchedulesONOFF.Controls.Add(this.lblEN3);
            this.panSchedulesONOFF.Name = "panSchedulesONOFF";
            // 
            // cbSchedWarn_Off
            // 
            this.cbSchedWarn_Off.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSchedWarn_Off.FormattingEnabled = true;
            this.cbSchedWarn_Off.Items.AddRange(new object[] {
            resources.GetString("cbSchedWarn_Off.Items"),
            resources.GetString("cbSchedWarn_Off.Items1"),
            resources.GetString("cbSchedWarn_Off.Items2")});
            resources.ApplyResources(this.cbSchedWarn_Off, "cbSchedWarn_Off");
            this.cbSchedWarn_Off.Name = "cbSchedWarn_Off";
            this.cbSchedWarn_Off.SelectedIndexChanged += new System.EventHandler(this.cbSchedWarn_Off_SelectedIndexChanged);
            // 
            // cbSchedWarn_On
            // 
            this.cbSchedWarn_On.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSchedWarn_On.FormattingEnabled = true;
            this.cbSchedWarn_On.Items.AddRange(new object[] {
            resources.GetString("cbSchedWarn_On.Items"),
            resources.GetString("cbSchedWarn_On.Items1"),
            resources.GetString("cbSchedWarn_On.Items2")});
            resources.ApplyResources(this.cbSchedWarn_On, "cbSchedWarn_On");
            this.cbSchedWarn_On.Name = "cbSchedWarn_On";
            this.cbSchedWarn_On.SelectedIndexChanged += new System.EventHandler(this.cbSchedWarn_On_SelectedIndexChanged);
            // 
            // cbSchedToe_Off
            // 
            this.cbSchedToe_Off.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSchedToe_Off.FormattingEnabled = true;
            this.cbSchedToe_Off.Items.AddRange(new object[] {
            resources.GetString("cbSchedToe_Off.Items"),
            resources.GetString("cbSchedToe_Off.Items1"),
            resources.GetString("cbSchedToe_Off.Items2")});
            resources.ApplyResources(this.cbSchedToe_Off, "cbSchedToe_Off");
            this.cbSchedToe_Off.Name = "cbSchedToe_Off";
            this.cbSchedToe_Off.SelectedIndexChanged += new System.EventHandler(this.cbSchedToe_Off_SelectedIndexChanged);
            // 
            // cbSchedToe_On
            // 
            this.cbSchedToe_On.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSchedToe_On.FormattingEnabled = true;
            this.cbSchedToe_On.Items.AddRange(new object[] {
            resources.GetString("cbSchedToe_On.Items"),
            resources.GetString("cbSchedToe_On.Items1"),
            resources.GetString("cbSchedToe_On.Items2")});
            resources.ApplyResources(this.cbSchedToe_On, "cbSchedToe_On");
            this.cbSchedToe_On.Name = "cbSchedToe_On";
            this.cbSchedToe_On.SelectedIndexChanged += new System.EventHandler(this.cbSchedToe_On_SelectedIndexChanged);
            // 
            // cbSchedOnOnly_Off
            // 
            this.cbSchedOnOnly_Off.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSchedOnOnly_Off.FormattingEnabled = true;
            this.cbSchedOnOnly_Off.Items.AddRange(new object[] {
            resources.GetString("cbSchedOnOnly_Off.Items"),
            resources.GetString("cbSchedOnOnly_Off.Items1"),
            resources.GetString("cbSchedOnOnly_Off.Items2")});
            resources.ApplyResources(this.cbSchedOnOnly_Off, "cbSchedOnOnly_Off");
            this.cbSchedOnOnly_Off.Name = "cbSchedOnOnly_Off";
            this.cbSchedOnOnly_Off.SelectedIndexChanged += new System.EventHandler(this.cbSchedOnOnly_Off_SelectedIndexChanged);
            // 
            // cbSchedOnOnly_On
            // 
            this.cbSchedOnOnly_On.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSchedOnOnly_On.FormattingEnabled = true;
            this.cbSchedOnOnly_On.Items.AddRange(new object[] {
            resources.GetString("cbSchedOnOnly_On.Items"),
            resources.GetString("cbSchedOnOnly_On.Items1"),
            resources.GetString("cbSchedOnOnly_On.Items2")});
            resources.ApplyResources(this.cbSchedOnOnly_On, "cbSchedOnOnly_On");
            this.cbSchedOnOnly_On.Name = "cbSchedOnOnly_On";
            this.cbSchedOnOnly_On.SelectedIndexChanged += new System.EventHandler(this.cbSchedOnOnly_On_SelectedIndexChanged);
            // 
            // cbSchedOffOnly_Off
            // 
            this.cbSchedOffOnly_Off.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSchedOffOnly_Off.FormattingEnabled = true;
            this.cbSchedOffOnly_Off.Items.AddRange(new object[] {
            resources.GetString("cbSchedOffOnly_Off.Items"),
            resources.GetString("cbSchedOffOnly_Off.Items1"),
            resources.GetString("cbSchedOffOnly_Off.Items2")});
            resources.ApplyResources(this.cbSchedOffOnly_Off, "cbSchedOffOnly_Off");
            this.cbSchedOffOnly_Off.Name = "cbSchedOffOnly_Off";
            this.cbSchedOffOnly_Off.SelectedIndexChanged += new System.EventHandler(this.cbSchedOffOnly_Off_SelectedIndexChanged);
            // 
            // lblHORS3
            // 
            resources.ApplyResources(this.lblHORS3, "lblHORS3");
            this.lblHORS3.Name = "lblHORS3";
            // 
            // cbSchedOffOnly_On
            // 
            this.cbSchedOffOnly_On.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSchedOffOnly_On.FormattingEnabled = true;
            this.cbSchedOffOnly_On.Items.AddRange(new object[] {
            resources.GetString("cbSchedOffOnly_On.Items"),
            resources.GetString("cbSchedOffOnly_On.Items1"),
            resources.GetString("cbSchedOffOnly_On.Items2")});
            resources.ApplyResources(this.cbSchedOffOnly_On, "cbSchedOffOnly_On");
            this.cbSchedOffOnly_On.Name = "cbSchedOffOnly_On";
            this.cbSchedOffOnly_On.SelectedIndexChanged += new System.EventHandler(this.cbSchedOffOnly_On_SelectedIndexChanged);
            // 
            // lblEN3
            // 
            this.lblEN3.BackColor = System.Drawing.Color.Transparent;
            this.lblEN3.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblEN3, "lblEN3");
            this.lblEN3.Name = "lblEN3";
            // 
            // panInputs
            // 
            this.panInputs.BackColor = System.Drawing.Color.Transparent;
            this.panInputs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panInputs.Controls.Add(this.cbInputs);
            this.panInputs.Controls.Add(this.lblEntrees);
            resources.ApplyResources(this.panInputs, "panInputs");
            this.panInputs.Name = "panInputs";
            // 
            // cbInputs
            // 
            this.cbInputs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInputs.FormattingEnabled = true;
            resources.ApplyResources(this.cbInputs, "cbInputs");
            this.cbInputs.Name = "cbInputs";
            this.cbInputs.SelectedIndexChanged += new System.EventHandler(this.cbInputs_SelectedIndexChanged);
            // 
            // lblEntrees
            // 
            this.lblEntrees.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblEntrees, "lblEntrees");
            this.lblEntrees.Name = "lblEntrees";
            // 
            // panBacnet
            // 
            this.panBacnet.BackColor = System.Drawing.Color.Transparent;
            this.panBacnet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panBacnet.Controls.Add(this.lblBacnet);
            resources.ApplyResources(this.panBacnet, "panBacnet");
            this.panBacnet.Name = "panBacnet";
            // 
            // lblBacnet
            // 
            this.lblBacnet.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblBacnet, "lblBacnet");
            this.lblBacnet.Name = "lblBacnet";
            // 
            // panInputsOnOff
            // 
            resources.ApplyResources(this.panInputsOnOff, "panInputsOnOff");
            this.panInputsOnOff.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panInputsOnOff.Controls.Add(this.cbInputsWarn_Off);
            this.panInputsOnOff.Controls.Add(this.cbInputsToe_Off);
            this.panInputsOnOff.Controls.Add(this.cbInputsOnOnly_Off);
            this.panInputsOnOff.Controls.Add(this.cbInputsOffOnly_Off);
            this.panInputsOnOff.Controls.Add(this.lblHORS2);
            this.panInputsOnOff.Controls.Add(this.cbInputsWarn_On);
            this.panInputsOnOff.Controls.Add(this.cbInputsToe_On);
            this.panInputsOnOff.Controls.Add(this.cbInputsOnOnly_On);
            this.panInputsOnOff.Controls.Add(this.cbInputsOffOnly_On);
            this.panInputsOnOff.Controls.Add(this.lblEN2);
            this.panInputsOnOff.Name = "panInputsOnOff";
            // 
            // cbInputsWarn_Off
            // 
            this.cbInputsWarn_Off.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInputsWarn_Off.FormattingEnabled = true;
            this.cbInputsWarn_Off.Items.AddRange(new object[] {
            resources.GetString("cbInputsWarn_Off.Items"),
            resources.GetString("cbInputsWarn_Off.Items1"),
            resources.GetString("cbInputsWarn_Off.Items2")});
            resources.ApplyResources(this.cbInputsWarn_Off, "cbInputsWarn_Off");
            this.cbInputsWarn_Off.Name = "cbInputsWarn_Off";
            this.cbInputsWarn_Off.SelectedIndexChanged += new System.EventHandler(this.cbInputsWarn_Off_SelectedIndexChanged);
            // 
            // cbInputsToe_Off
            // 
            this.cbInputsToe_Off.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInputsToe_Off.FormattingEnabled = true;
            this.cbInputsToe_Off.Items.AddRange(new object[] {
            resources.GetString("cbInputsToe_Off.Items"),
            resources.GetString("cbInputsToe_Off.Items1"),
            resources.GetString("cbInputsToe_Off.Items2")});
            resources.ApplyResources(this.cbInputsToe_Off, "cbInputsToe_Off");
            this.cbInputsToe_Off.Name = "cbInputsToe_Off";
            this.cbInputsToe_Off.SelectedIndexChanged += new System.EventHandler(this.cbInputsToe_Off_SelectedIndexChanged);
            // 
            // cbInputsOnOnly_Off
            // 
            this.cbInputsOnOnly_Off.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInputsOnOnly_Off.FormattingEnabled = true;
            this.cbInputsOnOnly_Off.Items.AddRange(new object[] {
            resources.GetString("cbInputsOnOnly_Off.Items"),
            resources.GetString("cbInputsOnOnly_Off.Items1"),
            resources.GetString("cbInputsOnOnly_Off.Items2")});
            resources.ApplyResources(this.cbInputsOnOnly_Off, "cbInputsOnOnly_Off");
            this.cbInputsOnOnly_Off.Name = "cbInputsOnOnly_Off";
            this.cbInputsOnOnly_Off.SelectedIndexChanged += new System.EventHandler(this.cbInputsOnOnly_Off_SelectedIndexChanged);
            // 
            // cbInputsOffOnly_Off
            // 
            this.cbInputsOffOnly_Off.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInputsOffOnly_Off.FormattingEnabled = true;
            this.cbInputsOffOnly_Off.Items.AddRange(new object[] {
            resources.GetString("cbInputsOffOnly_Off.Items"),
            resources.GetString("cbInputsOffOnly_Off.Items1"),
            resources.GetString("cbInputsOffOnly_Off.Items2")});
            resources.ApplyResources(this.cbInputsOffOnly_Off, "cbInputsOffOnly_Off");
            this.cbInputsOffOnly_Off.Name = "cbInputsOffOnly_Off";
            this.cbInputsOffOnly_Off.SelectedIndexChanged += new System.EventHandler(this.cbInputsOffOnly_Off_SelectedIndexChanged);
            // 
            // lblHORS2
            // 
            resources.ApplyResources(this.lblHORS2, "lblHORS2");
            this.lblHORS2.Name = "lblHORS2";
            // 
            // cbInputsWarn_On
            // 
            this.cbInputsWarn_On.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInputsWarn_On.FormattingEnabled = true;
            this.cbInputsWarn_On.Items.AddRange(new object[] {
            resources.GetString("cbInputsWarn_On.Items"),
            resources.GetString("cbInputsWarn_On.Items1"),
            resources.GetString("cbInputsWarn_On.Items2")});
            resources.ApplyResources(this.cbInputsWarn_On, "cbInputsWarn_On");
            this.cbInputsWarn_On.Name = "cbInputsWarn_On";
            this.cbInputsWarn_On.SelectedIndexChanged += new System.EventHandler(this.cbInputsWarn_On_SelectedIndexChanged);
            // 
            // cbInputsToe_On
            // 
            this.cbInputsToe_On.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInputsToe_On.FormattingEnabled = true;
            this.cbInputsToe_On.Items.AddRange(new object[] {
            resources.GetString("cbInputsToe_On.Items"),
            resources.GetString("cbInputsToe_On.Items1"),
            resources.GetString("cbInputsToe_On.Items2")});
            resources.ApplyResources(this.cbInputsToe_On, "cbInputsToe_On");
            this.cbInputsToe_On.Name = "cbInputsToe_On";
            this.cbInputsToe_On.SelectedIndexChanged += new System.EventHandler(this.cbInputsToe_On_SelectedIndexChanged);
            // 
            // cbInputsOnOnly_On
            // 
            this.cbInputsOnOnly_On.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInputsOnOnly_On.FormattingEnabled = true;
            this.cbInputsOnOnly_On.Items.AddRange(new object[] {
            resources.GetString("cbInputsOnOnly_On.Items"),
            resources.GetString("cbInputsOnOnly_On.Items1"),
            resources.GetString("cbInputsOnOnly_On.Items2")});
            resources.ApplyResources(this.cbInputsOnOnly_On, "cbInputsOnOnly_On");
            this.cbInputsOnOnly_On.Name = "cbInputsOnOnly_On";
            this.cbInputsOnOnly_On.SelectedIndexChanged += new System.EventHandler(this.cbInputsOnOnly_On_SelectedIndexChanged);
            // 
            // cbInputsOffOnly_On
            // 
            this.cbInputsOffOnly_On.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInputsOffOnly_On.FormattingEnabled = true;
            this.cbInputsOffOnly_On.Items.AddRange(new object[] {
            resources.GetString("cbInputsOffOnly_On.Items"),
            resources.GetString("cbInputsOffOnly_On.Items1"),
            resources.GetString("cbInputsOffOnly_On.Items2")});
            resources.ApplyResources(this.cbInputsOffOnly_On, "cbInputsOffOnly_On");
            this.cbInputsOffOnly_On.Name = "cbInputsOffOnly_On";
            this.cbInputsOffOnly_On.SelectedIndexChanged += new System.EventHandler(this.cbInputsOffOnly_On_SelectedIndexChanged);
            // 
            // lblEN2
            // 
            resources.ApplyResources(this.lblEN2, "lblEN2");
            this.lblEN2.Name = "lblEN2";
            // 
            // panBacnetOnOff
            // 
            resources.ApplyResources(this.panBacnetOnOff, "panBacnetOnOff");
            this.panBacnetOnOff.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panBacnetOnOff.Controls.Add(this.cbBacnetWarn_Off);
            this.panBacnetOnOff.Controls.Add(this.cbBacnetToe_Off);
            this.panBacnetOnOff.Controls.Add(this.cbBacnetOnOnly_Off);
            this.panBacnetOnOff.Controls.Add(this.cbBacnetOffOnly_Off);
            this.panBacnetOnOff.Controls.Add(this.lblHORS1);
            this.panBacnetOnOff.Controls.Add(this.cbBacnetWarn_On);
            this.panBacnetOnOff.Controls.Add(this.cbBacnetToe_On);
            this.panBacnetOnOff.Controls.Add(this.cbBacnetOnOnly_On);
            this.panBacnetOnOff.Controls.Add(this.cbBacnetOffOnly_On);
            this.panBacnetOnOff.Controls.Add(this.lblEN1);
            this.panBacnetOnOff.Name = "panBacnetOnOff";
            // 
            // cbBacnetWarn_Off
            // 
            this.cbBacnetWarn_Off.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBacnetWarn_Off.FormattingEnabled = true;
            this.cbBacnetWarn_Off.Items.AddRange(new object[] {
            resources.GetString("cbBacnetWarn_Off.Items"),
            resources.GetString("cbBacnetWarn_Off.Items1"),
            resources.GetString("cbBacnetWarn_Off.Items2")});
            resources.ApplyResources(this.cbBacnetWarn_Off, "cbBacnetWarn_Off");
            this.cbBacnetWarn_Off.Name = "cbBacnetWarn_Off";
            this.cbBacnetWarn_Off.SelectedIndexChanged += new System.EventHandler(this.cbBacnetWarn_Off_SelectedIndexChanged);
            // 
            // cbBacnetToe_Off
            // 
            this.cbBacnetToe_Off.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBacnetToe_Off.FormattingEnabled = true;
            this.cbBacnetToe_Off.Items.AddRange(new object[] {
            resources.GetString("cbBacnetToe_Off.Items"),
            resources.GetString("cbBacnetToe_Off.Items1"),
            resources.GetString("cbBacnetToe_Off.Items2")});
            resources.ApplyResources(this.cbBacnetToe_Off, "cbBacnetToe_Off");
            this.cbBacnetToe_Off.Name = "cbBacnetToe_Off";
            this.cbBacnetToe_Off.SelectedIndexChanged += new System.EventHandler(this.cbBacnetToe_Off_SelectedIndexChanged);
            // 
            // cbBacnetOnOnly_Off
            // 
            this.cbBacnetOnOnly_Off.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBacnetOnOnly_Off.FormattingEnabled = true;
            this.cbBacnetOnOnly_Off.Items.AddRange(new object[] {
            resources.GetString("cbBacnetOnOnly_Off.Items"),
            resources.GetString("cbBacnetOnOnly_Off.Items1"),
            resources.GetString("cbBacnetOnOnly_Off.Items2")});
            resources.ApplyResources(this.cbBacnetOnOnly_Off, "cbBacnetOnOnly_Off");
            this.cbBacnetOnOnly_Off.Name = "cbBacnetOnOnly_Off";
            this.cbBacnetOnOnly_Off.SelectedIndexChanged += new System.EventHandler(this.cbBacnetOnOnly_Off_SelectedIndexChanged);
            // 
            // cbBacnetOffOnly_Off
            // 
            this.cbBacnetOffOnly_Off.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBacnetOffOnly_Off.FormattingEnabled = true;
            this.cbBacnetOffOnly_Off.Items.AddRange(new object[] {
            resources.GetString("cbBacnetOffOnly_Off.Items"),
            resources.GetString("cbBacnetOffOnly_Off.Items1"),
            resources.GetString("cbBacnetOffOnly_Off.Items2")});
            resources.ApplyResources(this.cbBacnetOffOnly_Off, "cbBacnetOffOnly_Off");
            this.cbBacnetOffOnly_Off.Name = "cbBacnetOffOnly_Off";
            this.cbBacnetOffOnly_Off.SelectedIndexChanged += new System.EventHandler(this.cbBacnetOffOnly_Off_SelectedIndexChanged);
            // 
            // lblHORS1
            // 
            resources.ApplyResources(this.lblHORS1, "lblHORS1");
            this.lblHORS1.Name = "lblHORS1";
            // 
            // cbBacnetWarn_On
            // 
            this.cbBacnetWarn_On.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBacnetWarn_On.FormattingEnabled = true;
            this.cbBacnetWarn_On.Items.AddRange(new object[] {
            resources.GetString("cbBacnetWarn_On.Items"),
            resources.GetString("cbBacnetWarn_On.Items1"),
            resources.GetString("cbBacnetWarn_On.Items2")});
            resources.ApplyResources(this.cbBacnetWarn_On, "cbBacnetWarn_On");
            this.cbBacnetWarn_On.Name = "cbBacnetWarn_On";
            this.cbBacnetWarn_On.SelectedIndexChanged += new System.EventHandler(this.cbBacnetWarn_On_SelectedIndexChanged);
            // 
            // cbBacnetToe_On
            // 
            this.cbBacnetToe_On.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBacnetToe_On.FormattingEnabled = true;
            this.cbBacnetToe_On.Items.AddRange(new object[] {
            resources.GetString("cbBacnetToe_On.Items"),
            resources.GetString("cbBacnetToe_On.Items1"),
            resources.GetString("cbBacnetToe_On.Items2")});
            resources.ApplyResources(this.cbBacnetToe_On, "cbBacnetToe_On");
            this.cbBacnetToe_On.Name = "cbBacnetToe_On";
            this.cbBacnetToe_On.SelectedIndexChanged += new System.EventHandler(this.cbBacnetToe_On_SelectedIndexChanged);
            // 
            // cbBacnetOnOnly_On
            // 
            this.cbBacnetOnOnly_On.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBacnetOnOnly_On.FormattingEnabled = true;
            this.cbBacnetOnOnly_On.Items.AddRange(new object[] {
            resources.GetString("cbBacnetOnOnly_On.Items"),
            resources.GetString("cbBacnetOnOnly_On.Items1"),
            resources.GetString("cbBacnetOnOnly_On.Items2")});
            resources.ApplyResources(this.cbBacnetOnOnly_On, "cbBacnetOnOnly_On");
            this.cbBacnetOnOnly_On.Name = "cbBacnetOnOnly_On";
            this.cbBacnetOnOnly_On.SelectedIndexChanged += new System.EventHandler(this.cbBacnetOnOnly_On_SelectedIndexChanged);
            // 
            // cbBacnetOffOnly_On
            // 
            this.cbBacnetOffOnly_On.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBacnetOffOnly_On.FormattingEnabled = true;
            this.cbBacnetOffOnly_On.Items.AddRange(new object[] {
            resources.GetString("cbBacnetOffOnly_On.Items"),
            resources.GetString("cbBacnetOffOnly_On.Items1"),
            resources.GetString("cbBacnetOffOnly_On.Items2")});
            resources.ApplyResources(this.cbBacnetOffOnly_On, "cbBacnetOffOnly_On");
            this.cbBacnetOffOnly_On.Name = "cbBacnetOffOnly_On";
            this.cbBacnetOffOnly_On.SelectedIndexChanged += new System.EventHandler(this.cbBacnetOffOnly_On_SelectedIndexChanged);
            // 
            // lblEN1
            // 
            resources.ApplyResources(this.lblEN1, "lblEN1");
            this.lblEN1.Name = "lblEN1";
            // 
            // panAppliquer
            // 
            this.panAppliquer.BackColor = System.Drawing.Color.Transparent;
            this.panAppliquer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panAppliquer.Controls.Add(this.lblAvertissement);
            this.panAppliquer.Controls.Add(this.lblTempsMaintien);
            this.panAppliquer.Controls.Add(this.lblEnSeul);
            this.panAppliquer.Controls.Add(this.lblHorsSeul);
            resources.ApplyResources(this.panAppliquer, "panAppliquer");
            this.panAppliquer.Name = "panAppliquer";
            // 
            // lblAvertissement
            // 
            this.lblAvertissement.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblAvertissement, "lblAvertissement");
            this.lblAvertissement.Name = "lblAvertissement";
            // 
            // lblTempsMaintien
            // 
            this.lblTempsMaintien.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblTempsMaintien, "lblTempsMaintien");
            this.lblTempsMaintien.Name = "lblTempsMaintien";
            // 
            // lblEnSeul
            // 
            this.lblEnSeul.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblEnSeul, "lblEnSeul");
            this.lblEnSeul.Name = "lblEnSeul";
            // 
            // lblHorsSeul
            // 
            this.lblHorsSeul.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblHorsSeul, "lblHorsSeul");
            this.lblHorsSeul.Name = "lblHorsSeul";
            // 
            // panelRelinqPrior
            // 
            resources.ApplyResources(this.panelRelinqPrior, "panelRelinqPrior");
            this.panelRelinqPrior.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelRelinqPrior.Controls.Add(this.chkRelinqWhenOff);
            this.panelRelinqPrior.Name = "panelRelinqPrior";
            // 
            // chkRelinqWhenOff
            // 
            resources.ApplyResources(this.chkRelinqWhenOff, "chkRelinqWhenOff");
            this.chkRelinqWhenOff.Name = "chkRelinqWhenOff";
            this.chkRelinqWhenOff.UseVisualStyleBackColor = true;
            this.chkRelinqWhenOff.CheckedChanged += new System.EventHandler(this.chkRelinqWhenOff_CheckedChanged);
            // 
            // panelReinitToe
            // 
            resources.ApplyResources(this.panelReinitToe, "panelReinitToe");
            this.panelReinitToe.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelReinitToe.Controls.Add(this.chkResetTOE);
            this.panelReinitToe.Name = "panelReinitToe";
            // 
            // chkResetTOE
            // 
            resources.ApplyResources(this.chkResetTOE, "chkResetTOE");
            this.chkResetTOE.Name = "chkResetTOE";
            this.chkResetTOE.UseVisualStyleBackColor = true;
            this.chkResetTOE.CheckedChanged += new System.EventHandler(this.chkResetTOE_CheckedChanged);
            // 
            // GroupOptions
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelReinitToe);
            this.Controls.Add(this.panelRelinqPrior);
            this.Controls.Add(this.panSchedulePriority);
            this.Controls.Add(this.panInputPriority);
            this.Controls.Add(this.lblPriority);
            this.Controls.Add(this.panDuree);
            this.Controls.Add(this.lblOrigine);
            this.Controls.Add(this.panSchedules);
            this.Controls.Add(this.panSchedulesONOFF);
            this.Controls.Add(this.panInputs);
            this.Controls.Add(this.panBacnet);
            this.Controls.Add(this.panInputsOnOff);
            this.Controls.Add(this.panBacnetOnOff);
            this.Controls.Add(this.panAppliquer);
            this.MaximizeBox = false;
            this.Name = "GroupOptions";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GroupOptions_FormClosing);
            this.Load += new System.EventHandler(this.GroupOptions_Load);
            this.panSchedulePriority.ResumeLayout(false);
            this.panInputPriority.ResumeLayout(false);
            this.panDuree.ResumeLayout(false);
            this.panDuree.PerformLayout();
            this.panSchedules.ResumeLayout(false);
            this.panSchedules.PerformLayout();
            this.panSchedulesONOFF.ResumeLayout(false);
            this.panSchedulesONOFF.PerformLayout();
            this.panInputs.ResumeLayout(false);
            this.panInputs.PerformLayout();
            this.panBacnet.ResumeLayout(false);
            this.panInputsOnOff.ResumeLayout(false);
            this.panInputsOnOff.PerformLayout();
            this.panBacnetOnOff.ResumeLayout(false);
            this.panBacnetOnOff.PerformLayout();
            this.panAppliquer.ResumeLayout(false);
            this.panelRelinqPrior.ResumeLayout(false);
            this.panelReinitToe.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region Controls Declaration

        /// <summary>
        /// Container released by the Dispose override when it is set.
        /// </summary>
        private IContainer components;

        private Panel panSchedulePriority;
        /// <summary>
        /// 16 items; indices 0 to 14 hold priority numbers parsed by
        /// cbSchedPriority_SelectedIndexChanged, and index 15 stands for Util.HIGHEST_PRIORITY.
        /// </summary>
        private ComboBox cbSchedPriority;

        private Panel panInputPriority;
        /// <summary>
        /// Same 16-item layout as cbSchedPriority, converted by cbInPriority_SelectedIndexChanged.
        /// </summary>
        private ComboBox cbInPriority;
        private Label lblPriority;

        private Panel panDuree;
        /// <summary>
        /// Warning duration text, stored as a byte when the box loses focus.
        /// </summary>
        private TextBox txtDurWarn;
        /// <summary>
        /// TOE duration text, stored as a 16-bit unsigned value when the box loses focus.
        /// </summary>
        private TextBox txtDurToe;
        private Label lblOrigine;

        private Panel panSchedules;
        /// <summary>
        /// Holds ScheduleItem entries, so its index is not a schedulesCfg position; handlers use
        /// schedIdx instead.
        /// </summary>
        private ComboBox cbSchedules;
        private Label lblCedules;
        /// <summary>
        /// Holds the schedule option combos for both rows; enabled by LoadScheduleList only for
        /// users allowed to change the configuration.
        /// </summary>
        private Panel panSchedulesONOFF;
        private ComboBox cbSchedWarn_On;
        private ComboBox cbSchedToe_On;
        private ComboBox cbSchedOnOnly_On;
        private ComboBox cbSchedOffOnly_On;
        private Label lblEN3;

        private Panel panInputs;
        /// <summary>
        /// Its index equals the position of the request in the group's inputsReqs list, which every
        /// input handler relies on.
        /// </summary>
        private ComboBox cbInputs;
        private Label lblEntrees;
        private Panel panBacnet;
        private Label lblBacnet;

        /// <summary>
        /// Holds the input option combos for both rows; enabled by LoadInputList only for users
        /// allowed to change the configuration.
        /// </summary>
        private Panel panInputsOnOff;
        private ComboBox cbInputsWarn_Off;
        private ComboBox cbInputsToe_Off;
        private ComboBox cbInputsOnOnly_Off;
        private ComboBox cbInputsOffOnly_Off;
        private Label lblHORS2;
        private ComboBox cbInputsWarn_On;
        private ComboBox cbInputsToe_On;
        private ComboBox cbInputsOnOnly_On;
        private ComboBox cbInputsOffOnly_On;
        private Label lblEN2;

        /// <summary>
        /// Holds the BACnet option combos for both rows; disabled in Load for users without config
        /// permission.
        /// </summary>
        private Panel panBacnetOnOff;
        private ComboBox cbBacnetWarn_Off;
        private ComboBox cbBacnetToe_Off;
        private ComboBox cbBacnetOnOnly_Off;
        private ComboBox cbBacnetOffOnly_Off;
        private Label lblHORS1;
        private ComboBox cbBacnetWarn_On;
        private ComboBox cbBacnetToe_On;
        private ComboBox cbBacnetOnOnly_On;
        private ComboBox cbBacnetOffOnly_On;
        private Label lblEN1;

        private Panel panAppliquer;
        private Label lblAvertissement;
        private Label lblTempsMaintien;
        private Label lblEnSeul;
        private Label lblHorsSeul;
        private Label lblDuree;

        private Panel panelRelinqPrior;
        /// <summary>
        /// Relinquish-when-off flag of the selected input; cleared and locked for
        /// Util.HIGHEST_PRIORITY.
        /// </summary>
        private CheckBox chkRelinqWhenOff;
        private ComboBox cbSchedWarn_Off;
        private ComboBox cbSchedToe_Off;
        private ComboBox cbSchedOnOnly_Off;
        private ComboBox cbSchedOffOnly_Off;
        private Label lblHORS3;

        private Panel panelReinitToe;
        /// <summary>
        /// Restart-TOE flag of the selected input; enabled and cleared by EnableRestartToeOption.
        /// </summary>
        private CheckBox chkResetTOE;
        #endregion
    }
}
