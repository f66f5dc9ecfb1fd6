namespace KCF600
{
    partial class AddEditSpecialDays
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddEditSpecialDays));
            this.cbMonths2 = new System.Windows.Forms.ComboBox();
            this.lblOf2 = new System.Windows.Forms.Label();
            this.cbDow = new System.Windows.Forms.ComboBox();
            this.cbCount = new System.Windows.Forms.ComboBox();
            this.rbDowOfMonth = new System.Windows.Forms.RadioButton();
            this.cbMonths1 = new System.Windows.Forms.ComboBox();
            this.lblOf1 = new System.Windows.Forms.Label();
            this.cbDaysOfMonths = new System.Windows.Forms.ComboBox();
            this.rbEveryDayOfMonth = new System.Windows.Forms.RadioButton();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.txtDesc = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cbMonths2
            // 
            resources.ApplyResources(this.cbMonths2, "cbMonths2");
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
            this.cbMonths2.Name = "cbMonths2";
            // 
            // lblOf2
            // 
            resources.ApplyResources(this.lblOf2, "lblOf2");
            this.lblOf2.Name = "lblOf2";
            // 
            // cbDow
            // 
            resources.ApplyResources(this.cbDow, "cbDow");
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
            this.cbDow.Name = "cbDow";
            // 
            // cbCount
            // 
            resources.ApplyResources(this.cbCount, "cbCount");
            this.cbCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCount.FormattingEnabled = true;
            this.cbCount.Items.AddRange(new object[] {
            resources.GetString("cbCount.Items"),
            resources.GetString("cbCount.Items1"),
            resources.GetString("cbCount.Items2"),
            resources.GetString("cbCount.Items3"),
            resources.GetString("cbCount.Items4"),
            resources.GetString("cbCount.Items5")});
            this.cbCount.Name = "cbCount";
            // 
            // rbDowOfMonth
            // 
            resources.ApplyResources(this.rbDowOfMonth, "rbDowOfMonth");
            this.rbDowOfMonth.Name = "rbDowOfMonth";
            this.rbDowOfMonth.UseVisualStyleBackColor = true;
            this.rbDowOfMonth.CheckedChanged += new System.EventHandler(this.rbDowOfMonth_CheckedChanged);
            // 
            // cbMonths1
            // 
            resources.ApplyResources(this.cbMonths1, "cbMonths1");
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
            this.cbMonths1.Name = "cbMonths1";
            // 
            // lblOf1
            // 
            resources.ApplyResources(this.lblOf1, "lblOf1");
            this.lblOf1.Name = "lblOf1";
            // 
            // cbDaysOfMonths
            // 
            resources.ApplyResources(this.cbDaysOfMonths, "cbDaysOfMonths");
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
            this.cbDaysOfMonths.Name = "cbDaysOfMonths";
            // 
            // rbEveryDayOfMonth
            // 
            resources.ApplyResources(this.rbEveryDayOfMonth, "rbEveryDayOfMonth");
            this.rbEveryDayOfMonth.Name = "rbEveryDayOfMonth";
            this.rbEveryDayOfMonth.UseVisualStyleBackColor = true;
            this.rbEveryDayOfMonth.CheckedChanged += new System.EventHandler(this.rbEveryDayOfMonth_CheckedChanged);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // txtDesc
            // 
            resources.ApplyResources(this.txtDesc, "txtDesc");
            this.txtDesc.Name = "txtDesc";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // AddEditSpecialDays
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.txtDesc);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.cbMonths2);
            this.Controls.Add(this.lblOf2);
            this.Controls.Add(this.cbDow);
            this.Controls.Add(this.cbCount);
            this.Controls.Add(this.rbDowOfMonth);
            this.Controls.Add(this.cbMonths1);
            this.Controls.Add(this.lblOf1);
            this.Controls.Add(this.cbDaysOfMonths);
            this.Controls.Add(this.rbEveryDayOfMonth);
            this.Name = "AddEditSpecialDays";
            this.Load += new System.EventHandler(this.AddEditSpecialDays_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ComboBox cbMonths2;
        private System.Windows.Forms.Label lblOf2;
        private System.Windows.Forms.ComboBox cbDow;
        private System.Windows.Forms.ComboBox cbCount;
        private System.Windows.Forms.RadioButton rbDowOfMonth;
        private System.Windows.Forms.ComboBox cbMonths1;
        private System.Windows.Forms.Label lblOf1;
        private System.Windows.Forms.ComboBox cbDaysOfMonths;
        private System.Windows.Forms.RadioButton rbEveryDayOfMonth;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.TextBox txtDesc;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label label5;
    }
}
