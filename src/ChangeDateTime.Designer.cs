namespace KCF600
{
    partial class ChangeDateTime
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChangeDateTime));
            this.gvKC600List = new System.Windows.Forms.DataGridView();
            this.menuSelect = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.miDeselectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.lblDate = new System.Windows.Forms.Label();
            this.txtDate = new System.Windows.Forms.TextBox();
            this.lblTime = new System.Windows.Forms.Label();
            this.txtTime = new System.Windows.Forms.TextBox();
            this.lblTimeZone = new System.Windows.Forms.Label();
            this.cbTimeZone = new System.Windows.Forms.ComboBox();
            this.btnSend = new System.Windows.Forms.Button();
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
            resources.ApplyResources(this.gvKC600List, "gvKC600List");
            this.gvKC600List.Name = "gvKC600List";
            this.gvKC600List.RowHeadersVisible = false;
            this.gvKC600List.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvKC600List.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gvKC600List_MouseClick);
            // 
            // menuSelect
            // 
            this.menuSelect.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miSelectAll,
            this.miDeselectAll});
            this.menuSelect.Name = "menuSelect";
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
            // lblDate
            // 
            resources.ApplyResources(this.lblDate, "lblDate");
            this.lblDate.Name = "lblDate";
            // 
            // txtDate
            // 
            resources.ApplyResources(this.txtDate, "txtDate");
            this.txtDate.MaxLength = 10;
            this.txtDate.Name = "txtDate";
            // 
            // lblTime
            // 
            resources.ApplyResources(this.lblTime, "lblTime");
            this.lblTime.Name = "lblTime";
            // 
            // txtTime
            // 
            resources.ApplyResources(this.txtTime, "txtTime");
            this.txtTime.MaxLength = 8;
            this.txtTime.Name = "txtTime";
            // 
            // lblTimeZone
            // 
            resources.ApplyResources(this.lblTimeZone, "lblTimeZone");
            this.lblTimeZone.Name = "lblTimeZone";
            // 
            // cbTimeZone
            // 
            this.cbTimeZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbTimeZone, "cbTimeZone");
            this.cbTimeZone.Items.AddRange(new object[] {
            resources.GetString("cbTimeZone.Items"),
            resources.GetString("cbTimeZone.Items1"),
            resources.GetString("cbTimeZone.Items2"),
            resources.GetString("cbTimeZone.Items3"),
            resources.GetString("cbTimeZone.Items4"),
            resources.GetString("cbTimeZone.Items5"),
            resources.GetString("cbTimeZone.Items6"),
            resources.GetString("cbTimeZone.Items7"),
            resources.GetString("cbTimeZone.Items8"),
            resources.GetString("cbTimeZone.Items9"),
            resources.GetString("cbTimeZone.Items10"),
            resources.GetString("cbTimeZone.Items11"),
            resources.GetString("cbTimeZone.Items12"),
            resources.GetString("cbTimeZone.Items13"),
            resources.GetString("cbTimeZone.Items14")});
            this.cbTimeZone.Name = "cbTimeZone";
            // 
            // btnSend
            // 
            this.btnSend.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnSend, "btnSend");
            this.btnSend.Name = "btnSend";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // ChangeDateTime
            // 
            this.AcceptButton = this.btnSend;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.cbTimeZone);
            this.Controls.Add(this.lblTimeZone);
            this.Controls.Add(this.txtTime);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.txtDate);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.gvKC600List);
            this.MaximizeBox = false;
            this.Name = "ChangeDateTime";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ChangeDateTime_FormClosing);
            this.Load += new System.EventHandler(this.ChangeDateTime_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvKC600List)).EndInit();
            this.menuSelect.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView gvKC600List;
        private System.Windows.Forms.ContextMenuStrip menuSelect;
        private System.Windows.Forms.ToolStripMenuItem miSelectAll;
        private System.Windows.Forms.ToolStripMenuItem miDeselectAll;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.TextBox txtDate;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.TextBox txtTime;
        private System.Windows.Forms.Label lblTimeZone;
        private System.Windows.Forms.ComboBox cbTimeZone;
        private System.Windows.Forms.Button btnSend;
    }
}
