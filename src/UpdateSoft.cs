/*
 * Lets the user pick KC600 units from a grid built from Util.listKC600 and push a zip package to
 * each checked one, either once or in a repeating background test loop. FillKC600List builds one
 * KC600UpdtGridViewData row per unit and keeps its list index in a hidden column, so later
 * handlers can map a grid row back to Util.listKC600. Both the one-shot update and the test loop
 * open a TCP socket to the unit's address, upload the file by FTP as AppKC600.zip, then send a
 * one-byte command over that socket. The test variant also waits for the unit to accept
 * connections again and fetches its log into TEMP_DIR. Status text lives in the data list and
 * appears after gvKC600List.Refresh, while Go and threadTest coordinate the loop thread with the
 * Test/Stop button and with form closing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net.Sockets;
using static KCF600.DataModels;
using KCF600;

namespace KCF600
{
    /// <summary>
    /// Purpose: Windows form to choose with KC600 to update.
    /// </summary>
    public partial class UpdateSoft : Form
    {
        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public UpdateSoft(MainForm _main)
        {
            // Builds the grid, menu and buttons and wires their handlers before anything else
            // touches them.
            this.InitializeComponent();
            // Kept so the closing handler can bring the owning main window back to the front.
            mainFormObj = _main;

            // The window icon depends on the configured client name: one exact match picks one
            // resource, and any other value, including an empty setting, picks the other.
            if (KCF600.Properties.Settings.Default.clientName == "Braretix")
            {
                this.Icon = KCF600.Properties.Resources.BraretixLON;
            }
            else
            {
                this.Icon = KCF600.Properties.Resources.Logo_Taldelio;
            }
        }
        #endregion

        #region Method

        /// <summary>
        /// Purpose: When the form is loaded display the datagrid with the lists of KC600
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UpdateSoft_Load(object sender, EventArgs e)
        {
            // Rows reflect Util.listKC600 at load time; later changes to that list are not shown
            // until FillKC600List runs again.
            FillKC600List();
        }

        /// <summary>
        /// Purpose: Fill the KC600 list datasource.
        /// </summary>
        private void FillKC600List()
        {
            // i is the unit's position in Util.listKC600 and is stored in the hidden column, so
            // the handlers can find the unit from a grid row.
            int i = 0;

            // A fresh list replaces any earlier one; the handlers index it by grid row position,
            // so it must stay in the same order as the rows.
            data = new List<KC600UpdtGridViewData>();

            String versionKC621, versionKC631;

            // For each unit, each card family's version collapses to one string: '--' when no card
            // of that type exists, otherwise the first card's version, with ' (diff)' appended
            // once if any later card of that type reports another version. Example: KC631 cards at
            // 1.2, 1.3 and 1.4 give '1.2 (diff)'.
            foreach (objKC600_Config KC600_tmp in Util.listKC600)
            {
                versionKC621 = "--";
                versionKC631 = "--";
                foreach (objKC600_modbusCards card in KC600_tmp.cardsCfg)
                {
                    if (card.typeOfCardKC6XX == "KC631")          //IO Card
                    {
                        // The Contains check stops the suffix from being appended twice; once it
                        // is added, the stored value no longer equals any card version.
                        if (versionKC631 == "--")
                            versionKC631 = card.softVersion;
                        else if (versionKC631 != card.softVersion && !versionKC631.Contains("diff"))
                            versionKC631 = versionKC631 + " (diff)";
                    }
                    else if (card.typeOfCardKC6XX == "KC621")     //Master Card
                    {
                        if (versionKC621 == "--")
                            versionKC621 = card.softVersion;
                        else if (versionKC621 != card.softVersion && !versionKC621.Contains("diff"))
                            versionKC621 = versionKC621 + " (diff)";
                    }
                }

                // The arguments match the column layout set below: an unchecked box, the list
                // index, the name with its software version, the KC621 version, the KC631 version
                // and a '--' status.
                data.Add(new KC600UpdtGridViewData(false, i, KC600_tmp.name + " - v" + KC600_tmp.versionSoftware_READonly, versionKC621, versionKC631, "--"));
                i++;
            }

            // Columns are generated from the bound type's properties, and the index-based settings
            // below rely on that order.
            gvKC600List.DataSource = data.ToArray();

            // Fill weights are relative within AutoSizeColumnsMode.Fill: the visible weights total
            // 24, so the name gets 7/24 of the width and the status 10/24. The hidden column 1
            // takes no share.
            gvKC600List.Columns[0].FillWeight = 1;
            gvKC600List.Columns[1].Visible = false;
            gvKC600List.Columns[2].FillWeight = 7;
            gvKC600List.Columns[3].FillWeight = 3;
            gvKC600List.Columns[4].FillWeight = 3;
            gvKC600List.Columns[5].FillWeight = 10;

            gvKC600List.Columns[0].HeaderText = "";
            gvKC600List.Columns[1].HeaderText = "noListKC600";
            gvKC600List.Columns[2].HeaderText = "KC600";
            gvKC600List.Columns[3].HeaderText = "KC621";
            gvKC600List.Columns[4].HeaderText = "KC631";
            gvKC600List.Columns[5].HeaderText = KCF600.Properties.Resources.Refresh_Status;

            // Only column 0, the checkbox, stays editable, so the user can tick units but cannot
            // alter names, versions or status.
            gvKC600List.Columns[2].ReadOnly = true;
            gvKC600List.Columns[3].ReadOnly = true;
            gvKC600List.Columns[4].ReadOnly = true;
            gvKC600List.Columns[5].ReadOnly = true;
        }

        /// <summary>
        /// Purpose: Update software for the KC600 corresponding to the index
        /// </summary>
        /// <param name="idxListKC600"></param>
        private int UpdateSoftware(int idxListKC600, String filename)
        {
            // The unit's address is built in dotted decimal by joining the four entries of
            // commConfig.ipAddr with dots.
            string ip = Util.listKC600[idxListKC600].commConfig.ipAddr[0].ToString() + "." +
                        Util.listKC600[idxListKC600].commConfig.ipAddr[1].ToString() + "." +
                        Util.listKC600[idxListKC600].commConfig.ipAddr[2].ToString() + "." +
                        Util.listKC600[idxListKC600].commConfig.ipAddr[3].ToString();

            // The TCP socket is opened first and kept open during the FTP transfer, because the
            // update command is sent on it afterwards. A null result means the unit is unreachable
            // and gives code 1 before any FTP work.
            Socket soc = TCPFunctions.ConnectSocket(ip);

            //Test if connection can be opened, skip to next if one KC600 cannot be connected
            if (soc == null)
                return 1;

            FTPLib.FTP client = new FTPLib.FTP();
            try
            {
                // FTP login uses fixed credentials. The file is always stored on the unit as
                // AppKC600.zip, whatever its local name, and DoUpload is called until it returns 0
                // or less.
                client.Connect(ip, "update", "update");
                if (client.IsConnected)
                {
                    client.OpenUpload(filename, "AppKC600.zip");
                    while (client.DoUpload() > 0) ;
                    client.Disconnect();
                }
                else
                {
                    soc.Disconnect(false);
                    return 3;
                }

                //Send update command
                byte[] command = new byte[1];
                command[0] = 0x08;      //CmdUpdate

                // The single byte is turned into a one-character string because SocketSend takes a
                // string.
                string strCmd = System.Text.Encoding.ASCII.GetString(command);

                // Returns 2 when the command cannot be sent and 0 when it is; the socket is
                // disconnected on both paths and closed in the finally block.
                if (!TCPFunctions.SocketSend(soc, strCmd))
                {
                    soc.Disconnect(false);
                    return 2;
                }
                else
                {
                    soc.Disconnect(false);
                    return 0;
                }
            }
            catch (Exception ex)
            {
                // Any exception, from FTP or the socket, is shown with its full text and mapped to
                // code 4.
                MessageBox.Show(ex.ToString());
                client.Disconnect();
                soc.Disconnect(false);
                return 4;
            }
            finally
            {
                // Runs on every path once a socket was obtained, including the returns with codes
                // 0, 2 and 3.
                soc.Close();
            }
        }


        /// <summary>
        /// Purpose: Update software for the KC600 checked in the list
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUpdateKC600_Click(object sender, EventArgs e)
        {
            try
            {
                // The wait cursor stays until the whole batch finishes, because each unit is
                // processed synchronously on the UI thread.
                this.Cursor = Cursors.WaitCursor;
                
                // Clears the status of every row left by a previous update or test run.
                ResetDisplay();

                //Get the file path
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Filter = "zip files (*.zip)|*.zip";
                ofd.Title = KCF600.Properties.Resources.UpdateSoft_SelectFile;
                ofd.FilterIndex = 1;
                ofd.Multiselect = false;

                ofd.RestoreDirectory = true;
                // Cancelling the dialog leaves every status at '--' and updates nothing.
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    // Rows are visited in grid order, and the checked units are updated one after
                    // another.
                    foreach (DataGridViewRow row in gvKC600List.Rows)
                    {
                        DataGridViewCheckBoxCell chk = (DataGridViewCheckBoxCell)row.Cells[0];
                        if ((bool)chk.Value == true)  //The KC600 was selected
                        {
                            // The hidden column gives the index into Util.listKC600 that is passed
                            // to UpdateSoftware.
                            int idx = Convert.ToInt32(row.Cells[1].Value);

                            // The row is marked as processing and repainted before the blocking
                            // call, so the user sees which unit is in progress.
                            data[row.Index].Status = KCF600.Properties.Resources.Refresh_Processing;
                            gvKC600List.Refresh();

                            // an exception is shown and marked on this row, and the next KC600 are still updated
                            int result;
                            try
                            {
                                result = UpdateSoftware(idx, ofd.FileName);
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.ToString());
                                result = 4;
                            }

                            // Maps UpdateSoftware's return codes to status texts: 0 success, 1
                            // connection failure, 2 send failure, 3 FTP login failure, 4
                            // exception. A success also resets transmitOccured to 0 for the
                            // Util.listKC600 entry at the row's position.
                            switch (result)
                            {
                                case 0: data[row.Index].Status = KCF600.Properties.Resources.Transmit_Success; Util.listKC600[row.Index].transmitOccured = 0; gvKC600List.Refresh(); break;
                                case 1: data[row.Index].Status = KCF600.Properties.Resources.Refresh_ConnectFail; gvKC600List.Refresh(); break;
                                case 2: data[row.Index].Status = KCF600.Properties.Resources.Refresh_CommError; gvKC600List.Refresh(); break;
                                case 3: data[row.Index].Status = KCF600.Properties.Resources.Refresh_FTPError; gvKC600List.Refresh(); break;
                                case 4: data[row.Index].Status = KCF600.Properties.Resources.Refresh_Exception; gvKC600List.Refresh(); break;
                            }
                        }
                    }
                    
                }
                // The cursor is restored on both the normal path and the exception path.
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                // Only a generic message is shown here; the exception details are not displayed.
                MessageBox.Show(KCF600.Properties.Resources.Refresh_Exception);
            }
        }

        /// <summary>
        /// Purpose: Function to test after update of all selected KC600 in the lounch a complete cycle of reboot/restore after 1 minute
        /// and fill the log file in temp directory
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTest_Click(object sender, EventArgs e)
        {
            // The button caption doubles as the loop state: 'Test' starts a loop, and any other
            // caption stops it.
            if (btnTest.Text == "Test")
            { 
                //Get the file path
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Filter = "zip files (*.zip)|*.zip";
                ofd.Title = KCF600.Properties.Resources.UpdateSoft_SelectFile;
                ofd.FilterIndex = 1;
                ofd.Multiselect = false;

                ofd.RestoreDirectory = true;
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    foreach (DataGridViewRow row in gvKC600List.Rows)
                    {
                        DataGridViewCheckBoxCell chk = (DataGridViewCheckBoxCell)row.Cells[0];
                        if ((bool)chk.Value == true)  //The KC600 was selected
                        {
                            // Only the rows checked now are marked. The loop rereads the
                            // checkboxes on each pass, so rows checked later are tested too.
                            data[row.Index].Status = KCF600.Properties.Resources.UpdateSoft_Test;
                            gvKC600List.Refresh();
                        }
                    }

                    // The file name is kept in a field because the thread start delegate takes no
                    // arguments.
                    testFileName = ofd.FileName;
                    // A background thread keeps the one-minute sleeps and the long waits from
                    // freezing the window, and it does not keep the process alive after the window
                    // exits.
                    threadTest = new System.Threading.Thread(TestInLoop);
                    threadTest.IsBackground = true;
                    threadTest.Start();

                    Go = true;

                    btnTest.Text = "Stop";
                }
            }
            else
            {
                // Clearing Go ends the loop only after its current pass and sleep finish; a
                // running transfer is not interrupted.
                Go = false;
                btnTest.Text = "Test";
                ResetDisplay();
            }

        }

        /// <summary>
        /// Purpose called by Thread for Test loop update all 1 minute
        /// </summary>
        private void TestInLoop()
        {
            // cpt numbers the passes from 1 and names the log file fetched in that pass, so pass 3
            // writes log3.txt.
            int cpt = 1;
            do
            {
                // The selection is copied on each pass, so the checked set can change between
                // passes.
                List<int> selected = new List<int>();
                //The grid is read on the UI thread
                this.Invoke((MethodInvoker)delegate
                {
                    foreach (DataGridViewRow row in gvKC600List.Rows)
                    {
                        DataGridViewCheckBoxCell chk = (DataGridViewCheckBoxCell)row.Cells[0];
                        if ((bool)chk.Value == true)  //The KC600 was selected
                        {
                            selected.Add(Convert.ToInt32(row.Cells[1].Value));
                        }
                    }
                });
                // Units are tested one after another on this thread, and their return codes are
                // not used.
                foreach (int idx in selected)
                {
                    UpdateSlavesTest(idx, testFileName, cpt);
                }
                cpt++;
                // The pause comes after the pass, so a pass that takes several minutes is still
                // followed by another full minute of waiting.
                System.Threading.Thread.Sleep(60 * 1000); // 1 minute
            }
            while (Go && threadTest == System.Threading.Thread.CurrentThread); //After Stop then Test, a new loop runs and this one ends
        }

        /// <summary>
        /// Purpose: Update software for the KC600 corresponding to the index and get the log file at the end
        /// </summary>
        /// <param name="idxListKC600"></param>
        private int UpdateSlavesTest(int idxListKC600, String filename, int cpt)
        {
            // Address building, upload and update command match UpdateSoftware, with the same
            // codes 1 to 4. After that, the method waits for the unit to accept connections again
            // and then fetches its log.
            string ip = Util.listKC600[idxListKC600].commConfig.ipAddr[0].ToString() + "." +
                        Util.listKC600[idxListKC600].commConfig.ipAddr[1].ToString() + "." +
                        Util.listKC600[idxListKC600].commConfig.ipAddr[2].ToString() + "." +
                        Util.listKC600[idxListKC600].commConfig.ipAddr[3].ToString();

            Socket soc = TCPFunctions.ConnectSocket(ip);

            //Test if connection can be opened, skip to next if one KC600 cannot be connected
            if (soc == null)
                return 1;

            FTPLib.FTP client = new FTPLib.FTP();
            try
            {
                client.Connect(ip, "update", "update");
                if (client.IsConnected)
                {
                    client.OpenUpload(filename, "AppKC600.zip");
                    while (client.DoUpload() > 0) ;
                    client.Disconnect();
                }
                else
                {
                    soc.Disconnect(false);
                    return 3;
                }

                //Send update command
                byte[] command = new byte[1];
                command[0] = 0x08;      //CmdUpdate

                string strCmd = System.Text.Encoding.ASCII.GetString(command);

                if (!TCPFunctions.SocketSend(soc, strCmd))
                {
                    soc.Disconnect(false);
                    return 2;
                }

                // The first socket is released here, and a new one is opened below once the unit
                // accepts connections again.
                soc.Disconnect(false);
                soc.Close();
                
                DateTime now = DateTime.Now;
                soc = null;
                // Retries every 5 seconds for up to 180 seconds and stops at the first successful
                // connection.
                while (DateTime.Now - now < TimeSpan.FromSeconds(180) && soc == null)          //Wait for 3 Minutes
                {
                    System.Threading.Thread.Sleep(5000);  //5 seconds
                    soc = TCPFunctions.ConnectSocket(ip);
                }
                
                // Code 5 marks a wait that ran past 180 seconds.
                if (DateTime.Now - now > TimeSpan.FromSeconds(180)) //Wait for 3 Minutes
                    return 5;

                // A one-character command is sent on the new socket, and the reply must be exactly
                // one character with value 0. A reply of another length gives 2, and a non-zero
                // value gives 6.
                command[0] = Convert.ToByte('l');
                strCmd = System.Text.Encoding.ASCII.GetString(command);
                if (!TCPFunctions.SocketSend(soc, strCmd))
                {
                    soc.Disconnect(false);
                    return 2;
                }

                strCmd = TCPFunctions.SocketReceive(soc);
                if (strCmd.Length != 1)
                {
                    soc.Disconnect(false);
                    return 2;
                }

                if (strCmd[0] != 0x00)
                {
                    soc.Disconnect(false);
                    return 6;
                }

                // The log is fetched with a second FTP login that uses different fixed credentials
                // on the same client object.
                client.Connect(ip, "ftp", "ftp");
                if (client.IsConnected)
                {
                    System.IO.Directory.CreateDirectory(TEMP_DIR);   //No Receive may have made it yet
                    // Saved as TEMP_DIR\log<cpt>.txt, for example log2.txt on the second pass.
                    client.OpenDownload("log.txt", TEMP_DIR + "\\log" + cpt.ToString() + ".txt");
                    while (client.DoDownload() > 0) ;
                    client.Disconnect();
                }
                else
                {
                    soc.Disconnect(false);
                    return 3;
                }

                // The socket reopened after the wait is closed by the finally block.
                return 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                client.Disconnect();
                soc.Disconnect(false);
                return 4;
            }
            finally
            {
                // soc can be null here only when the reconnect wait ended without a connection.
                if (soc != null)
                    soc.Close();
            }
        }

        /// <summary>
        /// Purpose: Reset the display in the list after an update or a test cycle
        /// </summary>
        private void ResetDisplay()
        {
            // Sets every row's status to '--' by grid position, which relies on data matching the
            // rows one to one.
            foreach (DataGridViewRow row in gvKC600List.Rows)
            {
                data[row.Index].Status = "--";
            }
            gvKC600List.Refresh();
        }

        /// <summary>
        /// Purpose: Override onClosing event to Bring to front the parent window.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UpdateSoft_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops the test loop after its current pass; the thread is a background thread, so it
            // cannot keep the process running.
            Go = false;
            mainFormObj.BringToFront();
            //Disposed once the closing is over, not in the middle of it
            this.BeginInvoke(new MethodInvoker(this.Dispose));
        }

        /// <summary>
        /// Purpose: Select all KC600 in the transmit list
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void miSelectAll_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in gvKC600List.Rows)
            {
                // Only the checkbox column changes; statuses and versions are left as they are.
                row.Cells[0].Value = true;
            }
        }

        /// <summary>
        /// Purpose: Deselect all KC600 in the transmit list
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void miDeselectAll_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in gvKC600List.Rows)
            {
                row.Cells[0].Value = false;
            }
        }

        /// <summary>
        /// Purpose: Open the contextmenu.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvKC600List_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // The menu opens at the click point, given in the grid's client coordinates.
                menuSelect.Show(gvKC600List, new System.Drawing.Point(e.X, e.Y));
            }
        }
        #endregion
    }
}
