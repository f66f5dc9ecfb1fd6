/*
 * Modal picker that lists the names of the controllers in Util.listKC600 and returns the position
 * the user picks. ShowBox builds the form, shows it modally and returns rVal, which the Choose
 * handler sets from the combo box. Cancel or closing the window leaves rVal at -1. Both button
 * handlers close the instance held in newCopyGroupBox, so only one box may be open at a time.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace KCF600
{
    public class CopyGroup : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnChoose;
        private System.Windows.Forms.ComboBox cbKC600;
        private System.Windows.Forms.Label lblFolderName;
        /// <summary>
        /// Result of the last ShowBox call: -1 when nothing was chosen, otherwise an index into
        /// Util.listKC600.
        /// </summary>
        public static int rVal = -1;
        /// <summary>
        /// The box ShowBox is currently showing; the button handlers close it through this static
        /// field.
        /// </summary>
        private static CopyGroup newCopyGroupBox;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CopyGroup));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnChoose = new System.Windows.Forms.Button();
            this.cbKC600 = new System.Windows.Forms.ComboBox();
            this.lblFolderName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnChoose
            // 
            resources.ApplyResources(this.btnChoose, "btnChoose");
            this.btnChoose.Name = "btnChoose";
            this.btnChoose.UseVisualStyleBackColor = true;
            this.btnChoose.Click += new System.EventHandler(this.btnChoose_Click);
            // 
            // cbKC600
            // 
            resources.ApplyResources(this.cbKC600, "cbKC600");
            this.cbKC600.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbKC600.FormattingEnabled = true;
            this.cbKC600.Name = "cbKC600";
            // 
            // lblFolderName
            // 
            resources.ApplyResources(this.lblFolderName, "lblFolderName");
            this.lblFolderName.Name = "lblFolderName";
            // 
            // CopyGroup
            // 
            this.AcceptButton = this.btnChoose;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnChoose);
            this.Controls.Add(this.cbKC600);
            this.Controls.Add(this.lblFolderName);
            this.MaximizeBox = false;
            this.Name = "CopyGroup";
            this.Load += new System.EventHandler(this.CopyGroup_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        public CopyGroup()
        {
            InitializeComponent();
            // Picks the window icon from the configured client name.
            if (Properties.Settings.Default.clientName == "Braretix")
            {
                this.Icon = Properties.Resources.BraretixLON;
            }
            else
            {
                this.Icon = Properties.Resources.Logo_Taldelio;
            }
        }
        public static int ShowBox()
        {
            rVal = -1;
            // Create a dialog box.
            newCopyGroupBox = new CopyGroup();
            newCopyGroupBox.StartPosition = FormStartPosition.CenterParent;
            newCopyGroupBox.ShowDialog();
            // A modal form is only hidden when it closes, so it is disposed here.
            newCopyGroupBox.Dispose();
            return rVal;
        }
        private void CopyGroup_Load(object sender, EventArgs e)
        {
            // Items are added in list order, so a combo index equals the controller's position in
            // Util.listKC600.
            foreach (DataModels.objKC600_Config i in Util.listKC600)
            {
                this.cbKC600.Items.Add(i.name);
            }
            // Needs at least one controller: with an empty list, setting index 0 throws.
            this.cbKC600.SelectedIndex = 0;
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            newCopyGroupBox.Close();
        }
        private void btnChoose_Click(object sender, EventArgs e)
        {
            rVal = cbKC600.SelectedIndex;
            newCopyGroupBox.Close();
        }
    }
}
