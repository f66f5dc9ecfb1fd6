namespace KCF600
{
    partial class Schedule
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Schedule));
            this.gbSchedule = new System.Windows.Forms.GroupBox();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblInstanceNb = new System.Windows.Forms.Label();
            this.lblInstanceNbValue = new System.Windows.Forms.Label();
            this.lblDescr = new System.Windows.Forms.Label();
            this.txtDescr = new System.Windows.Forms.TextBox();
            this.gbGroups = new System.Windows.Forms.GroupBox();
            this.clbGroups = new System.Windows.Forms.CheckedListBox();
            this.gbWeekly = new System.Windows.Forms.GroupBox();
            this.cbDay = new System.Windows.Forms.ComboBox();
            this.gvTvList = new System.Windows.Forms.DataGridView();
            this.colState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIdxVal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnAddTv = new System.Windows.Forms.Button();
            this.btnEditTv = new System.Windows.Forms.Button();
            this.btnDelTv = new System.Windows.Forms.Button();
            this.gbExceptions = new System.Windows.Forms.GroupBox();
            this.gvExceptions = new System.Windows.Forms.DataGridView();
            this.colDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPriority = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnAddEx = new System.Windows.Forms.Button();
            this.btnEditEx = new System.Windows.Forms.Button();
            this.btnDelEx = new System.Windows.Forms.Button();
            this.gbSchedule.SuspendLayout();
            this.gbGroups.SuspendLayout();
            this.gbWeekly.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvTvList)).BeginInit();
            this.gbExceptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvExceptions)).BeginInit();
            this.SuspendLayout();
            // 
            // gbSchedule
            // 
            this.gbSchedule.Controls.Add(this.lblName);
            this.gbSchedule.Controls.Add(this.txtName);
            this.gbSchedule.Controls.Add(this.lblInstanceNb);
            this.gbSchedule.Controls.Add(this.lblInstanceNbValue);
            this.gbSchedule.Controls.Add(this.lblDescr);
            this.gbSchedule.Controls.Add(this.txtDescr);
            resources.ApplyResources(this.gbSchedule, "gbSchedule");
            this.gbSchedule.Name = "gbSchedule";
            this.gbSchedule.TabStop = false;
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            this.txtName.Leave += new System.EventHandler(this.txtName_Leave);
            // 
            // lblInstanceNb
            // 
            resources.ApplyResources(this.lblInstanceNb, "lblInstanceNb");
            this.lblInstanceNb.Name = "lblInstanceNb";
            // 
            // lblInstanceNbValue
            // 
            resources.ApplyResources(this.lblInstanceNbValue, "lblInstanceNbValue");
            this.lblInstanceNbValue.Name = "lblInstanceNbValue";
            // 
            // lblDescr
            // 
            resources.ApplyResources(this.lblDescr, "lblDescr");
            this.lblDescr.Name = "lblDescr";
            // 
            // txtDescr
            // 
            resources.ApplyResources(this.txtDescr, "txtDescr");
            this.txtDescr.Name = "txtDescr";
            this.txtDescr.Leave += new System.EventHandler(this.txtDescr_Leave);
            // 
            // gbGroups
            // 
            this.gbGroups.Controls.Add(this.clbGroups);
            resources.ApplyResources(this.gbGroups, "gbGroups");
            this.gbGroups.Name = "gbGroups";
            this.gbGroups.TabStop = false;
            // 
            // clbGroups
            // 
            this.clbGroups.CheckOnClick = true;
            this.clbGroups.FormattingEnabled = true;
            resources.ApplyResources(this.clbGroups, "clbGroups");
            this.clbGroups.Name = "clbGroups";
            this.clbGroups.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbGroups_ItemCheck);
            // 
            // gbWeekly
            // 
            this.gbWeekly.Controls.Add(this.cbDay);
            this.gbWeekly.Controls.Add(this.gvTvList);
            this.gbWeekly.Controls.Add(this.btnAddTv);
            this.gbWeekly.Controls.Add(this.btnEditTv);
            this.gbWeekly.Controls.Add(this.btnDelTv);
            resources.ApplyResources(this.gbWeekly, "gbWeekly");
            this.gbWeekly.Name = "gbWeekly";
            this.gbWeekly.TabStop = false;
            // 
            // cbDay
            // 
            this.cbDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDay.FormattingEnabled = true;
            resources.ApplyResources(this.cbDay, "cbDay");
            this.cbDay.Name = "cbDay";
            this.cbDay.SelectedIndexChanged += new System.EventHandler(this.cbDay_SelectedIndexChanged);
            // 
            // gvTvList
            // 
            this.gvTvList.AllowUserToAddRows = false;
            this.gvTvList.AllowUserToDeleteRows = false;
            this.gvTvList.AllowUserToResizeRows = false;
            this.gvTvList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gvTvList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvTvList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colState,
            this.colTime,
            this.colIdxVal});
            resources.ApplyResources(this.gvTvList, "gvTvList");
            this.gvTvList.MultiSelect = false;
            this.gvTvList.Name = "gvTvList";
            this.gvTvList.ReadOnly = true;
            this.gvTvList.RowHeadersVisible = false;
            this.gvTvList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // colState
            // 
            this.colState.FillWeight = 1F;
            resources.ApplyResources(this.colState, "colState");
            this.colState.Name = "colState";
            this.colState.ReadOnly = true;
            // 
            // colTime
            // 
            this.colTime.FillWeight = 2F;
            resources.ApplyResources(this.colTime, "colTime");
            this.colTime.Name = "colTime";
            this.colTime.ReadOnly = true;
            // 
            // colIdxVal
            // 
            this.colIdxVal.Name = "colIdxVal";
            this.colIdxVal.ReadOnly = true;
            this.colIdxVal.Visible = false;
            // 
            // btnAddTv
            // 
            resources.ApplyResources(this.btnAddTv, "btnAddTv");
            this.btnAddTv.Name = "btnAddTv";
            this.btnAddTv.UseVisualStyleBackColor = true;
            this.btnAddTv.Click += new System.EventHandler(this.btnAddTv_Click);
            // 
            // btnEditTv
            // 
            resources.ApplyResources(this.btnEditTv, "btnEditTv");
            this.btnEditTv.Name = "btnEditTv";
            this.btnEditTv.UseVisualStyleBackColor = true;
            this.btnEditTv.Click += new System.EventHandler(this.btnEditTv_Click);
            // 
            // btnDelTv
            // 
            resources.ApplyResources(this.btnDelTv, "btnDelTv");
            this.btnDelTv.Name = "btnDelTv";
            this.btnDelTv.UseVisualStyleBackColor = true;
            this.btnDelTv.Click += new System.EventHandler(this.btnDelTv_Click);
            // 
            // gbExceptions
            // 
            this.gbExceptions.Controls.Add(this.gvExceptions);
            this.gbExceptions.Controls.Add(this.btnAddEx);
            this.gbExceptions.Controls.Add(this.btnEditEx);
            this.gbExceptions.Controls.Add(this.btnDelEx);
            resources.ApplyResources(this.gbExceptions, "gbExceptions");
            this.gbExceptions.Name = "gbExceptions";
            this.gbExceptions.TabStop = false;
            // 
            // gvExceptions
            // 
            this.gvExceptions.AllowUserToAddRows = false;
            this.gvExceptions.AllowUserToDeleteRows = false;
            this.gvExceptions.AllowUserToResizeRows = false;
            this.gvExceptions.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gvExceptions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvExceptions.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDate,
            this.colPriority});
            resources.ApplyResources(this.gvExceptions, "gvExceptions");
            this.gvExceptions.MultiSelect = false;
            this.gvExceptions.Name = "gvExceptions";
            this.gvExceptions.ReadOnly = true;
            this.gvExceptions.RowHeadersVisible = false;
            this.gvExceptions.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // colDate
            // 
            this.colDate.FillWeight = 4F;
            resources.ApplyResources(this.colDate, "colDate");
            this.colDate.Name = "colDate";
            this.colDate.ReadOnly = true;
            // 
            // colPriority
            // 
            this.colPriority.FillWeight = 1F;
            resources.ApplyResources(this.colPriority, "colPriority");
            this.colPriority.Name = "colPriority";
            this.colPriority.ReadOnly = true;
            // 
            // btnAddEx
            // 
            resources.ApplyResources(this.btnAddEx, "btnAddEx");
            this.btnAddEx.Name = "btnAddEx";
            this.btnAddEx.UseVisualStyleBackColor = true;
            this.btnAddEx.Click += new System.EventHandler(this.btnAddEx_Click);
            // 
            // btnEditEx
            // 
            resources.ApplyResources(this.btnEditEx, "btnEditEx");
            this.btnEditEx.Name = "btnEditEx";
            this.btnEditEx.UseVisualStyleBackColor = true;
            this.btnEditEx.Click += new System.EventHandler(this.btnEditEx_Click);
            // 
            // btnDelEx
            // 
            resources.ApplyResources(this.btnDelEx, "btnDelEx");
            this.btnDelEx.Name = "btnDelEx";
            this.btnDelEx.UseVisualStyleBackColor = true;
            this.btnDelEx.Click += new System.EventHandler(this.btnDelEx_Click);
            // 
            // Schedule
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbSchedule);
            this.Controls.Add(this.gbGroups);
            this.Controls.Add(this.gbWeekly);
            this.Controls.Add(this.gbExceptions);
            this.Name = "Schedule";
            this.Load += new System.EventHandler(this.Schedule_Load);
            this.gbSchedule.ResumeLayout(false);
            this.gbSchedule.PerformLayout();
            this.gbGroups.ResumeLayout(false);
            this.gbWeekly.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvTvList)).EndInit();
            this.gbExceptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvExceptions)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbSchedule;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblInstanceNb;
        private System.Windows.Forms.Label lblInstanceNbValue;
        private System.Windows.Forms.Label lblDescr;
        private System.Windows.Forms.TextBox txtDescr;
        private System.Windows.Forms.GroupBox gbGroups;
        private System.Windows.Forms.CheckedListBox clbGroups;
        private System.Windows.Forms.GroupBox gbWeekly;
        private System.Windows.Forms.ComboBox cbDay;
        private System.Windows.Forms.DataGridView gvTvList;
        private System.Windows.Forms.DataGridViewTextBoxColumn colState;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdxVal;
        private System.Windows.Forms.Button btnAddTv;
        private System.Windows.Forms.Button btnEditTv;
        private System.Windows.Forms.Button btnDelTv;
        private System.Windows.Forms.GroupBox gbExceptions;
        private System.Windows.Forms.DataGridView gvExceptions;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPriority;
        private System.Windows.Forms.Button btnAddEx;
        private System.Windows.Forms.Button btnEditEx;
        private System.Windows.Forms.Button btnDelEx;
    }
}
