/*
 * Creates or edits one entry of the shared Util.listSpecialDates list. The one-argument
 * constructor sets defaults for a new entry, and the two-argument constructor runs it first, then
 * loads the entry at the given index into the controls. Two radio buttons choose between a fixed
 * day and month (date type 0) and a weekday-of-month pattern (type 2) held in three bytes of wnd;
 * their CheckedChanged handlers enable only the matching combo boxes. On OK the input is validated
 * and written to the entry, a new entry is appended, then the owning SpecialDays form is refreshed
 * and the whole list is saved to disk.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace KCF600
{
    public partial class AddEditSpecialDays : Form
    {
        #region Local variables

        private int _idxCal;
        /// <summary>
        /// Null while adding until OK builds an entry; when editing it is the list element itself,
        /// so writes to it change the list in place.
        /// </summary>
        private DataModels.objCalendar _currentcal;
        private SpecialDays sdForm;
        #endregion
        #region Constructors

        public AddEditSpecialDays(SpecialDays _sdForm)
        {
            InitializeComponent();

            this.sdForm = _sdForm;

            // Change the icon according to the integrator name.
            if (Properties.Settings.Default.clientName == "Braretix")
                this.Icon = Properties.Resources.BraretixLON;
            else
                this.Icon = Properties.Resources.Logo_Taldelio;

            // Checking this button raises its handler, which enables the day and month combos; the
            // weekday combos are disabled by hand because rbDowOfMonth's handler has not run yet.
            rbEveryDayOfMonth.Checked = true;
            cbCount.Enabled = false;
            cbDow.Enabled = false;
            cbMonths2.Enabled = false;

            // Defaults items
            this.cbDaysOfMonths.SelectedIndex = 0;
            this.cbMonths1.SelectedIndex = 0;
            this.cbCount.SelectedIndex = 0;
            this.cbDow.SelectedIndex = 0;
            this.cbMonths2.SelectedIndex = 0;
        }

        /// <summary>
        /// Constructor for making a change
        /// </summary>
        /// <param name="idxCal">Index</param>
        public AddEditSpecialDays(SpecialDays _sdForm, int idxCal)
            : this(_sdForm)
        {
            this.Text = Properties.Resources.Special_EditTitle;
            this._idxCal = idxCal;
            this._currentcal = Util.listSpecialDates[idxCal];
            txtName.Text = _currentcal.name;
            txtDesc.Text = _currentcal.description;

            // Type 0 keeps a real DateTime, so day and month become zero-based indexes, e.g. 15
            // March gives day index 14 and month index 2; any other type is read as the weekday
            // pattern.
            if (_currentcal.date.type == 0)
            {
                rbEveryDayOfMonth.Checked = true;
                cbDaysOfMonths.SelectedIndex = _currentcal.date.dt.Day - 1;
                cbMonths1.SelectedIndex = _currentcal.date.dt.Month - 1;
            }
            else
            {
                rbDowOfMonth.Checked = true;
                // Stored counts 1 to 5 map to indexes 0 to 4, and any larger value, such as the
                // 255 OK writes for "all", selects index 5; months above 12 likewise select index
                // 12.
                if (_currentcal.date.wnd[1] <= 5)
                    cbCount.SelectedIndex = (_currentcal.date.wnd[1] - 1);      // Order first, second, third, etc.
                else
                    cbCount.SelectedIndex = 5;                                  // Order all
                cbDow.SelectedIndex = (_currentcal.date.wnd[2] - 1);            // Day
                if (_currentcal.date.wnd[0] <= 12)
                    cbMonths2.SelectedIndex = (_currentcal.date.wnd[0] - 1);    // Normal Month
                else
                    cbMonths2.SelectedIndex = 12;                               // All Months
            }
        }
        #endregion

        private void AddEditSpecialDays_Load(object sender, EventArgs e)
        {

        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // An empty name stops the save before any entry is created or changed.
            if (txtName.Text == String.Empty)
            {
                MessageBox.Show(Properties.Resources.Special_NoName);
                return;
            }

            bool b_newRow = false;

            // Make sure no other entry has the same name
            int index = Util.listSpecialDates.FindIndex(calendar => calendar.name == txtName.Text && calendar != _currentcal);
            if (index != -1)
            {
                MessageBox.Show(Properties.Resources.Special_ExistingName);
                return;
            }

            // For making a change
            if (_currentcal == null) // New row
            {
                // Create the special cal
                DataModels.objCalendar cal = new DataModels.objCalendar();
                // The new entry is bound before the date check so both branches below can fill it;
                // it enters the list only after all checks pass.
                _currentcal = cal;
                b_newRow = true;

                // Determine the new index to use.
                for (uint idxSD = 1; idxSD <= Util.MAX_NUMBER_OF_CALENDARS; idxSD++)
                {
                    // Takes the smallest unused instance number, e.g. with 1, 2 and 4 in use the
                    // new entry gets 3.
                    if (!Util.listSpecialDates.Any(y => y.instanceNb == idxSD))
                    {
                        cal.instanceNb = idxSD;
                        break;
                    }
                }
            }

            if (rbEveryDayOfMonth.Checked)
            {
                // The first test rejects days past the month's end, e.g. 31 April; the second
                // rejects February days above the 28th in every year.
                if (System.DateTime.DaysInMonth(DateTime.Now.Year, cbMonths1.SelectedIndex + 1) >= (cbDaysOfMonths.SelectedIndex + 1) &&
                    (cbMonths1.SelectedIndex != 1 || cbDaysOfMonths.SelectedIndex <= 27)) // SpecialDay for Feb 29 only valid if set as wnd
                {
                    _currentcal.date.type = 0;
                    // The year is DataModels.EVERY_YEAR; only day and month are read back when
                    // editing.
                    _currentcal.date.dt = new DateTime(DataModels.EVERY_YEAR, cbMonths1.SelectedIndex + 1, cbDaysOfMonths.SelectedIndex + 1);
                }
                else
                {
                    // Resetting a new entry lets a later OK build and number a fresh one.
                    if (b_newRow)
                        _currentcal = null;

                    MessageBox.Show(Properties.Resources.SendDateTime_Invalid);
                    return;
                }

            }
            else if (rbDowOfMonth.Checked)
            {
                // Bytes written: wnd[1] is 1 to 5 or 255 for all, wnd[2] is weekday 1 to 7, wnd[0]
                // is month 1 to 12 or 255 for all months.
                _currentcal.date.type = 2;
                if (cbCount.SelectedIndex <= 4)
                    _currentcal.date.wnd[1] = Convert.ToByte(cbCount.SelectedIndex + 1);	// Order first, second, third, etc.
                else
                    _currentcal.date.wnd[1] = 255;					// Order all
                _currentcal.date.wnd[2] = Convert.ToByte(cbDow.SelectedIndex + 1);			// Day
                if (cbMonths2.SelectedIndex <= 11)
                    _currentcal.date.wnd[0] = Convert.ToByte(cbMonths2.SelectedIndex + 1);		// Normal Month
                else
                    _currentcal.date.wnd[0] = 255;					// All Months
            }

            // The name and description are set once the date is accepted, so a rejected edit
            // leaves the entry as it was.
            _currentcal.name = txtName.Text;
            _currentcal.description = txtDesc.Text;

            // Save
            if (b_newRow)
                Util.listSpecialDates.Add(_currentcal);

            // The parent list is refreshed from Util.listSpecialDates before the file is written.
            sdForm.FillSpecialDaysList();

            Util.SaveSpecialDaysListToDisk(Properties.Settings.Default.Workspaces_dir + Util.SPECIAL_DAYS_FILENAME);

            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing here discards input, since only btnOk_Click writes to the entry or the list.
            Close();
        }

        private void rbEveryDayOfMonth_CheckedChanged(object sender, EventArgs e)
        {
            // Each radio change raises both handlers, so exactly one combo group is enabled.
            cbDaysOfMonths.Enabled = rbEveryDayOfMonth.Checked;
            cbMonths1.Enabled = rbEveryDayOfMonth.Checked;
        }

        private void rbDowOfMonth_CheckedChanged(object sender, EventArgs e)
        {
            cbCount.Enabled = rbDowOfMonth.Checked;
            cbDow.Enabled = rbDowOfMonth.Checked;
            cbMonths2.Enabled = rbDowOfMonth.Checked;
        }
    }
}
