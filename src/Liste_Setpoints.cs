/*
 * Shows one KC600's setpoints in a grid so their names and descriptions can be edited in the
 * configuration, and their live values read from or written to the device over TCP. Select_KC600
 * must run first, because it sets kc600 and fills the rows that every other handler reads. Each
 * row is tied to its configuration entry through the instance number in the ID column, not through
 * its row position. The shared loading flag stays true while code changes cells itself, so the
 * grid event handlers ignore those changes.
 */
using System;
using System.Windows.Forms;

namespace KCF600
{
    public class Liste_Setpoints : UserControl
    {
        private MainForm mainFormObj;
        private DataModels.objKC600_Config kc600;
        /// <summary>
        /// True while code fills or resets cells, so that CellValidated and CellValueChanged do not
        /// treat those writes as user edits.
        /// </summary>
        bool loading;
        ushort[] actualValues;
        private const int COL_ID = 0;
        private const int COL_NAME = 1;
        private const int COL_DESC = 2;
        private const int COL_SETPOINT = 3;
        private const int COL_SEND = 4;

        private const ushort MAX_SETPOINT_VALUE = 65000;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView gvSetpoints;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDesc;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSetpoint;
        private System.Windows.Forms.DataGridViewButtonColumn colSend;

        /// <summary>
        /// Only stores the main form; the grid stays empty until Select_KC600 is called.
        /// </summary>
        public Liste_Setpoints(MainForm _main)
        {
            InitializeComponent();
            mainFormObj = _main;
        }

        /// <summary>
        /// Only sets the grid to read-only here; the Send button also checks UserCanChangeConfig
        /// itself, because a button click is not an edit.
        /// </summary>
        private void Liste_Setpoints_Load(object sender, EventArgs e)
        {
            if (mainFormObj.UserCanChangeConfig == false)
            {
                this.gvSetpoints.ReadOnly = true;
            }
        }

        /// <summary>
        /// Rebuilds the grid from Util.listKC600[noList], with one row per configured setpoint in
        /// list order. Setpoint cells start as "---" until a refresh reads the device.
        /// </summary>
        public void Select_KC600(int noList)
        {
            loading = true;
            kc600 = Util.listKC600[noList];

            gvSetpoints.Rows.Clear();

            foreach (DataModels.Setpoint setpoint in kc600.setPointsCfg)
            {
                int iRowId = gvSetpoints.Rows.Add();
                DataGridViewRow row = gvSetpoints.Rows[iRowId];
                row.Cells[COL_ID].Value = setpoint.instanceNb;
                row.Cells[COL_NAME].Value = setpoint.name;
                row.Cells[COL_DESC].Value = setpoint.description;
                row.Cells[COL_SETPOINT].Value = "---";
                row.Cells[COL_SEND].Value = Properties.Resources.Send;
            }

            actualValues = new ushort[gvSetpoints.Rows.Count];

            loading = false;
        }

        /// <summary>
        /// This handler runs on both CellValidated and CellEndEdit, so it can run twice for one
        /// edit. It only writes when the cell differs from the stored value, so the second run
        /// changes nothing.
        /// </summary>
        private void gvSetpoints_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (loading == false)
            {
                if (e.ColumnIndex == COL_NAME)
                {
                    // Finds the configuration entry from the row's ID cell, not from e.RowIndex,
                    // so the match stays correct if the grid is sorted by another column.
                    int setpointIndex = kc600.setPointsCfg.FindIndex(setpoint => setpoint.instanceNb == Convert.ToInt32(this.gvSetpoints[COL_ID, e.RowIndex].Value));
                    // An empty or null name is never saved; the else branch puts the stored name
                    // back in the cell.
                    if ((this.gvSetpoints[COL_NAME, e.RowIndex].Value != null) && (this.gvSetpoints[COL_NAME, e.RowIndex].Value.ToString() != string.Empty))
                    {
                        if (kc600.setPointsCfg[setpointIndex].name != gvSetpoints[COL_NAME, e.RowIndex].Value.ToString())
                        {
                            // A name taken by another BACnet object is refused, and the old name
                            // is restored. The return skips the configuration-changed flag.
                            if (kc600.IsNameUsedByAnotherBacnetObj(gvSetpoints[COL_NAME, e.RowIndex].Value.ToString()) == true)
                            {
                                MessageBox.Show(Properties.Resources.NameAlreadyUsedByObj);
                                gvSetpoints[COL_NAME, e.RowIndex].Value = kc600.setPointsCfg[setpointIndex].name;
                                return;
                            }
                            kc600.setPointsCfg[setpointIndex].name = gvSetpoints[COL_NAME, e.RowIndex].Value.ToString();
                            // Clearing useDefName marks the name as user-chosen.
                            kc600.setPointsCfg[setpointIndex].useDefName = false;
                            SetConfigurationChanged();
                        }
                    }
                    else
                    {
                        gvSetpoints[COL_NAME, e.RowIndex].Value = kc600.setPointsCfg[setpointIndex].name;
                    }
                }
                else if (e.ColumnIndex == COL_DESC)
                {
                    int setpointIndex = kc600.setPointsCfg.FindIndex(setpoint => setpoint.instanceNb == Convert.ToInt32(this.gvSetpoints[COL_ID, e.RowIndex].Value));
                    string new_description;
                    // Unlike a name, an empty description is allowed and is saved as an empty
                    // string.
                    if (gvSetpoints[COL_DESC, e.RowIndex].Value != null)
                    {
                        new_description = this.gvSetpoints[COL_DESC, e.RowIndex].Value.ToString();
                    }
                    else
                    {
                        new_description = string.Empty;
                    }
                    if (kc600.setPointsCfg[setpointIndex].description != new_description)
                    {
                        kc600.setPointsCfg[setpointIndex].description = new_description;
                        kc600.setPointsCfg[setpointIndex].useDefDescr = false;
                        SetConfigurationChanged();
                    }
                }
            }
        }

        /// <summary>
        /// Checks a typed setpoint as a 16-bit unsigned number no higher than MAX_SETPOINT_VALUE. A
        /// bad entry shows a message and resets the cell to "---" on light grey, and a good entry
        /// turns the cell white.
        /// </summary>
        private void gvSetpoints_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if ((loading == false) && (e.ColumnIndex == COL_SETPOINT) && (e.RowIndex > -1))
            {
                try
                {
                    ushort setpointValue;
                    // Convert.ToUInt16 throws on text, negative numbers or anything above 65535,
                    // and the catch below handles all of these. A value from 65001 to 65535
                    // parses, so it needs the explicit check that follows.
                    setpointValue = Convert.ToUInt16(this.gvSetpoints[COL_SETPOINT, e.RowIndex].Value.ToString());
                    if (setpointValue > MAX_SETPOINT_VALUE)
                    {
                        // loading is set before the cell is reset to "---", so the change does not
                        // call this handler again and show a second message.
                        this.loading = true;
                        MessageBox.Show(Properties.Resources.Setpoint_InvalidValue);
                        gvSetpoints[COL_SETPOINT, e.RowIndex].Value = "---";
                        gvSetpoints[COL_SETPOINT, e.RowIndex].Style.BackColor = System.Drawing.Color.LightGray;
                        loading = false;
                    }
                    else
                    {
                        gvSetpoints[COL_SETPOINT, e.RowIndex].Style.BackColor = System.Drawing.Color.White;
                    }
                }
                catch (Exception)
                {
                    this.loading = true;
                    MessageBox.Show(Properties.Resources.Setpoint_InvalidValue);
                    gvSetpoints[COL_SETPOINT, e.RowIndex].Value = "---";
                    gvSetpoints[COL_SETPOINT, e.RowIndex].Style.BackColor = System.Drawing.Color.LightGray;
                    loading = false;
                }
            }
        }

        /// <summary>
        /// Sends one row's setpoint value to the device when its Send button is clicked. If the
        /// cell still holds "---" or an error text, the ToUInt16 conversion throws and the
        /// invalid-value message is shown.
        /// </summary>
        private void gvSetpoints_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if ((e.ColumnIndex == COL_SEND) && (e.RowIndex >= 0) && (mainFormObj.UserCanChangeConfig == true))
                {
                    int bacnetId = Convert.ToInt32(this.gvSetpoints.Rows[e.RowIndex].Cells[COL_ID].Value);
                    ushort value = Convert.ToUInt16(this.gvSetpoints.Rows[e.RowIndex].Cells[COL_SETPOINT].Value.ToString());

                    // ChangeValue returns false only when the device's reply begins with character
                    // 0. In that case this cell shows State_Error, and the cell turns yellow on
                    // every path that gets past the call.
                    if (ChangeValue(bacnetId, value) == false)
                    {
                        this.loading = true;
                        this.gvSetpoints.Rows[e.RowIndex].Cells[COL_SETPOINT].Value = Properties.Resources.State_Error;
                        loading = false;
                    }

                    gvSetpoints[COL_SETPOINT, e.RowIndex].Style.BackColor = System.Drawing.Color.Yellow;
                }
            }
            catch (Exception)
            {
                MessageBox.Show(Properties.Resources.Setpoint_InvalidValue);
            }
        }

        /// <summary>
        /// Opens a connection, sends one binary write command and reads one reply. It returns false
        /// only when the reply's first character is 0. A failed connect, a failed send, an
        /// exception or any other reply returns true, and the first three also show a message.
        /// </summary>
        private bool ChangeValue(int bacnetId, ushort setpoint)
        {
            string IP_addr = kc600.commConfig.TransmitIPAddress;

            System.Net.Sockets.Socket s = TCPFunctions.ConnectSocket(IP_addr);
            if (s == null)
            {
                MessageBox.Show(Properties.Resources.AddKC600_ConnFailed);
                return true;
            }

            try
            {
                System.Collections.Generic.List<byte> command_byte = new System.Collections.Generic.List<byte>();
                // The command is 'b', 'o', space, the setpoint number, space, then the value as
                // two bytes with the high byte first. For example, the first setpoint (bacnetId
                // equal to Util.IDX_OF_FIRST_SETPOINT) set to 1000 (0x03E8) gives number 1 and
                // bytes 0x03, 0xE8.
                command_byte.Add(Convert.ToByte('b'));
                command_byte.Add(Convert.ToByte('o'));
                command_byte.Add(Convert.ToByte(' '));
                // Convert.ToByte throws if the computed number falls outside 0..255, and the catch
                // below reports that as a communication exception.
                command_byte.Add(Convert.ToByte(bacnetId - Util.IDX_OF_FIRST_SETPOINT + 1));
                command_byte.Add(Convert.ToByte(' '));
                command_byte.Add(Convert.ToByte(setpoint >> 8));
                command_byte.Add(Convert.ToByte(setpoint & 0X00FF));

                if (TCPFunctions.SocketByteSend(s, command_byte.ToArray()) == false)
                {
                    s.Disconnect(false);
                    MessageBox.Show(Properties.Resources.Comm_Error);
                    return true;
                }
                String value = TCPFunctions.SocketReceive(s);
                if ((value.Length > 0) && (value[0] == 0))
                {
                    s.Disconnect(false);
                    return false;
                }
                s.Disconnect(false);
                return true;
            }
            catch (Exception)
            {
                s.Disconnect(false);
                MessageBox.Show(Properties.Resources.Comm_Exception);
                return true;
            }
            finally
            {
                // Close runs on every path after the try, including after the Disconnect calls in
                // the branches.
                s.Close();
            }
        }

        /// <summary>
        /// Reads all setpoint values from the device in one request and writes them into the grid.
        /// The wait cursor is reset on each exit path.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            string IP_addr = kc600.commConfig.TransmitIPAddress;

            System.Net.Sockets.Socket s = TCPFunctions.ConnectSocket(IP_addr);
            if (s == null)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(Properties.Resources.AddKC600_ConnFailed);
                return;
            }

            try
            {
                string command = "read ls 00";
                if (TCPFunctions.SocketSend(s, command) == false)
                {
                    s.Disconnect(false);
                    this.Cursor = Cursors.Default;
                    MessageBox.Show(Properties.Resources.Comm_Exception);
                    return;
                }

                // The pause runs before the read, so the reply is expected to be complete by then.
                System.Threading.Thread.Sleep(500); //Let the mechanism do its job before asking for the CR

                byte[] bytesValue = new byte[256];
                int BytesRcv = TCPFunctions.SocketByteReceive(s, bytesValue);
                // The reply must hold two bytes per configured setpoint, in configuration order.
                // For 3 setpoints that means 6 bytes. Because this uses integer division, an odd
                // extra byte still passes the check.
                if (BytesRcv / 2 == kc600.setPointsCfg.Count)
                {
                    int no = 0;
                    for (int i = 0; i < BytesRcv; i += 2)
                    {
                        int j = 0;
                        bool found = false;
                        // Searches for the row by instance number, not by position, so values land
                        // on the right row even if the grid has been re-sorted.
                        foreach (DataGridViewRow row in gvSetpoints.Rows)
                        {
                            if (Convert.ToInt32(row.Cells[COL_ID].Value) == kc600.setPointsCfg[no].instanceNb)
                            {
                                found = true;
                                break;
                            }
                            j++;
                        }

                        if (found == true)
                        {
                            loading = true;

                            // Joins the pair with the high byte first: bytes 0x03 and 0xE8 give
                            // 1000. The result is at most 0xFFFF, so the ushort conversion cannot
                            // overflow.
                            ushort value = Convert.ToUInt16(bytesValue[i] << 8);
                            value += bytesValue[i + 1];
                            // Values above MAX_SETPOINT_VALUE are shown as State_Error on red, not
                            // as a number.
                            if (value <= MAX_SETPOINT_VALUE)
                            {
                                gvSetpoints.Rows[j].Cells[COL_SETPOINT].Value = value;
                                // Yellow marks a value that came from the device, the same color
                                // the Send path leaves behind.
                                gvSetpoints[COL_SETPOINT, j].Style.BackColor = System.Drawing.Color.Yellow;
                            }
                            else
                            {
                                gvSetpoints.Rows[j].Cells[COL_SETPOINT].Value = Properties.Resources.State_Error;
                                gvSetpoints[COL_SETPOINT, j].Style.BackColor = System.Drawing.Color.Red;
                            }

                            loading = false;
                        }
                        no++;
                    }
                }
                else
                {
                    // If the byte count is wrong, no values are trusted, and every row shows
                    // State_Error on red.
                    MessageBox.Show(Properties.Resources.Error_Nb_Rcv_Setpoints);
                    for (int i = 0; i < gvSetpoints.Rows.Count; i++)
                    {
                        loading = true;
                        gvSetpoints.Rows[i].Cells[COL_SETPOINT].Style.BackColor = System.Drawing.Color.Red;
                        gvSetpoints.Rows[i].Cells[COL_SETPOINT].Value = Properties.Resources.State_Error;
                        loading = false;
                    }
                }
                s.Disconnect(false);

                this.Cursor = Cursors.Default;
            }
            catch (Exception)
            {
                s.Disconnect(false);
                this.Cursor = Cursors.Default;
                MessageBox.Show(Properties.Resources.Comm_Exception);
            }
            finally
            {
                s.Close();
            }
        }

        /// <summary>
        /// Only the first change sets the flags and refreshes the main form's tree. Later edits
        /// find changeOccured already true and do nothing until something else clears it.
        /// </summary>
        private void SetConfigurationChanged()
        {
            if (kc600.changeOccured == false)
            {
                kc600.changeOccured = true;
                kc600.transmitOccured = 1;
                mainFormObj.UpdateKC600TreeDisplay();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The columns are added in the order ID, name, description, setpoint and send, which is
        /// the order the COL_ constants index. The setpoint column's five-character limit fits the
        /// largest allowed value, 65000.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Liste_Setpoints));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gvSetpoints = new System.Windows.Forms.DataGridView();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.ColID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDesc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSetpoint = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSend = new System.Windows.Forms.DataGridViewButtonColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gvSetpoints)).BeginInit();
            this.SuspendLayout();
            // 
            // gvSetpoints
            // 
            resources.ApplyResources(this.gvSetpoints, "gvSetpoints");
            this.gvSetpoints.AllowUserToAddRows = false;
            this.gvSetpoints.AllowUserToDeleteRows = false;
            this.gvSetpoints.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvSetpoints.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gvSetpoints.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvSetpoints.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColID,
            this.colName,
            this.colDesc,
            this.colSetpoint,
            this.colSend});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gvSetpoints.DefaultCellStyle = dataGridViewCellStyle2;
            this.gvSetpoints.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gvSetpoints.MultiSelect = false;
            this.gvSetpoints.Name = "gvSetpoints";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvSetpoints.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.gvSetpoints.RowHeadersVisible = false;
            this.gvSetpoints.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.gvSetpoints.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvSetpoints_CellContentClick);
            this.gvSetpoints.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvSetpoints_CellValidated);
            // Mono raises CellValidated before it commits the typed value; CellEndEdit runs the handler again after it.
            this.gvSetpoints.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvSetpoints_CellValidated);
            this.gvSetpoints.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvSetpoints_CellValueChanged);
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
            // ColID
            // 
            this.ColID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ColID.DefaultCellStyle = dataGridViewCellStyle4;
            this.ColID.FillWeight = 2F;
            resources.ApplyResources(this.ColID, "ColID");
            this.ColID.MaxInputLength = 4;
            this.ColID.Name = "ColID";
            this.ColID.ReadOnly = true;
            // 
            // colName
            // 
            this.colName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colName.DefaultCellStyle = dataGridViewCellStyle5;
            this.colName.FillWeight = 6F;
            resources.ApplyResources(this.colName, "colName");
            this.colName.MaxInputLength = 64;
            this.colName.Name = "colName";
            // 
            // colDesc
            // 
            this.colDesc.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colDesc.DefaultCellStyle = dataGridViewCellStyle6;
            this.colDesc.FillWeight = 15F;
            resources.ApplyResources(this.colDesc, "colDesc");
            this.colDesc.MaxInputLength = 255;
            this.colDesc.Name = "colDesc";
            // 
            // colSetpoint
            // 
            this.colSetpoint.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.LightGray;
            this.colSetpoint.DefaultCellStyle = dataGridViewCellStyle7;
            this.colSetpoint.FillWeight = 7F;
            resources.ApplyResources(this.colSetpoint, "colSetpoint");
            this.colSetpoint.MaxInputLength = 5;
            this.colSetpoint.Name = "colSetpoint";
            this.colSetpoint.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colSetpoint.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colSend
            // 
            this.colSend.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colSend.FillWeight = 3F;
            resources.ApplyResources(this.colSend, "colSend");
            this.colSend.Name = "colSend";
            // 
            // Liste_Setpoints
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.gvSetpoints);
            this.Name = "Liste_Setpoints";
            this.Load += new System.EventHandler(this.Liste_Setpoints_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvSetpoints)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
