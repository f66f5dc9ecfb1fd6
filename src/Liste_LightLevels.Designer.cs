namespace KCF600
{
    partial class Liste_LightLevels
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Liste_LightLevels));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gvLevels = new System.Windows.Forms.DataGridView();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.ColID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDesc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLevel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gvLevels)).BeginInit();
            this.SuspendLayout();
            // 
            // gvLevels
            // 
            resources.ApplyResources(this.gvLevels, "gvLevels");
            this.gvLevels.AllowUserToAddRows = false;
            this.gvLevels.AllowUserToDeleteRows = false;
            this.gvLevels.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvLevels.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gvLevels.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvLevels.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColID,
            this.colName,
            this.colDesc,
            this.colLevel});
            this.gvLevels.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gvLevels.MultiSelect = false;
            this.gvLevels.Name = "gvLevels";
            this.gvLevels.RowHeadersVisible = false;
            this.gvLevels.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.gvLevels.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvLevels_CellValueChanged);
            // 
            // btnRefresh
            // 
            resources.ApplyResources(this.btnRefresh, "btnRefresh");
            this.btnRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // ColID
            // 
            this.ColID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ColID.DefaultCellStyle = dataGridViewCellStyle2;
            this.ColID.FillWeight = 2F;
            resources.ApplyResources(this.ColID, "ColID");
            this.ColID.Name = "ColID";
            this.ColID.ReadOnly = true;
            // 
            // colName
            // 
            this.colName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colName.FillWeight = 6F;
            resources.ApplyResources(this.colName, "colName");
            this.colName.MaxInputLength = 64;
            this.colName.Name = "colName";
            // 
            // colDesc
            // 
            this.colDesc.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDesc.FillWeight = 15F;
            resources.ApplyResources(this.colDesc, "colDesc");
            this.colDesc.MaxInputLength = 255;
            this.colDesc.Name = "colDesc";
            // 
            // colLevel
            // 
            this.colLevel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.LightGray;
            this.colLevel.DefaultCellStyle = dataGridViewCellStyle3;
            this.colLevel.FillWeight = 5F;
            resources.ApplyResources(this.colLevel, "colLevel");
            this.colLevel.Name = "colLevel";
            this.colLevel.ReadOnly = true;
            this.colLevel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Liste_LightLevels
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.gvLevels);
            this.Name = "Liste_LightLevels";
            this.Load += new System.EventHandler(this.Liste_LightLevels_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvLevels)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView gvLevels;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDesc;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLevel;
    }
}
