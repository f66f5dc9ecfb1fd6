namespace KCF600
{
    partial class MainForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.scMain = new System.Windows.Forms.SplitContainer();
            this.tvMain = new System.Windows.Forms.TreeView();
            this.mainMenu = new System.Windows.Forms.MenuStrip();
            this.miFile = new System.Windows.Forms.ToolStripMenuItem();
            this.miImport = new System.Windows.Forms.ToolStripMenuItem();
            this.miExport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.miDisconnect = new System.Windows.Forms.ToolStripMenuItem();
            this.miQuit = new System.Windows.Forms.ToolStripMenuItem();
            this.miInstall = new System.Windows.Forms.ToolStripMenuItem();
            this.miCreateInstall = new System.Windows.Forms.ToolStripMenuItem();
            this.miChooseInstall = new System.Windows.Forms.ToolStripMenuItem();
            this.miRenameInstall = new System.Windows.Forms.ToolStripMenuItem();
            this.miDeleteInstall = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.miImportInstall = new System.Windows.Forms.ToolStripMenuItem();
            this.miExportInstall = new System.Windows.Forms.ToolStripMenuItem();
            this.miKC600 = new System.Windows.Forms.ToolStripMenuItem();
            this.miAddKC600 = new System.Windows.Forms.ToolStripMenuItem();
            this.miDelKC600 = new System.Windows.Forms.ToolStripMenuItem();
            this.miSave = new System.Windows.Forms.ToolStripMenuItem();
            this.miSaveAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.miReceiveKC600 = new System.Windows.Forms.ToolStripMenuItem();
            this.miTransmitKC600 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.miChangeDateTime = new System.Windows.Forms.ToolStripMenuItem();
            this.miUpdateSoft = new System.Windows.Forms.ToolStripMenuItem();
            this.miValidateKC600 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.miResetObjPolarityFor1KC600 = new System.Windows.Forms.ToolStripMenuItem();
            this.miResetAllObjPolarity = new System.Windows.Forms.ToolStripMenuItem();
            this.miGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.miAddGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.miDelGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.miCopyGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.miSchedules = new System.Windows.Forms.ToolStripMenuItem();
            this.miAddSchedule = new System.Windows.Forms.ToolStripMenuItem();
            this.miDelSchedule = new System.Windows.Forms.ToolStripMenuItem();
            this.miSpecialDays = new System.Windows.Forms.ToolStripMenuItem();
            this.miAdmin = new System.Windows.Forms.ToolStripMenuItem();
            this.miUpdatePasswords = new System.Windows.Forms.ToolStripMenuItem();
            this.miLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.miInterrogationMark = new System.Windows.Forms.ToolStripMenuItem();
            this.miHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.miAbout = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).BeginInit();
            this.scMain.Panel1.SuspendLayout();
            this.scMain.SuspendLayout();
            this.mainMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // scMain
            // 
            resources.ApplyResources(this.scMain, "scMain");
            this.scMain.Name = "scMain";
            // 
            // scMain.Panel1
            // 
            resources.ApplyResources(this.scMain.Panel1, "scMain.Panel1");
            this.scMain.Panel1.Controls.Add(this.tvMain);
            // 
            // scMain.Panel2
            // 
            resources.ApplyResources(this.scMain.Panel2, "scMain.Panel2");
            // 
            // tvMain
            // 
            resources.ApplyResources(this.tvMain, "tvMain");
            this.tvMain.ForeColor = System.Drawing.Color.Black;
            this.tvMain.HideSelection = false;
            this.tvMain.Name = "tvMain";
            this.tvMain.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvMain_AfterSelect);
            this.tvMain.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvMain_NodeMouseClick);
            this.tvMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tvMain_KeyDown);
            // 
            // mainMenu
            // 
            resources.ApplyResources(this.mainMenu, "mainMenu");
            this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miFile,
            this.miInstall,
            this.miKC600,
            this.miGroup,
            this.miSchedules,
            this.miAdmin,
            this.miInterrogationMark});
            this.mainMenu.Name = "mainMenu";
            this.mainMenu.MenuActivate += new System.EventHandler(this.mainMenu_MenuActivate);
            // 
            // miFile
            // 
            resources.ApplyResources(this.miFile, "miFile");
            this.miFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miImport,
            this.miExport,
            this.toolStripSeparator5,
            this.miDisconnect,
            this.miQuit});
            this.miFile.Name = "miFile";
            // 
            // miImport
            // 
            resources.ApplyResources(this.miImport, "miImport");
            this.miImport.Name = "miImport";
            this.miImport.Click += new System.EventHandler(this.miImport_Click);
            // 
            // miExport
            // 
            resources.ApplyResources(this.miExport, "miExport");
            this.miExport.Name = "miExport";
            this.miExport.Click += new System.EventHandler(this.miExport_Click);
            // 
            // toolStripSeparator5
            // 
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // miDisconnect
            // 
            resources.ApplyResources(this.miDisconnect, "miDisconnect");
            this.miDisconnect.Name = "miDisconnect";
            this.miDisconnect.Click += new System.EventHandler(this.miDisconnect_Click);
            // 
            // miQuit
            // 
            resources.ApplyResources(this.miQuit, "miQuit");
            this.miQuit.Name = "miQuit";
            this.miQuit.Click += new System.EventHandler(this.miQuit_Click);
            // 
            // miInstall
            // 
            resources.ApplyResources(this.miInstall, "miInstall");
            this.miInstall.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miCreateInstall,
            this.miChooseInstall,
            this.miRenameInstall,
            this.miDeleteInstall,
            this.toolStripSeparator4,
            this.miImportInstall,
            this.miExportInstall});
            this.miInstall.Name = "miInstall";
            // 
            // miCreateInstall
            // 
            resources.ApplyResources(this.miCreateInstall, "miCreateInstall");
            this.miCreateInstall.Name = "miCreateInstall";
            this.miCreateInstall.Click += new System.EventHandler(this.miCreateInstall_Click);
            // 
            // miChooseInstall
            // 
            resources.ApplyResources(this.miChooseInstall, "miChooseInstall");
            this.miChooseInstall.Name = "miChooseInstall";
            this.miChooseInstall.Click += new System.EventHandler(this.miChooseInstall_Click);
            // 
            // miRenameInstall
            // 
            resources.ApplyResources(this.miRenameInstall, "miRenameInstall");
            this.miRenameInstall.Name = "miRenameInstall";
            this.miRenameInstall.Click += new System.EventHandler(this.miRenameInstall_Click);
            // 
            // miDeleteInstall
            // 
            resources.ApplyResources(this.miDeleteInstall, "miDeleteInstall");
            this.miDeleteInstall.Name = "miDeleteInstall";
            this.miDeleteInstall.Click += new System.EventHandler(this.miDeleteInstall_Click);
            // 
            // toolStripSeparator4
            // 
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // miImportInstall
            // 
            resources.ApplyResources(this.miImportInstall, "miImportInstall");
            this.miImportInstall.Name = "miImportInstall";
            this.miImportInstall.Click += new System.EventHandler(this.miImportInstall_Click);
            // 
            // miExportInstall
            // 
            resources.ApplyResources(this.miExportInstall, "miExportInstall");
            this.miExportInstall.Name = "miExportInstall";
            this.miExportInstall.Click += new System.EventHandler(this.miExportInstall_Click);
            // 
            // miKC600
            // 
            resources.ApplyResources(this.miKC600, "miKC600");
            this.miKC600.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miAddKC600,
            this.miDelKC600,
            this.miSave,
            this.miSaveAll,
            this.toolStripSeparator1,
            this.miReceiveKC600,
            this.miTransmitKC600,
            this.toolStripSeparator2,
            this.miChangeDateTime,
            this.miUpdateSoft,
            this.miValidateKC600,
            this.toolStripSeparator3,
            this.miResetObjPolarityFor1KC600,
            this.miResetAllObjPolarity});
            this.miKC600.Name = "miKC600";
            // 
            // miAddKC600
            // 
            resources.ApplyResources(this.miAddKC600, "miAddKC600");
            this.miAddKC600.Name = "miAddKC600";
            this.miAddKC600.Click += new System.EventHandler(this.miAddKC600_Click);
            // 
            // miDelKC600
            // 
            resources.ApplyResources(this.miDelKC600, "miDelKC600");
            this.miDelKC600.Name = "miDelKC600";
            this.miDelKC600.Click += new System.EventHandler(this.miDelKC600_Click);
            // 
            // miSave
            // 
            resources.ApplyResources(this.miSave, "miSave");
            this.miSave.Name = "miSave";
            this.miSave.Click += new System.EventHandler(this.miSave_Click);
            // 
            // miSaveAll
            // 
            resources.ApplyResources(this.miSaveAll, "miSaveAll");
            this.miSaveAll.Name = "miSaveAll";
            this.miSaveAll.Click += new System.EventHandler(this.miSaveAll_Click);
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // miReceiveKC600
            // 
            resources.ApplyResources(this.miReceiveKC600, "miReceiveKC600");
            this.miReceiveKC600.Name = "miReceiveKC600";
            this.miReceiveKC600.Click += new System.EventHandler(this.miReceiveKC600_Click);
            // 
            // miTransmitKC600
            // 
            resources.ApplyResources(this.miTransmitKC600, "miTransmitKC600");
            this.miTransmitKC600.Name = "miTransmitKC600";
            this.miTransmitKC600.Click += new System.EventHandler(this.miTransmitKC600_Click);
            // 
            // toolStripSeparator2
            // 
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // miChangeDateTime
            // 
            resources.ApplyResources(this.miChangeDateTime, "miChangeDateTime");
            this.miChangeDateTime.Name = "miChangeDateTime";
            this.miChangeDateTime.Click += new System.EventHandler(this.changerLheureToolStripMenuItem_Click);
            // 
            // miUpdateSoft
            // 
            resources.ApplyResources(this.miUpdateSoft, "miUpdateSoft");
            this.miUpdateSoft.Name = "miUpdateSoft";
            this.miUpdateSoft.Click += new System.EventHandler(this.miUpdateSoft_Click);
            // 
            // miValidateKC600
            // 
            resources.ApplyResources(this.miValidateKC600, "miValidateKC600");
            this.miValidateKC600.Name = "miValidateKC600";
            this.miValidateKC600.Click += new System.EventHandler(this.miValidateKC600_Click);
            // 
            // toolStripSeparator3
            // 
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // miResetObjPolarityFor1KC600
            // 
            resources.ApplyResources(this.miResetObjPolarityFor1KC600, "miResetObjPolarityFor1KC600");
            this.miResetObjPolarityFor1KC600.Name = "miResetObjPolarityFor1KC600";
            this.miResetObjPolarityFor1KC600.Click += new System.EventHandler(this.miResetObjPolarityFor1KC600_Click);
            // 
            // miResetAllObjPolarity
            // 
            resources.ApplyResources(this.miResetAllObjPolarity, "miResetAllObjPolarity");
            this.miResetAllObjPolarity.Name = "miResetAllObjPolarity";
            this.miResetAllObjPolarity.Click += new System.EventHandler(this.miResetAllObjectsPolarity_Click);
            // 
            // miGroup
            // 
            resources.ApplyResources(this.miGroup, "miGroup");
            this.miGroup.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miAddGroup,
            this.miDelGroup,
            this.miCopyGroup});
            this.miGroup.Name = "miGroup";
            // 
            // miAddGroup
            // 
            resources.ApplyResources(this.miAddGroup, "miAddGroup");
            this.miAddGroup.Name = "miAddGroup";
            this.miAddGroup.Click += new System.EventHandler(this.miAddGroup_Click);
            // 
            // miDelGroup
            // 
            resources.ApplyResources(this.miDelGroup, "miDelGroup");
            this.miDelGroup.Name = "miDelGroup";
            this.miDelGroup.Click += new System.EventHandler(this.miDelGroup_Click);
            // 
            // miCopyGroup
            // 
            resources.ApplyResources(this.miCopyGroup, "miCopyGroup");
            this.miCopyGroup.Name = "miCopyGroup";
            this.miCopyGroup.Click += new System.EventHandler(this.miCopyGroup_Click);
            // 
            // miSchedules
            // 
            resources.ApplyResources(this.miSchedules, "miSchedules");
            this.miSchedules.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miAddSchedule,
            this.miDelSchedule,
            this.miSpecialDays});
            this.miSchedules.Name = "miSchedules";
            // 
            // miAddSchedule
            // 
            resources.ApplyResources(this.miAddSchedule, "miAddSchedule");
            this.miAddSchedule.Name = "miAddSchedule";
            this.miAddSchedule.Click += new System.EventHandler(this.miAddSchedule_Click);
            // 
            // miDelSchedule
            // 
            resources.ApplyResources(this.miDelSchedule, "miDelSchedule");
            this.miDelSchedule.Name = "miDelSchedule";
            this.miDelSchedule.Click += new System.EventHandler(this.miDelSchedule_Click);
            // 
            // miSpecialDays
            // 
            resources.ApplyResources(this.miSpecialDays, "miSpecialDays");
            this.miSpecialDays.Name = "miSpecialDays";
            this.miSpecialDays.Click += new System.EventHandler(this.miSpecialDays_Click);
            // 
            // miAdmin
            // 
            resources.ApplyResources(this.miAdmin, "miAdmin");
            this.miAdmin.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miUpdatePasswords,
            this.miLanguage});
            this.miAdmin.Name = "miAdmin";
            // 
            // miUpdatePasswords
            // 
            resources.ApplyResources(this.miUpdatePasswords, "miUpdatePasswords");
            this.miUpdatePasswords.Name = "miUpdatePasswords";
            this.miUpdatePasswords.Click += new System.EventHandler(this.miUpdatePasswords_Click);
            // 
            // miLanguage
            // 
            resources.ApplyResources(this.miLanguage, "miLanguage");
            this.miLanguage.Name = "miLanguage";
            this.miLanguage.Click += new System.EventHandler(this.miLanguage_Click);
            // 
            // miInterrogationMark
            // 
            resources.ApplyResources(this.miInterrogationMark, "miInterrogationMark");
            this.miInterrogationMark.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miHelp,
            this.miAbout});
            this.miInterrogationMark.Name = "miInterrogationMark";
            // 
            // miHelp
            // 
            resources.ApplyResources(this.miHelp, "miHelp");
            this.miHelp.Name = "miHelp";
            this.miHelp.Click += new System.EventHandler(this.miHelp_Click);
            // 
            // miAbout
            // 
            resources.ApplyResources(this.miAbout, "miAbout");
            this.miAbout.Name = "miAbout";
            this.miAbout.Click += new System.EventHandler(this.miAbout_Click);
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.mainMenu);
            this.Controls.Add(this.scMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MainMenuStrip = this.mainMenu;
            this.Name = "MainForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.scMain.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).EndInit();
            this.scMain.ResumeLayout(false);
            this.mainMenu.ResumeLayout(false);
            this.mainMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.SplitContainer scMain;
        private System.Windows.Forms.TreeView tvMain;
        private System.Windows.Forms.MenuStrip mainMenu;
        private System.Windows.Forms.ToolStripMenuItem miFile;
        private System.Windows.Forms.ToolStripMenuItem miQuit;
        private System.Windows.Forms.ToolStripMenuItem miInterrogationMark;
        private System.Windows.Forms.ToolStripMenuItem miHelp;
        private System.Windows.Forms.ToolStripMenuItem miAbout;
        private System.Windows.Forms.ToolStripMenuItem miImport;
        private System.Windows.Forms.ToolStripMenuItem miExport;
        private System.Windows.Forms.ToolStripMenuItem miInstall;
        private System.Windows.Forms.ToolStripMenuItem miCreateInstall;
        private System.Windows.Forms.ToolStripMenuItem miChooseInstall;
        private System.Windows.Forms.ToolStripMenuItem miRenameInstall;
        private System.Windows.Forms.ToolStripMenuItem miKC600;
        private System.Windows.Forms.ToolStripMenuItem miAddKC600;
        private System.Windows.Forms.ToolStripMenuItem miDelKC600;
        private System.Windows.Forms.ToolStripMenuItem miReceiveKC600;
        private System.Windows.Forms.ToolStripMenuItem miTransmitKC600;
        private System.Windows.Forms.ToolStripMenuItem miValidateKC600;
        private System.Windows.Forms.ToolStripMenuItem miGroup;
        private System.Windows.Forms.ToolStripMenuItem miAddGroup;
        private System.Windows.Forms.ToolStripMenuItem miDelGroup;
        private System.Windows.Forms.ToolStripMenuItem miUpdateSoft;
        private System.Windows.Forms.ToolStripMenuItem miDisconnect;
        private System.Windows.Forms.ToolStripMenuItem miAdmin;
        private System.Windows.Forms.ToolStripMenuItem miUpdatePasswords;
        private System.Windows.Forms.ToolStripMenuItem miSave;
        private System.Windows.Forms.ToolStripMenuItem miSaveAll;
        private System.Windows.Forms.ToolStripMenuItem miDeleteInstall;
        private System.Windows.Forms.ToolStripMenuItem miCopyGroup;
        private System.Windows.Forms.ToolStripMenuItem miLanguage;
        private System.Windows.Forms.ToolStripMenuItem miSchedules;
        private System.Windows.Forms.ToolStripMenuItem miAddSchedule;
        private System.Windows.Forms.ToolStripMenuItem miDelSchedule;
        private System.Windows.Forms.ToolStripMenuItem miChangeDateTime;
        private System.Windows.Forms.ToolStripMenuItem miSpecialDays;
        private System.Windows.Forms.ToolStripMenuItem miImportInstall;
        private System.Windows.Forms.ToolStripMenuItem miExportInstall;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem miResetAllObjPolarity;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem miResetObjPolarityFor1KC600;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    }
}
