/*
 * Edits one exception of a schedule inside an entry of Util.listKC600: when the exception recurs
 * (a fixed date, a yearly day and month, a counted weekday of a month, or a special day from
 * Util.listSpecialDates), its priority, its days before and after, and its list of timed events.
 * The Load handler copies an existing exception into the controls and into a private event list.
 * The OK handler writes the choices back into the exception object, changing it in place when
 * editing or adding it through Schedule.AddException when new. The OK handler also adds
 * special-day calendars to the entry's calendarsCfg when an exception starts using one, and
 * removes them once no exception uses them. Events are added and edited through AddEditTV dialogs,
 * which receive this form as their owner.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static KCF600.DataModels;

namespace KCF600
{
    public partial class AddEditExceptions : Form, ITimeValueOwner
    {
        #region fields
        /// <summary>
        /// Working copy of the exception's events. The grid shows it row for row, so a grid row
        /// index is also an index into this list.
        /// </summary>
        private List<TimeValue> _tvList = new List<TimeValue>();
        /// <summary>
        /// The owning Schedule form. The OK handler calls it to add a new exception and to refresh
        /// its view.
        /// </summary>
        private Schedule scheduleObj;
        /// <summary>
        /// Stays null for a new exception. Otherwise it is the stored exception object itself, so
        /// OK changes the configuration directly.
        /// </summary>
        private objExceptionSchedule _currentObj = null;

        /// <summary>
        /// Only set by the edit constructor. The Load handler uses it to remove the exception when
        /// its special day can no longer be found.
        /// </summary>
        private int _exIdx;
        private int _kc600Idx;
        private int _scheduleIdx;
        #endregion

        #region construtors
        /// <summary>
        /// Builds the dialog for a new exception. The two indexes locate the schedule inside
        /// Util.listKC600.
        /// </summary>
        public AddEditExceptions(Schedule _schedObj, int kc600Idx, int scheduleIdx)
        {
            InitializeComponent();
            scheduleObj = _schedObj;
            _kc600Idx = kc600Idx;
            _scheduleIdx = scheduleIdx;

            // The window icon depends on the client name held in the application settings.
            if (Properties.Settings.Default.clientName == "Braretix")
                Icon = Properties.Resources.BraretixLON;
            else
                Icon = Properties.Resources.Logo_Taldelio;

            // The combo is filled in the same order as Util.listSpecialDates, so a combo index is
            // a list index. Load and OK both rely on this.
            FillSpecialDays();
            if (cbSpecialDays.Items.Count == 0)
            {
                // With no special days to offer, that option stays unusable for the whole session.
                cbSpecialDays.Enabled = false;
                rbSpecialDay.Enabled = false;
            }
            else
                cbSpecialDays.SelectedIndex = 0;
        }

        /// <summary>
        /// Runs the new-exception constructor first, then picks up the stored exception at exIdx so
        /// the dialog edits it in place.
        /// </summary>
        public AddEditExceptions(Schedule _schedObj, int kc600Idx, int scheduleIdx, int exIdx) 
            : this(_schedObj, kc600Idx, scheduleIdx)
        {
            _currentObj = Util.listKC600[kc600Idx].schedulesCfg[scheduleIdx].exceptionSchedules[exIdx];
            _exIdx = exIdx;

            this.Text = Properties.Resources.Exception_EditTitle;
        }
        #endregion

        #region event methods
        /// <summary>
        /// Sets neutral defaults first, then overwrites them from the existing exception, if there
        /// is one. The radio buttons' CheckedChanged handlers decide which combos end up enabled.
        /// </summary>
        private void AddEditExceptions_Load(object sender, EventArgs e)
        {
            cbDaysOfMonths.SelectedIndex = 0;
            cbMonths1.SelectedIndex = 0;
            cbCount.SelectedIndex = 0;
            cbDow.SelectedIndex = 0;
            cbMonths2.SelectedIndex = 0;
            cbDaysOfMonths.Enabled = false;
            cbMonths1.Enabled = false;
            cbCount.Enabled = false;
            cbDow.Enabled = false;
            cbMonths2.Enabled = false;
            // Disabled even when special days exist. Checking rbSpecialDay enables it again
            // through its handler.
            cbSpecialDays.Enabled = false;
            // The default priority for a new exception is the ninth entry in the list.
            cbPriority.SelectedIndex = 8;
            if (_currentObj != null)
            {
                // Selecting by text assumes the stored priority appears as one of the combo's item
                // texts.
                cbPriority.Text = _currentObj.priority.ToString();
                txtDuration.Text = _currentObj.calendarEntry.nbOfDaysAfter.ToString();
                txtOffset.Text = _currentObj.calendarEntry.nbOfDaysBefore.ToString();
                // Events are copied into a separate list, each as a copy, so adding, editing or
                // removing them leaves the stored events untouched until OK assigns the list.
                foreach (TimeValue tv in _currentObj.tv)
                    _tvList.Add(new TimeValue { typeSunSetRise = tv.typeSunSetRise, offset = tv.offset, time = tv.time, value = tv.value, valueModifier = tv.valueModifier });
                FillTVList();
                // A caltype of 0 stores the date in calendarEntry. Any other value refers to a
                // special-day calendar through calendarRef.
                if (_currentObj.caltype == 0)
                {
                    if (_currentObj.calendarEntry.type == 0 || _currentObj.calendarEntry.type == 1)
                    {//I should compare the 2 bytes representing the years first, but this day is so far away that it should last way longer than normal.
                        // A year equal to EVERY_YEAR marks a date that repeats every year. Any
                        // other year is a single fixed date.
                        if (_currentObj.calendarEntry.dt.Year == EVERY_YEAR)
                        {
                            rbEveryDayOfMonth.Checked = true;
                            // Days and months are stored 1-based and the combos are 0-based. For
                            // example, 15 March gives day index 14 and month index 2.
                            cbDaysOfMonths.SelectedIndex = _currentObj.calendarEntry.dt.Day - 1;
                            cbMonths1.SelectedIndex = _currentObj.calendarEntry.dt.Month - 1;
                        }
                        else
                        {
                            rbFixedDate.Checked = true;
                            dpFixedDate.Value = _currentObj.calendarEntry.dt;
                        }
                    }
                    else if (_currentObj.calendarEntry.type == 2)
                    {
                        // wnd[0] holds the month, wnd[1] the count and wnd[2] the weekday. A count
                        // of 1 to 4 selects index count-1, a count of 6 selects index 4, and any
                        // other count selects index 5. For example, wnd {255, 6, 3} selects count
                        // index 4, weekday index 2 and month index 12.
                        rbDowOfMonth.Checked = true;
                        if (_currentObj.calendarEntry.wnd[1] <= 4)
                            cbCount.SelectedIndex = _currentObj.calendarEntry.wnd[1] - 1;
                        else
                            if (_currentObj.calendarEntry.wnd[1] == 6)
                                cbCount.SelectedIndex = 4;
                            else
                                cbCount.SelectedIndex = 5;
                        cbDow.SelectedIndex = _currentObj.calendarEntry.wnd[2] - 1;
                        // Any month value above 12 selects the thirteenth month entry, which OK
                        // writes back as 255.
                        if (_currentObj.calendarEntry.wnd[0] <= 12)
                            cbMonths2.SelectedIndex = _currentObj.calendarEntry.wnd[0] - 1;
                        else
                            cbMonths2.SelectedIndex = 12;
                    }
                    else
                        Close();
                }
                else
                {
                    rbSpecialDay.Checked = true;
                    // The index is taken from Util.listSpecialDates, which is also a valid combo
                    // index because of the order FillSpecialDays uses.
                    int idx = Util.listSpecialDates.FindIndex(calendar => calendar.instanceNb == _currentObj.calendarRef);
                    if (idx != -1)
                        cbSpecialDays.SelectedIndex = idx;
                    else
                    {//We have a problem here... special days enumerated in the xml are not the same day (or exist) in the selected days
                        // An exception whose special day is unknown is removed from the stored
                        // schedule, and the dialog closes without editing it.
                        MessageBox.Show(Properties.Resources.Exception_NoSpecialDay);
                        Util.listKC600[_kc600Idx].schedulesCfg[_scheduleIdx].exceptionSchedules.RemoveAt(_exIdx);
                        this.Close();
                    }
                }
            }
        }
        #endregion

        #region public methods

        /// <summary>
        /// Builds a readable text for a stored exception from this dialog's item texts and labels,
        /// so the wording matches the combos. For example, type 2 with wnd {3, 2, 1} gives the
        /// second count item, the first weekday item, the text of lblOf2 and the third month item,
        /// separated by spaces. Any calendar type other than 0, 1 or 2 returns an empty string.
        /// </summary>
        public string getExceptionDescription(int kc600Idx, int scheduleIdx, int exIdx)
        {
            string exceptionDescription = string.Empty;
            objExceptionSchedule exc = Util.listKC600[kc600Idx].schedulesCfg[scheduleIdx].exceptionSchedules[exIdx];
            
            // Types 0 and 1 are described by their day and month only, in the form used for the
            // yearly option.
            if (exc.calendarEntry.type == 0 || exc.calendarEntry.type == 1)
            {
                exceptionDescription = rbEveryDayOfMonth.Text + " ";
                exceptionDescription += cbDaysOfMonths.Items[exc.calendarEntry.dt.Day - 1].ToString() + " " + lblOf1.Text + " ";
                exceptionDescription += cbMonths1.Items[exc.calendarEntry.dt.Month - 1].ToString();
            }
            else if (exc.calendarEntry.type == 2)
            {
                // Counts from 5 up to 254 all map to the fifth count item, and 255 maps to the
                // sixth, matching what OK writes.
                if (exc.calendarEntry.wnd[1] != 255)
                {
                    if (exc.calendarEntry.wnd[1] <= 4)
                        exceptionDescription = cbCount.Items[exc.calendarEntry.wnd[1] - 1].ToString();
                    else
                        exceptionDescription = cbCount.Items[4].ToString();
                }
                else
                    exceptionDescription = cbCount.Items[5].ToString();
                exceptionDescription += " ";
                if (exc.calendarEntry.wnd[2] != 255)
                    exceptionDescription += cbDow.Items[exc.calendarEntry.wnd[2] - 1].ToString();
                else
                    exceptionDescription += cbDow.Items[7].ToString();

                exceptionDescription += " " + lblOf2.Text + " ";
                if (exc.calendarEntry.wnd[0] != 255)
                    exceptionDescription += cbMonths2.Items[exc.calendarEntry.wnd[0] - 1].ToString();
                else
                    exceptionDescription += cbMonths2.Items[12].ToString();
            }

            return exceptionDescription;
        }
        #endregion

        #region private methods
        /// <summary>
        /// Each radio handler enables only the controls of its own option, so only the active
        /// option's inputs can be changed.
        /// </summary>
        private void rbFixedDate_CheckedChanged(object sender, EventArgs e)
        {
            if (rbFixedDate.Checked)
                dpFixedDate.Enabled = true;
            else
                dpFixedDate.Enabled = false;
        }

        private void rbEveryDayOfMonth_CheckedChanged(object sender, EventArgs e)
        {
            if (rbEveryDayOfMonth.Checked)
            {
                cbDaysOfMonths.Enabled = true;
                cbMonths1.Enabled = true;
            }
            else
            {
                cbDaysOfMonths.Enabled = false;
                cbMonths1.Enabled = false;
            }
        }

        private void rbDowOfMonth_CheckedChanged(object sender, EventArgs e)
        {
            if (rbDowOfMonth.Checked)
            {
                cbCount.Enabled = true;
                cbDow.Enabled = true;
                cbMonths2.Enabled = true;
            }
            else
            {
                cbCount.Enabled = false;
                cbDow.Enabled = false;
                cbMonths2.Enabled = false;
            }
        }

        private void rbSpecialDay_CheckedChanged(object sender, EventArgs e)
        {
            cbSpecialDays.Enabled = rbSpecialDay.Checked;
        }

        /// <summary>
        /// Clears the combo first, so calling it again does not add duplicate entries.
        /// </summary>
        public void FillSpecialDays()
        {
            cbSpecialDays.Items.Clear();
            foreach (objCalendar calendar in Util.listSpecialDates)
                cbSpecialDays.Items.Add(calendar.name);
        }

        /// <summary>
        /// Runs in this order: first any special-day calendar that is being replaced is released,
        /// then the chosen option is written, then the shared fields are written, and finally the
        /// Schedule form is updated.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            bool isNew = false;
            // February is capped at 28 days because a yearly date must exist in every year,
            // and new DateTime(2155, 2, 29) would throw since 2155 is not a leap year.
            // Example: month index 1 with day index 28 (Feb 29) is rejected. It is checked first,
            // so a rejected yearly date leaves the old special day in the controller's calendars.
            bool yearlyDateValid = DateTime.DaysInMonth(DateTime.Now.Year, cbMonths1.SelectedIndex+1) >= cbDaysOfMonths.SelectedIndex+1
                && (cbMonths1.SelectedIndex != 1 || cbDaysOfMonths.SelectedIndex <= 27);
            if (_currentObj == null)
            {
                _currentObj = new objExceptionSchedule() { calendarEntry = new objCalendarDate() };
                isNew = true;
            }
            else if (_currentObj.caltype == 1 && (yearlyDateValid || !rbEveryDayOfMonth.Checked))
            { //ok, we have an exception of type "special day".
                // The old reference is only released when the exception drops the special-day
                // option or switches to a different special day. Keeping the same special day
                // changes nothing.
                if (!rbSpecialDay.Checked) //but we doesn't keep it anymore. Check if it's needed for other schedules before deleting it.
                    CheckIfCalendarRefIsStillNeeded(_currentObj.calendarRef);
                else if (_currentObj.calendarRef != Util.listSpecialDates[cbSpecialDays.SelectedIndex].instanceNb) //or we exchanged it for another one.
                    CheckIfCalendarRefIsStillNeeded(_currentObj.calendarRef);

            }

            // A fixed date stores the picker value with its real year, which the Load handler
            // tells apart from EVERY_YEAR.
            if (rbFixedDate.Checked)
            {
                _currentObj.caltype = 0;
                _currentObj.calendarEntry.type = 0;
                _currentObj.calendarEntry.dt = dpFixedDate.Value;
            }
            else if (rbEveryDayOfMonth.Checked)
            {
                if (yearlyDateValid)
                {    
                    _currentObj.caltype = 0;
                    _currentObj.calendarEntry.type = 0;
                    _currentObj.calendarEntry.dt = new DateTime(EVERY_YEAR, cbMonths1.SelectedIndex + 1, cbDaysOfMonths.SelectedIndex + 1); 
                }
                else
                {
                    MessageBox.Show(Properties.Resources.SendDateTime_Invalid);
                    // A new exception is dropped again, so the next OK builds a fresh one. The
                    // dialog stays open for correction.
                    if (isNew)
                        _currentObj = null;
                    return;
                }             
            }
            else if (rbDowOfMonth.Checked)
            {
                _currentObj.caltype = 0;
                _currentObj.calendarEntry.type = 2;
                
                // Count indexes 0 to 3 store 1 to 4, index 4 stores 6, and index 5 stores 255.
                // This is the reverse of the mapping in the Load handler.
                if (cbCount.SelectedIndex <= 3)
                    _currentObj.calendarEntry.wnd[1] = Convert.ToByte(cbCount.SelectedIndex + 1);
                else if (cbCount.SelectedIndex == 4)
                    _currentObj.calendarEntry.wnd[1] = 6;
                else
                    _currentObj.calendarEntry.wnd[1] = 255;

                // The weekday is stored 1-based. For example, combo index 0 stores 1.
                _currentObj.calendarEntry.wnd[2] = Convert.ToByte(cbDow.SelectedIndex + 1);

                if (cbMonths2.SelectedIndex <= 11)
                    _currentObj.calendarEntry.wnd[0] = Convert.ToByte(cbMonths2.SelectedIndex + 1);
                else
                    _currentObj.calendarEntry.wnd[0] = 255;
            }
            else if (rbSpecialDay.Checked)
            {
                // Also makes sure the controller entry's calendarsCfg contains the chosen
                // calendar, because the exception refers to it only by instanceNb.
                _currentObj.caltype = 1;
                _currentObj.calendarRef = Util.listSpecialDates[cbSpecialDays.SelectedIndex].instanceNb;

                //before we add this specialday reference to the exception, check if it isn't already in the list
                int idx = Util.listKC600[_kc600Idx].calendarsCfg.FindIndex(calendar => calendar.instanceNb == _currentObj.calendarRef);
                // Checking first keeps each calendar listed once, even when several exceptions use
                // it.
                if (idx == -1) //it isn't! add calendar to list
                    Util.listKC600[_kc600Idx].calendarsCfg.Add(Util.listSpecialDates[cbSpecialDays.SelectedIndex]);
            }
            // The exception now holds the same list instance the dialog edited, including events
            // added through AddTv.
            _currentObj.tv = _tvList;
            _currentObj.priority = Convert.ToByte(cbPriority.Text);
            // The Leave handlers reset these boxes to numbers within range. Offset maps to days
            // before and duration to days after, the same way the Load handler reads them.
            _currentObj.calendarEntry.nbOfDaysBefore = Convert.ToInt32(txtOffset.Text);
            _currentObj.calendarEntry.nbOfDaysAfter = Convert.ToInt32(txtDuration.Text);
            // Edited exceptions are already in the stored list, so only new ones are added.
            // FillExceptions and SetConfigChanged are then called on the owning Schedule in both
            // cases.
            if (isNew)
                scheduleObj.AddException(_currentObj);
            scheduleObj.FillExceptions();
            scheduleObj.SetConfigChanged();
            Close();
        }

        /// <summary>
        /// Removes the calendar from the current entry's calendarsCfg when no other exception
        /// refers to it. In the current schedule the exception being edited still holds the
        /// reference, so it takes two matches there to keep it, but one match in any other
        /// schedule. For example, if there is one match in the current schedule and none elsewhere,
        /// the calendar is removed.
        /// </summary>
        private void CheckIfCalendarRefIsStillNeeded(uint instanceNb)
        {
            bool calendarRefIsStillNeeded = false;
            int scheduleIdx = 0;
            foreach (objSchedule sched in Util.listKC600[_kc600Idx].schedulesCfg)
            {
                List<objExceptionSchedule> list = sched.exceptionSchedules.FindAll(ex => ex.calendarRef == instanceNb);
                if (((list.Count > 0) && (scheduleIdx != _scheduleIdx))
                    || ((list.Count > 1) && (scheduleIdx == _scheduleIdx)))
                {
                    calendarRefIsStillNeeded = true;
                    break;
                }
                scheduleIdx += 1;
            }
            if (!calendarRefIsStillNeeded) //calendarRef is not needed anymore, delete from the list in the current KC600 config
            {
                int calendarIdx = Util.listKC600[_kc600Idx].calendarsCfg.FindIndex(calendar => calendar.instanceNb == instanceNb);
                if (calendarIdx != -1)
                    Util.listKC600[_kc600Idx].calendarsCfg.RemoveAt(calendarIdx);
            }
        }

        /// <summary>
        /// Redraws the grid from the working event list.
        /// </summary>
        public void FillTVList()
        {
            FillTVList(gvTvList, _tvList);
        }

        /// <summary>
        /// Shows a list of events in a grid of this dialog's columns. Schedule shows its weekly
        /// events with it too.
        /// </summary>
        public static void FillTVList(DataGridView gvTvList, List<TimeValue> _tvList)
        {
            // The grid is rebuilt from scratch, so rows always match the list's order and count.
            // Column 0 shows the state, column 1 the time and column 2 the list index.
            gvTvList.Rows.Clear();

            int idx = 0;
            foreach (var tv in _tvList)
            {
                int rowIdx = gvTvList.Rows.Add();
                DataGridViewRow dgvRow = gvTvList.Rows[rowIdx];
                // For example, value 1 with a modifier that is neither ONLY_OPTIONS nor ONLY_WRITE
                // shows the ON text followed by "+" and the OPTIONS text. A value other than 0, 1
                // or 2 shows only that suffix.
                if (tv.valueModifier != TimeValue.VALUE_MODIFIER_ONLY_OPTIONS)//value without command option
                {
                    switch (tv.value)
                    {
                        case 0:
                            dgvRow.Cells[0].Value = KCF600.Properties.Resources.OFF;
                            break;
                        case 1:
                            dgvRow.Cells[0].Value = KCF600.Properties.Resources.ON;
                            break;
                        case 2:
                            dgvRow.Cells[0].Value = KCF600.Properties.Resources.RELINQUISH;
                            break;
                    }
                    if (tv.valueModifier != TimeValue.VALUE_MODIFIER_ONLY_WRITE)
                        dgvRow.Cells[0].Value += "+" + KCF600.Properties.Resources.OPTIONS;
                }
                else
                {
                    // Options-only events show the OPTIONS text with ON in brackets when the value
                    // is 1, and with OFF for any other value.
                    dgvRow.Cells[0].Value = KCF600.Properties.Resources.OPTIONS + "(";
                    if (tv.value == 1)
                        dgvRow.Cells[0].Value += KCF600.Properties.Resources.ON;
                    else
                        dgvRow.Cells[0].Value += KCF600.Properties.Resources.OFF;
                    dgvRow.Cells[0].Value += ")";
                }

                // The sign is written separately and the offset as an absolute value. For example,
                // type 1 with offset -30 shows the sunrise text, "- 30 mins.".
                string sign = tv.offset < 0 ? "- " : "+ ";
                switch (tv.typeSunSetRise)
                {
                    // A typeSunSetRise other than 0, 1 or 2 leaves the time cell empty.
                    case 0: //no offset, regular time entry
                        dgvRow.Cells[1].Value = tv.time.ToString("HH:mm");
                        break;
                    case 1:
                        dgvRow.Cells[1].Value = KCF600.Properties.Resources.Schedule_Sunrise + sign +
                            Math.Abs(tv.offset).ToString() + " mins.";
                        break;
                    case 2:
                        dgvRow.Cells[1].Value = KCF600.Properties.Resources.Schedule_Sunset + sign +
                            Math.Abs(tv.offset).ToString() + " mins.";
                        break;
                }
                dgvRow.Cells[2].Value = idx; 

                idx++;
            }
        }

        /// <summary>
        /// Returns true when the list already holds Util.MAX_NUMBER_OF_EVENTS_IN_A_DAY events and
        /// nothing was added. Returns false after adding the event and redrawing the grid.
        /// </summary>
        public bool AddTv(TimeValue newTV)
        {
            if (_tvList.Count < Util.MAX_NUMBER_OF_EVENTS_IN_A_DAY) //check if max number of entries is reached
            {
                _tvList.Add(newTV);
                FillTVList();
                return false;
            }
            else
                return true;
        }
        #endregion

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// This form is passed as the owner of the AddEditTV dialog. A form shown with ShowDialog
        /// is not disposed when it closes, so it is disposed here.
        /// </summary>
        private void btnAddTv_Click(object sender, EventArgs e)
        {
            AddEditTV dlg = new AddEditTV(this);
            dlg.StartPosition = FormStartPosition.CenterParent;
            dlg.ShowDialog();
            dlg.Dispose();
        }

        private void btnEditTv_Click(object sender, EventArgs e)
        {
            if (gvTvList.SelectedRows.Count > 0)
            {              
                // Passes the event object from the working list itself. Because grid rows follow
                // the list order, the selected row index finds the right event.
                AddEditTV dlg = new AddEditTV(this, _tvList[gvTvList.SelectedRows[0].Index]);
                dlg.StartPosition = FormStartPosition.CenterParent;
                dlg.ShowDialog();
                dlg.Dispose();
            }
        }

        private void btnDelTv_Click(object sender, EventArgs e)
        {
            if (gvTvList.SelectedRows.Count > 0)
            {
                if(CustomYesNoMessageBox.ShowBox(Properties.Resources.Exception_DeleteTV, Properties.Resources.Schedule_DeleteConfirm) == (int)CustomYesNoMessageBox.BtnClick.Yes)
                {
                    // The index is kept so that selection can move to the row that took the
                    // deleted row's place, or to the new last row. For example, deleting index 2
                    // of three rows leaves two rows, and index 1 is selected.
                    int rowDeleted = gvTvList.SelectedRows[0].Index;
                    _tvList.RemoveAt(gvTvList.SelectedRows[0].Index);
                    // The grid row is removed before FillTVList rebuilds the whole grid from the
                    // shortened list anyway.
                    gvTvList.Rows.RemoveAt(gvTvList.SelectedRows[0].Index);
                    FillTVList();
                    if (gvTvList.Rows.Count > 0)
                    {
                        if (gvTvList.Rows.Count > rowDeleted)
                            gvTvList.CurrentCell = gvTvList.Rows[rowDeleted].Cells[0];
                        else
                            gvTvList.CurrentCell = gvTvList.Rows[rowDeleted-1].Cells[0];
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the duration between 0 and 150. An out-of-range number becomes "0". Text that
        /// cannot be converted returns to the stored days-after value, or to "0" for a new
        /// exception. For example, "200" becomes "0" and "abc" becomes the stored value.
        /// </summary>
        private void txtDuration_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToInt32(txtDuration.Text) < 0 || Convert.ToInt32(txtDuration.Text) > 150)
                {
                    MessageBox.Show(KCF600.Properties.Resources.Exception_Duration);
                    txtDuration.Text = "0";
                }
            }
            catch (Exception)
            {
                MessageBox.Show(KCF600.Properties.Resources.Exception_Duration);
                if (_currentObj != null)
                    txtDuration.Text = _currentObj.calendarEntry.nbOfDaysAfter.ToString();
                else
                    txtDuration.Text = "0";
            }
        }

        /// <summary>
        /// Same rules as the duration box but with a range of 0 to 7, and a failed conversion
        /// restores the stored days-before value.
        /// </summary>
        private void txtOffset_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToInt32(txtOffset.Text) < 0 || Convert.ToInt32(txtOffset.Text) > 7)
                {
                    MessageBox.Show(KCF600.Properties.Resources.Exception_Offset);
                    txtOffset.Text = "0";
                }
            }
            catch (Exception)
            {
                MessageBox.Show(KCF600.Properties.Resources.Exception_Offset);
                if (_currentObj != null)
                    txtOffset.Text = _currentObj.calendarEntry.nbOfDaysBefore.ToString();
                else
                    txtOffset.Text = "0";
            }
        }    
    }
}
