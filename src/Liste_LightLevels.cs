/*
 * Shows one KC600's configured light levels in a grid. Select_KC600 must run first, since it sets
 * kc600, which the edit handler and refresh both use. Name and description edits are written back
 * into kc600.lightLevelsCfg and flag the configuration as changed. Refresh reads live levels over
 * TCP into the read-only level column.
 */
using System;
using System.Windows.Forms;
using KCF600.Properties;

namespace KCF600
{
    public partial class Liste_LightLevels : UserControl
    {
        /// <summary>
        /// Used for the edit-permission check and to refresh the tree after the first change.
        /// </summary>
        private MainForm mainFormObj;
        private DataModels.objKC600_Config kc600;
        /// <summary>
        /// True while Select_KC600 fills the grid, so CellValueChanged ignores those programmatic
        /// writes.
        /// </summary>
        private bool loading;
        /// <summary>
        /// Column indexes follow the order the columns are added to gvLevels.
        /// </summary>
        private const int COL_ID = 0;
        private const int COL_NAME = 1;
        private const int COL_DESC = 2;
        private const int COL_LEVEL = 3;

        public Liste_LightLevels(MainForm _main)
        {
            InitializeComponent();
            mainFormObj = _main;
        }

        private void Liste_LightLevels_Load(object sender, EventArgs e)
        {
            // Only editing is blocked; refresh still works.
            if (mainFormObj.UserCanChangeConfig == false)
            {
                this.gvLevels.ReadOnly = true;
            }
        }

        /// <summary>
        /// Lists the light levels of a KC600; the level stays "---" until a refresh reads it.
        /// </summary>
        /// <param name="noList">Index in Util.listKC600</param>
        public void Select_KC600(int noList)
        {
            // Set before clearing and adding rows, because both raise CellValueChanged.
            loading = true;
            kc600 = Util.listKC600[noList];

            gvLevels.Rows.Clear();

            foreach (DataModels.LightLevel level in kc600.lightLevelsCfg)
            {
                int iRowId = gvLevels.Rows.Add();
                DataGridViewRow row = gvLevels.Rows[iRowId];
                row.Cells[COL_ID].Value = level.instanceNb;
                row.Cells[COL_NAME].Value = level.name;
                row.Cells[COL_DESC].Value = level.description;
                // Placeholder until a refresh reads the real level.
                row.Cells[COL_LEVEL].Value = "---";
            }

            loading = false;
        }

        // CellValueChanged rather than CellValidated: Mono raises CellValidated before it commits
        // the edited value, so the handler would still see the old name there.
        private void gvLevels_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // A negative row index is the header row and is ignored.
            if ((loading == false) && (e.RowIndex >= 0))
            {
                if (e.ColumnIndex == COL_NAME)
                {
                    // The row is matched to its configuration entry by the instance number in the
                    // ID column, not by row position.
                    int levelIndex = kc600.lightLevelsCfg.FindIndex(level => level.instanceNb == Convert.ToInt32(this.gvLevels[COL_ID, e.RowIndex].Value));
                    if ((this.gvLevels[COL_NAME, e.RowIndex].Value != null) && (this.gvLevels[COL_NAME, e.RowIndex].Value.ToString() != string.Empty))
                    {
                        if (kc600.lightLevelsCfg[levelIndex].name != gvLevels[COL_NAME, e.RowIndex].Value.ToString())
                        {
                            // A name already used by another object is refused and the old name is restored.
                            if (kc600.IsNameUsedByAnotherBacnetObj(gvLevels[COL_NAME, e.RowIndex].Value.ToString()) == true)
                            {
                                MessageBox.Show(Resources.NameAlreadyUsedByObj);
                                // Writing the old name back raises this handler again, but the
                                // value then equals the stored name, so nothing more happens.
                                gvLevels[COL_NAME, e.RowIndex].Value = kc600.lightLevelsCfg[levelIndex].name;
                                return;
                            }
                            kc600.lightLevelsCfg[levelIndex].name = gvLevels[COL_NAME, e.RowIndex].Value.ToString();
                            // Marks the name as user-set.
                            kc600.lightLevelsCfg[levelIndex].useDefName = false;
                            SetConfigurationChanged();
                        }
                    }
                    else
                    {
                        // An empty or null name is refused by restoring the stored one.
                        gvLevels[COL_NAME, e.RowIndex].Value = kc600.lightLevelsCfg[levelIndex].name;
                    }
                }
                else if (e.ColumnIndex == COL_DESC)
                {
                    int levelIndex = kc600.lightLevelsCfg.FindIndex(level => level.instanceNb == Convert.ToInt32(this.gvLevels[COL_ID, e.RowIndex].Value));
                    // Unlike the name, a cleared description is accepted and stored as an empty
                    // string.
                    string new_description = string.Empty;
                    if (gvLevels[COL_DESC, e.RowIndex].Value != null)
                    {
                        new_description = this.gvLevels[COL_DESC, e.RowIndex].Value.ToString();
                    }
                    if (kc600.lightLevelsCfg[levelIndex].description != new_description)
                    {
                        kc600.lightLevelsCfg[levelIndex].description = new_description;
                        kc600.lightLevelsCfg[levelIndex].useDefDescr = false;
                        SetConfigurationChanged();
                    }
                }
            }
        }

        /// <summary>
        /// Reads the light levels with "read ll 00": 2 bytes big-endian per level, in list order.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            System.Net.Sockets.Socket s = TCPFunctions.ConnectSocket(kc600.commConfig.TransmitIPAddress);
            if (s == null)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(Resources.AddKC600_ConnFailed);
                return;
            }

            try
            {
                // With 2 bytes per level, this buffer holds at most 128 levels.
                byte[] bytesValue = new byte[256];
                int BytesRcv = 0;
                if (TCPFunctions.SocketSend(s, "read ll 00") == true)
                {
                    BytesRcv = TCPFunctions.SocketByteReceive(s, bytesValue);
                }
                s.Disconnect(false);
                this.Cursor = Cursors.Default;

                // Example: 4 configured levels need exactly 8 bytes; any other count marks every
                // row as an error in red.
                if ((BytesRcv % 2 == 0) && (BytesRcv / 2 == kc600.lightLevelsCfg.Count))
                {
                    // Assumes grid rows are in lightLevelsCfg order, as Select_KC600 adds them.
                    for (int i = 0; i < gvLevels.Rows.Count; i++)
                    {
                        // Big-endian pair: bytes 0x01, 0x2C give 256 + 44 = 300.
                        gvLevels[COL_LEVEL, i].Value = (bytesValue[2 * i] << 8) + bytesValue[2 * i + 1];
                        gvLevels[COL_LEVEL, i].Style.BackColor = System.Drawing.Color.Yellow;
                    }
                }
                else
                {
                    for (int i = 0; i < gvLevels.Rows.Count; i++)
                    {
                        gvLevels[COL_LEVEL, i].Value = Resources.State_Error;
                        gvLevels[COL_LEVEL, i].Style.BackColor = System.Drawing.Color.Red;
                    }
                    MessageBox.Show(Resources.Error_Nb_Rcv_LightLevels);
                }
            }
            catch (Exception)
            {
                // After an exception the socket is closed instead of disconnected.
                s.Close();
                this.Cursor = Cursors.Default;
                MessageBox.Show(Resources.Comm_Exception);
            }
        }

        /// <summary>
        /// Only the first change sets the flags and redraws the tree; later edits find
        /// changeOccured already true.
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
    }
}
