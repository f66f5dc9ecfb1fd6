/*
 * A user control that shows one read-only grid of version information for a chosen KC600
 * configuration: a row for the device software, a row for its BSP firmware, then one row per
 * extension card with its type label, Modbus address and software version. The constructor builds
 * the grid, and Select_Versions refills it from Util.listKC600 each time it is called. Row labels
 * depend on the clientName and app_language settings.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace KCF600
{
    public class Versions : UserControl
    {
        private IContainer components;
        private DataGridView gvVersions;
        private DataGridViewTextBoxColumn ColCardType;
        private DataGridViewTextBoxColumn colAddress;
        private DataGridViewTextBoxColumn colVersion;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The three columns fill the width by FillWeight 10, 3 and 7, so out of 20 parts the type
        /// takes half, the address 15% and the version 35%.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Versions));
            DataGridViewCellStyle cellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle6 = new DataGridViewCellStyle();

            this.gvVersions = new DataGridView();
            this.ColCardType = new DataGridViewTextBoxColumn();
            this.colAddress = new DataGridViewTextBoxColumn();
            this.colVersion = new DataGridViewTextBoxColumn();

            ((System.ComponentModel.ISupportInitialize)(this.gvVersions)).BeginInit();
            this.SuspendLayout();
            
            // gvVersions
            this.gvVersions.AllowUserToAddRows = false;
            this.gvVersions.AllowUserToDeleteRows = false;
            this.gvVersions.AllowUserToResizeRows = false;
            cellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle1.BackColor = SystemColors.Control;
            cellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            cellStyle1.ForeColor = SystemColors.WindowText;
            cellStyle1.SelectionBackColor = SystemColors.Highlight;
            cellStyle1.SelectionForeColor = SystemColors.HighlightText;
            cellStyle1.WrapMode = DataGridViewTriState.True;
            this.gvVersions.ColumnHeadersDefaultCellStyle = cellStyle1;
            this.gvVersions.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvVersions.Columns.AddRange(new DataGridViewColumn[] { this.ColCardType, this.colAddress, this.colVersion });
            cellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle2.BackColor = SystemColors.Window;
            cellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            cellStyle2.ForeColor = SystemColors.ControlText;
            cellStyle2.SelectionBackColor = SystemColors.Highlight;
            cellStyle2.SelectionForeColor = SystemColors.HighlightText;
            cellStyle2.WrapMode = DataGridViewTriState.False;
            this.gvVersions.DefaultCellStyle = cellStyle2;
            resources.ApplyResources(this.gvVersions, "gvVersions");
            this.gvVersions.MultiSelect = false;
            this.gvVersions.Name = "gvVersions";
            cellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle3.BackColor = SystemColors.Control;
            cellStyle3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            cellStyle3.ForeColor = SystemColors.WindowText;
            cellStyle3.SelectionBackColor = SystemColors.Highlight;
            cellStyle3.SelectionForeColor = SystemColors.HighlightText;
            cellStyle3.WrapMode = DataGridViewTriState.True;
            this.gvVersions.RowHeadersDefaultCellStyle = cellStyle3;
            this.gvVersions.RowHeadersVisible = false;
            this.gvVersions.RowTemplate.ReadOnly = true;
            
            // ColCardType
            this.ColCardType.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            cellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.ColCardType.DefaultCellStyle = cellStyle4;
            this.ColCardType.FillWeight = 10F;
            resources.ApplyResources(this.ColCardType, "ColCardType");
            this.ColCardType.MaxInputLength = 20;
            this.ColCardType.Name = "ColCardType";
            this.ColCardType.ReadOnly = true;
            
            // colAddress
            this.colAddress.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            cellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.colAddress.DefaultCellStyle = cellStyle5;
            this.colAddress.FillWeight = 3F;
            resources.ApplyResources(this.colAddress, "colAddress");
            this.colAddress.MaxInputLength = 3;
            this.colAddress.Name = "colAddress";
            this.colAddress.ReadOnly = true;
            
            // colVersion
            this.colVersion.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            cellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.colVersion.DefaultCellStyle = cellStyle6;
            this.colVersion.FillWeight = 7F;
            resources.ApplyResources(this.colVersion, "colVersion");
            this.colVersion.MaxInputLength = 255;
            this.colVersion.Name = "colVersion";
            this.colVersion.ReadOnly = true;
            
            // Versions
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.gvVersions);
            this.Name = "Versions";
            ((System.ComponentModel.ISupportInitialize)(this.gvVersions)).EndInit();
            this.ResumeLayout(false);
        }

        public Versions()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Writes cells by position, so index 0 is the name, 1 the address and 2 the version, in
        /// the order the columns were added.
        /// </summary>
        public void Select_Versions(int noList)
        {
            DataModels.objKC600_Config kc600 = Util.listKC600[noList];

            //
            // KC600 Datas
            //
            string szName;
            // Clearing first makes each call replace the rows instead of appending to them.
            gvVersions.Rows.Clear();
            int iRow = gvVersions.Rows.Add();
            DataGridViewRow dgvr = gvVersions.Rows[iRow];

            // Only the "Braretix" client uses the resource name; any other client shows "KC600".
            if (Properties.Settings.Default.clientName == "Braretix")
            {
                szName = Properties.Resources.ECB_DevName;
            }
            else
            {
                szName = "KC600";
            }

            dgvr.Cells[0].Value = szName;
            // The main unit and its BSP both show address "0", while each card shows its own
            // Modbus ID.
            dgvr.Cells[1].Value = "0";
            dgvr.Cells[2].Value = kc600.versionSoftware_READonly;

            iRow = gvVersions.Rows.Add();

            dgvr = gvVersions.Rows[iRow];
            dgvr.Cells[0].Value = szName + " (BSP)";
            dgvr.Cells[1].Value = "0";
            dgvr.Cells[2].Value = kc600.firmwareRev_READonly;

            //
            // Cartes d'extensions
            //
            foreach (var cardCfg in kc600.cardsCfg)
            {
                iRow = gvVersions.Rows.Add();

                dgvr = gvVersions.Rows[iRow];
                if (Properties.Settings.Default.clientName == "Braretix")
                {
                    // Any type code other than KC621 or KC631 is shown as Unknown; every language
                    // other than "English" gets the French labels.
                    switch (cardCfg.typeOfCardKC6XX)
                    {
                        case "KC621":
                            if (Properties.Settings.Default.app_language == "English")
                            {
                                dgvr.Cells[0].Value = "ECB-Light-Inputs";
                            }
                            else
                            {
                                dgvr.Cells[0].Value = "Entrées-ECB";
                            }
                            break;

                        case "KC631":
                            if (Properties.Settings.Default.app_language == "English")
                            {
                                dgvr.Cells[0].Value = "ECB-Light-Outputs";
                            }
                            else
                            {
                                dgvr.Cells[0].Value = "Sorties-ECB";
                            }
                            break;

                        default:
                            if (Properties.Settings.Default.app_language == "English")
                            {
                                dgvr.Cells[0].Value = "Unknown";
                            }
                            else
                            {
                                dgvr.Cells[0].Value = "Inconnu";
                            }
                            break;
                    }
                }
                else
                {
                    dgvr.Cells[0].Value = cardCfg.typeOfCardKC6XX;
                }
                // The ID is converted to text to match the text-box column.
                dgvr.Cells[1].Value = cardCfg.modbusID.ToString();
                dgvr.Cells[2].Value = cardCfg.softVersion;
            }
        }
    }
}
