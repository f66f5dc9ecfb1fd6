/*
 * Lets the user re-read the configuration stored on each checked controller and adopt it into the
 * workspace. The grid is filled from Util.listKC600 with one row per controller, keyed by
 * instanceNb. For each checked row, Refresh runs ReceiveFile, which does a one-byte TCP handshake
 * and then fetches the file over FTP into TEMP_DIR as cfgDownloaded.xml. The click handler parses
 * that file, checks it with CompareFiles, renames it KC600_<instanceNb>.xml and enables the row's
 * Update button. Update then swaps the file into Util.listKC600 and the workspace folder, so these
 * steps must run in this order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Net.Sockets;
using System.IO;
using System.Threading;

namespace KCF600
{
    public class RefreshKC600 : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridView gvKC600List;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.ContextMenuStrip menuSelect;
        private System.Windows.Forms.ToolStripMenuItem miSelectAll;
        private System.Windows.Forms.ToolStripMenuItem miDeselectAll;
        MainForm mainFormObj;										// Link with main form object
        /// <summary>
        /// These are the grid rows. Status is assigned on these class objects, which the bound
        /// array also holds, so each assignment followed by a grid Refresh shows the new text.
        /// </summary>
        List<KC600GridViewData> data;								// Data list to be displayed in the dataGridView
        /// <summary>
        /// Scratch folder next to the executable. It is emptied on load and at the start of each
        /// refresh, and it holds the downloaded files until Update moves them.
        /// </summary>
        string TEMP_DIR = Application.StartupPath + "\\TEMP";

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RefreshKC600));
            this.gvKC600List = new System.Windows.Forms.DataGridView();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.menuSelect = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.miDeselectAll = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.gvKC600List)).BeginInit();
            this.menuSelect.SuspendLayout();
            this.SuspendLayout();
            // 
            // gvKC600List
            // 
            this.gvKC600List.AllowUserToAddRows = false;
            this.gvKC600List.AllowUserToDeleteRows = false;
            this.gvKC600List.AllowUserToResizeRows = false;
            this.gvKC600List.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gvKC600List.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvKC600List.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.gvKC600List, "gvKC600List");
            this.gvKC600List.MultiSelect = false;
            this.gvKC600List.Name = "gvKC600List";
            this.gvKC600List.RowHeadersVisible = false;
            this.gvKC600List.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvKC600List.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvKC600List_CellContentClick);
            this.gvKC600List.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gvKC600List_MouseClick);
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = System.Drawing.SystemColors.Control;
            this.btnRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnRefresh, "btnRefresh");
            this.btnRefresh.Image = global::KCF600.Properties.Resources.refresh;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // menuSelect
            // 
            this.menuSelect.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miSelectAll,
            this.miDeselectAll});
            this.menuSelect.Name = "cmsSelect";
            resources.ApplyResources(this.menuSelect, "menuSelect");
            // 
            // miSelectAll
            // 
            this.miSelectAll.Name = "miSelectAll";
            resources.ApplyResources(this.miSelectAll, "miSelectAll");
            this.miSelectAll.Click += new System.EventHandler(this.miSelectAll_Click);
            // 
            // miDeselectAll
            // 
            this.miDeselectAll.Name = "miDeselectAll";
            resources.ApplyResources(this.miDeselectAll, "miDeselectAll");
            this.miDeselectAll.Click += new System.EventHandler(this.miDeselectAll_Click);
            // 
            // RefreshKC600
            // 
            this.AcceptButton = this.btnRefresh;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.gvKC600List);
            this.MaximizeBox = false;
            this.Name = "RefreshKC600";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RefreshKC600_FormClosing);
            this.Load += new System.EventHandler(this.RefreshKC600_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvKC600List)).EndInit();
            this.menuSelect.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
        public RefreshKC600(MainForm _main)
        {
            InitializeComponent();
            // The main form is kept so its tree view can be rebuilt after a refresh or update, and
            // so it can be brought forward when this form closes.
            mainFormObj = _main;
            if (Properties.Settings.Default.clientName == "Braretix")
            {
                this.Icon = Properties.Resources.BraretixLON;
            }
            else
            {
                this.Icon = Properties.Resources.Logo_Taldelio;
            }
            ToolTip tt = new ToolTip();
            tt.SetToolTip(this.btnRefresh, Properties.Resources.Refresh_btnToolTip);
        }
        /// <summary>
        /// Load workspace KC600s call fill KC600 list
        /// </summary>
        private void RefreshKC600_Load(Object sender, EventArgs e)
        {
            if (!Directory.Exists(TEMP_DIR))
            {
                Directory.CreateDirectory(TEMP_DIR);
            }
            // Files left from an earlier session are cleared before the grid is built, so a stale
            // KC600_<n>.xml cannot be taken for a fresh download.
            DeleteTempFiles();
            FillKC600List();
        }
        /// <summary>
        /// Fill the listView with active KC600s
        /// </summary>
        private void FillKC600List()
        {
            data = new List<KC600GridViewData>();
            foreach (DataModels.objKC600_Config kc600 in Util.listKC600)
            {
                // Hidden column 1 holds the controller's instanceNb, by which later steps find it in
                // Util.listKC600: its position there changes when an update re-sorts the list.
                data.Add(new KC600GridViewData(false, (int)kc600.instanceNb, kc600.name, "--"));
            }
            // Binding creates columns 0 to 3 from the row type: checkbox, instanceNb, name and
            // status. The button column added next becomes column 4, the index every handler uses.
            gvKC600List.DataSource = data.ToArray();
            DataGridViewDisableButtonColumn updateButton = new DataGridViewDisableButtonColumn();
            updateButton.HeaderText = Properties.Resources.Refresh_Update;
            updateButton.Name = "colUpdate";
            updateButton.FillWeight = 3;
            gvKC600List.Columns.Add(updateButton);
            // Among the visible columns, widths share the space in the ratio 1:10:8:3; for
            // example, the name column gets 10 of 22 parts.
            gvKC600List.Columns[0].FillWeight = 1;
            gvKC600List.Columns[1].Visible = false;
            gvKC600List.Columns[2].FillWeight = 10;
            gvKC600List.Columns[3].FillWeight = 8;
            gvKC600List.Columns[4].FillWeight = 3;
            gvKC600List.Columns[0].HeaderText = "";
            gvKC600List.Columns[1].HeaderText = "instanceNb";
            // The header of the name column depends on the client setting and, for one client, on
            // the language setting; the other headers come from resources.
            if (Properties.Settings.Default.clientName == "Braretix")
            {
                if (Properties.Settings.Default.app_language == "English")
                {
                    gvKC600List.Columns[2].HeaderText = "ECB Light Controllers";
                }
                else
                {
                    gvKC600List.Columns[2].HeaderText = "Contrôleurs d'éclairage ECB";
                }
                
            }
            else
            {
                gvKC600List.Columns[2].HeaderText = "KC600";
            }
            gvKC600List.Columns[3].HeaderText = Properties.Resources.Refresh_Status;
            gvKC600List.Columns[2].ReadOnly = true;
            gvKC600List.Columns[3].ReadOnly = true;
            // Disable all buttons
            DataGridViewDisableButtonCell buttonCell;
            // Every button starts disabled; Refresh enables a row's button only after a valid
            // download for that row.
            for (int i = 0; i < gvKC600List.Rows.Count; i++)
            {
                buttonCell = (DataGridViewDisableButtonCell)gvKC600List.Rows[i].Cells[4];
                buttonCell.Value = Properties.Resources.Refresh_Update;
                buttonCell.Enabled = false;
            }
        }
        /// <summary>
        /// refresh button, receive the config file from the selected panels
        /// </summary>
        private void btnRefresh_Click(Object sender, EventArgs e)
        {
            try
            {
                // Setting cursor type
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // Send for all checked KC600
                // Refresh dataGridView
                ResetDisplay();
                // Rows are handled one after another on the UI thread, and each status change is
                // repainted right away so progress shows while the next controller is contacted.
                foreach (DataGridViewRow row in gvKC600List.Rows)
                {
                    DataGridViewCheckBoxCell checkCell = (DataGridViewCheckBoxCell)row.Cells[0];
                    // Rows whose check cell is false are skipped and keep the "--" status set by
                    // the reset above.
                    if ((Boolean)checkCell.Value == true)
                    {
                        int idxListKC600 = Util.listKC600.FindIndex(kc600 => kc600.instanceNb == Convert.ToInt32(row.Cells[1].Value));
                        data[row.Index].Status = Properties.Resources.Refresh_Processing;
                        gvKC600List.Refresh();
                        // ReceiveFile returns 0 on success, 1 when no socket could be opened, 2
                        // for a failed or wrong handshake, 3 when FTP does not connect, and 4 when
                        // an exception interrupted the exchange.
                        int retValueReceive = ReceiveFile(idxListKC600);
                        // No error, continue, compare listKC600[idxListKC600].cfg with cfgDownloaded.xml
                        if (retValueReceive == 0)
                        {
                            DataModels.objKC600_Config newCfg = new DataModels.objKC600_Config();
                            // Parsing fills newCfg and returns either an empty string on success
                            // or an error message. The only message tolerated is the name-taken
                            // one, and only when the downloaded name equals this controller's
                            // current name.
                            string retValue = Util.ParseKC600Config(newCfg, TEMP_DIR + "\\cfgDownloaded.xml");
                            // Verify if name is the same, verify if name is not already taken only if name is different
                            if (retValue == string.Empty || (retValue == Properties.Resources.ReadCfg_NameTaken && newCfg.name == Util.listKC600[idxListKC600].name))
                            {
                                // name is the same or the new name is still available
                                // Verify modbus ID
                                if (newCfg.instanceNb != Util.listKC600[idxListKC600].instanceNb)
                                {    // Different modbus id error
                                    // A file reporting another instanceNb is rejected, because the
                                    // update path finds both the temp file and the list entry by
                                    // that number.
                                    MessageBox.Show(Properties.Resources.Refresh_DiffInst + newCfg.instanceNb.ToString() + ".",
                                        Properties.Resources.Refresh_InvalidFile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    data[row.Index].Status = Properties.Resources.Refresh_InvalidFile;
                                    gvKC600List.Refresh();
                                    File.Delete(TEMP_DIR + "\\cfgDownloaded.xml");
                                    continue;
                                }
                                // Know that the name and modbus id is the same
                                if (CompareFiles(newCfg, idxListKC600) == true)
                                {  // The two configFiles are different, need to propose update
                                    // On a difference, the file is renamed to
                                    // KC600_<instanceNb>.xml and that number goes into the
                                    // button's Tag, which the Update click reads.
                                    data[row.Index].Status = Properties.Resources.Refresh_DifferentFiles;
                                    // Enable update button & Tag button with instanceNb
                                    DataGridViewDisableButtonCell buttonCell = (DataGridViewDisableButtonCell)row.Cells[4];
                                    buttonCell.Enabled = true;
                                    buttonCell.Tag = newCfg.instanceNb;
                                    gvKC600List.Refresh();
                                    // File.Move throws when the target exists, so any earlier copy
                                    // for this number is removed first.
                                    File.Delete(TEMP_DIR + "\\KC600_" + newCfg.instanceNb.ToString() + ".xml");
                                    File.Move(TEMP_DIR + "\\cfgDownloaded.xml", TEMP_DIR + "\\" + "KC600_" + newCfg.instanceNb.ToString() + ".xml");
                                    File.Delete(TEMP_DIR + "\\cfgDownloaded.xml");
                                }
                                else
                                {   // No modification to configurations
                                    // With no differences the Update button is still enabled, and
                                    // transmitOccured on the stored entry is reset to 0.
                                    data[row.Index].Status = Properties.Resources.Refresh_NoDiff;
                                    // Force transmit, set occured to 0 
                                    Util.listKC600[idxListKC600].transmitOccured = 0;
                                    // Enable update button & Tag button with instanceNb
                                    DataGridViewDisableButtonCell buttonCell = (DataGridViewDisableButtonCell)row.Cells[4];
                                    buttonCell.Enabled = true;
                                    buttonCell.Tag = newCfg.instanceNb;
                                    gvKC600List.Refresh();
                                    File.Move(TEMP_DIR + "\\cfgDownloaded.xml", TEMP_DIR + "\\" + "KC600_" + newCfg.instanceNb.ToString() + ".xml");
                                    File.Delete(TEMP_DIR + "\\cfgDownloaded.xml");
                                }
                            }
                            else
                            {       // Invalid Config file error
                                // Any other parse message is shown as it is, and the download is
                                // discarded.
                                MessageBox.Show(retValue, Properties.Resources.Refresh_InvalidFile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                data[row.Index].Status = Properties.Resources.Refresh_InvalidFile;
                                gvKC600List.Refresh();
                                File.Delete(TEMP_DIR + "\\cfgDownloaded.xml");
                                continue;
                            }
                        }
                        else
                        {
                            // Failure codes only set the row status and move on to the next
                            // checked row. Codes 1 to 3 leave no download behind, because the file
                            // is written only after the handshake.
                            if (retValueReceive == 1)         // Connect error
                            {
                                data[row.Index].Status = Properties.Resources.Refresh_ConnectFail;
                                gvKC600List.Refresh();
                                continue;
                            }
                            else if (retValueReceive == 2)    // Communication Error
                            {
                                data[row.Index].Status = Properties.Resources.Refresh_CommError;
                                gvKC600List.Refresh();
                                continue;
                            }
                            else if (retValueReceive == 3)     // FTP error
                            {
                                data[row.Index].Status = Properties.Resources.Refresh_FTPError;
                                gvKC600List.Refresh();
                                continue;
                            }
                            else if (retValueReceive == 4)     // Exception
                            {
                                data[row.Index].Status = Properties.Resources.Refresh_Exception;
                                gvKC600List.Refresh();
                                if (File.Exists(TEMP_DIR + "\\cfgDownloaded.xml")) File.Delete(TEMP_DIR + "\\cfgDownloaded.xml");
                                continue;
                            }
                            else
                            {                                   // Unknown return Value error
                                // Any other code leaves the status as reset and only removes a
                                // leftover download.
                                if (File.Exists(TEMP_DIR + "\\cfgDownloaded.xml")) File.Delete(TEMP_DIR + "\\cfgDownloaded.xml");
                            }
                        }
                    }
                }
                // The tree is rebuilt once, after all checked rows, not once per row.
                mainFormObj.UpdateTreeView();
                this.Cursor = Cursors.Default;
            }
            catch (Exception)
            {
                // An exception here stops the remaining rows; statuses already set stay on screen.
                this.Cursor = Cursors.Default;
                MessageBox.Show(Properties.Resources.Refresh_Exception);
            }
        }
        /// <summary>
        /// receive cfgCurrent.xml config file from the connected KC600
        /// </summary>
        private int ReceiveFile(int idxListKC600)
        {
            // Establish TCP link with KC600
            string ipAddrTransmit = Util.listKC600[idxListKC600].commConfig.ipAddrTransmit[0].ToString() + "." +
                Util.listKC600[idxListKC600].commConfig.ipAddrTransmit[1].ToString() + "." +
                Util.listKC600[idxListKC600].commConfig.ipAddrTransmit[2].ToString() + "." +
                Util.listKC600[idxListKC600].commConfig.ipAddrTransmit[3].ToString();
            // ipAddrTransmit is the dotted text of the four stored octets. A null socket from the
            // connect call is reported as code 1 before the try block, so the finally below never
            // handles a null socket.
            Socket socketObj = TCPFunctions.ConnectSocket(ipAddrTransmit);
            // Counts handshake polls; the loop below gives up after five.
            Int32 timeout = 0;
            // Declared here so that the catch can end a download that failed half-way.
            FTPLib.FTP ftpLink = null;
            // Exception, cannot send file
            if (socketObj == null)
            {
                return 1; // Error Code 1
            }
            try
            {
                // Slect the config file on the KC600
                byte[] rBytesMessage = new byte[1];
                // Handshake: byte 0x01 asks the controller to select its config file, then the
                // code waits 750 ms before polling.
                rBytesMessage[0] = 0x01;
                string message = System.Text.Encoding.ASCII.GetString(rBytesMessage);
                if (!TCPFunctions.SocketSend(socketObj, message))
                {
                    socketObj.Disconnect(false);
                    return 2; // Error Code 2
                }
                System.Threading.Thread.Sleep(750);
                // Send 2 to verify selection is active
                do
                {
                    rBytesMessage[0] = 0x02;
                    message = System.Text.Encoding.ASCII.GetString(rBytesMessage);
                    if (!TCPFunctions.SocketSend(socketObj, message))
                    {
                        socketObj.Disconnect(false);
                        return 2; // Error Code 2
                    }
                    // Each poll sends 0x02 and, 400 ms later, expects a one-byte reply. 0x02 means
                    // ready and 0x01 means keep waiting; any other byte or a longer reply ends
                    // with code 2.
                    System.Threading.Thread.Sleep(400);
                    // Read message -- Mode
                    string rString = TCPFunctions.SocketReceive(socketObj);
                    rBytesMessage = System.Text.ASCIIEncoding.ASCII.GetBytes(rString.ToCharArray());
                    if ((rBytesMessage.Length != 1) || ((rBytesMessage[0] != 0x02) && (rBytesMessage[0] != 0x01)))
                    {
                        socketObj.Disconnect(false);
                        // no return value
                        return 2;
                    }
                    timeout++;
                } while ((rBytesMessage[0] != 0x02) && (timeout < 5));
                // Five 0x01 replies in a row, roughly five times 400 ms after the first wait, end
                // here with code 2.
                if (rBytesMessage[0] != 0x02)
                {
                    socketObj.Disconnect(false);
                    // no return value
                    return 2;
                }
                // Download the file 
                ftpLink = new FTPLib.FTP();
                ftpLink.Connect(ipAddrTransmit, "ftp", "ftp");
                if (ftpLink.IsConnected)
                {
                    // The controller's cfgCurrent.xml is written to TEMP_DIR as cfgDownloaded.xml.
                    // DoDownload is called until it returns 0 or less, which is taken as the end
                    // of the transfer.
                    ftpLink.OpenDownload("cfgCurrent.xml", TEMP_DIR + "\\cfgDownloaded.xml", false);
                    do { } while (ftpLink.DoDownload() > 0);
                    ftpLink.Disconnect();
                }
                else
                {
                    socketObj.Disconnect(false);
                    // no return value
                    return 3;
                }
                // Byte 0x03 ends the exchange after the download, and code 0 follows whatever its
                // send returns.
                rBytesMessage[0] = 0x03;
                message = System.Text.Encoding.ASCII.GetString(rBytesMessage);
                TCPFunctions.SocketSend(socketObj, message);
                socketObj.Disconnect(false);
                return 0;
            }
            catch (Exception)
            {
                // On an exception, the FTP link (if one was created) and the socket are
                // disconnected and code 4 is returned. The finally block closes the socket on
                // every path that reached the try.
                this.Cursor = Cursors.Default;
                if (ftpLink != null)
                    ftpLink.Disconnect();
                socketObj.Disconnect(false);
                return 4; // Error code 4
            }
            finally
            {
                socketObj.Close();
            }
        }
        /// <summary>
        /// Compare selected KC600.cfg file with the downloaded one 
        /// </summary>
        /// <returns>true in case the files are different | false in case the files are identical</returns>
        private bool CompareFiles(DataModels.objKC600_Config configKC600, int idxListKC600)
        {
            // Returns true as soon as a difference is found: first in name or description, then in
            // the item counts of the five config lists.
            if ((Util.listKC600[idxListKC600].name != configKC600.name) || (Util.listKC600[idxListKC600].description != configKC600.description))
            {
                return true;
            }
            // cfg max number of XX
            if ((Util.listKC600[idxListKC600].inputCfg.Count != configKC600.inputCfg.Count) ||
                (Util.listKC600[idxListKC600].outputCfg.Count != configKC600.outputCfg.Count) ||
                (Util.listKC600[idxListKC600].cardsCfg.Count != configKC600.cardsCfg.Count) ||
                (Util.listKC600[idxListKC600].kamInputCfg.Count != configKC600.kamInputCfg.Count) ||
                (Util.listKC600[idxListKC600].lampOutsCfg.Count != configKC600.lampOutsCfg.Count))
            {
                return true;
            }
            // The card lists are equal in length by now, so indexing both is in range. Only
            // modbusID and card type are compared per card, and the other lists are checked by
            // count alone; for example, a changed input setting with equal counts returns false.
            for (int j = 0; j < configKC600.cardsCfg.Count; j++)     // Verify cards ModbusId and DipSwitch cfg
            {
                if ((configKC600.cardsCfg[j].modbusID != Util.listKC600[idxListKC600].cardsCfg[j].modbusID) ||
                    (configKC600.cardsCfg[j].typeOfCardKC6XX != Util.listKC600[idxListKC600].cardsCfg[j].typeOfCardKC6XX))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Reset dataGridView checkBox, update (delete temp config files)
        /// </summary>
        private void ResetDisplay()
        {
            // Delete files from temp directory
            DeleteTempFiles();
            // Reset dataGridView buttons
            DataGridViewDisableButtonCell buttonCell;
            // Every row goes back to status "--" with its button disabled, so no Update can pick
            // up a file from the previous run.
            foreach (DataGridViewRow row in gvKC600List.Rows)
            {
                data[row.Index].Status = "--";
                buttonCell = (DataGridViewDisableButtonCell)row.Cells[4];
                buttonCell.Enabled = false;
            }
            gvKC600List.Refresh();
        }
        /// <summary>
        /// Empty the temp directory
        /// </summary>
        private void DeleteTempFiles()
        {
            if (!Directory.Exists(TEMP_DIR))
            {
                Directory.CreateDirectory(TEMP_DIR);
            }
            // Only files are deleted; subfolders of TEMP_DIR stay.
            string[] files = Directory.GetFiles(TEMP_DIR);
            foreach (string i in files)
            {
                File.Delete(i);
            }
        }
        private void gvKC600List_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Verify if clicked on Update button
                if ((e.ColumnIndex == 4) && (e.RowIndex >= 0))
                {
                    // Header clicks (row -1) and other columns are filtered out above, and the
                    // cast relies on column 4 being the added button column.
                    DataGridViewDisableButtonCell buttonCell = (DataGridViewDisableButtonCell)gvKC600List[e.ColumnIndex, e.RowIndex];
                    if (buttonCell.Enabled == true)
                    {
                        // Refresh set Tag to the downloaded instanceNb, which equals the stored
                        // one, so both the temp file and the list entry are found by it.
                        int newFileInstanceNb = Convert.ToInt32(buttonCell.Tag);
                        int idxListKC600 = Util.listKC600.FindIndex(delegate(DataModels.objKC600_Config cfgKC600) { return (cfgKC600.instanceNb == newFileInstanceNb); });

                        DataModels.objKC600_Config tempKC600_object = new DataModels.objKC600_Config();
                        // The renamed file is parsed again into a fresh object. Here only an empty
                        // result counts as success, unlike the name-taken allowance during
                        // Refresh.
                        string retValue = Util.ParseKC600Config(tempKC600_object, TEMP_DIR + "\\" + "KC600_" + buttonCell.Tag + ".xml");
                        if (retValue == string.Empty)
                        {
                            // Delete old File, add new object                              
                            if (File.Exists(KCF600.Properties.Settings.Default.Workspaces_dir
                                            + Properties.Settings.Default.current_workspace + "\\KC600_" + Util.listKC600[idxListKC600].instanceNb.ToString() + ".xml")) // true if panel is from another workspace
                            {
                                // The controller's file in the current workspace folder is removed
                                // before the new one is moved there, because File.Move will not
                                // overwrite.
                                File.Delete(KCF600.Properties.Settings.Default.Workspaces_dir
                                            + Properties.Settings.Default.current_workspace + "\\KC600_" + Util.listKC600[idxListKC600].instanceNb.ToString() + ".xml");
                            }
                            // The new entry is appended at the end, so other controllers'
                            // positions in the list shift.
                            Util.listKC600.RemoveAt(idxListKC600);
                            Util.listKC600.Add(tempKC600_object);
                            File.Move(TEMP_DIR + "\\KC600_" + newFileInstanceNb.ToString() + ".xml",
                                KCF600.Properties.Settings.Default.Workspaces_dir + Properties.Settings.Default.current_workspace + "\\KC600_" + newFileInstanceNb.ToString() + ".xml");

                            // The status is written through the cell, which sets it on the bound
                            // row object.
                            gvKC600List.Rows[e.RowIndex].Cells[3].Value = Properties.Resources.Refresh_UpdateSuccess;
                            tempKC600_object.transmitOccured = 0;
                            mainFormObj.UpdateTreeView();
                        }
                        else
                        {       // Invalid Config file error (next time refresh will enable update)   
                            MessageBox.Show(retValue, Properties.Resources.Refresh_InvalidFile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            gvKC600List.Rows[e.RowIndex].Cells[3].Value = Properties.Resources.Refresh_UpdateFailed;
                        }
                        // The button is disabled after success or failure, so another Update needs
                        // a new Refresh.
                        buttonCell.Enabled = false;
                    }
                }
            }
            catch (Exception error)
            {
                // Any exception is shown in full, stack trace included.
                MessageBox.Show(error.ToString());
            }
        }
        private void RefreshKC600_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing brings the main form forward and disposes this form.
            mainFormObj.BringToFront();
            base.Dispose();
        }

        private void miSelectAll_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in this.gvKC600List.Rows)
            {
                // Setting the cell values directly checks every row, and Refresh then reads those
                // values through the check cell.
                row.Cells[0].Value = true;
            }
        }

        private void miDeselectAll_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in this.gvKC600List.Rows)
            {
                row.Cells[0].Value = false;
            }
        }

        private void gvKC600List_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // The context menu opens at the click point, given in the grid's own coordinates.
                menuSelect.Show(gvKC600List, new Point(e.X, e.Y));
            }
        }
    }
}
