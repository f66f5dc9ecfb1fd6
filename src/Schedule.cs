using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

using static KCF600.DataModels;
using KCF600.Properties;

namespace KCF600
{
    /// <summary>
    /// Editor of one schedule: its name and description, the groups it controls, its weekly
    /// events (one list per entry of dowEN/dowFR) and its exceptions.
    /// </summary>
    public partial class Schedule : UserControl, ITimeValueOwner
    {
        private MainForm mainFormObj;
        private int idxKC600;
        private int idxSchedule;
        /// <summary>
        /// Set while Select_Schedule fills the controls, so their handlers store nothing.
        /// </summary>
        private bool loading;

        public Schedule(MainForm _main)
        {
            InitializeComponent();
            mainFormObj = _main;

            txtName.MaxLength = MAX_LENGTH_NAME;
            txtDescr.MaxLength = MAX_LENGTH_DESCR;
            // The day entries follow the order of weeklySchedules.
            cbDay.Items.AddRange(Settings.Default.app_language == "English" ? dowEN : dowFR);
        }

        private void Schedule_Load(object sender, EventArgs e)
        {
            if (!mainFormObj.UserCanChangeConfig)
            {
                txtName.ReadOnly = true;
                txtDescr.ReadOnly = true;
                clbGroups.Enabled = false;
                btnAddTv.Enabled = false;
                btnEditTv.Enabled = false;
                btnDelTv.Enabled = false;
                btnAddEx.Enabled = false;
                btnEditEx.Enabled = false;
                btnDelEx.Enabled = false;
            }
        }

        #region public interface

        /// <summary>
        /// Shows the schedule at idxSchedule in the schedulesCfg of the controller at idxKC600.
        /// </summary>
        public void Select_Schedule(int _idxKC600, int _idxSchedule)
        {
            loading = true;
            idxKC600 = _idxKC600;
            idxSchedule = _idxSchedule;
            objKC600_Config kc600 = Util.listKC600[idxKC600];
            objSchedule schedule = kc600.schedulesCfg[idxSchedule];

            txtName.Text = schedule.name;
            txtDescr.Text = schedule.description;
            lblInstanceNbValue.Text = schedule.instanceNb.ToString();

            // A group is checked when the schedule lists its ID.
            clbGroups.Items.Clear();
            foreach (objGroup_Config group in kc600.groupCfg)
            {
                clbGroups.Items.Add(group.name, schedule.groupIDs.Contains(group.groupID_MainDigits));
            }

            if (cbDay.SelectedIndex < 0)
            {
                cbDay.SelectedIndex = 0;
            }
            ShowDayEvents();
            FillExceptions();
            loading = false;
        }

        public void AddException(objExceptionSchedule exception)
        {
            Util.listKC600[idxKC600].schedulesCfg[idxSchedule].exceptionSchedules.Add(exception);
        }

        /// <summary>
        /// Lists the exceptions: the special day's name for a special day, the date for a fixed
        /// date, and AddEditExceptions' own description for a yearly date or a rule.
        /// </summary>
        public void FillExceptions()
        {
            List<objExceptionSchedule> exceptions = Util.listKC600[idxKC600].schedulesCfg[idxSchedule].exceptionSchedules;

            gvExceptions.Rows.Clear();
            using (AddEditExceptions describer = new AddEditExceptions(this, idxKC600, idxSchedule))
            {
                for (int i = 0; i < exceptions.Count; i++)
                {
                    objExceptionSchedule exception = exceptions[i];
                    string text;
                    if (exception.caltype == 1)
                    {
                        objCalendar calendar = Util.listSpecialDates.Find(cal => cal.instanceNb == exception.calendarRef);
                        text = (calendar != null) ? calendar.name : exception.calendarRef.ToString();
                    }
                    else if (exception.calendarEntry.type < 2 && exception.calendarEntry.dt.Year != 2155)
                    {
                        // Year 2155 marks a yearly date; any other year is a fixed date.
                        text = exception.calendarEntry.dt.ToString("d", CultureInfo.CurrentUICulture);
                    }
                    else
                    {
                        text = describer.getExceptionDescription(idxKC600, idxSchedule, i);
                    }
                    gvExceptions.Rows.Add(text, exception.priority);
                }
            }

            btnAddEx.Enabled = mainFormObj.UserCanChangeConfig && exceptions.Count < Util.MAX_NUMBER_OF_EXCEPTIONS_PER_SCHEDULE;
        }

        public void SetConfigChanged()
        {
            Util.listKC600[idxKC600].changeOccured = true;
            Util.listKC600[idxKC600].transmitOccured = DataOperation.TransferByBACnet;
            mainFormObj.UpdateKC600TreeDisplay();
        }

        /// <summary>
        /// Adds an event to the selected day. Returns true when the day is full and nothing was
        /// added, as AddEditExceptions.AddTv does.
        /// </summary>
        public bool AddTv(TimeValue newTV)
        {
            if (DayEvents.Count >= Util.MAX_NUMBER_OF_EVENTS_IN_A_DAY)
            {
                return true;
            }
            DayEvents.Add(newTV);
            FillTVList();
            return false;
        }

        /// <summary>
        /// Called once an event of the selected day was added, edited in place or removed: marks
        /// the configuration changed and shows the day again.
        /// </summary>
        public void FillTVList()
        {
            SetConfigChanged();
            ShowDayEvents();
        }
        #endregion

        #region private

        /// <summary>
        /// The events of the day chosen in cbDay.
        /// </summary>
        private List<TimeValue> DayEvents
        {
            get { return Util.listKC600[idxKC600].schedulesCfg[idxSchedule].weeklySchedules[cbDay.SelectedIndex]; }
        }

        private void ShowDayEvents()
        {
            AddEditExceptions.FillTVList(gvTvList, DayEvents);
        }

        private void txtName_Leave(object sender, EventArgs e)
        {
            objKC600_Config kc600 = Util.listKC600[idxKC600];
            objSchedule schedule = kc600.schedulesCfg[idxSchedule];

            if (txtName.Text == string.Empty)
            {
                txtName.Text = schedule.name;
            }
            else if (txtName.Text != schedule.name)
            {
                if (kc600.IsNameUsedByAnotherBacnetObj(txtName.Text))
                {
                    MessageBox.Show(Resources.NameAlreadyUsedByObj);
                    txtName.Text = schedule.name;
                    return;
                }
                schedule.name = txtName.Text;
                // The schedules stay sorted by name as MainForm adds them, so that a tree node's
                // index is the schedule's index.
                kc600.schedulesCfg = kc600.schedulesCfg.OrderBy(x => x.name).ToList();
                idxSchedule = kc600.schedulesCfg.IndexOf(schedule);
                SetConfigChanged();
                mainFormObj.UpdateScheduleTreeView(idxKC600);
                mainFormObj.SelectSchedule(idxKC600, kc600.schedulesCfg.IndexOf(schedule));
            }
        }

        private void txtDescr_Leave(object sender, EventArgs e)
        {
            objSchedule schedule = Util.listKC600[idxKC600].schedulesCfg[idxSchedule];
            if (schedule.description != txtDescr.Text)
            {
                schedule.description = txtDescr.Text;
                // The description no longer follows the model text.
                schedule.descr_BasedOnModel = false;
                SetConfigChanged();
            }
        }

        /// <summary>
        /// Item i is the group at index i of groupCfg; the schedule keeps its groupID_MainDigits.
        /// </summary>
        private void clbGroups_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (loading)
            {
                return;
            }
            List<uint> groupIDs = Util.listKC600[idxKC600].schedulesCfg[idxSchedule].groupIDs;
            uint groupID = Util.listKC600[idxKC600].groupCfg[e.Index].groupID_MainDigits;

            if (e.NewValue == CheckState.Checked)
            {
                if (groupIDs.Count >= Util.MAX_NUMBER_OF_GROUPS_CTRL_BY_SCHEDULE)
                {
                    MessageBox.Show(Resources.Main_MaxGroupReached + Util.MAX_NUMBER_OF_GROUPS_CTRL_BY_SCHEDULE + ")");
                    e.NewValue = CheckState.Unchecked;
                    return;
                }
                groupIDs.Add(groupID);
            }
            else
            {
                groupIDs.Remove(groupID);
            }
            SetConfigChanged();
        }

        private void cbDay_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!loading)
            {
                ShowDayEvents();
            }
        }

        private void btnAddTv_Click(object sender, EventArgs e)
        {
            new AddEditTV(this) { StartPosition = FormStartPosition.CenterParent }.ShowDialog();
        }

        private void btnEditTv_Click(object sender, EventArgs e)
        {
            if (gvTvList.SelectedRows.Count > 0)
            {
                new AddEditTV(this, DayEvents[gvTvList.SelectedRows[0].Index]) { StartPosition = FormStartPosition.CenterParent }.ShowDialog();
            }
        }

        private void btnDelTv_Click(object sender, EventArgs e)
        {
            if (gvTvList.SelectedRows.Count > 0
                && CustomYesNoMessageBox.ShowBox(Resources.Exception_DeleteTV, Resources.Schedule_DeleteConfirm) == (int)CustomYesNoMessageBox.BtnClick.Yes)
            {
                DayEvents.RemoveAt(gvTvList.SelectedRows[0].Index);
                FillTVList();
            }
        }

        private void btnAddEx_Click(object sender, EventArgs e)
        {
            new AddEditExceptions(this, idxKC600, idxSchedule) { StartPosition = FormStartPosition.CenterParent }.ShowDialog();
        }

        private void btnEditEx_Click(object sender, EventArgs e)
        {
            if (gvExceptions.SelectedRows.Count > 0)
            {
                new AddEditExceptions(this, idxKC600, idxSchedule, gvExceptions.SelectedRows[0].Index) { StartPosition = FormStartPosition.CenterParent }.ShowDialog();
                // The dialog removes an exception whose special day no longer exists.
                FillExceptions();
            }
        }

        private void btnDelEx_Click(object sender, EventArgs e)
        {
            if (gvExceptions.SelectedRows.Count > 0
                && CustomYesNoMessageBox.ShowBox(Resources.Schedule_DeleteException, Resources.Schedule_DeleteConfirm) == (int)CustomYesNoMessageBox.BtnClick.Yes)
            {
                Util.listKC600[idxKC600].schedulesCfg[idxSchedule].exceptionSchedules.RemoveAt(gvExceptions.SelectedRows[0].Index);
                // A special day that no exception refers to any more leaves the controller.
                Util.CheckIfCalendarRefIsStillNeeded(Util.listKC600[idxKC600]);
                FillExceptions();
                SetConfigChanged();
            }
        }
        #endregion
    }
}
