using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Net.Sockets;

namespace KCF600
{
    public partial class Liste_EntreesKam : UserControl
    {
        // **** GENERAL VARIABLES *******

        // Main form Object
        private MainForm mainFormObj;

        // KC600 list index
        private int idxKC600List;

        // ******************************************* FUNCTIONS *********************************************

        // Constructor
        public Liste_EntreesKam(MainForm _main)
        {
            InitializeComponent();
            this.mainFormObj = _main;
        }

        private void Liste_EntreesKam_Load(object sender, EventArgs e)
        {
            // The form is in read only mode when user can't change configuration
            if (!this.mainFormObj.UserCanChangeConfig)
            {
                // The whole grid is made read-only. The ID and state columns are already read-only
                // by design.
                gvKamInputs.ReadOnly = true;
            }
        }

        // Fill the form with the current KC600 identified by idx_list
        public void Select_KC600(int noList)
        {

            // Save the index
            this.idxKC600List = noList;

            // Clear the datagridview
            this.gvKamInputs.Rows.Clear();

            int idxRow;
            DataGridViewRow dgvRow;
            // For all the Kam inputs
            foreach (DataModels.objKamInput_Config kamInput in Util.listKC600[noList].kamInputCfg)
            {
                // Add a row in the data grid view
                idxRow = gvKamInputs.Rows.Add();
                // Reference the row
                dgvRow = gvKamInputs.Rows[idxRow];

                // Fill with the kam input name and description
                dgvRow.Cells[0].Value = kamInput.instanceNb;
                dgvRow.Cells[1].Value = kamInput.name;
                // The tooltip shows kamName, while the cell holds the editable name.
                dgvRow.Cells[1].ToolTipText = kamInput.kamName;
                dgvRow.Cells[2].Value = kamInput.description;
                // "---" on grey marks a state not yet read from the device. GetKamInputsStates
                // replaces it.
                dgvRow.Cells[3].Value = "---";
                dgvRow.Cells[3].Style.BackColor = Color.LightGray;
            }
        }

        /// <summary>
        /// This runs whenever a cell loses focus, even without an edit. The comparisons with the
        /// stored values keep an unedited cell from flagging a change.
        /// </summary>
        private void gvKamInputs_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            int i;
            string sValue;

            // ************* INPUT NAME ************

            // If the name is changed
            if (e.ColumnIndex == 1)
            {
                // Get the index of the input using ID
                i = Util.listKC600[idxKC600List].kamInputCfg.FindIndex(kamInput => (kamInput.instanceNb == System.Convert.ToInt32(gvKamInputs[0, e.RowIndex].Value)));

                // If the input is found
                if (i != -1)
                {
                    // If the name is empty
                    if ((gvKamInputs[1, e.RowIndex].Value == null) || (gvKamInputs[1, e.RowIndex].Value.ToString() == String.Empty))
                    {
                        // Restore previous value
                        gvKamInputs[1, e.RowIndex].Value = Util.listKC600[idxKC600List].kamInputCfg[i].name;
                    }
                    else
                    {
                        // Name changed ?
                        if (Util.listKC600[idxKC600List].kamInputCfg[i].name != gvKamInputs[1, e.RowIndex].Value.ToString())
                        {
                            // Check if name already used by another object
                            if (Util.listKC600[this.idxKC600List].IsNameUsedByAnotherBacnetObj(gvKamInputs[1, e.RowIndex].Value.ToString()))
                            {
                                // Inform user
                                MessageBox.Show(Properties.Resources.NameAlreadyUsedByObj);

                                // Restore previous value
                                gvKamInputs[1, e.RowIndex].Value = Util.listKC600[idxKC600List].kamInputCfg[i].name;
                            }
                            else     // OK
                            {
                                // Save the new name in the KC600 object
                                Util.listKC600[idxKC600List].kamInputCfg[i].name = gvKamInputs[1, e.RowIndex].Value.ToString();

                                // User defined name
                                Util.listKC600[idxKC600List].kamInputCfg[i].useDefName = false;

                                // Update the KC600 tree display
                                if (!Util.listKC600[this.idxKC600List].changeOccured)
                                {
                                    // The flags are set and the tree redrawn only on the first
                                    // change. Later edits find changeOccured already true and skip
                                    // the redraw.
                                    Util.listKC600[this.idxKC600List].changeOccured = true;
                                    Util.listKC600[this.idxKC600List].transmitOccured = 1;
                                    mainFormObj.UpdateKC600TreeDisplay();
                                }
                            }
                        }
                    }
                }
            }
            else if (e.ColumnIndex == 2)     // ************** INPUT DESCRIPTION ****************
            {
                // Get the index of the input using ID
                i = Util.listKC600[idxKC600List].kamInputCfg.FindIndex(kamInput => (kamInput.instanceNb == System.Convert.ToInt32(gvKamInputs[0, e.RowIndex].Value)));

                // If the input is found
                if (i != -1)
                {
                    // Get the new description
                    if (gvKamInputs[2, e.RowIndex].Value != null)
                    {
                        sValue = gvKamInputs[2, e.RowIndex].Value.ToString();
                    }
                    else
                    {
                        // A cleared description is stored as an empty string. Unlike the name, an
                        // empty value is accepted.
                        sValue = String.Empty;
                    }

                    // Check if the description is change
                    if (Util.listKC600[idxKC600List].kamInputCfg[i].description != sValue)
                    {
                        // Save the new description
                        Util.listKC600[idxKC600List].kamInputCfg[i].description = sValue;

                        // User defined description
                        Util.listKC600[idxKC600List].kamInputCfg[i].useDefDescr = false;

                        // Update the KC600 tree display
                        if (!Util.listKC600[this.idxKC600List].changeOccured)
                        {
                            // Same first-change-only rule as for the name column.
                            Util.listKC600[this.idxKC600List].changeOccured = true;
                            Util.listKC600[this.idxKC600List].transmitOccured = 1;
                            mainFormObj.UpdateKC600TreeDisplay();
                        }
                    }
                }
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // The success flag returned here is not used.
            GetKamInputsStates();
        }

        // Get the KAM inputs states
        private bool GetKamInputsStates()
        {
            bool connException = false;
            string strToSend, sMsgTitle, sMsgText;
            int index, gridViewIndex;
            long objNb;

            // Pointer change
            this.Cursor = Cursors.WaitCursor;

            // Get IP address
            string sIP = Util.listKC600[this.idxKC600List].commConfig.TransmitIPAddress;

            // Connect socket with IP address
            Socket sckKC600 = TCPFunctions.ConnectSocket(sIP);

            // If connect failed
            if (sckKC600 == null)
            {
                // Pointer change
                this.Cursor = Cursors.Default;

                // Warning message
                MessageBox.Show(Properties.Resources.AddKC600_ConnFailed); // Connection with KC600 failed
                // The cursor is restored before the message box so the wait cursor does not stay
                // over the dialog.
                return false;
            }

            // *** Ask for KAM inputs states ***
            try
            {
                // Read KAM inputs states
                strToSend = "read ki 00";

                // If communication failed
                if (!TCPFunctions.SocketSend(sckKC600, strToSend))
                {
                    // Close socket TCP/IP connection
                    sckKC600.Disconnect(false);
                    sckKC600.Close();

                    // Pointer change
                    this.Cursor = Cursors.Default;
                    // A send failure closes the socket and returns without any message to the
                    // user.
                    return false;
                }

                // Read answer
                System.Threading.Thread.Sleep(500);      // Wait 500 ms for answer
                // The reply is read once after a fixed 500 ms wait and reuses strToSend. An empty
                // reply is reported as a communication failure.
                strToSend = TCPFunctions.SocketReceive(sckKC600);

                // If no answer
                if (strToSend.Length == 0)
                {
                    // Communication failed
                    connException = true;
                }
                else
                {
                    // Get the number of KAM inputs received (1 char per KAM input)
                    int inputCfgRx = strToSend.Length;

                    // Get number of KAM inputs in the configuration
                    int inputNb = Util.listKC600[idxKC600List].kamInputCfg.Count;

                    // A one-character reply of '2' means the KAM inputs are not instantiated, so
                    // it counts as zero inputs. With exactly one input configured, that reply
                    // gives a count mismatch instead of an error state on the row.
                    if (inputCfgRx == 1)
                    {
                        // KAM inputs not instantiated
                        if (strToSend[0] == '2')
                        {
                            // 0 input
                            inputCfgRx = 0;
                        }
                    }

                    // If the KAM inputs number corresponds with bacnet configuration
                    if (inputCfgRx == inputNb)
                    {
                        // Update the datagridview
                        index = 0;
                        // index walks the reply one character per input, in configuration order.
                        // For example, with three inputs and the reply "012", the first input is
                        // Off, the second On and the third Error.
                        foreach (DataModels.objKamInput_Config kamInput in Util.listKC600[idxKC600List].kamInputCfg)
                        {
                            // Find bacnet object number
                            objNb = kamInput.instanceNb;

                            // Find the right row in the data grid view
                            gridViewIndex = 0;
                            // Rows are matched by instance number, not by position. If no row
                            // matches, gridViewIndex ends at the row count, and that is only below
                            // inputNb if the grid still holds one row per configured input, as
                            // Select_KC600 fills it.
                            foreach (DataGridViewRow row in gvKamInputs.Rows)
                            {
                                if (Convert.ToInt32(row.Cells[0].Value) == objNb)
                                {
                                    break;
                                }
                                gridViewIndex++;
                            }

                            // Row with ID found in the data grid view ?
                            if (gridViewIndex < inputNb)
                            {
                                // Read the state
                                switch (strToSend[index])
                                {
                                    case '0':
                                        gvKamInputs.Rows[gridViewIndex].Cells[3].Value = Properties.Resources.State_Off;
                                        gvKamInputs.Rows[gridViewIndex].Cells[3].Style.BackColor = Color.DeepSkyBlue;
                                        break;

                                    case '1':
                                        gvKamInputs.Rows[gridViewIndex].Cells[3].Value = Properties.Resources.State_On;
                                        gvKamInputs.Rows[gridViewIndex].Cells[3].Style.BackColor = Color.Yellow;
                                        break;

                                    // Any character other than '0' or '1' is shown as an error
                                    // state.
                                    default:
                                        gvKamInputs.Rows[gridViewIndex].Cells[3].Value = Properties.Resources.State_Error;
                                        gvKamInputs.Rows[gridViewIndex].Cells[3].Style.BackColor = Color.Red;
                                        break;
                                }
                            }
                            else
                            {
                                // The obj ID is not in the grid view

                                // Display error message to user
                                sMsgTitle = Properties.Resources.Title_DifferentCfg + Properties.Resources.Main_KamInputs;
                                // The message is formatted with the instance number of the
                                // configured input that has no row in the grid.
                                sMsgText = String.Format(Properties.Resources.Invalid_Lon_ID, kamInput.instanceNb) + "\n\n" +
                                Properties.Resources.ReadCurrentCfgInKC600;

                                // Pointer change
                                this.Cursor = Cursors.Default;
                                MessageBox.Show(sMsgText, sMsgTitle);
                                // Stops at the first missing ID. The remaining rows keep "---" or
                                // the state shown by the previous refresh.
                                break;
                            }
                            index++; // Next
                        }   // End of loop
                    }
                    else
                    {
                        // Display error message to user
                        sMsgTitle = Properties.Resources.Title_DifferentCfg + Properties.Resources.Main_KamInputs;
                        // Shows the received count, after any '2' correction, next to the
                        // configured count.
                        sMsgText = Properties.Resources.NbOfObjectsRx + inputCfgRx.ToString() + "\n" +
                        Properties.Resources.DifferentNbOfObjects + inputNb.ToString() + ".\n\n" +
                        Properties.Resources.ReadCurrentCfgInKC600;

                        // Pointer change
                        this.Cursor = Cursors.Default;
                        MessageBox.Show(sMsgText, sMsgTitle);
                    }
                }
            }
            catch (Exception)    // Exception on TCP/IP port (by example: disconnect the network cable)
            {
                // Any exception during the exchange is reported after the socket is closed and the
                // cursor restored.
                connException = true;
            }

            // Close socket TCP/IP connection
            sckKC600.Disconnect(false);
            sckKC600.Close();

            // Pointer change
            this.Cursor = Cursors.Default;
            if (connException)
            {
                MessageBox.Show(Properties.Resources.Comm_Exception);
            }

            // False after an empty reply or an exception, as after the connection and send failures
            // above.
            return !connException;
        }
    }
}
