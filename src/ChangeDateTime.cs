/*
 * Lets the user send a date, time and time zone to chosen controllers from Util.listKC600 over
 * TCP, showing a status for each. On Load, FillKC600List binds one grid row per controller and
 * keeps the row objects in data. btnSend_Click checks the typed values and builds one command. It
 * then calls SendDateTime for each checked row in turn on the UI thread and writes each result
 * back through data.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Net.Sockets;
using System.Windows.Forms;
using KCF600.Properties;

namespace KCF600
{
    public partial class ChangeDateTime : Form
    {
        /// <summary>
        /// Row objects in grid order, so data[i] is the object shown in row i; btnSend_Click writes
        /// statuses through it.
        /// </summary>
        private List<KC600GridViewData> data;
        private MainForm mainFormObj;

        public ChangeDateTime(MainForm _main)
        {
            InitializeComponent();

            this.mainFormObj = _main;

            // One clientName value gets its own icon; every other value gets the default logo.
            if (Properties.Settings.Default.clientName == "Braretix")
                this.Icon = Properties.Resources.BraretixLON;
            else
                this.Icon = Properties.Resources.Logo_Taldelio;

            // The PC's date and time by default; item i of cbTimeZone names Util.timeZones[i].
            DateTime now = DateTime.Now;
            txtDate.Text = now.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            txtTime.Text = now.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
            // Starting at 0 keeps SelectedIndex valid, because a DropDownList cannot be cleared by
            // typing; btnSend_Click indexes Util.timeZones with it.
            cbTimeZone.SelectedIndex = 0;
        }

        private void ChangeDateTime_Load(object sender, EventArgs e)
        {
            FillKC600List();
        }

        private void FillKC600List()
        {
            int noInstance = 0;

            // noInstance is each controller's position in Util.listKC600; it is stored in the
            // hidden column so a row can find its controller.
            data = new List<KC600GridViewData>();

            foreach (DataModels.objKC600_Config kc600 in Util.listKC600)
            {
                data.Add(new KC600GridViewData(false, noInstance, kc600.name, "--"));
                noInstance++;
            }

            this.gvKC600List.DataSource = data.ToArray();

            // format des colonnes
            this.gvKC600List.Columns[0].FillWeight = 1;  // case à cocher
            this.gvKC600List.Columns[1].Visible = false; // id
            // In Fill mode the visible columns share the width in the ratio 1:10:8, so the check
            // box gets 1/19 of it and the name 10/19.
            this.gvKC600List.Columns[2].FillWeight = 10; // device
            this.gvKC600List.Columns[3].FillWeight = 8;  // status

            this.gvKC600List.Columns[0].HeaderText = "";
            // For one clientName value the name header follows app_language, with any language
            // other than English getting the French text.
            if (Properties.Settings.Default.clientName == "Braretix")
            {
                if (Properties.Settings.Default.app_language == "English")
                    this.gvKC600List.Columns[2].HeaderText = "ECB Light Controllers";
                else
                    this.gvKC600List.Columns[2].HeaderText = "Contrôleurs d'éclairage ECB";
            }
            else
                this.gvKC600List.Columns[2].HeaderText = "KC600";
            this.gvKC600List.Columns[3].HeaderText = Resources.Refresh_Status;

            // lecture seule
            this.gvKC600List.Columns[2].ReadOnly = true;
            // Only the check box column stays editable, so rows can be ticked but names and
            // statuses cannot be changed.
            this.gvKC600List.Columns[3].ReadOnly = true;
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            DateTime dateTime;
            // Both fields are trimmed and matched against one exact pattern, so a one-digit month
            // or hour, or missing seconds, fails and nothing is sent.
            if (DateTime.TryParseExact(txtDate.Text.Trim() + " " + txtTime.Text.Trim(), "yyyy-MM-dd HH:mm:ss",
                CultureInfo.InvariantCulture, DateTimeStyles.None, out dateTime) == false)
            {
                MessageBox.Show(Resources.SendDateTime_Invalid);
                return;
            }
            string command = "dt " + dateTime.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + " " + Util.timeZones[cbTimeZone.SelectedIndex];

            this.Cursor = Cursors.WaitCursor;

            // loop all selected KC600 controllers
            foreach (DataGridViewRow row in gvKC600List.Rows)
            {
                // Every row is reset first, so unchecked rows lose the result of an earlier send.
                data[row.Index].Status = "--";
                if ((bool)row.Cells[0].Value == true)
                {
                    // Processing is painted before the call because SendDateTime blocks the UI
                    // thread until the controller answers or fails.
                    data[row.Index].Status = Resources.Refresh_Processing;
                    gvKC600List.Refresh();
                    // The hidden index column, not the row position, selects the controller from
                    // Util.listKC600.
                    data[row.Index].Status = SendDateTime(Util.listKC600[Convert.ToInt32(row.Cells[1].Value)], command);
                }
                gvKC600List.Refresh();
            }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Sends "dt YYYY-MM-DD HH:MM:SS TZ" to one controller; it answers 0x01 when set, 0x00 when refused.
        /// </summary>
        /// <returns>The status to show for that controller</returns>
        private string SendDateTime(DataModels.objKC600_Config kc600, string command)
        {
            Socket s = TCPFunctions.ConnectSocket(kc600.commConfig.TransmitIPAddress);
            // Without a connection nothing is sent, and the row reports a connection failure.
            if (s == null)
            {
                return Resources.Refresh_ConnectFail;
            }

            try
            {
                byte[] reply = new byte[256];
                int bytesRcv = 0;
                // A failed send skips the receive and leaves bytesRcv at 0, which is reported as a
                // communication error.
                if (TCPFunctions.SocketSend(s, command) == true)
                {
                    bytesRcv = TCPFunctions.SocketByteReceive(s, reply);
                }
                s.Disconnect(false);

                if (bytesRcv == 0)
                    return Resources.Refresh_CommError;
                // Only the first reply byte is checked; any value other than 0x01 counts as
                // refused.
                if (reply[0] == 0x01)
                    return Resources.Transmit_Success;
                return Resources.Comm_Error;
            }
            catch (Exception)
            {
                s.Close();
                return Resources.Refresh_CommError;
            }
        }

        #region events

        private void ChangeDateTime_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Puts the main form back on top when this form closes.
            mainFormObj.BringToFront();
        }

        private void miSelectAll_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in gvKC600List.Rows)
            {
                row.Cells[0].Value = true;
            }
        }

        private void miDeselectAll_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in gvKC600List.Rows)
            {
                row.Cells[0].Value = false;
            }
        }

        // click-droit pour afficher le sous menu permettant de sélectionner toutes les cases à cocher
        private void gvKC600List_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                menuSelect.Show(gvKC600List, new Point(e.X, e.Y));
            }
        }

        #endregion
    }
}
