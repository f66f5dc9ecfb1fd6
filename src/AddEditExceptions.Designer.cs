namespace KCF600
{
    partial class AddEditExceptions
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddEditExceptions));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.rbFixedDate = new System.Windows.Forms.RadioButton();
            this.dpFixedDate = new System.Windows.Forms.DateTimePicker();
            this.rbEveryDayOfMonth = new System.Windows.Forms.RadioButton();
            this.cbDaysOfMonths = new System.Windows.Forms.ComboBox();
            this.lblOf1 = new System.Windows.Forms.Label();
            this.cbMonths1 = new System.Windows.Forms.ComboBox();
            this.rbDowOfMonth = new System.Windows.Forms.RadioButton();
            this.cbCount = new System.Windows.Forms.ComboBox();
            this.cbDow = new System.Windows.Forms.ComboBox();
            this.lblOf2 = new System.Windows.Forms.Label();
            this.cbMonths2 = new System.Windows.Forms.ComboBox();
            this.rbSpecialDay = new System.Windows.Forms.RadioButton();
            this.cbSpecialDays = new System.Windows.Forms.ComboBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gvTvList = new System.Windows.Forms.DataGridView();
            this.colState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIdxVal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnDelTv = new System.Windows.Forms.Button();
            this.btnEditTv = new System.Windows.Forms.Button();
            this.btnAddTv = new System.Windows.Forms.Button();
            this.gbDate = new System.Windows.Forms.GroupBox();
            this.gbEvents = new System.Windows.Forms.GroupBox();
            this.cbPriority = new System.Windows.Forms.ComboBox();
            this.lblPriority = new System.Windows.Forms.Label();
            this.gbOffset = new System.Windows.Forms.GroupBox();
            this.lblDaysBefore = new System.Windows.Forms.Label();
            this.lblDaysAfter = new System.Windows.Forms.Label();
            this.txtOffset = new System.Windows.Forms.TextBox();
            this.lblBegins = new System.Windows.Forms.Label();
            this.lblDuration = new System.Windows.Forms.Label();
            this.txtDuration = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.gvTvList)).BeginInit();
            this.gbDate.SuspendLayout();
            this.gbEvents.SuspendLayout();
            this.gbOffset.SuspendLayout();
            this.SuspendLayout();
            // 
            // rbFixedDate
            // 
            resources.ApplyResources(this.rbFixedDate, "rbFixedDate");
            this.rbFixedDate.Checked = true;
            this.rbFixedDate.Name = "rbFixedDate";
            this.rbFixedDate.TabStop = true;
            this.rbFixedDate.UseVisualStyleBackColor = true;
            this.rbFixedDate.CheckedChanged += new System.EventHandler(this.rbFixedDate_CheckedChanged);
            // 
            // dpFixedDate
            // 
            this.dpFixedDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.dpFixedDate, "dpFixedDate");
            this.dpFixedDate.MaxDate = new System.DateTime(2155, 1, 1, 0, 0, 0, 0);
            this.dpFixedDate.MinDate = new System.DateTime(2012, 1, 1, 0, 0, 0, 0);
            this.dpFixedDate.Name = "dpFixedDate";
            // 
            // rbEveryDayOfMonth
            // 
            resources.ApplyResources(this.rbEveryDayOfMonth, "rbEveryDayOfMonth");
            this.rbEveryDayOfMonth.Name = "rbEveryDayOfMonth";
            this.rbEveryDayOfMonth.UseVisualStyleBackColor = true;
            this.rbEveryDayOfMonth.CheckedChanged += new System.EventHandler(this.rbEveryDayOfMonth_CheckedChanged);
            // 
            // cbDaysOfMonths
            // 
            this.cbDaysOfMonths.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDaysOfMonths.FormattingEnabled = true;
            this.cbDaysOfMonths.Items.AddRange(new object[] {
            resources.GetString("cbDaysOfMonths.Items"),
            resources.GetString("cbDaysOfMonths.Items1"),
            resources.GetString("cbDaysOfMonths.Items2"),
            resources.GetString("cbDaysOfMonths.Items3"),
            resources.GetString("cbDaysOfMonths.Items4"),
            resources.GetString("cbDaysOfMonths.Items5"),
            resources.GetString("cbDaysOfMonths.Items6"),
            resources.GetString("cbDaysOfMonths.Items7"),
            resources.GetString("cbDaysOfMonths.Items8"),
            resources.GetString("cbDaysOfMonths.Items9"),
            resources.GetString("cbDaysOfMonths.Items10"),
            resources.GetString("cbDaysOfMonths.Items11"),
            resources.GetString("cbDaysOfMonths.Items12"),
            resources.GetString("cbDaysOfMonths.Items13"),
            resources.GetString("cbDaysOfMonths.Items14"),
            resources.GetString("cbDaysOfMonths.Items15"),
            resources.GetString("cbDaysOfMonths.Items16"),
            resources.GetString("cbDaysOfMonths.Items17"),
            resources.GetString("cbDaysOfMonths.Items18"),
            resources.GetString("cbDaysOfMonths.Items19"),
            resources.GetString("cbDaysOfMonths.Items20"),
            resources.GetString("cbDaysOfMonths.Items21"),
            resources.GetString("cbDaysOfMonths.Items22"),
            resources.GetString("cbDaysOfMonths.Items23"),
            resources.GetString("cbDaysOfMonths.Items24"),
            resources.GetString("cbDaysOfMonths.Items25"),
            resources.GetString("cbDaysOfMonths.Items26"),
            resources.GetString("cbDaysOfMonths.Items27"),
            resources.GetString("cbDaysOfMonths.Items28"),
            resources.GetString("cbDaysOfMonths.Items29"),
            resources.GetString("cbDaysOfMonths.Items30")});
            resources.ApplyResources(this.cbDaysOfMonths, "cbDaysOfMonths");
            this.cbDaysOfMonths.Name = "cbDaysOfMonths";
            // 
            // lblOf1
            // 
            resources.ApplyResources(this.lblOf1, "lblOf1");
            this.lblOf1.Name = "lblOf1";
            // 
            // cbMonths1
            // 
            this.cbMonths1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMonths1.FormattingEnabled = true;
            this.cbMonths1.Items.AddRange(new object[] {
            resources.GetString("cbMonths1.Items"),
            resources.GetString("cbMonths1.Items1"),
            resources.GetString("cbMonths1.Items2"),
            resources.GetString("cbMonths1.Items3"),
            resources.GetString("cbMonths1.Items4"),
            resources.GetString("cbMonths1.Items5"),
            resources.GetString("cbMonths1.Items6"),
            resources.GetString("cbMonths1.Items7"),
            resources.GetString("cbMonths1.Items8"),
            resources.GetString("cbMonths1.Items9"),
            resources.GetString("cbMonths1.Items10"),
            resources.GetString("cbMonths1.Items11")});
            resources.ApplyResources(this.cbMonths1, "cbMonths1");
            this.cbMonths1.Name = "cbMonths1";
            // 
            // rbDowOfMonth
            // 
            resources.ApplyResources(this.rbDowOfMonth, "rbDowOfMonth");
            this.rbDowOfMonth.Name = "rbDowOfMonth";
            this.rbDowOfMonth.UseVisualStyleBackColor = true;
            this.rbDowOfMonth.CheckedChanged += new System.EventHandler(this.rbDowOfMonth_CheckedChanged);
            // 
            // cbCount
            // 
            this.cbCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCount.FormattingEnabled = true;
            this.cbCount.Items.AddRange(new object[] {
            resources.GetString("cbCount.Items"),
            resources.GetString("cbCount.Items1"),
            resources.GetString("cbCount.Items2"),
            resources.GetString("cbCount.Items3"),
            resources.GetString("cbCount.Items4"),
            resources.GetString("cbCount.Items5")});
            resources.ApplyResources(this.cbCount, "cbCount");
            this.cbCount.Name = "cbCount";
            // 
            // cbDow
            // 
            this.cbDow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDow.FormattingEnabled = true;
            this.cbDow.Items.AddRange(new object[] {
            resources.GetString("cbDow.Items"),
            resources.GetString("cbDow.Items1"),
            resources.GetString("cbDow.Items2"),
            resources.GetString("cbDow.Items3"),
            resources.GetString("cbDow.Items4"),
            resources.GetString("cbDow.Items5"),
            resources.GetString("cbDow.Items6")});
            resources.ApplyResources(this.cbDow, "cbDow");
            this.cbDow.Name = "cbDow";
            // 
            // lblOf2
            // 
            resources.ApplyResources(this.lblOf2, "lblOf2");
            this.lblOf2.Name = "lblOf2";
            // 
            // cbMonths2
            // 
            this.cbMonths2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMonths2.FormattingEnabled = true;
            this.cbMonths2.Items.AddRange(new object[] {
            resources.GetString("cbMonths2.Items"),
            resources.GetString("cbMonths2.Items1"),
            resources.GetString("cbMonths2.Items2"),
            resources.GetString("cbMonths2.Items3"),
            resources.GetString("cbMonths2.Items4"),
            resources.GetString("cbMonths2.Items5"),
            resources.GetString("cbMonths2.Items6"),
            resources.GetString("cbMonths2.Items7"),
            resources.GetString("cbMonths2.Items8"),
            resources.GetString("cbMonths2.Items9"),
            resources.GetString("cbMonths2.Items10"),
            resources.GetString("cbMonths2.Items11"),
            resources.GetString("cbMonths2.Items12")});
            resources.ApplyResources(this.cbMonths2, "cbMonths2");
            this.cbMonths2.Name = "cbMonths2";
            // 
            // rbSpecialDay
            // 
            resources.ApplyResources(this.rbSpecialDay, "rbSpecialDay");
            this.rbSpecialDay.Name = "rbSpecialDay";
            this.rbSpecialDay.UseVisualStyleBackColor = true;
            this.rbSpecialDay.CheckedChanged += new System.EventHandler(this.rbSpecialDay_CheckedChanged);
            // 
            // cbSpecialDays
            // 
            this.cbSpecialDays.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSpecialDays.FormattingEnabled = true;
            resources.ApplyResources(this.cbSpecialDays, "cbSpecialDays");
            this.cbSpecialDays.Name = "cbSpecialDays";
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // gvTvList
            // 
            this.gvTvList.AllowUserToAddRows = false;
            this.gvTvList.AllowUserToDeleteRows = false;
            this.gvTvList.AllowUserToResizeRows = false;
            this.gvTvList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvTvList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gvTvList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvTvList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colState,
            this.colTime,
            this.colIdxVal});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gvTvList.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.gvTvList, "gvTvList");
            this.gvTvList.MultiSelect = false;
            this.gvTvList.Name = "gvTvList";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvTvList.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.gvTvList.RowHeadersVisible = false;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvTvList.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.gvTvList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // colState
            // 
            this.colState.FillWeight = 1F;
            resources.ApplyResources(this.colState, "colState");
            this.colState.MaxInputLength = 5;
            this.colState.Name = "colState";
            this.colState.ReadOnly = true;
            // 
            // colTime
            // 
            this.colTime.FillWeight = 3F;
            resources.ApplyResources(this.colTime, "colTime");
            this.colTime.MaxInputLength = 10;
            this.colTime.Name = "colTime";
            this.colTime.ReadOnly = true;
            // 
            // colIdxVal
            // 
            resources.ApplyResources(this.colIdxVal, "colIdxVal");
            this.colIdxVal.Name = "colIdxVal";
            this.colIdxVal.ReadOnly = true;
            // 
            // btnDelTv
            // 
            resources.ApplyResources(this.btnDelTv, "btnDelTv");
            this.btnDelTv.Name = "btnDelTv";
            this.btnDelTv.UseVisualStyleBackColor = true;
            this.btnDelTv.Click += new System.EventHandler(this.btnDelTv_Click);
            // 
            // btnEditTv
            // 
            resources.ApplyResources(this.btnEditTv, "btnEditTv");
            this.btnEditTv.Name = "btnEditTv";
            this.btnEditTv.UseVisualStyleBackColor = true;
            this.btnEditTv.Click += new System.EventHandler(this.btnEditTv_Click);
            // 
            // btnAddTv
            // 
            resources.ApplyResources(this.btnAddTv, "btnAddTv");
            this.btnAddTv.Name = "btnAddTv";
            this.btnAddTv.UseVisualStyleBackColor = true;
            this.btnAddTv.Click += new System.EventHandler(this.btnAddTv_Click);
            // 
            // gbDate
            // 
            this.gbDate.Controls.Add(this.rbFixedDate);
            this.gbDate.Controls.Add(this.dpFixedDate);
            this.gbDate.Controls.Add(this.rbEveryDayOfMonth);
            this.gbDate.Controls.Add(this.cbDaysOfMonths);
            this.gbDate.Controls.Add(this.lblOf1);
            this.gbDate.Controls.Add(this.cbMonths1);
            this.gbDate.Controls.Add(this.rbDowOfMonth);
            this.gbDate.Controls.Add(this.cbCount);
            this.gbDate.Controls.Add(this.cbDow);
            this.gbDate.Controls.Add(this.cbSpecialDays);
            this.gbDate.Controls.Add(this.lblOf2);
            this.gbDate.Controls.Add(this.rbSpecialDay);
            this.gbDate.Controls.Add(this.cbMonths2);
            resources.ApplyResources(this.gbDate, "gbDate");
            this.gbDate.Name = "gbDate";
            this.gbDate.TabStop = false;
            // 
            // gbEvents
            // 
            this.gbEvents.Controls.Add(this.gvTvList);
            this.gbEvents.Controls.Add(this.btnAddTv);
            this.gbEvents.Controls.Add(this.btnDelTv);
            this.gbEvents.Controls.Add(this.btnEditTv);
            resources.ApplyResources(this.gbEvents, "gbEvents");
            this.gbEvents.Name = "gbEvents";
            this.gbEvents.TabStop = false;
            // 
            // cbPriority
            // 
            this.cbPriority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPriority.FormattingEnabled = true;
            this.cbPriority.Items.AddRange(new object[] {
            resources.GetString("cbPriority.Items"),
            resources.GetString("cbPriority.Items1"),
            resources.GetString("cbPriority.Items2"),
            resources.GetString("cbPriority.Items3"),
            resources.GetString("cbPriority.Items4"),
            resources.GetString("cbPriority.Items5"),
            resources.GetString("cbPriority.Items6"),
            resources.GetString("cbPriority.Items7"),
            resources.GetString("cbPriority.Items8"),
            resources.GetString("cbPriority.Items9"),
            resources.GetString("cbPriority.Items10"),
            resources.GetString("cbPriority.Items11"),
            resources.GetString("cbPriority.Items12"),
            resources.GetString("cbPriority.Items13"),
            resources.GetString("cbPriority.Items14")});
            resources.ApplyResources(this.cbPriority, "cbPriority");
            this.cbPriority.Name = "cbPriority";
            // 
            // lblPriority
            // 
            resources.ApplyResources(this.lblPriority, "lblPriority");
            this.lblPriority.Name = "lblPriority";
            // 
            // gbOffset
            // 
            this.gbOffset.Controls.Add(this.lblDaysBefore);
            this.gbOffset.Controls.Add(this.lblDaysAfter);
            this.gbOffset.Controls.Add(this.txtOffset);
            this.gbOffset.Controls.Add(this.lblBegins);
            this.gbOffset.Controls.Add(this.lblDuration);
            this.gbOffset.Controls.Add(this.txtDuration);
            resources.ApplyResources(this.gbOffset, "gbOffset");
            this.gbOffset.Name = "gbOffset";
            this.gbOffset.TabStop = false;
            // 
            // lblDaysBefore
            // 
            resources.ApplyResources(this.lblDaysBefore, "lblDaysBefore");
            this.lblDaysBefore.Name = "lblDaysBefore";
            // 
            // lblDaysAfter
            // 
            resources.ApplyResources(this.lblDaysAfter, "lblDaysAfter");
            this.lblDaysAfter.Name = "lblDaysAfter";
            // 
            // txtOffset
            // 
            resources.ApplyResources(this.txtOffset, "txtOffset");
            this.txtOffset.Name = "txtOffset";
            this.txtOffset.Leave += new System.EventHandler(this.txtOffset_Leave);
            // 
            // lblBegins
            // 
            resources.ApplyResources(this.lblBegins, "lblBegins");
            this.lblBegins.Name = "lblBegins";
            // 
            // lblDuration
            // 
            resources.ApplyResources(this.lblDuration, "lblDuration");
            this.lblDuration.Name = "lblDuration";
            // 
            // txtDuration
            // 
            resources.ApplyResources(this.txtDuration, "txtDuration");
            this.txtDuration.Name = "txtDuration";
            this.txtDuration.Leave += new System.EventHandler(this.txtDuration_Leave);
            // 
            // AddEditExceptions
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.gbOffset);
            this.Controls.Add(this.cbPriority);
            this.Controls.Add(this.lblPriority);
            this.Controls.Add(this.gbEvents);
            this.Controls.Add(this.gbDate);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Name = "AddEditExceptions";
            this.Load += new System.EventHandler(this.AddEditExceptions_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvTvList)).EndInit();
            this.gbDate.ResumeLayout(false);
            this.gbDate.PerformLayout();
            this.gbEvents.ResumeLayout(false);
            this.gbOffset.ResumeLayout(false);
            this.gbOffset.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton rbFixedDate;
        private System.Windows.Forms.DateTimePicker dpFixedDate;
        private System.Windows.Forms.RadioButton rbEveryDayOfMonth;
        private System.Windows.Forms.ComboBox cbDaysOfMonths;
        private System.Windows.Forms.Label lblOf1;
        private System.Windows.Forms.ComboBox cbMonths1;
        private System.Windows.Forms.RadioButton rbDowOfMonth;
        private System.Windows.Forms.ComboBox cbCount;
        private System.Windows.Forms.ComboBox cbDow;
        private System.Windows.Forms.Label lblOf2;
        private System.Windows.Forms.ComboBox cbMonths2;
        private System.Windows.Forms.RadioButton rbSpecialDay;
        private System.Windows.Forms.ComboBox cbSpecialDays;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.DataGridView gvTvList;
        private System.Windows.Forms.Button btnDelTv;
        private System.Windows.Forms.Button btnEditTv;
        private System.Windows.Forms.Button btnAddTv;
        private System.Windows.Forms.GroupBox gbDate;
        private System.Windows.Forms.GroupBox gbEvents;
        private System.Windows.Forms.ComboBox cbPriority;
        private System.Windows.Forms.Label lblPriority;
        private System.Windows.Forms.GroupBox gbOffset;
        private System.Windows.Forms.Label lblDaysBefore;
        private System.Windows.Forms.Label lblDaysAfter;
        private System.Windows.Forms.TextBox txtOffset;
        private System.Windows.Forms.Label lblBegins;
        private System.Windows.Forms.Label lblDuration;
        private System.Windows.Forms.TextBox txtDuration;
        private System.Windows.Forms.DataGridViewTextBoxColumn colState;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdxVal;

    }
}
