using System;
using System.Windows.Forms;

namespace KCF600
{
    /// <summary>
    /// Purpose: Windows form to choose with KC600 to update.
    /// </summary>
    partial class UpdateSoft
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateSoft));
            this.gvKC600List = new System.Windows.Forms.DataGridView();
            this.menuSelect = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.miDeselectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.btnTest = new System.Windows.Forms.Button();
            this.lblUpdtKC600 = new System.Windows.Forms.Label();
            this.btnUpdateKC600 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gvKC600List)).BeginInit();
            this.menuSelect.SuspendLayout();
            this.SuspendLayout();
            // 
            // gvKC600List
            // 
            resources.ApplyResources(this.gvKC600List, "gvKC600List");
            this.gvKC600List.AllowUserToAddRows = false;
            this.gvKC600List.AllowUserToDeleteRows = false;
            this.gvKC600List.AllowUserToResizeRows = false;
            this.gvKC600List.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gvKC600List.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvKC600List.Name = "gvKC600List";
            this.gvKC600List.RowHeadersVisible = false;
            this.gvKC600List.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvKC600List.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gvKC600List_MouseClick);
            // 
            // menuSelect
            // 
            resources.ApplyResources(this.menuSelect, "menuSelect");
            this.menuSelect.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miSelectAll,
            this.miDeselectAll});
            this.menuSelect.Name = "cmsSelect";
            // 
            // miSelectAll
            // 
            resources.ApplyResources(this.miSelectAll, "miSelectAll");
            this.miSelectAll.Name = "miSelectAll";
            this.miSelectAll.Click += new System.EventHandler(this.miSelectAll_Click);
            // 
            // miDeselectAll
            // 
            resources.ApplyResources(this.miDeselectAll, "miDeselectAll");
            this.miDeselectAll.Name = "miDeselectAll";
            this.miDeselectAll.Click += new System.EventHandler(this.miDeselectAll_Click);
            // 
            // btnTest
            // 
            resources.ApplyResources(this.btnTest, "btnTest");
            this.btnTest.Name = "btnTest";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // lblUpdtKC600
            // 
            resources.ApplyResources(this.lblUpdtKC600, "lblUpdtKC600");
            this.lblUpdtKC600.Name = "lblUpdtKC600";
            // 
            // btnUpdateKC600
            // 
            resources.ApplyResources(this.btnUpdateKC600, "btnUpdateKC600");
            this.btnUpdateKC600.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUpdateKC600.Image = global::KCF600.Properties.Resources.update_soft;
            this.btnUpdateKC600.Name = "btnUpdateKC600";
            this.btnUpdateKC600.UseVisualStyleBackColor = true;
            this.btnUpdateKC600.Click += new System.EventHandler(this.btnUpdateKC600_Click);
            // 
            // UpdateSoft
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.gvKC600List);
            this.Controls.Add(this.lblUpdtKC600);
            this.Controls.Add(this.btnUpdateKC600);
            this.MaximizeBox = false;
            this.Name = "UpdateSoft";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UpdateSoft_FormClosing);
            this.Load += new System.EventHandler(this.UpdateSoft_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvKC600List)).EndInit();
            this.menuSelect.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView gvKC600List;
        private System.Collections.Generic.List<KC600UpdtGridViewData> data;
        private ContextMenuStrip menuSelect;
        private ToolStripMenuItem miSelectAll;
        private ToolStripMenuItem miDeselectAll;
        private Button btnTest;
        private Label lblUpdtKC600;
        private MainForm mainFormObj;
        private Button btnUpdateKC600;
        private String TEMP_DIR = (Application.StartupPath + @"\TEMP");
        private System.Threading.Thread threadTest;
        private bool Go;
        private string testFileName;
    }
}
