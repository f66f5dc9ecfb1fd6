/*
 * Shows the outputs of one KC600 entry from Util.listKC600 in a grid, writes name and description
 * edits back into that entry, and talks to the device over TCP to read and toggle output states.
 * Select_KC600 fills the rows and stores the entry index, and every later handler reads
 * idxKC600List, so it must run before edits, refresh or clicks mean anything. The loading flag
 * keeps the edit handler idle while rows are being filled. Refresh opens one socket and reads card
 * 0 and then every KC631 card over it; clicking a state cell opens its own socket for a single set
 * command.
 */
using System;
using System.Drawing;
using System.Net.Sockets;
using System.Windows.Forms;
using KCF600.Properties;
using static KCF600.DataModels;

namespace KCF600
{
    public partial class Liste_Sorties : UserControl
    {
        /// <summary>
        /// Owner form: supplies the config-permission flag, the tree redraw after a first change,
        /// and the communication warning.
        /// </summary>
        private MainForm mainFormObj;
        /// <summary>
        /// Index into Util.listKC600 of the entry on display; it stays 0 until Select_KC600 sets
        /// it.
        /// </summary>
        private int idxKC600List;
        /// <summary>
        /// True only while Select_KC600 fills the grid, so gvOutputs_CellValidated ignores the rows
        /// being added and filled.
        /// </summary>
        private bool loading;

        public Liste_Sorties(MainForm _main)
        {
            InitializeComponent();
            mainFormObj = _main;
        }//end of constructor

        /******************************* Private methods **********************/
        #region
        private void Liste_Sorties_Load(object sender, EventArgs e)
        {
            // Without config rights the whole grid is read-only; gvOutputs_CellContentClick checks
            // the same flag on its own before it toggles an output.
            if (!mainFormObj.UserCanChangeConfig)
            {
                gvOutputs.ReadOnly = true;
            }
        }//end of Liste_Sorties_Load
        #endregion

        /************************************** Public methods ***************/
        /// <summary>
        /// Select a KC600 in the list
        /// </summary>
        /// <param name="noList">Index in the list</param>
        public void Select_KC600(int noList)
        {
            // Set before the grid is cleared and held until the last row is filled, so no row work
            // reaches the model.
            loading = true;
            idxKC600List = noList;
            gvOutputs.Rows.Clear();

            // Column order is fixed: 0 instance number, 1 name, 2 description, 3 state. Other
            // methods index cells by these numbers, and the state starts as "---", which a click
            // cannot toggle until a refresh sets On or Off.
            foreach (objOutput_Config output in Util.listKC600[noList].outputCfg)
            {
                int x = gvOutputs.Rows.Add();
                DataGridViewRow rItem = gvOutputs.Rows[x];
                rItem.Cells[0].Value = output.instanceNb;
                rItem.Cells[1].Value = output.name;
                rItem.Cells[2].Value = output.description;
                rItem.Cells[3].Value = "---";
            }

            loading = false;
        }//end of Select_KC600

        // Evénements
        #region
        private void gvOutputs_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            string s;

            if (!loading)
            {
                if (e.ColumnIndex == 1)
                {
                    // The row is matched to its config by the instance number in column 0, not by
                    // row position.
                    int index = Util.listKC600[idxKC600List].outputCfg.FindIndex(output => output.instanceNb == Convert.ToInt32(gvOutputs[0, e.RowIndex].Value));
                    // A null or empty name is refused: the stored name is written back into the
                    // cell and the model is left unchanged.
                    if (gvOutputs[1, e.RowIndex].Value != null && gvOutputs[1, e.RowIndex].Value.ToString() != string.Empty)
                    {
                        // Because the handler also runs on CellEndEdit, it compares before
                        // writing; the second run finds the names equal and does nothing.
                        if (Util.listKC600[idxKC600List].outputCfg[index].name != gvOutputs[1, e.RowIndex].Value.ToString())
                        {
                            // A name already held by another object of this entry is refused with
                            // a message, and the cell is set back to the stored name.
                            if (Util.listKC600[idxKC600List].IsNameUsedByAnotherBacnetObj(gvOutputs[1, e.RowIndex].Value.ToString()) == true)
                            {
                                MessageBox.Show(Resources.NameAlreadyUsedByObj);
                                gvOutputs[1, e.RowIndex].Value = Util.listKC600[idxKC600List].outputCfg[index].name;
                                return;
                            }
                            Util.listKC600[idxKC600List].outputCfg[index].name = gvOutputs[1, e.RowIndex].Value.ToString();
                            Util.listKC600[idxKC600List].outputCfg[index].useDefName = false;

                            // Only the first change on an entry sets changeOccured, sets
                            // transmitOccured to 1 and redraws the tree; later edits only update
                            // the field.
                            if (Util.listKC600[idxKC600List].changeOccured == false)
                            {
                                Util.listKC600[idxKC600List].changeOccured = true;
                                Util.listKC600[idxKC600List].transmitOccured = 1;
                                mainFormObj.UpdateKC600TreeDisplay();
                            }
                        }
                    }
                    else
                    {
                        gvOutputs[1, e.RowIndex].Value = Util.listKC600[idxKC600List].outputCfg[index].name;
                        return;                        
                    }
                }
                else if (e.ColumnIndex == 2)
                {
                    int index = Util.listKC600[idxKC600List].outputCfg.FindIndex(output => output.instanceNb == Convert.ToInt32(gvOutputs[0, e.RowIndex].Value));
                    // Unlike the name, the description may be cleared: a null cell becomes an
                    // empty string and is stored as such.
                    if (gvOutputs[2, e.RowIndex].Value != null)
                    {
                        s = gvOutputs[2, e.RowIndex].Value.ToString();
                    }
                    else
                    {
                        s = string.Empty;
                    }
                    if (Util.listKC600[idxKC600List].outputCfg[index].description != s)
                    {
                        Util.listKC600[idxKC600List].outputCfg[index].description = s;
                        Util.listKC600[idxKC600List].outputCfg[index].useDefDescr = false;

                        if (Util.listKC600[idxKC600List].changeOccured == false)
                        {
                            Util.listKC600[idxKC600List].changeOccured = true;
                            Util.listKC600[idxKC600List].transmitOccured = 1;
                            mainFormObj.UpdateKC600TreeDisplay();
                        }
                    }
                }

            }
        }//end of gvOutputs_CellValidated

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            UpdateOutputStates();
        }//end of btnRefresh

        /// <summary>
        /// Shows the wait cursor until it ends; a failed connection shows a message and queries
        /// nothing.
        /// </summary>
        private void UpdateOutputStates()
        {
            Cursor = Cursors.WaitCursor;
            //connect to KC600
            string kc600_ip = Util.listKC600[idxKC600List].commConfig.TransmitIPAddress;
            Socket s = TCPFunctions.ConnectSocket(kc600_ip);
            if (s == null)
            {
                Cursor = Cursors.Default;
                MessageBox.Show(Resources.AddKC600_ConnFailed);
                return;
            }

            // On a failed card the method returns without calling Disconnect here, because
            // GetOutputStateForOneCard has already done it; the finally block still closes the
            // socket on every path after a connection.
            try
            {
                //Update first card; a command that could not be sent has already disconnected the socket
                if (GetOutputStateForOneCard(0, s) == false)
                {
                    Cursor = Cursors.Default;
                    return;
                }

                //Update KC631 cards
                foreach (objKC600_modbusCards card_config in Util.listKC600[idxKC600List].cardsCfg)
                {
                    // Besides card 0, only cards typed "KC631" are queried, each by its modbusID
                    // over the same socket.
                    if (card_config.typeOfCardKC6XX == "KC631")
                    {
                        if (GetOutputStateForOneCard(card_config.modbusID, s) == false)
                        {
                            Cursor = Cursors.Default;
                            return;
                        }
                    }
                }
                s.Disconnect(false);
                Cursor = Cursors.Default;
            }
            catch (Exception)
            {
                s.Disconnect(false);
                Cursor = Cursors.Default;
                MessageBox.Show(Resources.Comm_Exception);
            }
            finally
            {
                s.Close();
            }
        }//end of UpdateOutputStates

        /// <summary>
        /// Reads one card's outputs and paints column 3. The first instance is modbusID * 100 + 1
        /// and the ID is padded to two digits: modbusID 3 sends "read ou 03" and starts at 301,
        /// modbusID 12 sends "read ou 12" and starts at 1201, and card 0 starts at 1.
        /// </summary>
        private bool GetOutputStateForOneCard(uint modbusID, Socket s)
        {
            uint bacnetID;
            bool outputFound = false;
            int rowIndex = 0;

            //send command to read output state
            bacnetID = (modbusID * 100) + 1;
            string msg = "read ou ";
            if (modbusID < 10)
            {
                msg = msg + "0";
            }
            msg = msg + modbusID;
            // A failed send disconnects the socket and returns false, which stops the whole
            // refresh.
            if (TCPFunctions.SocketSend(s, msg) == false)
            {
                s.Disconnect(false);
                return false;
            }

            //recieve result
            System.Threading.Thread.Sleep(500);
            msg = TCPFunctions.SocketReceive(s);
            // Replies shorter than 16 characters are skipped. Otherwise character pos gives the
            // state of instance first+pos: '0' is Off on blue, '1' is On on yellow, anything else
            // is Error on red. For example, "10..." for card 3 sets 301 On and 302 Off.
            if (msg.Length >= 16)
            {
                for (int pos = 0; pos < msg.Length; pos++, bacnetID++)
                {
                    rowIndex = 0;
                    outputFound = false;
                    foreach (DataGridViewRow row in gvOutputs.Rows)
                    {
                        if (Convert.ToInt32(row.Cells[0].Value) == bacnetID)
                        {
                            outputFound = true;
                            break;
                        }
                        rowIndex++;
                    }
                    if (outputFound == false)
                    {
                        // The scan stops at the first instance that has no row, so the remaining
                        // characters are not used.
                        break;
                    }
                    if (msg[pos] == '0')
                    {
                        gvOutputs.Rows[rowIndex].Cells[3].Value = Resources.State_Off;
                        gvOutputs.Rows[rowIndex].Cells[3].Style.BackColor = Color.DeepSkyBlue;
                        continue;
                    }
                    if (msg[pos] == '1')
                    {
                        gvOutputs.Rows[rowIndex].Cells[3].Value = Resources.State_On;
                        gvOutputs.Rows[rowIndex].Cells[3].Style.BackColor = Color.Yellow;
                        continue;
                    }
                    gvOutputs.Rows[rowIndex].Cells[3].Value = Resources.State_Error;
                    gvOutputs.Rows[rowIndex].Cells[3].Style.BackColor = Color.Red;
                }
            }

            // outputFound holds only the last lookup, so the warning is shown when the reply was
            // too short or when the scan stopped on an instance with no row.
            if (outputFound == false)
            {
                mainFormObj.ShowWarnMsg_CommWithKC6X1(true, modbusID);
            }
            // Returns true whenever the send succeeded, whatever the reply held.
            return true;
        }//enf of GetOutputStateForOneCard

        private void gvOutputs_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only state cells in data rows react; a RowIndex of -1 means the header was clicked.
            if ((e.ColumnIndex == 3) && (e.RowIndex >= 0))
            {
                if (mainFormObj.UserCanChangeConfig == true)
                {
                    // Only On or Off cells toggle; "---" and Error cells are ignored until a
                    // refresh.
                    if ((gvOutputs.Rows[e.RowIndex].Cells[3].Value.ToString() == Resources.State_On) ||
                        (gvOutputs.Rows[e.RowIndex].Cells[3].Value.ToString() == Resources.State_Off))
                    {
                        int instance = Convert.ToInt32(gvOutputs.Rows[e.RowIndex].Cells[0].Value);
                        // The requested state is the opposite of the shown one: On sends 0 and Off
                        // sends 1.
                        int state = (gvOutputs.Rows[e.RowIndex].Cells[3].Value.ToString() == Resources.State_On) ? 0 : 1;
                        if (ChangeState(instance, state))
                        {
                            gvOutputs.Rows[e.RowIndex].Cells[3].Value = (state == 1) ? Resources.State_On : Resources.State_Off;
                            gvOutputs.Rows[e.RowIndex].Cells[3].Style.BackColor = (state == 1) ? Color.Yellow : Color.DeepSkyBlue;
                        }
                        else
                        {
                            // Any failure of ChangeState, connection included, leaves the cell as
                            // Error on red.
                            gvOutputs.Rows[e.RowIndex].Cells[3].Value = Resources.State_Error;
                            gvOutputs.Rows[e.RowIndex].Cells[3].Style.BackColor = Color.Red;
                        }
                    } 
                }
            }
        }//end of gvOutputs_CellContentClick

        /// <summary>
        /// Sends one set command over its own socket and returns whether it was accepted. The
        /// instance is zero-padded to four digits and followed by the state: instance 301 with
        /// state 1 sends "so 0301 1", instance 5 sends "so 0005 1", and instances of 1000 and above
        /// are sent as they are.
        /// </summary>
        private bool ChangeState(int bacnetId, int state)
        {
            //connect to KC600
            string kc600_ip = Util.listKC600[idxKC600List].commConfig.TransmitIPAddress;
            Socket s = TCPFunctions.ConnectSocket(kc600_ip);
            if (s == null)
            {
                MessageBox.Show(Resources.AddKC600_ConnFailed);
                return false;
            }

            try
            {
                string cmd = "so ";
                if (bacnetId < 1000)
                {
                    cmd = cmd + "0";
                }
                if (bacnetId < 100)
                {
                    cmd = cmd + "0";
                }
                if (bacnetId < 10)
                {
                    cmd = cmd + "0";
                }
                cmd = cmd + bacnetId;
                cmd = cmd + " " + state;
                // A failed send disconnects, shows Comm_Error and returns false; the finally block
                // closes the socket on every return and on exceptions.
                if (TCPFunctions.SocketSend(s, cmd) == false)
                {
                    s.Disconnect(false);
                    MessageBox.Show(Resources.Comm_Error);
                    return false;
                }
                //recieve result
                cmd = TCPFunctions.SocketReceive(s);
                // Of the replies, only one whose first character is NUL returns false; an empty or
                // any other reply returns true.
                if (cmd.Length > 0)
                {
                    if (cmd[0] == 0)
                    {
                        s.Disconnect(false);
                        return false;
                    }
                }
                s.Disconnect(false);
                return true;
            }
            catch (Exception)
            {
                s.Disconnect(false);
                MessageBox.Show(Resources.Comm_Exception);
                return false;
            }
            finally
            {
                s.Close();
            }
        }//end of ChangeState
        #endregion
    }//end of class Liste_Sorties
}
