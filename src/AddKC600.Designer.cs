namespace KCF600
{
    partial class AddKC600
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddKC600));
            this.label1 = new System.Windows.Forms.Label();
            this.txtIP1 = new System.Windows.Forms.TextBox();
            this.txtIP4 = new System.Windows.Forms.TextBox();
            this.txtIP3 = new System.Windows.Forms.TextBox();
            this.txtIP2 = new System.Windows.Forms.TextBox();
            this.btnAddKC600 = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtIP1
            // 
            resources.ApplyResources(this.txtIP1, "txtIP1");
            this.txtIP1.Name = "txtIP1";
            // 
            // txtIP4
            // 
            resources.ApplyResources(this.txtIP4, "txtIP4");
            this.txtIP4.Name = "txtIP4";
            // 
            // txtIP3
            // 
            resources.ApplyResources(this.txtIP3, "txtIP3");
            this.txtIP3.Name = "txtIP3";
            // 
            // txtIP2
            // 
            resources.ApplyResources(this.txtIP2, "txtIP2");
            this.txtIP2.Name = "txtIP2";
            // 
            // btnAddKC600
            // 
            resources.ApplyResources(this.btnAddKC600, "btnAddKC600");
            this.btnAddKC600.Name = "btnAddKC600";
            this.btnAddKC600.UseVisualStyleBackColor = true;
            this.btnAddKC600.Click += new System.EventHandler(this.btnAddKC600_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // AddKC600
            // 
            this.AcceptButton = this.btnAddKC600;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnAddKC600);
            this.Controls.Add(this.txtIP2);
            this.Controls.Add(this.txtIP3);
            this.Controls.Add(this.txtIP4);
            this.Controls.Add(this.txtIP1);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.Name = "AddKC600";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AddKC600_FormClosing);
            this.Load += new System.EventHandler(this.AddKC600_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtIP1;
        private System.Windows.Forms.TextBox txtIP4;
        private System.Windows.Forms.TextBox txtIP3;
        private System.Windows.Forms.TextBox txtIP2;
        private System.Windows.Forms.Button btnAddKC600;
        private System.Windows.Forms.Button btnClose;
    }
}
