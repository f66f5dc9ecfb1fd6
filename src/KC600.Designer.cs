namespace KCF600
{
    partial class KC600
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KC600));
            this.panVersion = new System.Windows.Forms.Panel();
            this.lblBSPVersionValue = new System.Windows.Forms.Label();
            this.lblBSPVersion = new System.Windows.Forms.Label();
            this.lblFileFormatValue = new System.Windows.Forms.Label();
            this.lblFileFormat = new System.Windows.Forms.Label();
            this.lblVersionProtValue = new System.Windows.Forms.Label();
            this.lblVersionProt = new System.Windows.Forms.Label();
            this.lblSoftVersionValue = new System.Windows.Forms.Label();
            this.lblSoftVersion = new System.Windows.Forms.Label();
            this.lblBACnetInfo = new System.Windows.Forms.Label();
            this.lblInstanceNb = new System.Windows.Forms.Label();
            this.txtInstanceNb = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblIPAddr = new System.Windows.Forms.Label();
            this.txtIP1 = new System.Windows.Forms.TextBox();
            this.txtIP2 = new System.Windows.Forms.TextBox();
            this.txtIP3 = new System.Windows.Forms.TextBox();
            this.txtIP4 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtMask1 = new System.Windows.Forms.TextBox();
            this.txtMask2 = new System.Windows.Forms.TextBox();
            this.txtMask3 = new System.Windows.Forms.TextBox();
            this.txtMask4 = new System.Windows.Forms.TextBox();
            this.lblGateway = new System.Windows.Forms.Label();
            this.txtGateway1 = new System.Windows.Forms.TextBox();
            this.txtGateway2 = new System.Windows.Forms.TextBox();
            this.txtGateway3 = new System.Windows.Forms.TextBox();
            this.txtGateway4 = new System.Windows.Forms.TextBox();
            this.lblBACnetPort = new System.Windows.Forms.Label();
            this.txtBACnetPort = new System.Windows.Forms.TextBox();
            this.gbNetCoord = new System.Windows.Forms.GroupBox();
            this.lblLocation = new System.Windows.Forms.Label();
            this.txtLocation = new System.Windows.Forms.TextBox();
            this.lblDescr = new System.Windows.Forms.Label();
            this.txtDescr = new System.Windows.Forms.TextBox();
            this.gbDispObj = new System.Windows.Forms.GroupBox();
            this.tlpDispCOV = new System.Windows.Forms.TableLayoutPanel();
            this.chkDispLightLvls = new System.Windows.Forms.CheckBox();
            this.chkDispSetpoints = new System.Windows.Forms.CheckBox();
            this.lblDispCOVLightLvl = new System.Windows.Forms.Label();
            this.lblDispCOVSetpoints = new System.Windows.Forms.Label();
            this.chkDispInputs = new System.Windows.Forms.CheckBox();
            this.chkDispOutputs = new System.Windows.Forms.CheckBox();
            this.lblDispCOVGroups = new System.Windows.Forms.Label();
            this.lblDispCOVScenes = new System.Windows.Forms.Label();
            this.lblDispCOVLamps = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblDisplay = new System.Windows.Forms.Label();
            this.chkDispGroups = new System.Windows.Forms.CheckBox();
            this.chkDispScenes = new System.Windows.Forms.CheckBox();
            this.chkDispLamps = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtDelayBetweenIAM = new System.Windows.Forms.TextBox();
            this.lblMins = new System.Windows.Forms.Label();
            this.txtTransmitIP1 = new System.Windows.Forms.TextBox();
            this.txtTransmitIP2 = new System.Windows.Forms.TextBox();
            this.txtTransmitIP3 = new System.Windows.Forms.TextBox();
            this.lblTransmitIPAddr = new System.Windows.Forms.Label();
            this.txtTransmitIP4 = new System.Windows.Forms.TextBox();
            this.gbForeignDevices = new System.Windows.Forms.GroupBox();
            this.txtBBMDPort = new System.Windows.Forms.TextBox();
            this.lblBBMDPort = new System.Windows.Forms.Label();
            this.lblTTLsecs = new System.Windows.Forms.Label();
            this.txtTTLBBMD = new System.Windows.Forms.TextBox();
            this.lblTTLBBMD = new System.Windows.Forms.Label();
            this.txtipAddrBBMD4 = new System.Windows.Forms.TextBox();
            this.txtipAddrBBMD3 = new System.Windows.Forms.TextBox();
            this.txtipAddrBBMD2 = new System.Windows.Forms.TextBox();
            this.txtipAddrBBMD1 = new System.Windows.Forms.TextBox();
            this.lblipAddrBBMD = new System.Windows.Forms.Label();
            this.chkEnableFD = new System.Windows.Forms.CheckBox();
            this.lblLongitude = new System.Windows.Forms.Label();
            this.txtLongitude = new System.Windows.Forms.TextBox();
            this.txtLatitude = new System.Windows.Forms.TextBox();
            this.lblLatitude = new System.Windows.Forms.Label();
            this.lblDeg1 = new System.Windows.Forms.Label();
            this.lblDeg = new System.Windows.Forms.Label();
            this.chkBlockInst = new System.Windows.Forms.CheckBox();
            this.panVersion.SuspendLayout();
            this.gbNetCoord.SuspendLayout();
            this.gbDispObj.SuspendLayout();
            this.tlpDispCOV.SuspendLayout();
            this.gbForeignDevices.SuspendLayout();
            this.SuspendLayout();
            // 
            // panVersion
            // 
            resources.ApplyResources(this.panVersion, "panVersion");
            this.panVersion.Controls.Add(this.lblBSPVersionValue);
            this.panVersion.Controls.Add(this.lblBSPVersion);
            this.panVersion.Controls.Add(this.lblFileFormatValue);
            this.panVersion.Controls.Add(this.lblFileFormat);
            this.panVersion.Controls.Add(this.lblVersionProtValue);
            this.panVersion.Controls.Add(this.lblVersionProt);
            this.panVersion.Controls.Add(this.lblSoftVersionValue);
            this.panVersion.Controls.Add(this.lblSoftVersion);
            this.panVersion.Name = "panVersion";
            // 
            // lblBSPVersionValue
            // 
            resources.ApplyResources(this.lblBSPVersionValue, "lblBSPVersionValue");
            this.lblBSPVersionValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblBSPVersionValue.Name = "lblBSPVersionValue";
            // 
            // lblBSPVersion
            // 
            resources.ApplyResources(this.lblBSPVersion, "lblBSPVersion");
            this.lblBSPVersion.Name = "lblBSPVersion";
            // 
            // lblFileFormatValue
            // 
            resources.ApplyResources(this.lblFileFormatValue, "lblFileFormatValue");
            this.lblFileFormatValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFileFormatValue.Name = "lblFileFormatValue";
            // 
            // lblFileFormat
            // 
            resources.ApplyResources(this.lblFileFormat, "lblFileFormat");
            this.lblFileFormat.Name = "lblFileFormat";
            // 
            // lblVersionProtValue
            // 
            resources.ApplyResources(this.lblVersionProtValue, "lblVersionProtValue");
            this.lblVersionProtValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblVersionProtValue.Name = "lblVersionProtValue";
            // 
            // lblVersionProt
            // 
            resources.ApplyResources(this.lblVersionProt, "lblVersionProt");
            this.lblVersionProt.Name = "lblVersionProt";
            // 
            // lblSoftVersionValue
            // 
            resources.ApplyResources(this.lblSoftVersionValue, "lblSoftVersionValue");
            this.lblSoftVersionValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSoftVersionValue.Name = "lblSoftVersionValue";
            // 
            // lblSoftVersion
            // 
            resources.ApplyResources(this.lblSoftVersion, "lblSoftVersion");
            this.lblSoftVersion.Name = "lblSoftVersion";
            // 
            // lblBACnetInfo
            // 
            resources.ApplyResources(this.lblBACnetInfo, "lblBACnetInfo");
            this.lblBACnetInfo.Name = "lblBACnetInfo";
            // 
            // lblInstanceNb
            // 
            resources.ApplyResources(this.lblInstanceNb, "lblInstanceNb");
            this.lblInstanceNb.Name = "lblInstanceNb";
            // 
            // txtInstanceNb
            // 
            resources.ApplyResources(this.txtInstanceNb, "txtInstanceNb");
            this.txtInstanceNb.Name = "txtInstanceNb";
            this.txtInstanceNb.Leave += new System.EventHandler(this.txtInstanceNb_Leave);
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
            // lblPassword
            // 
            resources.ApplyResources(this.lblPassword, "lblPassword");
            this.lblPassword.Name = "lblPassword";
            // 
            // txtPassword
            // 
            resources.ApplyResources(this.txtPassword, "txtPassword");
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Leave += new System.EventHandler(this.txtPassword_Leave);
            // 
            // lblIPAddr
            // 
            resources.ApplyResources(this.lblIPAddr, "lblIPAddr");
            this.lblIPAddr.Name = "lblIPAddr";
            // 
            // txtIP1
            // 
            resources.ApplyResources(this.txtIP1, "txtIP1");
            this.txtIP1.Name = "txtIP1";
            this.txtIP1.Enter += new System.EventHandler(this.txt_IP_Addr_Enter);
            this.txtIP1.Leave += new System.EventHandler(this.txtIP1_Leave);
            // 
            // txtIP2
            // 
            resources.ApplyResources(this.txtIP2, "txtIP2");
            this.txtIP2.Name = "txtIP2";
            this.txtIP2.Enter += new System.EventHandler(this.txt_IP_Addr_Enter);
            this.txtIP2.Leave += new System.EventHandler(this.txtIP2_Leave);
            // 
            // txtIP3
            // 
            resources.ApplyResources(this.txtIP3, "txtIP3");
            this.txtIP3.Name = "txtIP3";
            this.txtIP3.Enter += new System.EventHandler(this.txt_IP_Addr_Enter);
            this.txtIP3.Leave += new System.EventHandler(this.txtIP3_Leave);
            // 
            // txtIP4
            // 
            resources.ApplyResources(this.txtIP4, "txtIP4");
            this.txtIP4.Name = "txtIP4";
            this.txtIP4.Enter += new System.EventHandler(this.txt_IP_Addr_Enter);
            this.txtIP4.Leave += new System.EventHandler(this.txtIP4_Leave);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtMask1
            // 
            resources.ApplyResources(this.txtMask1, "txtMask1");
            this.txtMask1.Name = "txtMask1";
            this.txtMask1.Enter += new System.EventHandler(this.txt_IP_Addr_Enter);
            this.txtMask1.Leave += new System.EventHandler(this.txtMask1_Leave);
            // 
            // txtMask2
            // 
            resources.ApplyResources(this.txtMask2, "txtMask2");
            this.txtMask2.Name = "txtMask2";
            this.txtMask2.Enter += new System.EventHandler(this.txt_IP_Addr_Enter);
            this.txtMask2.Leave += new System.EventHandler(this.txtMask2_Leave);
            // 
            // txtMask3
            // 
            resources.ApplyResources(this.txtMask3, "txtMask3");
            this.txtMask3.Name = "txtMask3";
            this.txtMask3.Enter += new System.EventHandler(this.txt_IP_Addr_Enter);
            this.txtMask3.Leave += new System.EventHandler(this.txtMask3_Leave);
            // 
            // txtMask4
            // 
            resources.ApplyResources(this.txtMask4, "txtMask4");
            this.txtMask4.Name = "txtMask4";
            this.txtMask4.Enter += new System.EventHandler(this.txt_IP_Addr_Enter);
            this.txtMask4.Leave += new System.EventHandler(this.txtMask4_Leave);
            // 
            // lblGateway
            // 
            resources.ApplyResources(this.lblGateway, "lblGateway");
            this.lblGateway.Name = "lblGateway";
            // 
            // txtGateway1
            // 
            resources.ApplyResources(this.txtGateway1, "txtGateway1");
            this.txtGateway1.Name = "txtGateway1";
            this.txtGateway1.Enter += new System.EventHandler(this.txt_IP_Addr_Enter);
            this.txtGateway1.Leave += new System.EventHandler(this.txtGateway1_Leave);
            // 
            // txtGateway2
            // 
            resources.ApplyResources(this.txtGateway2, "txtGateway2");
            this.txtGateway2.Name = "txtGateway2";
            this.txtGateway2.Enter += new System.EventHandler(this.txt_IP_Addr_Enter);
            this.txtGateway2.Leave += new System.EventHandler(this.txtGateway2_Leave);
            // 
            // txtGateway3
            // 
            resources.ApplyResources(this.txtGateway3, "txtGateway3");
            this.txtGateway3.Name = "txtGateway3";
            this.txtGateway3.Enter += new System.EventHandler(this.txt_IP_Addr_Enter);
            this.txtGateway3.Leave += new System.EventHandler(this.txtGateway3_Leave);
            // 
            // txtGateway4
            // 
            resources.ApplyResources(this.txtGateway4, "txtGateway4");
            this.txtGateway4.Name = "txtGateway4";
            this.txtGateway4.Enter += new System.EventHandler(this.txt_IP_Addr_Enter);
            this.txtGateway4.Leave += new System.EventHandler(this.txtGateway4_Leave);
            // 
            // lblBACnetPort
            // 
            resources.ApplyResources(this.lblBACnetPort, "lblBACnetPort");
            this.lblBACnetPort.Name = "lblBACnetPort";
            // 
            // txtBACnetPort
            // 
            resources.ApplyResources(this.txtBACnetPort, "txtBACnetPort");
            this.txtBACnetPort.Name = "txtBACnetPort";
            this.txtBACnetPort.Enter += new System.EventHandler(this.txt_IP_Addr_Enter);
            this.txtBACnetPort.Leave += new System.EventHandler(this.txtBACnetPort_Leave);
            // 
            // gbNetCoord
            // 
            resources.ApplyResources(this.gbNetCoord, "gbNetCoord");
            this.gbNetCoord.Controls.Add(this.txtBACnetPort);
            this.gbNetCoord.Controls.Add(this.lblBACnetPort);
            this.gbNetCoord.Controls.Add(this.txtGateway4);
            this.gbNetCoord.Controls.Add(this.txtGateway3);
            this.gbNetCoord.Controls.Add(this.txtGateway2);
            this.gbNetCoord.Controls.Add(this.txtGateway1);
            this.gbNetCoord.Controls.Add(this.lblGateway);
            this.gbNetCoord.Controls.Add(this.txtMask4);
            this.gbNetCoord.Controls.Add(this.txtMask3);
            this.gbNetCoord.Controls.Add(this.txtMask2);
            this.gbNetCoord.Controls.Add(this.txtMask1);
            this.gbNetCoord.Controls.Add(this.label1);
            this.gbNetCoord.Controls.Add(this.txtIP4);
            this.gbNetCoord.Controls.Add(this.txtIP3);
            this.gbNetCoord.Controls.Add(this.txtIP2);
            this.gbNetCoord.Controls.Add(this.txtIP1);
            this.gbNetCoord.Controls.Add(this.lblIPAddr);
            this.gbNetCoord.Name = "gbNetCoord";
            this.gbNetCoord.TabStop = false;
            // 
            // lblLocation
            // 
            resources.ApplyResources(this.lblLocation, "lblLocation");
            this.lblLocation.Name = "lblLocation";
            // 
            // txtLocation
            // 
            resources.ApplyResources(this.txtLocation, "txtLocation");
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.Leave += new System.EventHandler(this.txtLocation_Leave);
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
            // gbDispObj
            // 
            resources.ApplyResources(this.gbDispObj, "gbDispObj");
            this.gbDispObj.Controls.Add(this.tlpDispCOV);
            this.gbDispObj.Name = "gbDispObj";
            this.gbDispObj.TabStop = false;
            // 
            // tlpDispCOV
            // 
            resources.ApplyResources(this.tlpDispCOV, "tlpDispCOV");
            this.tlpDispCOV.Controls.Add(this.chkDispLightLvls, 7, 1);
            this.tlpDispCOV.Controls.Add(this.chkDispSetpoints, 6, 1);
            this.tlpDispCOV.Controls.Add(this.lblDispCOVLightLvl, 7, 0);
            this.tlpDispCOV.Controls.Add(this.lblDispCOVSetpoints, 6, 0);
            this.tlpDispCOV.Controls.Add(this.chkDispInputs, 1, 1);
            this.tlpDispCOV.Controls.Add(this.chkDispOutputs, 2, 1);
            this.tlpDispCOV.Controls.Add(this.lblDispCOVGroups, 3, 0);
            this.tlpDispCOV.Controls.Add(this.lblDispCOVScenes, 5, 0);
            this.tlpDispCOV.Controls.Add(this.lblDispCOVLamps, 4, 0);
            this.tlpDispCOV.Controls.Add(this.label3, 2, 0);
            this.tlpDispCOV.Controls.Add(this.label4, 1, 0);
            this.tlpDispCOV.Controls.Add(this.lblDisplay, 0, 1);
            this.tlpDispCOV.Controls.Add(this.chkDispGroups, 3, 1);
            this.tlpDispCOV.Controls.Add(this.chkDispScenes, 5, 1);
            this.tlpDispCOV.Controls.Add(this.chkDispLamps, 4, 1);
            this.tlpDispCOV.Name = "tlpDispCOV";
            // 
            // chkDispLightLvls
            // 
            resources.ApplyResources(this.chkDispLightLvls, "chkDispLightLvls");
            this.chkDispLightLvls.Checked = true;
            this.chkDispLightLvls.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDispLightLvls.Name = "chkDispLightLvls";
            this.chkDispLightLvls.UseVisualStyleBackColor = true;
            this.chkDispLightLvls.CheckedChanged += new System.EventHandler(this.chkDispLightLvls_CheckedChanged);
            // 
            // chkDispSetpoints
            // 
            resources.ApplyResources(this.chkDispSetpoints, "chkDispSetpoints");
            this.chkDispSetpoints.Checked = true;
            this.chkDispSetpoints.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDispSetpoints.Name = "chkDispSetpoints";
            this.chkDispSetpoints.UseVisualStyleBackColor = true;
            this.chkDispSetpoints.CheckedChanged += new System.EventHandler(this.chkDispSetpoints_CheckedChanged);
            // 
            // lblDispCOVLightLvl
            // 
            resources.ApplyResources(this.lblDispCOVLightLvl, "lblDispCOVLightLvl");
            this.lblDispCOVLightLvl.Name = "lblDispCOVLightLvl";
            // 
            // lblDispCOVSetpoints
            // 
            resources.ApplyResources(this.lblDispCOVSetpoints, "lblDispCOVSetpoints");
            this.lblDispCOVSetpoints.Name = "lblDispCOVSetpoints";
            // 
            // chkDispInputs
            // 
            resources.ApplyResources(this.chkDispInputs, "chkDispInputs");
            this.chkDispInputs.Checked = true;
            this.chkDispInputs.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDispInputs.Name = "chkDispInputs";
            this.chkDispInputs.UseVisualStyleBackColor = true;
            this.chkDispInputs.CheckedChanged += new System.EventHandler(this.chkDispInputs_CheckedChanged);
            // 
            // chkDispOutputs
            // 
            resources.ApplyResources(this.chkDispOutputs, "chkDispOutputs");
            this.chkDispOutputs.Checked = true;
            this.chkDispOutputs.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDispOutputs.Name = "chkDispOutputs";
            this.chkDispOutputs.UseVisualStyleBackColor = true;
            this.chkDispOutputs.CheckedChanged += new System.EventHandler(this.chkDispOutputs_CheckedChanged);
            // 
            // lblDispCOVGroups
            // 
            resources.ApplyResources(this.lblDispCOVGroups, "lblDispCOVGroups");
            this.lblDispCOVGroups.Name = "lblDispCOVGroups";
            // 
            // lblDispCOVScenes
            // 
            resources.ApplyResources(this.lblDispCOVScenes, "lblDispCOVScenes");
            this.lblDispCOVScenes.Name = "lblDispCOVScenes";
            // 
            // lblDispCOVLamps
            // 
            resources.ApplyResources(this.lblDispCOVLamps, "lblDispCOVLamps");
            this.lblDispCOVLamps.Name = "lblDispCOVLamps";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // lblDisplay
            // 
            resources.ApplyResources(this.lblDisplay, "lblDisplay");
            this.lblDisplay.Name = "lblDisplay";
            // 
            // chkDispGroups
            // 
            resources.ApplyResources(this.chkDispGroups, "chkDispGroups");
            this.chkDispGroups.Checked = true;
            this.chkDispGroups.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDispGroups.Name = "chkDispGroups";
            this.chkDispGroups.UseVisualStyleBackColor = true;
            this.chkDispGroups.CheckedChanged += new System.EventHandler(this.chkDispGroups_CheckedChanged);
            // 
            // chkDispScenes
            // 
            resources.ApplyResources(this.chkDispScenes, "chkDispScenes");
            this.chkDispScenes.Checked = true;
            this.chkDispScenes.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDispScenes.Name = "chkDispScenes";
            this.chkDispScenes.UseVisualStyleBackColor = true;
            this.chkDispScenes.CheckedChanged += new System.EventHandler(this.chkDispScenes_CheckedChanged);
            // 
            // chkDispLamps
            // 
            resources.ApplyResources(this.chkDispLamps, "chkDispLamps");
            this.chkDispLamps.Checked = true;
            this.chkDispLamps.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDispLamps.Name = "chkDispLamps";
            this.chkDispLamps.UseVisualStyleBackColor = true;
            this.chkDispLamps.CheckedChanged += new System.EventHandler(this.chkDispLamps_CheckedChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txtDelayBetweenIAM
            // 
            resources.ApplyResources(this.txtDelayBetweenIAM, "txtDelayBetweenIAM");
            this.txtDelayBetweenIAM.Name = "txtDelayBetweenIAM";
            this.txtDelayBetweenIAM.Leave += new System.EventHandler(this.txtDelayBetweenIAM_Leave);
            // 
            // lblMins
            // 
            resources.ApplyResources(this.lblMins, "lblMins");
            this.lblMins.Name = "lblMins";
            // 
            // txtTransmitIP1
            // 
            resources.ApplyResources(this.txtTransmitIP1, "txtTransmitIP1");
            this.txtTransmitIP1.Name = "txtTransmitIP1";
            this.txtTransmitIP1.Enter += new System.EventHandler(this.txt_IP_Addr_Enter);
            this.txtTransmitIP1.Leave += new System.EventHandler(this.txtTransmitIP1_Leave);
            // 
            // txtTransmitIP2
            // 
            resources.ApplyResources(this.txtTransmitIP2, "txtTransmitIP2");
            this.txtTransmitIP2.Name = "txtTransmitIP2";
            this.txtTransmitIP2.Enter += new System.EventHandler(this.txt_IP_Addr_Enter);
            this.txtTransmitIP2.Leave += new System.EventHandler(this.txtTransmitIP2_Leave);
            // 
            // txtTransmitIP3
            // 
            resources.ApplyResources(this.txtTransmitIP3, "txtTransmitIP3");
            this.txtTransmitIP3.Name = "txtTransmitIP3";
            this.txtTransmitIP3.Enter += new System.EventHandler(this.txt_IP_Addr_Enter);
            this.txtTransmitIP3.Leave += new System.EventHandler(this.txtTransmitIP3_Leave);
            // 
            // lblTransmitIPAddr
            // 
            resources.ApplyResources(this.lblTransmitIPAddr, "lblTransmitIPAddr");
            this.lblTransmitIPAddr.Name = "lblTransmitIPAddr";
            // 
            // txtTransmitIP4
            // 
            resources.ApplyResources(this.txtTransmitIP4, "txtTransmitIP4");
            this.txtTransmitIP4.Name = "txtTransmitIP4";
            this.txtTransmitIP4.Enter += new System.EventHandler(this.txt_IP_Addr_Enter);
            this.txtTransmitIP4.Leave += new System.EventHandler(this.txtTransmitIP4_Leave);
            // 
            // gbForeignDevices
            // 
            resources.ApplyResources(this.gbForeignDevices, "gbForeignDevices");
            this.gbForeignDevices.Controls.Add(this.txtBBMDPort);
            this.gbForeignDevices.Controls.Add(this.lblBBMDPort);
            this.gbForeignDevices.Controls.Add(this.lblTTLsecs);
            this.gbForeignDevices.Controls.Add(this.txtTTLBBMD);
            this.gbForeignDevices.Controls.Add(this.lblTTLBBMD);
            this.gbForeignDevices.Controls.Add(this.txtipAddrBBMD4);
            this.gbForeignDevices.Controls.Add(this.txtipAddrBBMD3);
            this.gbForeignDevices.Controls.Add(this.txtipAddrBBMD2);
            this.gbForeignDevices.Controls.Add(this.txtipAddrBBMD1);
            this.gbForeignDevices.Controls.Add(this.lblipAddrBBMD);
            this.gbForeignDevices.Controls.Add(this.chkEnableFD);
            this.gbForeignDevices.Name = "gbForeignDevices";
            this.gbForeignDevices.TabStop = false;
            // 
            // txtBBMDPort
            // 
            resources.ApplyResources(this.txtBBMDPort, "txtBBMDPort");
            this.txtBBMDPort.Name = "txtBBMDPort";
            this.txtBBMDPort.Leave += new System.EventHandler(this.txtBBMDPort_Leave);
            // 
            // lblBBMDPort
            // 
            resources.ApplyResources(this.lblBBMDPort, "lblBBMDPort");
            this.lblBBMDPort.Name = "lblBBMDPort";
            // 
            // lblTTLsecs
            // 
            resources.ApplyResources(this.lblTTLsecs, "lblTTLsecs");
            this.lblTTLsecs.Name = "lblTTLsecs";
            // 
            // txtTTLBBMD
            // 
            resources.ApplyResources(this.txtTTLBBMD, "txtTTLBBMD");
            this.txtTTLBBMD.Name = "txtTTLBBMD";
            this.txtTTLBBMD.Leave += new System.EventHandler(this.txtTTLBBMD_Leave);
            // 
            // lblTTLBBMD
            // 
            resources.ApplyResources(this.lblTTLBBMD, "lblTTLBBMD");
            this.lblTTLBBMD.Name = "lblTTLBBMD";
            // 
            // txtipAddrBBMD4
            // 
            resources.ApplyResources(this.txtipAddrBBMD4, "txtipAddrBBMD4");
            this.txtipAddrBBMD4.Name = "txtipAddrBBMD4";
            this.txtipAddrBBMD4.Leave += new System.EventHandler(this.txtipAddrBBMD4_Leave);
            // 
            // txtipAddrBBMD3
            // 
            resources.ApplyResources(this.txtipAddrBBMD3, "txtipAddrBBMD3");
            this.txtipAddrBBMD3.Name = "txtipAddrBBMD3";
            this.txtipAddrBBMD3.Leave += new System.EventHandler(this.txtipAddrBBMD3_Leave);
            // 
            // txtipAddrBBMD2
            // 
            resources.ApplyResources(this.txtipAddrBBMD2, "txtipAddrBBMD2");
            this.txtipAddrBBMD2.Name = "txtipAddrBBMD2";
            this.txtipAddrBBMD2.Leave += new System.EventHandler(this.txtipAddrBBMD2_Leave);
            // 
            // txtipAddrBBMD1
            // 
            resources.ApplyResources(this.txtipAddrBBMD1, "txtipAddrBBMD1");
            this.txtipAddrBBMD1.Name = "txtipAddrBBMD1";
            this.txtipAddrBBMD1.Leave += new System.EventHandler(this.txtipAddrBBMD1_Leave);
            // 
            // lblipAddrBBMD
            // 
            resources.ApplyResources(this.lblipAddrBBMD, "lblipAddrBBMD");
            this.lblipAddrBBMD.Name = "lblipAddrBBMD";
            // 
            // chkEnableFD
            // 
            resources.ApplyResources(this.chkEnableFD, "chkEnableFD");
            this.chkEnableFD.Name = "chkEnableFD";
            this.chkEnableFD.UseVisualStyleBackColor = true;
            this.chkEnableFD.CheckedChanged += new System.EventHandler(this.chkEnableFD_CheckedChanged);
            // 
            // lblLongitude
            // 
            resources.ApplyResources(this.lblLongitude, "lblLongitude");
            this.lblLongitude.Name = "lblLongitude";
            // 
            // txtLongitude
            // 
            resources.ApplyResources(this.txtLongitude, "txtLongitude");
            this.txtLongitude.Name = "txtLongitude";
            this.txtLongitude.Leave += new System.EventHandler(this.txtLongitude_Leave);
            // 
            // txtLatitude
            // 
            resources.ApplyResources(this.txtLatitude, "txtLatitude");
            this.txtLatitude.Name = "txtLatitude";
            this.txtLatitude.Leave += new System.EventHandler(this.txtLatitude_Leave);
            // 
            // lblLatitude
            // 
            resources.ApplyResources(this.lblLatitude, "lblLatitude");
            this.lblLatitude.Name = "lblLatitude";
            // 
            // lblDeg1
            // 
            resources.ApplyResources(this.lblDeg1, "lblDeg1");
            this.lblDeg1.Name = "lblDeg1";
            // 
            // lblDeg
            // 
            resources.ApplyResources(this.lblDeg, "lblDeg");
            this.lblDeg.Name = "lblDeg";
            // 
            // chkBlockInst
            // 
            resources.ApplyResources(this.chkBlockInst, "chkBlockInst");
            this.chkBlockInst.Name = "chkBlockInst";
            this.chkBlockInst.UseVisualStyleBackColor = true;
            this.chkBlockInst.CheckedChanged += new System.EventHandler(this.chkBlockInst_CheckedChanged);
            // 
            // KC600
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkBlockInst);
            this.Controls.Add(this.lblDeg);
            this.Controls.Add(this.lblDeg1);
            this.Controls.Add(this.txtLatitude);
            this.Controls.Add(this.lblLatitude);
            this.Controls.Add(this.txtLongitude);
            this.Controls.Add(this.lblLongitude);
            this.Controls.Add(this.gbForeignDevices);
            this.Controls.Add(this.txtTransmitIP4);
            this.Controls.Add(this.txtTransmitIP3);
            this.Controls.Add(this.txtTransmitIP2);
            this.Controls.Add(this.txtTransmitIP1);
            this.Controls.Add(this.lblMins);
            this.Controls.Add(this.txtDelayBetweenIAM);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.gbDispObj);
            this.Controls.Add(this.txtDescr);
            this.Controls.Add(this.lblDescr);
            this.Controls.Add(this.txtLocation);
            this.Controls.Add(this.lblLocation);
            this.Controls.Add(this.gbNetCoord);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtInstanceNb);
            this.Controls.Add(this.lblInstanceNb);
            this.Controls.Add(this.lblBACnetInfo);
            this.Controls.Add(this.panVersion);
            this.Controls.Add(this.lblTransmitIPAddr);
            this.Name = "KC600";
            this.Load += new System.EventHandler(this.KC600_Load);
            this.panVersion.ResumeLayout(false);
            this.panVersion.PerformLayout();
            this.gbNetCoord.ResumeLayout(false);
            this.gbNetCoord.PerformLayout();
            this.gbDispObj.ResumeLayout(false);
            this.tlpDispCOV.ResumeLayout(false);
            this.tlpDispCOV.PerformLayout();
            this.gbForeignDevices.ResumeLayout(false);
            this.gbForeignDevices.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Panel panVersion;
        private System.Windows.Forms.Label lblVersionProtValue;
        private System.Windows.Forms.Label lblVersionProt;
        private System.Windows.Forms.Label lblSoftVersionValue;
        private System.Windows.Forms.Label lblSoftVersion;
        private System.Windows.Forms.Label lblFileFormatValue;
        private System.Windows.Forms.Label lblFileFormat;
        private System.Windows.Forms.Label lblBACnetInfo;
        private System.Windows.Forms.Label lblInstanceNb;
        private System.Windows.Forms.TextBox txtInstanceNb;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblIPAddr;
        private System.Windows.Forms.TextBox txtIP1;
        private System.Windows.Forms.TextBox txtIP2;
        private System.Windows.Forms.TextBox txtIP3;
        private System.Windows.Forms.TextBox txtIP4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtMask1;
        private System.Windows.Forms.TextBox txtMask2;
        private System.Windows.Forms.TextBox txtMask3;
        private System.Windows.Forms.TextBox txtMask4;
        private System.Windows.Forms.Label lblGateway;
        private System.Windows.Forms.TextBox txtGateway1;
        private System.Windows.Forms.TextBox txtGateway2;
        private System.Windows.Forms.TextBox txtGateway3;
        private System.Windows.Forms.TextBox txtGateway4;
        private System.Windows.Forms.Label lblBACnetPort;
        private System.Windows.Forms.TextBox txtBACnetPort;
        private System.Windows.Forms.GroupBox gbNetCoord;
        private System.Windows.Forms.Label lblLocation;
        private System.Windows.Forms.TextBox txtLocation;
        private System.Windows.Forms.Label lblDescr;
        private System.Windows.Forms.TextBox txtDescr;
        private System.Windows.Forms.GroupBox gbDispObj;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtDelayBetweenIAM;
        private System.Windows.Forms.Label lblMins;
        private System.Windows.Forms.TextBox txtTransmitIP1;
        private System.Windows.Forms.TextBox txtTransmitIP2;
        private System.Windows.Forms.TextBox txtTransmitIP3;
        private System.Windows.Forms.Label lblTransmitIPAddr;
        private System.Windows.Forms.TextBox txtTransmitIP4;
        private System.Windows.Forms.GroupBox gbForeignDevices;
        private System.Windows.Forms.CheckBox chkEnableFD;
        private System.Windows.Forms.Label lblTTLsecs;
        private System.Windows.Forms.TextBox txtTTLBBMD;
        private System.Windows.Forms.Label lblTTLBBMD;
        private System.Windows.Forms.TextBox txtipAddrBBMD4;
        private System.Windows.Forms.TextBox txtipAddrBBMD3;
        private System.Windows.Forms.TextBox txtipAddrBBMD2;
        private System.Windows.Forms.TextBox txtipAddrBBMD1;
        private System.Windows.Forms.Label lblipAddrBBMD;
        private System.Windows.Forms.TextBox txtBBMDPort;
        private System.Windows.Forms.Label lblBBMDPort;
        private System.Windows.Forms.Label lblLongitude;
        private System.Windows.Forms.TextBox txtLongitude;
        private System.Windows.Forms.TextBox txtLatitude;
        private System.Windows.Forms.Label lblLatitude;
        private System.Windows.Forms.Label lblBSPVersionValue;
        private System.Windows.Forms.Label lblBSPVersion;
        private System.Windows.Forms.Label lblDeg1;
        private System.Windows.Forms.Label lblDeg;
        private System.Windows.Forms.CheckBox chkBlockInst;
        private System.Windows.Forms.TableLayoutPanel tlpDispCOV;
        private System.Windows.Forms.Label lblDispCOVGroups;
        private System.Windows.Forms.Label lblDispCOVScenes;
        private System.Windows.Forms.Label lblDispCOVLamps;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblDispCOVSetpoints;
        private System.Windows.Forms.Label lblDispCOVLightLvl;
        private System.Windows.Forms.CheckBox chkDispLightLvls;
        private System.Windows.Forms.CheckBox chkDispSetpoints;
        private System.Windows.Forms.CheckBox chkDispInputs;
        private System.Windows.Forms.CheckBox chkDispOutputs;
        private System.Windows.Forms.Label lblDisplay;
        private System.Windows.Forms.CheckBox chkDispGroups;
        private System.Windows.Forms.CheckBox chkDispScenes;
        private System.Windows.Forms.CheckBox chkDispLamps;
    }
}
