using System;
using System.Globalization;
using System.Windows.Forms;

using static KCF600.DataModels;
using KCF600.Properties;

namespace KCF600
{
    /// <summary>
    /// The list of special days (Util.listSpecialDates), shared by all installations and kept in
    /// SpecialDays.xml in the workspaces folder.
    /// </summary>
    public partial class SpecialDays : Form
    {
        /// <param name="_main">The main window that opens the list.</param>
        public SpecialDays(MainForm _main)
        {
            InitializeComponent();

            if (Settings.Default.clientName == "Braretix")
                this.Icon = Resources.BraretixLON;
            else
                this.Icon = Resources.Logo_Taldelio;

            FillSpecialDaysList();
        }

        /// <summary>
        /// One row per special day, in list order, so a row index is a list index.
        /// </summary>
        public void FillSpecialDaysList()
        {
            gvSpecialDays.Rows.Clear();
            foreach (objCalendar calendar in Util.listSpecialDates)
            {
                gvSpecialDays.Rows.Add(calendar.name, calendar.description, DescribeDate(calendar.date));
            }
            btnAdd.Enabled = Util.listSpecialDates.Count < Util.MAX_NUMBER_OF_CALENDARS;
        }

        /// <summary>
        /// Type 0 is a day of a month, every year. Any other type is a rule read as
        /// AddEditSpecialDays reads it: wnd[0] the month (above 12 all months), wnd[1] the week
        /// (above 5 every week), wnd[2] the day of the week from 1 for Monday.
        /// </summary>
        private static string DescribeDate(objCalendarDate date)
        {
            DateTimeFormatInfo format = CultureInfo.CurrentUICulture.DateTimeFormat;
            if (date.type == 0)
            {
                return date.dt.ToString("M", format);
            }
            string[] counts = Resources.Special_Counts.Split('|');
            return String.Format(Resources.Special_Rule,
                (date.wnd[1] >= 1 && date.wnd[1] <= 5) ? counts[date.wnd[1] - 1] : counts[5],
                format.DayNames[date.wnd[2] % 7],
                (date.wnd[0] >= 1 && date.wnd[0] <= 12) ? format.MonthNames[date.wnd[0] - 1] : Resources.Special_AllMonths);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            new AddEditSpecialDays(this) { StartPosition = FormStartPosition.CenterParent }.ShowDialog();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (gvSpecialDays.SelectedRows.Count > 0)
            {
                new AddEditSpecialDays(this, gvSpecialDays.SelectedRows[0].Index) { StartPosition = FormStartPosition.CenterParent }.ShowDialog();
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (gvSpecialDays.SelectedRows.Count > 0
                && CustomYesNoMessageBox.ShowBox(Resources.Special_Delete, Resources.Schedule_DeleteConfirm) == (int)CustomYesNoMessageBox.BtnClick.Yes)
            {
                Util.listSpecialDates.RemoveAt(gvSpecialDays.SelectedRows[0].Index);
                FillSpecialDaysList();
                // Saved where AddEditSpecialDays saves it.
                Util.SaveSpecialDaysListToDisk(Settings.Default.Workspaces_dir + "\\SpecialDays.xml");
            }
        }
    }
}
