/*
 * Edits and drives the lamp outputs of one configured controller in a grid. Select_KC600 loads one
 * entry of Util.listKC600 into rows of instance, name, description, relay, level and send columns.
 * Edits to name, description and relay are written back into that configuration object and mark it
 * as changed; the level column holds only a value to send or a value read back. The send button
 * pushes one level over TCP through ChangeValue, and Refresh reads every level back in one reply.
 * The loading flag is raised around code-made cell writes so the change handlers ignore them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Threading;
using static KCF600.DataModels;
using KCF600.Properties;
using System.Linq;

namespace KCF600
{
    public class Liste_LampOuts : UserControl
    {
        private MainForm mainFormObj;
        /// <summary>
        /// Configuration chosen by Select_KC600. Every handler reads or writes it, so Select_KC600
        /// must run before the grid is edited or the buttons are used.
        /// </summary>
        private objKC600_Config kc600;
        /// <summary>
        /// True while the code itself fills cells. The validation and change handlers skip any
        /// write made while it is set.
        /// </summary>
        private bool loading;
        private System.ComponentModel.IContainer components;
        private Button btnRefresh;
        private DataGridView gvLampOuts;
        private DataGridViewButtonColumn dataGridViewButtonColumn1;
        private DataGridViewTextBoxColumn ColID;
        private DataGridViewTextBoxColumn colName;
        private DataGridViewTextBoxColumn colDesc;
        private DataGridViewComboBoxColumn colRelayOut;
        private DataGridViewTextBoxColumn colValue;
        private DataGridViewButtonColumn colSend;

        public Liste_LampOuts(MainForm _main)
        {
            InitializeComponent();
            mainFormObj = _main;
        }

        #region Events

        /// <summary>
        /// Users without configuration rights get a read-only grid; the send column checks the same
        /// right again at click time.
        /// </summary>
        private void Liste_LampOuts_Load(object sender, EventArgs e)
        {
            if (!mainFormObj.UserCanChangeConfig)
            {
                gvLampOuts.ReadOnly = true;
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Rebuilds all rows from the selected configuration; noList is an index into
        /// Util.listKC600.
        /// </summary>
        public void Select_KC600(int noList)
        {
            loading = true;
            kc600 = Util.listKC600[noList];
            gvLampOuts.Rows.Clear();

            foreach (LampOutput lampOutput in kc600.lampOutsCfg)
            {
                int noLigne = gvLampOuts.Rows.Add();
                DataGridViewRow ligne = gvLampOuts.Rows[noLigne];

                ligne.Cells[0].Value = lampOutput.instanceNb;
                ligne.Cells[1].Value = lampOutput.name;
                ligne.Cells[2].Value = lampOutput.description;

                // Each row gets its own relay list: None first, then every configured output by
                // name. The cell starts at None and moves to the output whose instance equals
                // relayInstanceNb, so a relay with no matching output shows as None.
                DataGridViewComboBoxCell relayOutCell = ligne.Cells[3] as DataGridViewComboBoxCell;
                relayOutCell.Items.Add(Resources.None);
                ligne.Cells[3].Value = Resources.None;

                foreach (objOutput_Config output in kc600.outputCfg)
                {
                    relayOutCell.Items.Add(output.name);
                    if (output.instanceNb == lampOutput.relayInstanceNb)
                    {
                        ligne.Cells[3].Value = output.name;
                    }
                }

                // Placeholder until a level is entered or read. If Send is pressed before that,
                // the parse fails and the catch shows the invalid-value message.
                ligne.Cells[4].Value = "---";

                ligne.Cells[5].Value = Resources.Send;
            }
            loading = false;
        }
        #endregion

        #region Control_Events
        /// <summary>
        /// Also wired to CellEndEdit, so it can run twice for one edit. Comparing against the
        /// stored value makes the second run do nothing. The row is tied to its configuration entry
        /// through the instance number in column 0.
        /// </summary>
        private void gvLampOuts_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (!loading)
            {
                if (e.ColumnIndex == 1)
                {
                    int i = kc600.lampOutsCfg.FindIndex(output => output.instanceNb == Convert.ToInt32(gvLampOuts[0, e.RowIndex].Value));

                    // A null or empty name is refused by restoring the stored one; a name equal to
                    // the stored one changes nothing.
                    if ((gvLampOuts[1, e.RowIndex].Value != null) && (gvLampOuts[1, e.RowIndex].Value.ToString() != String.Empty))
                    {
                        if (kc600.lampOutsCfg[i].name != gvLampOuts[1, e.RowIndex].Value.ToString())
                        {
                            // A name already used by another object is refused with a message, and
                            // the old name is put back in the cell.
                            if (kc600.IsNameUsedByAnotherBacnetObj(gvLampOuts[1, e.RowIndex].Value.ToString()))
                            {
                                MessageBox.Show(Resources.NameAlreadyUsedByObj);
                                gvLampOuts[1, e.RowIndex].Value = kc600.lampOutsCfg[i].name;
                                return;
                            }

                            kc600.lampOutsCfg[i].name = gvLampOuts[1, e.RowIndex].Value.ToString();
                            // Marks the name as set by the user, so it is no longer the default
                            // one.
                            kc600.lampOutsCfg[i].useDefName = false;

                            // Only the first change on an unchanged configuration sets both flags
                            // and refreshes the tree; later edits leave them as they are.
                            if (!kc600.changeOccured)
                            {
                                kc600.changeOccured = true;
                                kc600.transmitOccured = 1;
                                mainFormObj.UpdateKC600TreeDisplay();
                            }
                        }
                    }
                    else
                    {
                        gvLampOuts[1, e.RowIndex].Value = kc600.lampOutsCfg[i].name;
                        return;
                    }
                }
                else if (e.ColumnIndex == 2)
                {
                    int i = kc600.lampOutsCfg.FindIndex(output => output.instanceNb == Convert.ToInt32(gvLampOuts[0, e.RowIndex].Value));
                    string descr;

                    // A cleared description is stored as an empty string, which is accepted,
                    // unlike an empty name.
                    if (gvLampOuts[2, e.RowIndex].Value != null)
                    {
                        descr = gvLampOuts[2, e.RowIndex].Value.ToString();
                    }
                    else
                    {
                        descr = String.Empty;
                    }

                    if (kc600.lampOutsCfg[i].description != descr)
                    {
                        kc600.lampOutsCfg[i].description = descr;
                        kc600.lampOutsCfg[i].useDefDescr = false;

                        if (!kc600.changeOccured)
                        {
                            kc600.changeOccured = true;
                            kc600.transmitOccured = 1;
                            mainFormObj.UpdateKC600TreeDisplay();
                        }
                    }
                }
            }
        }

        private void gvLampOuts_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (!loading)
            {
                // Relay choice: the selected text is looked up by name in outputCfg. None matches
                // no output, so j stays -1 and Util.RELAYINSTANCE_NONE is stored.
                if ((e.ColumnIndex == 3) && (e.RowIndex > -1))
                {
                    int i = kc600.lampOutsCfg.FindIndex(output => output.instanceNb == Convert.ToUInt32(gvLampOuts[0, e.RowIndex].Value));
                    int j = kc600.outputCfg.FindIndex(output => output.name.Equals(gvLampOuts[3, e.RowIndex].Value));

                    uint nbOutput = Util.RELAYINSTANCE_NONE;

                    if (j > -1)
                    {
                        nbOutput = kc600.outputCfg[j].instanceNb;
                    }

                    if (kc600.lampOutsCfg[i].relayInstanceNb != nbOutput)
                    {
                        kc600.lampOutsCfg[i].relayInstanceNb = nbOutput;

                        if (!kc600.changeOccured)
                        {
                            kc600.changeOccured = true;
                            kc600.transmitOccured = 1;
                            mainFormObj.UpdateKC600TreeDisplay();
                        }
                    }

                }
                else if ((e.ColumnIndex == 4) && (e.RowIndex > -1))
                {
                    double val;

                    try
                    {
                        // Text that does not parse goes to the catch. This includes the
                        // placeholder, an empty cell whose ToString fails, and other non-numeric
                        // text.
                        val = Convert.ToDouble(gvLampOuts[4, e.RowIndex].Value.ToString());

                        // Round to .5
                        val = Math.Round(val * 2, MidpointRounding.AwayFromZero) / 2;

                        // Example: 37.3 doubles to 74.6, rounds to 75 and halves to 37.5. 37.25
                        // gives 74.5, which rounds away from zero to the same 37.5. Values below 0
                        // or above 100 are clamped.
                        if (val < 0.0)
                        {
                            // Writing a double re-enters this handler. That pass parses it, sees
                            // that the double differs from the string "0.0" and stores the string.
                            // The next pass stops because the text then matches.
                            gvLampOuts[4, e.RowIndex].Value = 0.0;
                        }
                        else if (val > 100.0)
                        {
                            gvLampOuts[4, e.RowIndex].Value = 100.0;
                        }
                        // Written only when the text changes: Mono raises CellValueChanged even for an
                        // equal string, which would re-enter this handler without end.
                        else if (!val.ToString("0.0").Equals(gvLampOuts[4, e.RowIndex].Value))
                        {
                            gvLampOuts[4, e.RowIndex].Value = val.ToString("0.0");
                        }
                        // A valid entry resets the level cell to white, clearing any colour left
                        // by an earlier send or refresh.
                        gvLampOuts[4, e.RowIndex].Style.BackColor = Color.White;
                    }
                    catch (Exception)
                    {
                        MessageBox.Show(Resources.LampOuts_InvalidValue);
                        // The reset to 0.0 re-enters this handler and is turned into the text 0.0
                        // as shown above.
                        gvLampOuts[4, e.RowIndex].Value = 0.0;
                    }

                }
            }
        }

        private void gvLampOuts_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Acts only on the send column of a data row, and only for users with
                // configuration rights.
                if ((e.ColumnIndex == 5) && (e.RowIndex >= 0) && (mainFormObj.UserCanChangeConfig))
                {
                    int id = Convert.ToInt32(gvLampOuts.Rows[e.RowIndex].Cells[0].Value);
                    // The level is parsed with the current culture, the same culture used to
                    // format it with "0.0".
                    float val = float.Parse(gvLampOuts.Rows[e.RowIndex].Cells[4].Value.ToString());

                    // ChangeValue returns false only when the device reply starts with a zero
                    // character. The cell then shows the error text under loading, so the change
                    // handler leaves it alone, and SetRowColor paints it red.
                    if (!ChangeValue(id, val))
                    {
                        loading = true;
                        gvLampOuts.Rows[e.RowIndex].Cells[4].Value = Resources.State_Error;
                        loading = false;
                    }

                    SetRowColor(e.RowIndex);
                }
            }
            catch (Exception)
            {
                MessageBox.Show(Resources.LampOuts_InvalidValue);
            }
        }
        #endregion

        /// <summary>
        /// Sends one level as a six-byte command: the characters a, o and space, the output's
        /// one-based position, a space, and the level in half steps. Example: 37.5 is sent as 75,
        /// and an id equal to Util.IDX_OF_FIRST_LAMP_OUT is sent as position 1. A number that does
        /// not fit in a byte throws inside the try and is reported as a communication exception.
        /// </summary>
        private bool ChangeValue(int bacnetId, float value)
        {
            string ipAddress = kc600.commConfig.TransmitIPAddress;
            Socket client = TCPFunctions.ConnectSocket(ipAddress);
            if (client == null)
            {
                MessageBox.Show(Resources.AddKC600_ConnFailed);
                // Returns true after a failed connection: the message box is the only report, and
                // the cell keeps its value.
                return true;
            }

            try
            {
                List<byte> cmd = new List<byte>();
                cmd.Add(Convert.ToByte('a'));
                cmd.Add(Convert.ToByte('o'));
                cmd.Add(Convert.ToByte(' '));
                cmd.Add(Convert.ToByte(bacnetId - Util.IDX_OF_FIRST_LAMP_OUT + 1));
                cmd.Add(Convert.ToByte(' '));
                // Convert value
                cmd.Add(Convert.ToByte(value * 2));

                if (!TCPFunctions.SocketByteSend(client, cmd.ToArray()))
                {
                    client.Disconnect(false);
                    MessageBox.Show(Resources.Comm_Error);
                    return true;
                }

                // Any other reply, including an empty one, reaches the final return true.
                string cmdResp = TCPFunctions.SocketReceive(client);
                if (cmdResp.Length > 0 && cmdResp[0] == 0)
                {
                    client.Disconnect(false);
                    return false;
                }
                client.Disconnect(false);
            }
            catch (Exception)
            {
                client.Disconnect(false);
                MessageBox.Show(Resources.Comm_Exception);
                return true;
            }
            finally
            {
                // Runs on every exit from the try, after that path's Disconnect.
                client.Close();
            }
            return true;
        }

        /// <summary>
        /// Reads all levels with one request. After the text command and a fixed pause, reply byte
        /// i is taken as the level of lampOutsCfg[i] in half steps. The number of bytes received
        /// must equal the number of configured lamp outputs.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            string ipAddress = kc600.commConfig.TransmitIPAddress;
            Socket client = TCPFunctions.ConnectSocket(ipAddress);
            if (client == null)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(Resources.AddKC600_ConnFailed);
                return;
            }

            try
            {
                string cmd;
                cmd = "read ao 00";
                if (!TCPFunctions.SocketSend(client, cmd))
                {
                    client.Disconnect(false);
                    this.Cursor = Cursors.Default;
                    MessageBox.Show(Resources.Comm_Exception);
                    return;
                }
                // Fixed 500 ms pause before the single receive call.
                Thread.Sleep(500);

                // reception de la réponse
                byte[] cmdResp = new byte[256];
                int nbLampOuts = TCPFunctions.SocketByteReceive(client, cmdResp);

                if (nbLampOuts == kc600.lampOutsCfg.Count)
                {
                    for (int i = 0; i < nbLampOuts; i++)
                    {
                        int y = 0;
                        bool idFound = false;
                        // Finds the grid row whose column 0 holds this entry's instance number; y
                        // is that row's index when one is found.
                        foreach (DataGridViewRow line in gvLampOuts.Rows)
                        {
                            if (Convert.ToInt32(line.Cells[0].Value) == kc600.lampOutsCfg[i].instanceNb)
                            {
                                idFound = true;
                                break;
                            }
                            y++;
                        }

                        if (idFound == true)
                        {
                            loading = true;
                            // Example: byte 75 shows as 37.5. Bytes above 200 give more than 100
                            // and show the error text instead.
                            double val = cmdResp[i] / 2.0;

                            if (val <= 100)
                            {
                                gvLampOuts.Rows[y].Cells[4].Value = val.ToString("0.0");
                            }
                            else
                            {
                                gvLampOuts.Rows[y].Cells[4].Value = Resources.State_Error;
                            }

                            SetRowColor(y);

                            loading = false;
                        }
                    }
                }
                else
                {
                    // Any other count marks every level cell red and fills it with the error text,
                    // under loading so the change handler skips it.
                    MessageBox.Show(Resources.Error_Nb_Rcv_LampOuts);
                    for (int i = 0; i < gvLampOuts.Rows.Count; i++)
                    {
                        loading = true;
                        gvLampOuts.Rows[i].Cells[4].Style.BackColor = Color.Red;
                        gvLampOuts.Rows[i].Cells[4].Value = Resources.State_Error;
                        loading = false;
                    }
                }
                client.Disconnect(false);
                this.Cursor = Cursors.Default;
            }
            catch (Exception)
            {
                client.Disconnect(false);
                this.Cursor = Cursors.Default;
                MessageBox.Show(Resources.Comm_Exception);
                return;
            }
            finally
            {
                client.Close();
            }
        }

        // Color the cell depending of the state
        private void SetRowColor(int rowIdx)
        {
            try
            {
                double state = Convert.ToDouble(gvLampOuts.Rows[rowIdx].Cells[4].Value);

                if (state == 0.0)
                {
                    gvLampOuts.Rows[rowIdx].Cells[4].Style.BackColor = Color.DeepSkyBlue;
                }
                else if (state <= 200.0)
                {
                    gvLampOuts.Rows[rowIdx].Cells[4].Style.BackColor = Color.Yellow;
                }
                else
                {
                    gvLampOuts.Rows[rowIdx].Cells[4].Style.BackColor = Color.Red;
                }
            }
            catch (Exception)
            {
                gvLampOuts.Rows[rowIdx].Cells[4].Style.BackColor = Color.Red;
            }
        }

        #region Designer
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
        /// The order in which columns are added here must match the cell indexes 0 to 5 used by
        /// every handler above.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Liste_LampOuts));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.gvLampOuts = new System.Windows.Forms.DataGridView();
            this.dataGridViewButtonColumn1 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.ColID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDesc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRelayOut = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSend = new System.Windows.Forms.DataGridViewButtonColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gvLampOuts)).BeginInit();
            this.SuspendLayout();
            // 
            // btnRefresh
            // 
            resources.ApplyResources(this.btnRefresh, "btnRefresh");
            this.btnRefresh.BackColor = System.Drawing.SystemColors.Control;
            this.btnRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // gvLampOuts
            // 
            resources.ApplyResources(this.gvLampOuts, "gvLampOuts");
            this.gvLampOuts.AllowUserToAddRows = false;
            this.gvLampOuts.AllowUserToDeleteRows = false;
            this.gvLampOuts.AllowUserToResizeRows = false;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvLampOuts.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle14;
            this.gvLampOuts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvLampOuts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColID,
            this.colName,
            this.colDesc,
            this.colRelayOut,
            this.colValue,
            this.colSend});
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gvLampOuts.DefaultCellStyle = dataGridViewCellStyle15;
            this.gvLampOuts.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gvLampOuts.MultiSelect = false;
            this.gvLampOuts.Name = "gvLampOuts";
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle16.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle16.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvLampOuts.RowHeadersDefaultCellStyle = dataGridViewCellStyle16;
            this.gvLampOuts.RowHeadersVisible = false;
            this.gvLampOuts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.gvLampOuts.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvLampOuts_CellContentClick);
            this.gvLampOuts.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvLampOuts_CellValidated);
            // Mono raises CellValidated before it commits the typed value; CellEndEdit runs the handler again after it.
            this.gvLampOuts.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvLampOuts_CellValidated);
            this.gvLampOuts.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvLampOuts_CellValueChanged);
            // 
            // dataGridViewButtonColumn1
            // 
            this.dataGridViewButtonColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewButtonColumn1.FillWeight = 3F;
            resources.ApplyResources(this.dataGridViewButtonColumn1, "dataGridViewButtonColumn1");
            this.dataGridViewButtonColumn1.Name = "dataGridViewButtonColumn1";
            // 
            // ColID
            // 
            this.ColID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ColID.DefaultCellStyle = dataGridViewCellStyle17;
            this.ColID.FillWeight = 2F;
            resources.ApplyResources(this.ColID, "ColID");
            this.ColID.MaxInputLength = 4;
            this.ColID.Name = "ColID";
            this.ColID.ReadOnly = true;
            // 
            // colName
            // 
            this.colName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colName.DefaultCellStyle = dataGridViewCellStyle18;
            this.colName.FillWeight = 6F;
            resources.ApplyResources(this.colName, "colName");
            this.colName.MaxInputLength = 64;
            this.colName.Name = "colName";
            // 
            // colDesc
            // 
            this.colDesc.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colDesc.DefaultCellStyle = dataGridViewCellStyle19;
            this.colDesc.FillWeight = 15F;
            resources.ApplyResources(this.colDesc, "colDesc");
            this.colDesc.MaxInputLength = 255;
            this.colDesc.Name = "colDesc";
            // 
            // colRelayOut
            // 
            this.colRelayOut.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colRelayOut.FillWeight = 7F;
            resources.ApplyResources(this.colRelayOut, "colRelayOut");
            this.colRelayOut.Name = "colRelayOut";
            // 
            // colValue
            // 
            this.colValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle20.BackColor = System.Drawing.Color.LightGray;
            this.colValue.DefaultCellStyle = dataGridViewCellStyle20;
            this.colValue.FillWeight = 3F;
            resources.ApplyResources(this.colValue, "colValue");
            this.colValue.MaxInputLength = 5;
            this.colValue.Name = "colValue";
            this.colValue.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colSend
            // 
            this.colSend.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colSend.FillWeight = 3F;
            resources.ApplyResources(this.colSend, "colSend");
            this.colSend.Name = "colSend";
            // 
            // Liste_LampOuts
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.gvLampOuts);
            this.Name = "Liste_LampOuts";
            this.Load += new System.EventHandler(this.Liste_LampOuts_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvLampOuts)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
