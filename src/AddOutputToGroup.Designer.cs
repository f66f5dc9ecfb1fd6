namespace KCF600
{
    partial class AddOutputToGroup
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddOutputToGroup));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gvOutputs = new System.Windows.Forms.DataGridView();
            this.colKC600Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDesc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNoListKC600 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNoOutput = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnAddOutput = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gvOutputs)).BeginInit();
            this.SuspendLayout();
            // 
            // gvOutputs
            // 
            this.gvOutputs.AllowUserToAddRows = false;
            this.gvOutputs.AllowUserToDeleteRows = false;
            this.gvOutputs.AllowUserToResizeRows = false;
            resources.ApplyResources(this.gvOutputs, "gvOutputs");
            this.gvOutputs.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvOutputs.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gvOutputs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvOutputs.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colKC600Name,
            this.dataGridViewTextBoxColumn1,
            this.colDesc,
            this.colNoListKC600,
            this.colNoOutput});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gvOutputs.DefaultCellStyle = dataGridViewCellStyle2;
            this.gvOutputs.Name = "gvOutputs";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvOutputs.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.gvOutputs.RowHeadersVisible = false;
            this.gvOutputs.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // colKC600Name
            // 
            this.colKC600Name.FillWeight = 2F;
            resources.ApplyResources(this.colKC600Name, "colKC600Name");
            this.colKC600Name.Name = "colKC600Name";
            this.colKC600Name.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewTextBoxColumn1.FillWeight = 3F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.MaxInputLength = 256;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // colDesc
            // 
            this.colDesc.FillWeight = 4F;
            resources.ApplyResources(this.colDesc, "colDesc");
            this.colDesc.Name = "colDesc";
            this.colDesc.ReadOnly = true;
            // 
            // colNoListKC600
            // 
            resources.ApplyResources(this.colNoListKC600, "colNoListKC600");
            this.colNoListKC600.Name = "colNoListKC600";
            // 
            // colNoOutput
            // 
            resources.ApplyResources(this.colNoOutput, "colNoOutput");
            this.colNoOutput.Name = "colNoOutput";
            // 
            // btnAddOutput
            // 
            resources.ApplyResources(this.btnAddOutput, "btnAddOutput");
            this.btnAddOutput.Name = "btnAddOutput";
            this.btnAddOutput.UseVisualStyleBackColor = true;
            this.btnAddOutput.Click += new System.EventHandler(this.btnAddOutput_Click);
            // 
            // AddOutputToGroup
            // 
            this.AcceptButton = this.btnAddOutput;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnAddOutput);
            this.Controls.Add(this.gvOutputs);
            this.MaximizeBox = false;
            this.Name = "AddOutputToGroup";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AddOutputToGroup_FormClosing);
            this.Load += new System.EventHandler(this.AddOutputToGroup_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvOutputs)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridView gvOutputs;
        private System.Windows.Forms.Button btnAddOutput;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKC600Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDesc;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNoListKC600;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNoOutput;
    }
}
