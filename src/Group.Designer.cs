namespace KCF600
{
    partial class Group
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Group));
            this.lblGroupID = new System.Windows.Forms.Label();
            this.txtGroupID = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblDescr = new System.Windows.Forms.Label();
            this.txtDescr = new System.Windows.Forms.TextBox();
            this.btnOptions = new System.Windows.Forms.Button();
            this.gbOutputs = new System.Windows.Forms.GroupBox();
            this.lbOutputs = new System.Windows.Forms.ListBox();
            this.btnAddOutput = new System.Windows.Forms.Button();
            this.btnRemoveOutput = new System.Windows.Forms.Button();
            this.gbInputs = new System.Windows.Forms.GroupBox();
            this.lbInputs = new System.Windows.Forms.ListBox();
            this.cbInputs = new System.Windows.Forms.ComboBox();
            this.btnAddInput = new System.Windows.Forms.Button();
            this.btnRemoveInput = new System.Windows.Forms.Button();
            this.gbOutputs.SuspendLayout();
            this.gbInputs.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblGroupID
            // 
            resources.ApplyResources(this.lblGroupID, "lblGroupID");
            this.lblGroupID.Name = "lblGroupID";
            // 
            // txtGroupID
            // 
            resources.ApplyResources(this.txtGroupID, "txtGroupID");
            this.txtGroupID.Name = "txtGroupID";
            this.txtGroupID.ReadOnly = true;
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.MaxLength = DataModels.MAX_LENGTH_NAME;
            this.txtName.Name = "txtName";
            this.txtName.Leave += new System.EventHandler(this.txtName_Leave);
            // 
            // lblDescr
            // 
            resources.ApplyResources(this.lblDescr, "lblDescr");
            this.lblDescr.Name = "lblDescr";
            // 
            // txtDescr
            // 
            resources.ApplyResources(this.txtDescr, "txtDescr");
            this.txtDescr.MaxLength = DataModels.MAX_LENGTH_DESCR;
            this.txtDescr.Name = "txtDescr";
            this.txtDescr.Leave += new System.EventHandler(this.txtDescr_Leave);
            // 
            // btnOptions
            // 
            resources.ApplyResources(this.btnOptions, "btnOptions");
            this.btnOptions.Name = "btnOptions";
            this.btnOptions.UseVisualStyleBackColor = true;
            this.btnOptions.Click += new System.EventHandler(this.btnOptions_Click);
            // 
            // gbOutputs
            // 
            resources.ApplyResources(this.gbOutputs, "gbOutputs");
            this.gbOutputs.Controls.Add(this.lbOutputs);
            this.gbOutputs.Controls.Add(this.btnAddOutput);
            this.gbOutputs.Controls.Add(this.btnRemoveOutput);
            this.gbOutputs.Name = "gbOutputs";
            this.gbOutputs.TabStop = false;
            // 
            // lbOutputs
            // 
            resources.ApplyResources(this.lbOutputs, "lbOutputs");
            this.lbOutputs.IntegralHeight = false;
            this.lbOutputs.Name = "lbOutputs";
            // 
            // btnAddOutput
            // 
            resources.ApplyResources(this.btnAddOutput, "btnAddOutput");
            this.btnAddOutput.Name = "btnAddOutput";
            this.btnAddOutput.UseVisualStyleBackColor = true;
            this.btnAddOutput.Click += new System.EventHandler(this.btnAddOutput_Click);
            // 
            // btnRemoveOutput
            // 
            resources.ApplyResources(this.btnRemoveOutput, "btnRemoveOutput");
            this.btnRemoveOutput.Name = "btnRemoveOutput";
            this.btnRemoveOutput.UseVisualStyleBackColor = true;
            this.btnRemoveOutput.Click += new System.EventHandler(this.btnRemoveOutput_Click);
            // 
            // gbInputs
            // 
            resources.ApplyResources(this.gbInputs, "gbInputs");
            this.gbInputs.Controls.Add(this.lbInputs);
            this.gbInputs.Controls.Add(this.cbInputs);
            this.gbInputs.Controls.Add(this.btnAddInput);
            this.gbInputs.Controls.Add(this.btnRemoveInput);
            this.gbInputs.Name = "gbInputs";
            this.gbInputs.TabStop = false;
            // 
            // lbInputs
            // 
            resources.ApplyResources(this.lbInputs, "lbInputs");
            this.lbInputs.IntegralHeight = false;
            this.lbInputs.Name = "lbInputs";
            // 
            // cbInputs
            // 
            resources.ApplyResources(this.cbInputs, "cbInputs");
            this.cbInputs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInputs.Name = "cbInputs";
            // 
            // btnAddInput
            // 
            resources.ApplyResources(this.btnAddInput, "btnAddInput");
            this.btnAddInput.Name = "btnAddInput";
            this.btnAddInput.UseVisualStyleBackColor = true;
            this.btnAddInput.Click += new System.EventHandler(this.btnAddInput_Click);
            // 
            // btnRemoveInput
            // 
            resources.ApplyResources(this.btnRemoveInput, "btnRemoveInput");
            this.btnRemoveInput.Name = "btnRemoveInput";
            this.btnRemoveInput.UseVisualStyleBackColor = true;
            this.btnRemoveInput.Click += new System.EventHandler(this.btnRemoveInput_Click);
            // 
            // Group
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblGroupID);
            this.Controls.Add(this.txtGroupID);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblDescr);
            this.Controls.Add(this.txtDescr);
            this.Controls.Add(this.btnOptions);
            this.Controls.Add(this.gbOutputs);
            this.Controls.Add(this.gbInputs);
            this.Name = "Group";
            this.Load += new System.EventHandler(this.Group_Load);
            this.gbOutputs.ResumeLayout(false);
            this.gbInputs.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblGroupID;
        private System.Windows.Forms.TextBox txtGroupID;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblDescr;
        private System.Windows.Forms.TextBox txtDescr;
        private System.Windows.Forms.Button btnOptions;
        private System.Windows.Forms.GroupBox gbOutputs;
        private System.Windows.Forms.ListBox lbOutputs;
        private System.Windows.Forms.Button btnAddOutput;
        private System.Windows.Forms.Button btnRemoveOutput;
        private System.Windows.Forms.GroupBox gbInputs;
        private System.Windows.Forms.ListBox lbInputs;
        private System.Windows.Forms.ComboBox cbInputs;
        private System.Windows.Forms.Button btnAddInput;
        private System.Windows.Forms.Button btnRemoveInput;
    }
}
