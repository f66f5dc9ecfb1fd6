using System;
using System.Windows.Forms;
using System.Drawing;
using System.Net.Sockets;
using static KCF600.DataModels;

namespace KCF600
{
    /// <summary>
    /// Class used to manage the KC600 inputs
    /// </summary>
    public partial class Liste_Entrees : UserControl
    {
        private MainForm mainFormObj;               // used to call mainForm functions from userControl
        private int idxKC600List;                   // index used to keep the index of the selected KC600 in the KC600 list

        /// <summary>
        /// This function is used to initialize this class 
        /// </summary>
        /// <param name="_main">object that is linekd to the mainForm class</param>
        public Liste_Entrees(MainForm _main)
        {
            InitializeComponent();      // initializes all the fromLayout controls

            mainFormObj = _main;
        }

        /// <summary>
        /// This function is launched when the control is loaded
        /// </summary>
        private void Liste_Entrees_Load(object sender, EventArgs e)
        {
            // Users without configuration rights cannot edit, but they can still refresh states.
            if (mainFormObj.UserCanChangeConfig == false)
            {
                gvInputs.ReadOnly = true;
            }
        }

        /// <summary>
        /// This function is used to select the input list as the one we want to manage
        /// </summary>
        /// <param name="noList">Index in the list of the selected input list</param>
        public void Select_KC600(int noList)
        {
            // The handlers read this index, so this method must run before any edit or refresh.
            idxKC600List = noList;

            // adds rows according to the number of objects in the list
            gvInputs.Rows.Clear();
            int noLine;
            DataGridViewRow rowLine;
            foreach (objInput_Config input in Util.listKC600[noList].inputCfg)
            {
                // Rows.Add returns the index of the new row.
                noLine = gvInputs.Rows.Add();
                rowLine = gvInputs.Rows[noLine];
                rowLine.Cells[0].Value = input.instanceNb;
                rowLine.Cells[1].Value = input.name;
                rowLine.Cells[2].Value = input.description;
                // The state stays "---" on grey until a refresh fills it.
                rowLine.Cells[3].Value = "---";
                rowLine.Cells[3].Style.BackColor = Color.LightGray;
            }
        }

        /// <summary>
        /// This function is used to update the values in the list and on the main Form depending of the objects the user changed in the data grid view list
        /// </summary>
        private void gvInputs_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            int idxListInputs;
            string tempString;

            if (e.ColumnIndex == 1)     // this is the name (can be modified)
            {
                // The config entry is found by instance number rather than by row position. The
                // rows come from this same list in Select_KC600, and FindIndex returns -1 if
                // nothing matches.
                idxListInputs = Util.listKC600[idxKC600List].inputCfg.FindIndex(input => input.instanceNb == Convert.ToInt32(gvInputs[0, e.RowIndex].Value));
                // Names may not be null or empty. Such an entry is replaced by the stored name.
                if ((gvInputs[1, e.RowIndex].Value != null) && (gvInputs[1, e.RowIndex].Value.ToString() != string.Empty))
                {
                    // Only a changed name is checked and stored, so leaving the cell unedited does
                    // not report the input's own name as a duplicate.
                    if (Util.listKC600[idxKC600List].inputCfg[idxListInputs].name != gvInputs[1, e.RowIndex].Value.ToString())
                    {
                        if (Util.listKC600[idxKC600List].IsNameUsedByAnotherBacnetObj(gvInputs[1, e.RowIndex].Value.ToString()))
                        {
                            MessageBox.Show(Properties.Resources.NameAlreadyUsedByObj);
                            gvInputs[1, e.RowIndex].Value = Util.listKC600[idxKC600List].inputCfg[idxListInputs].name;
                        }
                        else
                        {
                            Util.listKC600[idxKC600List].inputCfg[idxListInputs].name = gvInputs[1, e.RowIndex].Value.ToString();
                            // Clearing useDefName marks the name as user-set.
                            Util.listKC600[idxKC600List].inputCfg[idxListInputs].useDefName = false;
                            // The pending flags and the tree refresh are applied only on the first
                            // change. Later edits leave transmitOccured as it is.
                            if (Util.listKC600[idxKC600List].changeOccured == false)
                            {
                                // we indicate that we've changes pending
                                Util.listKC600[idxKC600List].changeOccured = true;
                                Util.listKC600[idxKC600List].transmitOccured = 1;       // Transfert automatique
                                mainFormObj.UpdateKC600TreeDisplay();
                            }
                        }
                    }
                }
                else
                {
                    gvInputs[1, e.RowIndex].Value = Util.listKC600[idxKC600List].inputCfg[idxListInputs].name;       // affiche la valeur précédente
                }
            }

            else if (e.ColumnIndex == 2)    // this is the description 
            {
                idxListInputs = Util.listKC600[idxKC600List].inputCfg.FindIndex(input => input.instanceNb == Convert.ToInt32(gvInputs[0, e.RowIndex].Value));
                // Unlike the name, an empty description is accepted, and null is stored as an
                // empty string.
                if (gvInputs[2, e.RowIndex].Value != null)
                {
                    tempString = gvInputs[2, e.RowIndex].Value.ToString();
                }
                else
                {
                    tempString = string.Empty;
                }

                if (Util.listKC600[idxKC600List].inputCfg[idxListInputs].description != tempString)
                {
                    Util.listKC600[idxKC600List].inputCfg[idxListInputs].description = tempString;
                    Util.listKC600[idxKC600List].inputCfg[idxListInputs].useDefDescr = false;
                    if (Util.listKC600[idxKC600List].changeOccured == false)
                    {
                        // we indicate that we've changes pending               
                        Util.listKC600[idxKC600List].changeOccured = true;
                        Util.listKC600[idxKC600List].transmitOccured = 1;       // Transfert automatique
                        mainFormObj.UpdateKC600TreeDisplay();
                    }
                }
            }
        }

        /// <summary>
        /// This function is used to request the state of each input to the KC600
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            UpdateInputStates();
        }

        /// <summary>
        /// This function is used to update the display with the state of inputs selected
        /// </summary>
        private void UpdateInputStates()
        {
            //declaration du socket
            Socket s;
            string ipToSend;

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            // we read the KC600 ip address
            ipToSend = Util.listKC600[idxKC600List].commConfig.ipAddrTransmit[0].ToString() + "." + Util.listKC600[idxKC600List].commConfig.ipAddrTransmit[1].ToString() + "." + Util.listKC600[idxKC600List].commConfig.ipAddrTransmit[2].ToString() + "." + Util.listKC600[idxKC600List].commConfig.ipAddrTransmit[3].ToString();

            // we try to connect to the KC600
            s = TCPFunctions.ConnectSocket(ipToSend);
            // ConnectSocket returns null on failure. The cursor is restored before the message box
            // blocks.
            if (s == null)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                MessageBox.Show(Properties.Resources.AddKC600_ConnFailed);
                return;
            }

            // Any exception during the exchange closes the connection and restores the cursor
            // before reporting.
            try
            {
                // we read KC614 or KC601 inputStates; on a read error we don't question the cards either
                // (a request that could not be sent has already disconnected the socket)
                if (GetInputStateForOneCard(0, s) == false)
                {
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    return;
                }

                // we read KC621 inputStates if any
                foreach (objKC600_modbusCards cardCfg in Util.listKC600[idxKC600List].cardsCfg)
                {
                    // Only cards typed "KC621" are queried.
                    if (cardCfg.typeOfCardKC6XX == "KC621")
                    {
                        if (GetInputStateForOneCard(cardCfg.modbusID, s) == false)
                        {
                            this.Cursor = System.Windows.Forms.Cursors.Default;
                            return;             // if a read error was felt (card not present) we don't question for the next ones
                        }
                    }
                }

                // at the end we close the socket
                s.Disconnect(false);
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (Exception)
            {
                s.Disconnect(false);
                this.Cursor = System.Windows.Forms.Cursors.Default;
                MessageBox.Show(Properties.Resources.Comm_Exception);
            }
            finally
            {
                s.Close();
            }
        }

        /// <summary>
        /// This function is used to refresh the input states according to the modbus_id of the KC621 card passed in parameter (0= KC600 itself)
        /// </summary>
        /// <param name="modbusID">modbus_ID of the card to be queried </param>
        /// <param name="s">socket connected to the KC600</param>
        /// <returns>true if comm is successful, false otherwise</returns>
        private bool GetInputStateForOneCard(uint modbusID, Socket s)
        {
            // Input n of card modbusID has instance modbusID*100 + n, so card 0 (the controller
            // itself) starts at 1 and card 5 at 501; these must match the numbers in column 0.
            uint firstBacnetInst = modbusID * 100 + 1;      // we know the instance of the first bacnet Input (for example for card 19 first_in_inst= 1901)
            bool isObjPresent = false;
            int idxOneLine = 0;
            // The request is "read in " plus the ID padded to two digits: 7 gives "read in 07", 19
            // gives "read in 19". IDs of 100 or more give three digits.
            string tempStr = "read in ";

            if (modbusID < 10)
            {
                tempStr += "0";
            }
            tempStr += modbusID.ToString();

            // we send the read request to the KC600
            if (TCPFunctions.SocketSend(s, tempStr) == false)
            {
                s.Disconnect(false);
                return false;
            }

            // we wait for the response and check if it is OK
            System.Threading.Thread.Sleep(500);

            // The reply is read after a fixed 500 ms pause, so each queried card adds at least
            // half a second.
            tempStr = TCPFunctions.SocketReceive(s);

            // A reply shorter than two characters updates nothing and leaves isObjPresent false,
            // so the warning is shown and false is returned.
            if (tempStr.Length >= 2)
            {
                //the multiple values in the answer are supposed to be in the order where DI01 is the 1st charcter, 2nd is DI02 etc..
                for (int idx = 0; idx < tempStr.Length; idx++, firstBacnetInst++)
                {
                    // we find the object in the list (if it exists)
                    idxOneLine = 0;
                    isObjPresent = false;
                    // Rows are matched by the instance number in column 0, and idxOneLine ends as
                    // that row's index.
                    foreach (DataGridViewRow row in gvInputs.Rows)
                    {
                        if (Convert.ToInt32(row.Cells[0].Value) == firstBacnetInst)
                        {
                            isObjPresent = true;
                            break;
                        }
                        else
                        {
                            idxOneLine++;
                        }
                    }

                    if (isObjPresent == false)
                    {
                        break;          // if the input is not found on the list we don't update the next ones
                    }

                    // we analyze the result of the comm to mention the state on the row of the input if it exists
                    switch (tempStr[idx])
                    {
                        // One character per input: '0' is OFF, '1' is ON, and any other character
                        // is shown as ERR.
                        case '0':
                            gvInputs.Rows[idxOneLine].Cells[3].Value = "OFF";
                            gvInputs.Rows[idxOneLine].Cells[3].Style.BackColor = Color.DeepSkyBlue;
                            break;
                        case '1':
                            gvInputs.Rows[idxOneLine].Cells[3].Value = "ON";
                            gvInputs.Rows[idxOneLine].Cells[3].Style.BackColor = Color.Yellow;
                            break;
                        default:
                            gvInputs.Rows[idxOneLine].Cells[3].Value = "ERR";
                            gvInputs.Rows[idxOneLine].Cells[3].Style.BackColor = Color.Red;
                            break;
                    }
                }
            }

            // This reflects only the last character handled. It is false when the reply was too
            // short or reached an instance with no row, and the caller then stops querying the
            // remaining cards.
            if (isObjPresent == false)
            {
                mainFormObj.ShowWarnMsg_CommWithKC6X1(false, modbusID);
            }

            return isObjPresent;
        }
    }
}
