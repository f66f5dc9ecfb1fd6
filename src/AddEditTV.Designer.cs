using System;

namespace KCF600
{
    partial class AddEditTV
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddEditTV));
            this.gbOff = new System.Windows.Forms.GroupBox();
            this.chkOptionsOff = new System.Windows.Forms.CheckBox();
            this.chkRelinq = new System.Windows.Forms.CheckBox();
            this.btnOffSetPM = new System.Windows.Forms.Button();
            this.btnOffRisePM = new System.Windows.Forms.Button();
            this.rbOffRise = new System.Windows.Forms.RadioButton();
            this.lblMinOffRise = new System.Windows.Forms.Label();
            this.rbOffSet = new System.Windows.Forms.RadioButton();
            this.txtOffRise = new System.Windows.Forms.TextBox();
            this.lblMinOffSet = new System.Windows.Forms.Label();
            this.txtOffSet = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.rbOffTime = new System.Windows.Forms.RadioButton();
            this.tpOffTime = new System.Windows.Forms.DateTimePicker();
            this.chkOff = new System.Windows.Forms.CheckBox();
            this.gbOn = new System.Windows.Forms.GroupBox();
            this.chkOptionsOn = new System.Windows.Forms.CheckBox();
            this.btnOnSetPM = new System.Windows.Forms.Button();
            this.btnOnRisePM = new System.Windows.Forms.Button();
            this.rbOnSet = new System.Windows.Forms.RadioButton();
            this.lblMinOnSet = new System.Windows.Forms.Label();
            this.txtOnSet = new System.Windows.Forms.TextBox();
            this.lblState = new System.Windows.Forms.Label();
            this.rbONTime = new System.Windows.Forms.RadioButton();
            this.tpOnTime = new System.Windows.Forms.DateTimePicker();
            this.rbOnRise = new System.Windows.Forms.RadioButton();
            this.chkOn = new System.Windows.Forms.CheckBox();
            this.lblMinOnRise = new System.Windows.Forms.Label();
            this.txtOnRise = new System.Windows.Forms.TextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.gbOff.SuspendLayout();
            this.gbOn.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbOff
            // 
            resources.ApplyResources(this.gbOff, "gbOff");
            this.gbOff.Controls.Add(this.chkOptionsOff);
            this.gbOff.Controls.Add(this.chkRelinq);
            this.gbOff.Controls.Add(this.btnOffSetPM);
            this.gbOff.Controls.Add(this.btnOffRisePM);
            this.gbOff.Controls.Add(this.rbOffRise);
            this.gbOff.Controls.Add(this.lblMinOffRise);
            this.gbOff.Controls.Add(this.rbOffSet);
            this.gbOff.Controls.Add(this.txtOffRise);
            this.gbOff.Controls.Add(this.lblMinOffSet);
            this.gbOff.Controls.Add(this.txtOffSet);
            this.gbOff.Controls.Add(this.label2);
            this.gbOff.Controls.Add(this.rbOffTime);
            this.gbOff.Controls.Add(this.tpOffTime);
            this.gbOff.Controls.Add(this.chkOff);
            this.gbOff.Name = "gbOff";
            this.gbOff.TabStop = false;
            // 
            // chkOptionsOff
            // 
            resources.ApplyResources(this.chkOptionsOff, "chkOptionsOff");
            this.chkOptionsOff.Name = "chkOptionsOff";
            this.chkOptionsOff.UseVisualStyleBackColor = true;
            this.chkOptionsOff.CheckedChanged += new System.EventHandler(this.chkOptionsOff_CheckedChanged);
            // 
            // chkRelinq
            // 
            resources.ApplyResources(this.chkRelinq, "chkRelinq");
            this.chkRelinq.Name = "chkRelinq";
            this.chkRelinq.UseVisualStyleBackColor = true;
            this.chkRelinq.CheckedChanged += new System.EventHandler(this.chkRelinq_CheckedChanged);
            // 
            // btnOffSetPM
            // 
            resources.ApplyResources(this.btnOffSetPM, "btnOffSetPM");
            this.btnOffSetPM.Name = "btnOffSetPM";
            this.btnOffSetPM.UseVisualStyleBackColor = true;
            this.btnOffSetPM.Click += new System.EventHandler(this.btnOffSetPM_Click);
            // 
            // btnOffRisePM
            // 
            resources.ApplyResources(this.btnOffRisePM, "btnOffRisePM");
            this.btnOffRisePM.Name = "btnOffRisePM";
            this.btnOffRisePM.UseVisualStyleBackColor = true;
            this.btnOffRisePM.Click += new System.EventHandler(this.btnOffRisePM_Click);
            // 
            // rbOffRise
            // 
            resources.ApplyResources(this.rbOffRise, "rbOffRise");
            this.rbOffRise.Name = "rbOffRise";
            this.rbOffRise.TabStop = true;
            this.rbOffRise.UseVisualStyleBackColor = true;
            this.rbOffRise.CheckedChanged += new System.EventHandler(this.rbOffRise_CheckedChanged);
            this.rbOffRise.EnabledChanged += new System.EventHandler(this.rbOffRise_EnabledChanged);
            // 
            // lblMinOffRise
            // 
            resources.ApplyResources(this.lblMinOffRise, "lblMinOffRise");
            this.lblMinOffRise.Name = "lblMinOffRise";
            // 
            // rbOffSet
            // 
            resources.ApplyResources(this.rbOffSet, "rbOffSet");
            this.rbOffSet.Name = "rbOffSet";
            this.rbOffSet.TabStop = true;
            this.rbOffSet.UseVisualStyleBackColor = true;
            this.rbOffSet.CheckedChanged += new System.EventHandler(this.rbOffSet_CheckedChanged);
            this.rbOffSet.EnabledChanged += new System.EventHandler(this.rbOffSet_EnabledChanged);
            // 
            // txtOffRise
            // 
            resources.ApplyResources(this.txtOffRise, "txtOffRise");
            this.txtOffRise.Name = "txtOffRise";
            this.txtOffRise.Leave += new System.EventHandler(this.txtOffRise_Leave);
            // 
            // lblMinOffSet
            // 
            resources.ApplyResources(this.lblMinOffSet, "lblMinOffSet");
            this.lblMinOffSet.Name = "lblMinOffSet";
            // 
            // txtOffSet
            // 
            resources.ApplyResources(this.txtOffSet, "txtOffSet");
            this.txtOffSet.Name = "txtOffSet";
            this.txtOffSet.Leave += new System.EventHandler(this.txtOffSet_Leave);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // rbOffTime
            // 
            resources.ApplyResources(this.rbOffTime, "rbOffTime");
            this.rbOffTime.Name = "rbOffTime";
            this.rbOffTime.TabStop = true;
            this.rbOffTime.UseVisualStyleBackColor = true;
            this.rbOffTime.CheckedChanged += new System.EventHandler(this.rbOffTime_CheckedChanged);
            this.rbOffTime.EnabledChanged += new System.EventHandler(this.rbOffTime_EnabledChanged);
            // 
            // tpOffTime
            // 
            resources.ApplyResources(this.tpOffTime, "tpOffTime");
            this.tpOffTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.tpOffTime.Name = "tpOffTime";
            this.tpOffTime.ShowUpDown = true;
            this.tpOffTime.Value = new System.DateTime(2012, 11, 19, 17, 0, 0, 0);
            // 
            // chkOff
            // 
            resources.ApplyResources(this.chkOff, "chkOff");
            this.chkOff.Name = "chkOff";
            this.chkOff.UseVisualStyleBackColor = true;
            this.chkOff.CheckedChanged += new System.EventHandler(this.chkOff_CheckedChanged);
            // 
            // gbOn
            // 
            resources.ApplyResources(this.gbOn, "gbOn");
            this.gbOn.Controls.Add(this.chkOptionsOn);
            this.gbOn.Controls.Add(this.btnOnSetPM);
            this.gbOn.Controls.Add(this.btnOnRisePM);
            this.gbOn.Controls.Add(this.rbOnSet);
            this.gbOn.Controls.Add(this.lblMinOnSet);
            this.gbOn.Controls.Add(this.txtOnSet);
            this.gbOn.Controls.Add(this.lblState);
            this.gbOn.Controls.Add(this.rbONTime);
            this.gbOn.Controls.Add(this.tpOnTime);
            this.gbOn.Controls.Add(this.rbOnRise);
            this.gbOn.Controls.Add(this.chkOn);
            this.gbOn.Controls.Add(this.lblMinOnRise);
            this.gbOn.Controls.Add(this.txtOnRise);
            this.gbOn.Name = "gbOn";
            this.gbOn.TabStop = false;
            // 
            // chkOptionsOn
            // 
            resources.ApplyResources(this.chkOptionsOn, "chkOptionsOn");
            this.chkOptionsOn.Name = "chkOptionsOn";
            this.chkOptionsOn.UseVisualStyleBackColor = true;
            this.chkOptionsOn.CheckedChanged += new System.EventHandler(this.chkOptionsOn_CheckedChanged);
            // 
            // btnOnSetPM
            // 
            resources.ApplyResources(this.btnOnSetPM, "btnOnSetPM");
            this.btnOnSetPM.Name = "btnOnSetPM";
            this.btnOnSetPM.UseVisualStyleBackColor = true;
            this.btnOnSetPM.Click += new System.EventHandler(this.btnOnSetPM_Click);
            // 
            // btnOnRisePM
            // 
            resources.ApplyResources(this.btnOnRisePM, "btnOnRisePM");
            this.btnOnRisePM.Name = "btnOnRisePM";
            this.btnOnRisePM.UseVisualStyleBackColor = true;
            this.btnOnRisePM.Click += new System.EventHandler(this.btnOnRisePM_Click);
            // 
            // rbOnSet
            // 
            resources.ApplyResources(this.rbOnSet, "rbOnSet");
            this.rbOnSet.Name = "rbOnSet";
            this.rbOnSet.TabStop = true;
            this.rbOnSet.UseVisualStyleBackColor = true;
            this.rbOnSet.CheckedChanged += new System.EventHandler(this.rbOnSet_CheckedChanged);
            this.rbOnSet.EnabledChanged += new System.EventHandler(this.rbOnSet_EnabledChanged);
            // 
            // lblMinOnSet
            // 
            resources.ApplyResources(this.lblMinOnSet, "lblMinOnSet");
            this.lblMinOnSet.Name = "lblMinOnSet";
            // 
            // txtOnSet
            // 
            resources.ApplyResources(this.txtOnSet, "txtOnSet");
            this.txtOnSet.Name = "txtOnSet";
            this.txtOnSet.Leave += new System.EventHandler(this.txtOnSet_Leave);
            // 
            // lblState
            // 
            resources.ApplyResources(this.lblState, "lblState");
            this.lblState.Name = "lblState";
            // 
            // rbONTime
            // 
            resources.ApplyResources(this.rbONTime, "rbONTime");
            this.rbONTime.Name = "rbONTime";
            this.rbONTime.TabStop = true;
            this.rbONTime.UseVisualStyleBackColor = true;
            this.rbONTime.CheckedChanged += new System.EventHandler(this.rbONTime_CheckedChanged);
            this.rbONTime.EnabledChanged += new System.EventHandler(this.rbONTime_EnabledChanged);
            // 
            // tpOnTime
            // 
            resources.ApplyResources(this.tpOnTime, "tpOnTime");
            this.tpOnTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.tpOnTime.Name = "tpOnTime";
            this.tpOnTime.ShowUpDown = true;
            this.tpOnTime.Value = new System.DateTime(2012, 11, 19, 8, 0, 0, 0);
            // 
            // rbOnRise
            // 
            resources.ApplyResources(this.rbOnRise, "rbOnRise");
            this.rbOnRise.Name = "rbOnRise";
            this.rbOnRise.TabStop = true;
            this.rbOnRise.UseVisualStyleBackColor = true;
            this.rbOnRise.CheckedChanged += new System.EventHandler(this.rbOnRise_CheckedChanged);
            this.rbOnRise.EnabledChanged += new System.EventHandler(this.rbOnRise_EnabledChanged);
            // 
            // chkOn
            // 
            resources.ApplyResources(this.chkOn, "chkOn");
            this.chkOn.Name = "chkOn";
            this.chkOn.UseVisualStyleBackColor = true;
            this.chkOn.CheckedChanged += new System.EventHandler(this.chkOn_CheckedChanged);
            // 
            // lblMinOnRise
            // 
            resources.ApplyResources(this.lblMinOnRise, "lblMinOnRise");
            this.lblMinOnRise.Name = "lblMinOnRise";
            // 
            // txtOnRise
            // 
            resources.ApplyResources(this.txtOnRise, "txtOnRise");
            this.txtOnRise.Name = "txtOnRise";
            this.txtOnRise.Leave += new System.EventHandler(this.txtOnRise_Leave);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // AddEditTV
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.gbOff);
            this.Controls.Add(this.gbOn);
            this.Name = "AddEditTV";
            this.Load += new System.EventHandler(this.AddEditTV_Load);
            this.gbOff.ResumeLayout(false);
            this.gbOff.PerformLayout();
            this.gbOn.ResumeLayout(false);
            this.gbOn.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox gbOff;
        private System.Windows.Forms.Button btnOffSetPM;
        private System.Windows.Forms.Button btnOffRisePM;
        private System.Windows.Forms.RadioButton rbOffRise;
        private System.Windows.Forms.Label lblMinOffRise;
        private System.Windows.Forms.RadioButton rbOffSet;
        private System.Windows.Forms.TextBox txtOffRise;
        private System.Windows.Forms.Label lblMinOffSet;
        private System.Windows.Forms.TextBox txtOffSet;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton rbOffTime;
        private System.Windows.Forms.DateTimePicker tpOffTime;        
        private System.Windows.Forms.CheckBox chkOff;
        private System.Windows.Forms.GroupBox gbOn;
        private System.Windows.Forms.Button btnOnSetPM;
        private System.Windows.Forms.Button btnOnRisePM;
        private System.Windows.Forms.RadioButton rbOnSet;
        private System.Windows.Forms.Label lblMinOnSet;
        private System.Windows.Forms.TextBox txtOnSet;
        private System.Windows.Forms.Label lblState;
        private System.Windows.Forms.RadioButton rbONTime;
        private System.Windows.Forms.DateTimePicker tpOnTime;
        private System.Windows.Forms.RadioButton rbOnRise;
        private System.Windows.Forms.CheckBox chkOn;
        private System.Windows.Forms.Label lblMinOnRise;
        private System.Windows.Forms.TextBox txtOnRise;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.CheckBox chkRelinq;
        private System.Windows.Forms.CheckBox chkOptionsOn;
        private System.Windows.Forms.CheckBox chkOptionsOff;
    }
}
