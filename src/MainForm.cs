/*
 * Main window of the configuration tool. The tree on the left lists every configuration loaded
 * from the current installation folder, and selecting a node places one of a set of reusable
 * editor controls in the right panel. Util.listKC600 is the shared model, and the tree's root
 * nodes are kept in the same order as that list (sorted by name), so a root node's Index is used
 * throughout as the list index. Load runs the login dialog first, then builds the editors, makes
 * sure the workspace folders exist, reads the files and builds the tree. Menu handlers edit the
 * list, mark entries as unsaved or pending transmission, refresh the tree and save files named
 * "KC600_" plus the instance number under the installation folder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Text;
using KCF600.Properties;
using System.Globalization;

namespace KCF600
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Appended to the application's startup folder when no workspaces folder is set. Paths in
        /// this class are built by plain string concatenation, so both path constants begin with a
        /// backslash.
        /// </summary>
        public const string DEFAULT_WORKSPACES_DIR = "\\WORK";
        /// <summary>
        /// The installation folder used when the saved one is missing. current_workspace is
        /// expected to begin with a separator, which ChangeFormText and miExportInstall_Click strip
        /// with Substring(1) and Remove(0, 1).
        /// </summary>
        public const string DEFAULT_WORKSPACE_NAME = "\\Default";
        public const byte MSG_ERROR_CODE = 0xFF;
        /// <summary>
        /// Position of the groups node among a configuration node's children, matching the order in
        /// which UpdateTreeView adds them: seven list nodes at 0 to 6, then groups at 7 and
        /// schedules at 8. Those two nodes exist only when registered is true, so both constants
        /// are meaningful only in that layout.
        /// </summary>
        private const int IDX_OF_GROUP_NODE = 7;
        /// <summary>
        /// The schedules node sits right after the groups node; see IDX_OF_GROUP_NODE.
        /// </summary>
        private const int IDX_OF_SCHEDULE_NODE = 8;
        /// <summary>
        /// The value List&lt;T&gt;.FindIndex returns when no element matches.
        /// </summary>
        private const int IDX_NOT_FOUND = -1;
        
        /// <summary>
        /// Editor controls are created once in MainForm_Load and reused. tvMain_AfterSelect loads
        /// the chosen configuration into one of them and places it in the right panel. They stay
        /// null until a login succeeds.
        /// </summary>
        private KC600 selectedKC600 = null;
        private Liste_Entrees selectedInputList = null;
        private Liste_EntreesKam selectedKamInputList = null;
        private Liste_Sorties selectedOutputList = null;
        private Liste_LampOuts selectedLampList = null;
        private Liste_SceneOuts selectedSceneList = null;
        private Liste_Setpoints selectedSetpointList = null;
        private Liste_LightLevels selectedLevelList = null;
        private Group selectedGroup = null;
        /// <summary>
        /// The validation view shown by miValidateKC600_Click. Unlike the editors, it is built
        /// without a reference to this form.
        /// </summary>
        private ValidateConsole validationConsole = null; 
        private Schedule selectedSchedule = null;
        private Versions selectedVersions = null;
        /// <summary>
        /// Set by SetUserType. It stays null when the login dialog closes without a login, which
        /// MainForm_Load treats as a cancelled start.
        /// </summary>
        private UserType userType = null;
        /// <summary>
        /// Set by AppIsRegistered. When it is false, the groups and schedules nodes are not built
        /// and their menus are hidden.
        /// </summary>
        private bool registered = false;
        /// <summary>
        /// Set by miDisconnect_Click so that MainForm_FormClosing restarts the application instead
        /// of just closing it.
        /// </summary>
        private bool userDisconnect = false;
        /// <summary>
        /// Cleared by DisconnectWoMsg so that the restart it starts skips the unsent-changes prompt
        /// in MainForm_FormClosing.
        /// </summary>
        private bool showCloseMsg = true;
        /// <summary>
        /// Product name shown in the window title. The constructor chooses it from the client name
        /// setting.
        /// </summary>
        string consoleName; 
        public string GetConsoleName()
        {
            return consoleName;
        }

        /// <summary>
        /// The UI culture is set before InitializeComponent because the designer code applies
        /// localized texts and layout through ComponentResourceManager, which reads the current UI
        /// culture. Any language setting other than "English" falls back to French.
        /// </summary>
        public MainForm()
        {
            if (Settings.Default.app_language == "English")
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
            }
            else
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("fr");
            }
                
            InitializeComponent();
            
            // One specific client name replaces the icon, the console name and a few menu texts.
            // These assignments come after InitializeComponent, so they override the localized
            // resource texts the designer code just applied.
            if (Settings.Default.clientName == "Braretix")
            {
                this.Icon = Properties.Resources.BraretixLON;
                consoleName = "ECB-Light";

                if (Settings.Default.app_language == "English")
                {
                    miImport.Text = "Import ECB-Ctrl";
                    miExport.Text = "Export ECB-Ctrl";
                    miKC600.Text = "ECB-Light-Ctrl";
                }
                else
                {
                    miImport.Text = "Importer Ctrl-ECB";
                    miExport.Text = "Exporter Ctrl-ECB";
                    miKC600.Text = "Contrôleurs ECB";
                }
            }
            else
            {
                this.Icon = Properties.Resources.Logo_Taldelio;
                consoleName = "KCF600"; 
            }
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // The form stays hidden while the login dialog runs. The login is expected to call
            // SetUserType, and if it does not, userType stays null, none of the editors or the
            // tree are built and the program ends.
            this.Hide();
            // The form is centred by hand on the primary screen. For example, a 1920-pixel-wide
            // screen and an 800-pixel-wide form give X = 960 - 400 = 560.
            StartPosition = FormStartPosition.Manual;
            Location = new Point(Screen.PrimaryScreen.Bounds.Width / 2 - this.Width / 2, Screen.PrimaryScreen.Bounds.Height / 2 - this.Height / 2);
            
            UserConnect dialog = new UserConnect(this);
            dialog.ShowDialog();
            if (userType != null)
            {
                // The editors are built only after a successful login, and each receives this
                // form. Their order does not matter, but all of them must exist before the tree is
                // built, because building it selects a node.
                selectedKC600 = new KC600(this);
                selectedInputList = new Liste_Entrees(this);
                selectedKamInputList = new Liste_EntreesKam(this);
                selectedOutputList = new Liste_Sorties(this);
                selectedLampList = new Liste_LampOuts(this);
                selectedSceneList = new Liste_SceneOuts(this);
                selectedSetpointList = new Liste_Setpoints(this);
                selectedLevelList = new Liste_LightLevels(this);
                selectedGroup = new Group(this);
                validationConsole = new ValidateConsole();
                selectedSchedule = new Schedule(this);
                selectedVersions = new Versions();

                // An empty setting means no workspaces folder has been chosen yet. The folder
                // under the startup path is stored and saved so later runs reuse it.
                if (Settings.Default.Workspaces_dir == string.Empty)
                {
                    Settings.Default.Workspaces_dir = Application.StartupPath + DEFAULT_WORKSPACES_DIR;
                    Settings.Default.Save();
                }

                // Folder repair. When the workspaces folder is missing, the user is warned, the
                // installation falls back to the default one and both folders are created. When
                // only the current installation folder is missing, the same fallback happens
                // without a message.
                try
                {
                    if (!Directory.Exists(Settings.Default.Workspaces_dir))
                    {
                        MessageBox.Show(Properties.Resources.Main_DefaultDirNotExist);
                        Settings.Default.current_workspace = DEFAULT_WORKSPACE_NAME;
                        Settings.Default.Save();

                        if (!Directory.Exists(Settings.Default.Workspaces_dir))
                        {
                            Directory.CreateDirectory(Settings.Default.Workspaces_dir);
                        }

                        if (!Directory.Exists(Settings.Default.Workspaces_dir + Settings.Default.current_workspace))
                        {
                            Directory.CreateDirectory(Settings.Default.Workspaces_dir + Settings.Default.current_workspace);
                        }
                    }
                    else if (!Directory.Exists(Settings.Default.Workspaces_dir + Settings.Default.current_workspace))
                    {
                        Settings.Default.current_workspace = DEFAULT_WORKSPACE_NAME;
                        Settings.Default.Save();

                        if (!Directory.Exists(Settings.Default.Workspaces_dir + Settings.Default.current_workspace))
                        {
                            Directory.CreateDirectory(Settings.Default.Workspaces_dir + Settings.Default.current_workspace);
                        }
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show(Properties.Resources.Main_CreateDefaultDirError);
                    // Nothing below can work without these folders, so the method returns before
                    // any file is read or the tree is built.
                    Application.Exit();
                    return;
                }
                                
                // The order matters: the list must be filled before the tree is built from it. The
                // tree build selects a root node, which records a selection in selectedKC600, and
                // EnableKC600relatedMenus reads that selection last.
                LoadKC600List();
                UpdateTreeView();                

                ChangeFormText();
                UpdateUserRightsDisplay();
                EnableKC600relatedMenus();
            }
            else
            {
                // The login window was closed without a login: the program ends once it is gone.
                Application.Exit();
            }
        }

        /// <summary>
        /// Shows a prompt only when some configuration has transmitOccured equal to 1, the value
        /// that edits and imports set; files loaded from disk start at 2. The user's answer decides
        /// whether closing goes on, and with what saving.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            mainMenu.Focus();
            foreach (var config in Util.listKC600)
            {
                if (config.transmitOccured == 1 && showCloseMsg)
                {
                    int result = CustomSaveMessageBox.ShowBox();

                    switch (result)
                    {
                        // Cancel keeps the form open, and nothing is saved.
                        case (int)CustomSaveMessageBox.BtnClick.CloseAppCancel:
                            e.Cancel = true;
                            break;
                        // Closes without saving. Every editor is disposed by hand, then the form
                        // itself.
                        case (int)CustomSaveMessageBox.BtnClick.CloseAppWoSav:
                            selectedGroup.Dispose();
                            selectedInputList.Dispose();
                            selectedKamInputList.Dispose();
                            selectedKC600.Dispose();
                            selectedOutputList.Dispose();
                            validationConsole.Dispose();
                            selectedSchedule.Dispose();
                            selectedVersions.Dispose();
                            selectedLampList.Dispose();
                            selectedSceneList.Dispose();
                            selectedLevelList.Dispose();
                            selectedSetpointList.Dispose();
                            this.Dispose();
                            break;
                        // Same as closing without saving, except that SaveAll first writes every
                        // configuration to disk.
                        case (int)CustomSaveMessageBox.BtnClick.CloseAppSaveAll:
                            SaveAll();
                            selectedGroup.Dispose();
                            selectedInputList.Dispose();
                            selectedKamInputList.Dispose();
                            selectedKC600.Dispose();
                            selectedOutputList.Dispose();
                            validationConsole.Dispose();
                            selectedSchedule.Dispose();
                            selectedVersions.Dispose();
                            selectedLampList.Dispose();
                            selectedSceneList.Dispose();
                            selectedLevelList.Dispose();
                            selectedSetpointList.Dispose();
                            this.Dispose();
                            break;
                        // The close is cancelled, and the transmit dialog is opened through its
                        // menu item, so pending editor input is committed first just as with a
                        // menu click.
                        case (int)CustomSaveMessageBox.BtnClick.CloseAppTransmit:
                            e.Cancel = true;
                            miTransmitKC600.PerformClick();
                            break;
                    }

                    // After a disconnect, a close that was not cancelled becomes a restart, which
                    // shows the login dialog again through MainForm_Load.
                    if (userDisconnect && !e.Cancel)
                    {
                        Application.Restart();
                    }
                    // One answer covers every pending configuration.
                    break;
                }
            }
        }

        /// <summary>
        /// Enables menus in two passes. Commands that act on any configuration need the list to be
        /// non-empty; commands that act on one configuration need selectedKC600 to hold a selection
        /// (index 0 or more). Deleting and copying groups and deleting schedules are always
        /// disabled here; tvMain_AfterSelect enables them when a group or schedule node is
        /// selected. miExport is assigned in both passes, so the second pass decides its state.
        /// </summary>
        public void EnableKC600relatedMenus()
        {
            // Make sure some are activated
            bool activate = Util.listKC600.Count > 0;
            miExport.Enabled = activate;
            miSaveAll.Enabled = activate; 
            miReceiveKC600.Enabled = activate;
            miTransmitKC600.Enabled = activate;
            miChangeDateTime.Enabled = activate;
            miUpdateSoft.Enabled = activate;
            miValidateKC600.Enabled = activate;
            miResetAllObjPolarity.Enabled = activate;

            // Make sure some are deactivated
            activate = selectedKC600.GetSelectedIdx() >= 0;
            miDelKC600.Enabled = activate;
            miSave.Enabled = activate;
            miExport.Enabled = activate;
            miResetObjPolarityFor1KC600.Enabled = activate;
            // For the one client name this class checks, the item text is replaced on each call.
            if (Settings.Default.clientName == "Braretix")
                miResetObjPolarityFor1KC600.Text = Resources.ResetPolarFor1ECB; 
            miAddGroup.Enabled = activate;
            miAddSchedule.Enabled = activate;
            miDelGroup.Enabled = false;
            miCopyGroup.Enabled = false;
            miDelSchedule.Enabled = false;
        }

        /// <summary>
        /// Routes a selection by the node's Tag string. The right panel is emptied first, so at
        /// most one editor is shown. Sub-nodes use Parent.Index, or Parent.Parent.Index for groups
        /// and schedules, as the configuration index, which relies on the root order matching
        /// Util.listKC600. Selecting a node from code, as many handlers here do, also runs this
        /// method.
        /// </summary>
        private void tvMain_AfterSelect(object sender, TreeViewEventArgs e)
        {
            scMain.Panel2.Controls.Clear();

            switch (e.Node.Tag)
            {
                // Root node. UpdateTreeView gives it one of two tags depending on the client name,
                // and both lead here.
                case "KC600":
                case "ECB-Light-Ctrl":
                    selectedKC600.Select_KC600(e.Node.Index);
                    scMain.Panel2.Controls.Add(selectedKC600);
                    EnableKC600relatedMenus();
                    break;
                case "BinIns":
                    selectedInputList.Select_KC600(e.Node.Parent.Index);
                    scMain.Panel2.Controls.Add(selectedInputList);
                    miExport.Enabled = false;
                    miDelKC600.Enabled = false;
                    miAddGroup.Enabled = false;
                    miDelGroup.Enabled = false;
                    miCopyGroup.Enabled = false;
                    miDelSchedule.Enabled = false;
                    miAddSchedule.Enabled = false;
                    break;
                case "KamInputs":
                    selectedKamInputList.Select_KC600(e.Node.Parent.Index);
                    scMain.Panel2.Controls.Add(selectedKamInputList);
                    miDelKC600.Enabled = false;
                    miAddGroup.Enabled = false;
                    miDelGroup.Enabled = false;
                    miExport.Enabled = false;
                    miCopyGroup.Enabled = false;
                    miDelSchedule.Enabled = false;
                    miAddSchedule.Enabled = false;
                    break;
                case "BinOuts":
                    selectedOutputList.Select_KC600(e.Node.Parent.Index);
                    scMain.Panel2.Controls.Add(selectedOutputList);
                    miDelKC600.Enabled = false;
                    miAddGroup.Enabled = false;
                    miDelGroup.Enabled = false;
                    miExport.Enabled = false;
                    miCopyGroup.Enabled = false;
                    miDelSchedule.Enabled = false;
                    miAddSchedule.Enabled = false;
                    break;
                case "LampOuts":
                    selectedLampList.Select_KC600(e.Node.Parent.Index);
                    scMain.Panel2.Controls.Add(selectedLampList);
                    miDelKC600.Enabled = false;
                    miAddGroup.Enabled = false;
                    miDelGroup.Enabled = false;
                    miExport.Enabled = false;
                    miCopyGroup.Enabled = false;
                    miDelSchedule.Enabled = false;
                    miAddSchedule.Enabled = false;
                    break;
                case "Scenes":
                    selectedSceneList.Select_KC600(e.Node.Parent.Index);
                    scMain.Panel2.Controls.Add(selectedSceneList);
                    miDelKC600.Enabled = false;
                    miAddGroup.Enabled = false;
                    miDelGroup.Enabled = false;
                    miExport.Enabled = false;
                    miCopyGroup.Enabled = false;
                    miDelSchedule.Enabled = false;
                    miAddSchedule.Enabled = false;
                    break;
                case "Setpoints":
                    selectedSetpointList.Select_KC600(e.Node.Parent.Index);
                    scMain.Panel2.Controls.Add(selectedSetpointList);
                    miDelKC600.Enabled = false;
                    miAddGroup.Enabled = false;
                    miDelGroup.Enabled = false;
                    miExport.Enabled = false;
                    miCopyGroup.Enabled = false;
                    miDelSchedule.Enabled = false;
                    miAddSchedule.Enabled = false;
                    break;
                case "Levels":
                    selectedLevelList.Select_KC600(e.Node.Parent.Index);
                    scMain.Panel2.Controls.Add(selectedLevelList);
                    miDelKC600.Enabled = false;
                    miAddGroup.Enabled = false;
                    miDelGroup.Enabled = false;
                    miExport.Enabled = false;
                    miCopyGroup.Enabled = false;
                    miDelSchedule.Enabled = false;
                    miAddSchedule.Enabled = false;
                    break;
                // The groups list node shows no editor. It only records the configuration in
                // selectedKC600, which miAddGroup_Click later reads through GetSelectedIdx.
                case "GroupList":
                    selectedKC600.SetSelectedKC600(e.Node.Parent.Index);
                    miDelKC600.Enabled = false;
                    miDelGroup.Enabled = false;
                    miExport.Enabled = false;
                    miCopyGroup.Enabled = false;
                    miDelSchedule.Enabled = false;
                    miAddSchedule.Enabled = false;                    
                    miAddGroup.Enabled = true;
                    break;
                // For a group, the configuration index is the grandparent's, and e.Node.Index is
                // the group's position in groupCfg. UpdateGroupTreeView adds the nodes in list
                // order, which keeps the two aligned.
                case "Group":
                    selectedKC600.SetSelectedKC600(e.Node.Parent.Parent.Index);
                    scMain.Panel2.Controls.Add(selectedGroup);
                    selectedGroup.Select_Group(e.Node.Parent.Parent.Index, e.Node.Index);
                    miExport.Enabled = false;
                    miDelKC600.Enabled = false;
                    miDelSchedule.Enabled = false;
                    miAddSchedule.Enabled = false;
                    miAddGroup.Enabled = true;
                    miDelGroup.Enabled = true;
                    miCopyGroup.Enabled = true;
                    break;
                // Same as the groups list node, except that adding a schedule is enabled instead
                // of adding a group.
                case "ScheduleList":
                    selectedKC600.SetSelectedKC600(e.Node.Parent.Index);
                    miDelKC600.Enabled = false;
                    miDelGroup.Enabled = false;
                    miAddGroup.Enabled = false;
                    miExport.Enabled = false;
                    miCopyGroup.Enabled = false;
                    miDelSchedule.Enabled = false;
                    miAddSchedule.Enabled = true;
                    break;
                // Schedule nodes index schedulesCfg in the same way that group nodes index
                // groupCfg.
                case "Schedule":
                    selectedKC600.SetSelectedKC600(e.Node.Parent.Parent.Index);
                    scMain.Panel2.Controls.Add(selectedSchedule);
                    selectedSchedule.Select_Schedule(e.Node.Parent.Parent.Index, e.Node.Index);
                    miDelKC600.Enabled = false;
                    miDelGroup.Enabled = false;
                    miAddGroup.Enabled = false;
                    miExport.Enabled = false;
                    miCopyGroup.Enabled = false;
                    miDelSchedule.Enabled = true;
                    miAddSchedule.Enabled = true;
                    break;
                // Versions does not call SetSelectedKC600, so selectedKC600 keeps whatever
                // configuration it held before.
                case "Versions":
                    scMain.Panel2.Controls.Add(selectedVersions);
                    selectedVersions.Select_Versions(e.Node.Parent.Index);
                    miDelKC600.Enabled = false;
                    miDelGroup.Enabled = false;
                    miAddGroup.Enabled = false;
                    miExport.Enabled = false;
                    miCopyGroup.Enabled = false;
                    miDelSchedule.Enabled = false;
                    miAddSchedule.Enabled = false;
                    break;
                // Reached for any tag not listed above. The panel stays empty.
                default:
                    miDelKC600.Enabled = false;
                    miAddGroup.Enabled = false;
                    miDelGroup.Enabled = false;
                    miExport.Enabled = false;
                    miCopyGroup.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Reloads Util.listKC600 from the current installation folder. Every parsed file gets
        /// transmitOccured 2, shown as "? - " in the tree. Files that fail to parse are listed in
        /// one message and deleted only if the user agrees. The shared special days file at the
        /// workspaces root is read and written back when it exists, or created empty otherwise.
        /// </summary>
        public void LoadKC600List()
        {
            String msgErrAllFiles = String.Empty;
            List<string> filesToDel = new List<string>();

            Cursor = Cursors.WaitCursor;

            String fileName = Settings.Default.Workspaces_dir + "\\SpecialDays.xml";

            if (File.Exists(fileName))
            {
                Util.ReadSpecialDaysFromDisk(fileName, false);
                // The special days list is saved right after it is read, so the file on disk is
                // rewritten in the form Util writes.
                Util.SaveSpecialDaysListToDisk(fileName);
            }
            else
            {
                // File.Create returns an open stream, which is closed at once so the empty file is
                // not left locked.
                File.Create(fileName).Close();
            }

            // The right panel is cleared because its editor may be showing a configuration that is
            // about to be replaced.
            scMain.Panel2.Controls.Clear();

            String[] allConfigFiles = Directory.GetFiles(Settings.Default.Workspaces_dir + Settings.Default.current_workspace, "*.xml");
            
            Util.listKC600.Clear();
            foreach (String file in allConfigFiles)
            {
                // Only files whose names start with "KC600_" (an ordinal, case-sensitive test) are
                // treated as configurations. Any other .xml file in the installation folder is
                // deleted without asking.
                if (Path.GetFileName(file).StartsWith("KC600_", StringComparison.Ordinal))
                {
                    DataModels.objKC600_Config configRead = new DataModels.objKC600_Config();
                    // An empty string from ParseKC600Config means success; anything else is error
                    // text. That text is not shown here: only the file path goes into the message.
                    String msgErr = Util.ParseKC600Config(configRead, file);
                    
                    // No problem when opening file.
                    if (msgErr == String.Empty)
                    {
                        configRead.transmitOccured = 2;
                        Util.listKC600.Add(configRead);
                    }
                    else
                    {
                        // The first bad file adds the header text, and later files add just their
                        // path, each followed by a blank line. With two bad files the message
                        // reads header, path 1, path 2, then the delete question.
                        if (msgErrAllFiles == String.Empty)
                        {
                            msgErrAllFiles = Resources.Main_InvalidFiles + "\n\n" + file + "\n\n";
                        }
                        else
                        {
                            msgErrAllFiles = msgErrAllFiles + file + "\n\n";
                        }
                        filesToDel.Add(file);
                    }
                }
                else
                {
                    File.Delete(file);
                }
            }

            // Is there any file with problem?
            if (msgErrAllFiles != String.Empty)
            {
                msgErrAllFiles += Resources.Main_DeleteInvalid;
                // Deleting is optional. If the user declines, the bad files stay in the folder and
                // are listed again at the next load.
                if (CustomYesNoMessageBox.ShowBox(msgErrAllFiles, Resources.Group_Error)
                    == (int)CustomYesNoMessageBox.BtnClick.Yes)
                {
                    foreach (String file in filesToDel)
                    {
                        File.Delete(file);
                    }
                }
            }

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Rebuilds the whole tree from Util.listKC600, which is first sorted by name so that root
        /// indexes equal list indexes. Each root's text is a four-character status prefix ("0 - ",
        /// "X - " or "? - " for transmitOccured 0, 1 and 2) followed by the name. The root is red
        /// when changeOccured is set and green otherwise. The previously selected root is
        /// reselected by position, so after a re-sort that position may hold another configuration;
        /// SaveAll corrects for this by instance number.
        /// </summary>
        public void UpdateTreeView()
        {
            // Index of the root above the current selection, found by walking up the parents. It
            // is 0 when nothing is selected.
            int currentSelectedKC600 = 0;

            if (tvMain.SelectedNode != null)
            {
                TreeNode selectedNode = tvMain.SelectedNode;
                while (selectedNode.Parent != null)
                {
                    selectedNode = selectedNode.Parent;
                }
                currentSelectedKC600 = selectedNode.Index;
            }

            // Clean up the tvMain nodes. The selection is dropped first: removing the selected node
            // selects another old one, whose AfterSelect would index a list that may have shrunk.
            tvMain.SelectedNode = null;
            tvMain.Nodes.Clear();
            // OrderBy(...).ToList() builds a new list and assigns it to Util.listKC600; the
            // configuration objects inside are the same ones.
            Util.listKC600 = Util.listKC600.OrderBy(x => x.name).ToList();

            foreach (DataModels.objKC600_Config configKC600 in Util.listKC600)
            {
                // A transmitOccured value outside 0 to 2 leaves the prefix empty. The Substring(4)
                // calls in UpdateGroupTreeView and UpdateScheduleTreeView expect a four-character
                // prefix to be present.
                String transStatus = "";
                switch (configKC600.transmitOccured)
                {
                    case 0:
                        transStatus = "0 - ";
                        break;
                    case 1:
                        transStatus = "X - ";
                        break;
                    case 2:
                        transStatus = "? - ";
                        break;
                }

                TreeNode newKC600 = tvMain.Nodes.Add(transStatus + configKC600.name);

                if (configKC600.changeOccured)
                {
                    newKC600.ForeColor = Color.Red; 
                }
                else
                {
                    newKC600.ForeColor = Color.Green;
                }

                if (Settings.Default.clientName == "Braretix")
                {
                    newKC600.Tag = "ECB-Light-Ctrl";
                }
                else
                {
                    newKC600.Tag = "KC600";
                }
                
                // The child order here fixes the index constants: the seven editor lists at 0 to
                // 6, then groups and schedules when registered, then Versions last.
                TreeNode BinIns = newKC600.Nodes.Add(Resources.Main_Inputs);
                BinIns.Tag = "BinIns";

                if (Settings.Default.clientName == "Braretix")
                {
                    BinIns.Text = Resources.Inputs_ECB;
                }

                TreeNode KamIns = newKC600.Nodes.Add(Resources.Main_KamInputs);
                KamIns.Tag = "KamInputs";
                TreeNode BinOuts = newKC600.Nodes.Add(Resources.Main_Outputs);
                BinOuts.Tag = "BinOuts";
                TreeNode LampOuts = newKC600.Nodes.Add(Resources.Main_Lamp_Outputs);
                LampOuts.Tag = "LampOuts";
                TreeNode Scenes = newKC600.Nodes.Add(Resources.Main_Scenes);
                Scenes.Tag = "Scenes";
                TreeNode Setpoints = newKC600.Nodes.Add(Resources.Main_Setpoints);
                Setpoints.Tag = "Setpoints";
                TreeNode Levels = newKC600.Nodes.Add(Resources.Main_LightLevels);
                Levels.Tag = "Levels";

                // Without registration, Versions becomes child 7, so IDX_OF_GROUP_NODE and
                // IDX_OF_SCHEDULE_NODE only point at the right nodes in registered trees.
                if (registered)
                {
                    TreeNode Group = newKC600.Nodes.Add(Resources.Main_Groups);
                    Group.Tag = "GroupList";

                    foreach (DataModels.objGroup_Config group in configKC600.groupCfg)
                    {
                        TreeNode subGroup = Group.Nodes.Add(group.name);
                        subGroup.Tag = "Group";
                    }

                    TreeNode Schedule = newKC600.Nodes.Add(Resources.Main_Schedules);
                    Schedule.Tag = "ScheduleList";

                    foreach (DataModels.objSchedule schedule in configKC600.schedulesCfg)
                    {
                        TreeNode subSchedule = Schedule.Nodes.Add(schedule.name);
                        subSchedule.Tag = "Schedule";
                    }
                }

                TreeNode Version = newKC600.Nodes.Add("Versions");
                Version.Tag = "Versions";

                // Runs after each configuration is added, so the selection follows the tree as it
                // grows. It ends at the saved index, or at the last root when the tree is now
                // shorter: a saved index of 4 with three roots selects index 2. Each assignment
                // raises tvMain_AfterSelect.
                if (tvMain.Nodes.Count > 0)
                {
                    if (tvMain.Nodes.Count > currentSelectedKC600)
                    {
                        tvMain.SelectedNode = tvMain.Nodes[currentSelectedKC600];
                    }
                    else
                    {
                        tvMain.SelectedNode = tvMain.Nodes[tvMain.Nodes.Count - 1];
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes one configuration's root after a group edit. It turns the root red if the
        /// configuration has changed, rewrites the status prefix and rebuilds the group children
        /// from groupCfg in list order. A negative index, meaning no configuration is selected,
        /// does nothing, and this method never turns the root green.
        /// </summary>
        public void UpdateGroupTreeView(int idxKC600)
        {
            if (idxKC600 < 0)
            {
                return;
            }

            if (Util.listKC600[idxKC600].changeOccured)
            {
                tvMain.Nodes[idxKC600].ForeColor = Color.Red;
            }

            switch (Util.listKC600[idxKC600].transmitOccured)
            {
                case 0:
                    // The first four characters are the old status prefix. The rest of the text is
                    // kept, so the name is not re-read from the model: "? - Hall" with
                    // transmitOccured 1 becomes "X - Hall".
                    tvMain.Nodes[idxKC600].Text = "0 - " + tvMain.Nodes[idxKC600].Text.Substring(4, tvMain.Nodes[idxKC600].Text.Length - 4);
                    break;
                case 1:
                    tvMain.Nodes[idxKC600].Text = "X - " + tvMain.Nodes[idxKC600].Text.Substring(4, tvMain.Nodes[idxKC600].Text.Length - 4);
                    break;
                case 2:
                    tvMain.Nodes[idxKC600].Text = "? - " + tvMain.Nodes[idxKC600].Text.Substring(4, tvMain.Nodes[idxKC600].Text.Length - 4);
                    break; 
            }

            // Requires the registered layout, in which child 7 is the groups node.
            TreeNode groupNode = tvMain.Nodes[idxKC600].Nodes[IDX_OF_GROUP_NODE];
            groupNode.Nodes.Clear();

            foreach (DataModels.objGroup_Config group in Util.listKC600[idxKC600].groupCfg)
            {
                TreeNode newGroup = groupNode.Nodes.Add(group.name);
                newGroup.Tag = "Group";
            }
        }

        /// <summary>
        /// Same steps as UpdateGroupTreeView, applied to the schedules node at child 8 and to
        /// schedulesCfg.
        /// </summary>
        public void UpdateScheduleTreeView(int idxKC600)
        {
            if (idxKC600 < 0)
            {
                return;
            }

            if (Util.listKC600[idxKC600].changeOccured)
            {
                tvMain.Nodes[idxKC600].ForeColor = Color.Red;
            }

            switch (Util.listKC600[idxKC600].transmitOccured)
            {
                case 0:
                    tvMain.Nodes[idxKC600].Text = "0 - " + tvMain.Nodes[idxKC600].Text.Substring(4, tvMain.Nodes[idxKC600].Text.Length - 4);
                    break;
                case 1:
                    tvMain.Nodes[idxKC600].Text = "X - " + tvMain.Nodes[idxKC600].Text.Substring(4, tvMain.Nodes[idxKC600].Text.Length - 4);
                    break;
                case 2:
                    tvMain.Nodes[idxKC600].Text = "? - " + tvMain.Nodes[idxKC600].Text.Substring(4, tvMain.Nodes[idxKC600].Text.Length - 4);
                    break;
            }

            TreeNode scheduleNode = tvMain.Nodes[idxKC600].Nodes[IDX_OF_SCHEDULE_NODE];
            scheduleNode.Nodes.Clear();

            foreach (DataModels.objSchedule schedule in Util.listKC600[idxKC600].schedulesCfg)
            {
                TreeNode newSchedule = scheduleNode.Nodes.Add(schedule.name);
                newSchedule.Tag = "Schedule";
            }
        }

        /// <summary>
        /// Refreshes only the root above the current selection. Its text is rebuilt from the
        /// model's name, so a rename made in an editor shows up, and its colour is set to red or
        /// green from changeOccured. Nothing happens when no node is selected.
        /// </summary>
        public void UpdateKC600TreeDisplay()
        {
            if (tvMain.SelectedNode != null)
            {
                TreeNode selectedNode = tvMain.SelectedNode;
                while (selectedNode.Parent != null)
                {
                    selectedNode = selectedNode.Parent;
                }

                if (Util.listKC600[selectedNode.Index].changeOccured)
                {
                    selectedNode.ForeColor = Color.Red;
                }
                else
                {
                    selectedNode.ForeColor = Color.Green;
                }

                switch (Util.listKC600[selectedNode.Index].transmitOccured)
                {
                    case 0:
                        selectedNode.Text = "0 - " + Util.listKC600[selectedNode.Index].name;
                        break;
                    case 1:
                        selectedNode.Text = "X - " + Util.listKC600[selectedNode.Index].name;
                        break;
                    case 2:
                        selectedNode.Text = "? - " + Util.listKC600[selectedNode.Index].name;
                        break;
                }
            }
        }

        /// <summary>
        /// Out-of-range indexes are ignored. A valid index selects the root, which runs
        /// tvMain_AfterSelect and loads the configuration editor.
        /// </summary>
        public void SelectTreeIndex(int index)
        {
            // Test if KC600 exists
            if ((index >= 0) && (index <= tvMain.Nodes.Count -1))
            {
                tvMain.SelectedNode = tvMain.Nodes[index];
            }
        }

        /// <summary>
        /// Callers must pass a configuration and group that exist in the tree; only negative
        /// indexes are filtered. The path assumes the registered layout.
        /// </summary>
        public void SelectGroup(int kc600Idx, int groupIdx)
        {
            // Test if KC600 exists and group index is valid
            if ((kc600Idx >= 0) && (groupIdx >= 0))
            {
                tvMain.SelectedNode = tvMain.Nodes[kc600Idx].Nodes[IDX_OF_GROUP_NODE].Nodes[groupIdx];
            }
        }

        /// <summary>
        /// Schedule counterpart of SelectGroup, reaching the schedules node at child 8.
        /// </summary>
        public void SelectSchedule(int kc600Idx, int scheduleIdx)
        {
            if ((kc600Idx >= 0) && (scheduleIdx >= 0))
            {
                tvMain.SelectedNode = tvMain.Nodes[kc600Idx].Nodes[IDX_OF_SCHEDULE_NODE].Nodes[scheduleIdx];
            }
        }

        /// <summary>
        /// Drops the leading separator of current_workspace: "\Default" gives the title consoleName
        /// + " - Installation : Default".
        /// </summary>
        public void ChangeFormText()
        {
            this.Text = consoleName + " - Installation : " + Settings.Default.current_workspace.Substring(1, Settings.Default.current_workspace.Length - 1);
        }

        /// <summary>
        /// Hides or disables menus once after login, according to the user's rights and
        /// registration. Nothing here turns items back on, so a different login needs a restart,
        /// which is the path miDisconnect_Click takes.
        /// </summary>
        private void UpdateUserRightsDisplay()
        {
            if (!userType.GetCanChangeConfig())
            {
                miGroup.Visible = false;
                miSchedules.Visible = false;
                miKC600.Visible = false;
                miCreateInstall.Enabled = false;
                miRenameInstall.Enabled = false;
                miDeleteInstall.Enabled = false;
                miImport.Enabled = false;
                miSave.Enabled = false;
                miSaveAll.Enabled = false;
            }

            if (!userType.GetCanUpdateSoft())
            {
                miUpdateSoft.Visible = false;
            }

            if (!userType.GetCanChangeUserPasswords())
            {
                miAdmin.Visible = false;
            }

            if (!registered)
            {
                miGroup.Enabled = false;
                miGroup.Visible = false;
                miSchedules.Enabled = false;
                miSchedules.Visible = false;
            }
        }

        /// <summary>
        /// The integer is passed to UserType unchanged. A non-null userType is what MainForm_Load
        /// takes as a successful login.
        /// </summary>
        public void SetUserType(int userTypeToSet)
        {
            userType = new UserType(userTypeToSet);
        }

        /// <summary>
        /// Reads userType, so it must not be used before a login has set it.
        /// </summary>
        public bool UserCanChangeConfig
        {
            get { return userType.GetCanChangeConfig(); }
        }

        public void AppIsRegistered()
        {
            registered = true;
        }

        public bool GetAppIsRegistered()
        {
            return registered;
        }

        /// <summary>
        /// Sets the disconnect flag, then restarts straight away when no configuration has
        /// transmitOccured 1. Otherwise it closes the form so MainForm_FormClosing asks about the
        /// unsent changes; if that close goes through, the flag turns it into a restart.
        /// </summary>
        private void miDisconnect_Click(object sender, EventArgs e)
        {
            userDisconnect = true;
            bool transmitPending = false;
            foreach (var config in Util.listKC600)
            {
                if (config.transmitOccured == 1)
                {
                    transmitPending = true;
                    break;
                }
            }
            if (!transmitPending)
            {
                Application.Restart();
                return;
            }
            Close();
        }

        /// <summary>
        /// Restarts without the close prompt: showCloseMsg is cleared first, so
        /// MainForm_FormClosing skips every configuration.
        /// </summary>
        public void DisconnectWoMsg()
        {
            showCloseMsg = false;
            Application.Restart();
        }

        /// <summary>
        /// Imports one configuration file into the current installation. A file already inside the
        /// installation folder is refused; the test is a substring match after backslashes are
        /// turned into slashes. A parsed file is matched to the list by instanceNb: a new instance
        /// is added, and an existing one is replaced only after confirmation. The file is copied in
        /// as "KC600_" plus its instance number, and any exception shows one generic invalid-file
        /// message.
        /// </summary>
        private void miImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog
            {
                Filter = Properties.Resources.Main_XMLFile + " (*.xml)|*.xml",
                FilterIndex = 1,
                Multiselect = false
            };

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    if (!openFileDialog.FileName.Replace('\\', '/').Contains((Settings.Default.Workspaces_dir + Settings.Default.current_workspace).Replace('\\', '/')))
                    {
                        DataModels.objKC600_Config configRead = new DataModels.objKC600_Config();
                        String msgErr = Util.ParseKC600Config(configRead, openFileDialog.FileName);
                        if (msgErr == String.Empty)
                        {
                            int iRet;
                            // Imported configurations are marked as pending transmission, shown as
                            // "X - " in the tree.
                            configRead.transmitOccured = 1;
                            iRet = Util.listKC600.FindIndex(configKC600 => configKC600.instanceNb == configRead.instanceNb);
                            // Kc600 instance does not already exist in the list 
                            if (iRet == IDX_NOT_FOUND)
                            {
                                // Check that name does not already exist
                                iRet = 0;
                                // Asks for a new name until no entry in the list matches; iRet
                                // starts at 0 only so the loop is entered. Names are compared with
                                // ==, so names that differ only in case do not clash.
                                while (iRet != IDX_NOT_FOUND)
                                {
                                    iRet = Util.listKC600.FindIndex(configKC600 => configKC600.name == configRead.name);
                                    if (iRet != IDX_NOT_FOUND)
                                    {
                                        configRead.name = CustomInputMessageBox.ShowBox(Resources.Main_KC600NameExists, Resources.Main_KC600NameExistsTitle);
                                        // The copied file keeps the old name until the configuration is saved.
                                        configRead.changeOccured = true;
                                    }
                                }
                                Util.listKC600.Add(configRead);
                                File.Copy(openFileDialog.FileName, Settings.Default.Workspaces_dir + Settings.Default.current_workspace + "\\KC600_" + configRead.instanceNb.ToString() + ".xml");
                                // The tree is rebuilt rather than patched, because the new entry
                                // can change the name order and therefore every root index after
                                // it.
                                UpdateTreeView();
                            }
                            // Kc600 instance is already in the list
                            else
                            {
                                if (CustomYesNoMessageBox.ShowBox(Resources.Main_existingKC600Msg, Resources.Main_existingKC600)
                                    == (int)CustomYesNoMessageBox.BtnClick.Yes)
                                {
                                    // The old file and list entry are removed before the name
                                    // check, so the replaced configuration's own name does not
                                    // count as a clash.
                                    File.Delete(Settings.Default.Workspaces_dir + Settings.Default.current_workspace
                                        + "\\KC600_" + Util.listKC600[iRet].instanceNb.ToString() + ".xml");
                                    Util.listKC600.RemoveAt(iRet);
                                    // Check that name does not already exist
                                    iRet = 0;
                                    while (iRet != IDX_NOT_FOUND)
                                    {
                                        iRet = Util.listKC600.FindIndex(configKC600 => configKC600.name == configRead.name);
                                        if (iRet != IDX_NOT_FOUND)
                                        {
                                            configRead.name = CustomInputMessageBox.ShowBox(Resources.Main_KC600NameExists, Resources.Main_KC600NameExistsTitle);
                                            configRead.changeOccured = true;
                                        }
                                    }
                                    Util.listKC600.Add(configRead);
                                    File.Copy(openFileDialog.FileName, Settings.Default.Workspaces_dir + Settings.Default.current_workspace
                                        + "\\KC600_" + configRead.instanceNb.ToString() + ".xml");
                                    UpdateTreeView();
                                }
                            }
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show(msgErr
                                , Resources.Refresh_InvalidFile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        MessageBox.Show(Resources.Main_FileInInstallFolder);
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show(Resources.Main_InvalidFile);
                }
            }
        }

        /// <summary>
        /// Exports the selected root configuration. It is first written to its workspace file, so
        /// the copy includes edits not yet saved, and that file is then copied to the chosen path,
        /// overwriting any file there. A target inside the installation folder is refused, and a
        /// non-root or empty selection only shows a prompt.
        /// </summary>
        private void miExport_Click(object sender, EventArgs e)
        {
            try
            {
                if ((tvMain.SelectedNode != null) && (tvMain.SelectedNode.Parent == null))
                {
                    // Commits any pending edit in the open editor before saving; see
                    // forceValidating.
                    forceValidating();
                    Util.SaveKC600ConfigToDisk(Util.listKC600[tvMain.SelectedNode.Index],
                        Settings.Default.Workspaces_dir + Settings.Default.current_workspace + "\\KC600_" 
                        + Util.listKC600[tvMain.SelectedNode.Index].instanceNb.ToString() + ".xml");

                    SaveFileDialog saveFileDialog = new SaveFileDialog
                    {
                        Filter = Properties.Resources.Main_XMLFile + " (*.xml)|*.xml",
                    };

                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        if (!saveFileDialog.FileName.Replace('\\', '/').Contains((Settings.Default.Workspaces_dir + Settings.Default.current_workspace).Replace('\\', '/')))
                        {
                            File.Copy(Settings.Default.Workspaces_dir + Settings.Default.current_workspace + "\\KC600_" 
                            + Util.listKC600[tvMain.SelectedNode.Index].instanceNb.ToString() + ".xml", saveFileDialog.FileName, true);
                        }
                        else
                        {
                            MessageBox.Show(Resources.Main_ExportInstallFolder);
                        }
                    }
                }
                else
                {
                    MessageBox.Show(Resources.Main_SelectKC600);
                }
            }
            catch (Exception)
            {
                // The error message names the workspace file that was being saved or copied.
                MessageBox.Show(Resources.Main_AccessPath + Settings.Default.Workspaces_dir + Settings.Default.current_workspace + "\\KC600_" + Util.listKC600[tvMain.SelectedNode.Index].instanceNb.ToString() + ".xml" + Resources.Main_DoesntExist);
            }
        }

        /// <summary>
        /// Saves the configuration above the selected node, whatever the node's depth, and marks it
        /// saved (green, changeOccured false). transmitOccured is left unchanged, so the close
        /// prompt still appears for changes that have not been sent.
        /// </summary>
        private void miSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (tvMain.SelectedNode != null)
                {
                    Cursor = Cursors.WaitCursor;
                    forceValidating();
                    TreeNode selectedNode = tvMain.SelectedNode;
                    while (selectedNode.Parent != null)
                    {
                        selectedNode = selectedNode.Parent;
                    }
                    int idx = selectedNode.Index;
                    Util.SaveKC600ConfigToDisk(Util.listKC600[idx], Settings.Default.Workspaces_dir + Settings.Default.current_workspace + "\\KC600_" + Util.listKC600[idx].instanceNb.ToString() + ".xml");
                    selectedNode.ForeColor = Color.Green;
                    Util.listKC600[idx].changeOccured = false;
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }

        private void miSaveAll_Click(object sender, EventArgs e)
        {
            SaveAll();
        }

        /// <summary>
        /// Writes every configuration and clears each changeOccured. A name edited since the last
        /// rebuild can re-sort the list, and UpdateTreeView reselects by position, so the selected
        /// configuration's instanceNb is recorded first and looked up again afterwards. The close
        /// prompt's save-all answer also uses this method.
        /// </summary>
        public void SaveAll()
        {
            Cursor = Cursors.WaitCursor;
            // Validate current selected field.
            forceValidating();

            foreach (DataModels.objKC600_Config configKC600 in Util.listKC600)
            {
                Util.SaveKC600ConfigToDisk(configKC600, Settings.Default.Workspaces_dir + Settings.Default.current_workspace + "\\KC600_" + configKC600.instanceNb.ToString() + ".xml");
                configKC600.changeOccured = false;
            }

            if (tvMain.Nodes.Count > 0)
            {
                // Find the selected KC600 of the treeView
                if (tvMain.SelectedNode == null)
                {
                    // With no selection, the first root is used, so there is always an instance
                    // number to restore.
                    tvMain.SelectedNode = tvMain.Nodes[0];
                }
                // Walking up through SelectedNode selects each ancestor in turn, which runs
                // tvMain_AfterSelect at each step.
                while (tvMain.SelectedNode.Parent != null)
                {
                    tvMain.SelectedNode = tvMain.SelectedNode.Parent;
                }
                
                // Get the instanceNB of KC600
                UInt32 oldInstanceNb = Util.listKC600[tvMain.SelectedNode.Index].instanceNb;

                // Update the tree
                UpdateTreeView();

                // Search the KC600 in the new tree
                int result = Util.listKC600.FindIndex(configKC600 => configKC600.instanceNb == oldInstanceNb);
                // KC600 exists
                if (result != IDX_NOT_FOUND)
                {
                    // Select the KC600 that was selected before update
                    SelectTreeIndex(result);
                }
            }
            Cursor = Cursors.Default;
        }

        private void miQuit_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Application.Exit();
        }

        /// <summary>
        /// Creating an installation and switching to it both go through
        /// ChooseInstallFolder.MakeCurrent, which miChooseInstall_Click shares.
        /// </summary>
        private void miCreateInstall_Click(object sender, EventArgs e)
        {
            AddInstallFolder dialog = new AddInstallFolder(this) { StartPosition = FormStartPosition.CenterParent };
            // The switch waits until the dialog is closed: under Mono, SaveAll fails behind a modal dialog.
            if (dialog.ShowDialog() == DialogResult.OK)
                ChooseInstallFolder.MakeCurrent(this, dialog.InstallName);
        }

        private void miChooseInstall_Click(object sender, EventArgs e)
        {
            ChooseInstallFolder dialog = new ChooseInstallFolder(this) { StartPosition = FormStartPosition.CenterParent };
            if (dialog.ShowDialog() == DialogResult.OK)
                ChooseInstallFolder.MakeCurrent(this, dialog.InstallName);

            // The workspaces folder may be removed while the chooser is open. In that case the
            // application restarts, and MainForm_Load recreates the folders.
            if (!Directory.Exists(Settings.Default.Workspaces_dir))
            {
                MessageBox.Show(Resources.Deleted_Workspace);
                Application.Restart();
            }
        }

        private void miRenameInstall_Click(object sender, EventArgs e)
        {
            new RenameInstallFolder(this) { StartPosition = FormStartPosition.CenterParent }.ShowDialog();
        }

        private void miDeleteInstall_Click(object sender, EventArgs e)
        {
            new DeleteInstallFolder() { StartPosition = FormStartPosition.CenterParent }.ShowDialog();
        }

        /// <summary>
        /// Imports an installation archive into a new folder named after the archive: "Site.gz"
        /// becomes a folder "Site" under the workspaces folder. The .gz test uses the default
        /// EndsWith, which is case-sensitive, so "SITE.GZ" is refused. An existing folder with the
        /// same name is refused too, and nothing here reloads the list or the tree.
        /// </summary>
        private void miImportInstall_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = Properties.Resources.Main_ZipFiles + " (*.gz)|*.gz";
            openFileDialog.FilterIndex = 1;
            openFileDialog.Multiselect = false;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Verify that the file is indeed a .gz file
                if (openFileDialog.FileName.EndsWith(".gz"))
                {
                    String dirName = Path.GetFileNameWithoutExtension(openFileDialog.FileName);
                    // Verify that name does not already exist
                    if (!Directory.Exists(Settings.Default.Workspaces_dir + "\\" + dirName))
                    {
                        // Open the file as a zip file and extract it
                        using (FileStream fs = new FileStream(openFileDialog.FileName, FileMode.Open, FileAccess.Read, FileShare.None))
                        {
                            // FileShare.None keeps other processes off the archive during
                            // extraction, and leaveOpen true leaves closing the file to the outer
                            // using. DecompressFile returns false once fewer than four header
                            // bytes remain, which ends the loop at the end of the archive.
                            using (GZipStream gz = new GZipStream(fs, CompressionMode.Decompress, true))
                            {
                                // Extract as much items as necessary
                                do
                                {
                                } while (DecompressFile(Settings.Default.Workspaces_dir + "/" + dirName, gz));
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show(Resources.Main_InstallExists);
                        return;
                    }
                }
                else
                {
                    MessageBox.Show(Resources.Main_InvalidFileType);
                }
            }
        }

        /// <summary>
        /// Reads one entry in the format CompressFile writes: a 4-byte name length in characters,
        /// two bytes per character, a 4-byte content length, then the content. For example,
        /// "KC600_3.xml" takes 4 + 22 + 4 header bytes before its data. It returns false only when
        /// the first header is short. An entry whose path leaves the target folder is read past and
        /// skipped, returning true so later entries are still extracted.
        /// </summary>
        private bool DecompressFile(string sDir, GZipStream zipStream)
        {
            byte[] buffer = new byte[4];
            int bytesRead = ReadAll(zipStream, buffer, 4);
            if (bytesRead < 4)
            {
                return false;
            }

            int iLength = BitConverter.ToInt32(buffer, 0);
            buffer = new byte[2];
            StringBuilder sbName = new StringBuilder();
            for (int i = 0; i < iLength; i++)
            {
                ReadAll(zipStream, buffer, 2);
                char cCh = BitConverter.ToChar(buffer, 0);
                sbName.Append(cCh);
            }
            string sFileName = sbName.ToString();
            buffer = new byte[4];
            ReadAll(zipStream, buffer, 4);
            int iFileLenght = BitConverter.ToInt32(buffer, 0);
            buffer = new byte[iFileLenght];
            ReadAll(zipStream, buffer, buffer.Length);
            // The base directory gets exactly one trailing separator, so that a sibling folder
            // such as "Site2" does not pass the prefix test for "Site".
            string sBaseDir = Path.GetFullPath(sDir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string sFilePath = Path.GetFullPath(Path.Combine(sDir, sFileName));
            // Entries must stay inside the installation folder being created
            if (!sFilePath.StartsWith(sBaseDir, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            // Subfolders named in the entry are created on demand, and FileMode.Create overwrites
            // an existing file.
            string sFinalDir = Path.GetDirectoryName(sFilePath);
            if (!Directory.Exists(sFinalDir))
            {
                Directory.CreateDirectory(sFinalDir);
            }
            using (FileStream outFile = new FileStream(sFilePath, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                outFile.Write(buffer, 0, iFileLenght);
            }
            return true;
        }

        /// <summary>
        /// Reads count bytes: one gzip read may return fewer than asked. Fewer come back only at
        /// the end of the archive.
        /// </summary>
        private static int ReadAll(GZipStream zipStream, byte[] buffer, int count)
        {
            // read starts at 1 only so the loop runs at least once; a 0 from Read means the end of
            // the stream.
            int total = 0;
            int read = 1;
            while (total < count && read > 0)
            {
                read = zipStream.Read(buffer, total, count - total);
                total += read;
            }
            return total;
        }

        /// <summary>
        /// Packs every file of the current installation, subfolders included, into one gzip stream
        /// in CompressFile's entry format. Pending editor input is committed first, but
        /// configurations are not saved, so the archive holds what is on disk.
        /// </summary>
        private void miExportInstall_Click(object sender, EventArgs e)
        {
            forceValidating();

            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = Properties.Resources.Main_ZipFiles + " (*.gz)|*.gz";
            // We rename the default name without the "\" because it represents a valid character in file name
            saveFileDialog.FileName = Settings.Default.current_workspace.Remove(0, 1);

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // With workspacePath "C:\app\WORK\Default" (19 characters, no trailing separator)
                // the cut is at 20, so "C:\app\WORK\Default\KC600_3.xml" is stored as
                // "KC600_3.xml".
                String workspacePath = Settings.Default.Workspaces_dir + Settings.Default.current_workspace;
                // We take all dir of the workspace and her sub dir
                String[] files = Directory.GetFiles(workspacePath, "*.*", SearchOption.AllDirectories);
                // We take the position of the ending "\" of the workspace path
                int iLength = workspacePath[workspacePath.Length - 1] == Path.DirectorySeparatorChar ? workspacePath.Length : workspacePath.Length + 1;

                using (FileStream fs = new FileStream(saveFileDialog.FileName, FileMode.Create, FileAccess.Write, FileShare.None))
                {
                    using (GZipStream gz = new GZipStream(fs, CompressionMode.Compress))
                    {
                        foreach (string file in files)
                        {
                            // Only the path relative to the workspace is stored
                            string filePath = file.Substring(iLength);
                            // CompressFile reads the file again from workspacePath joined with the
                            // relative path.
                            CompressFile(workspacePath, filePath, gz);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes one archive entry: the name's character count, each character as two bytes
        /// through BitConverter, then the content length and the bytes. The whole file is read into
        /// memory, and both lengths are written as int.
        /// </summary>
        private void CompressFile(string sDir, string sRelativePath, GZipStream zipStream)
        {
            //Compress file name
            char[] chars = sRelativePath.ToCharArray();
            zipStream.Write(BitConverter.GetBytes(chars.Length), 0, sizeof(int));
            foreach (char c in chars)
            {
                zipStream.Write(BitConverter.GetBytes(c), 0, sizeof(char));
            }
            //Compress file content
            byte[] bytes = File.ReadAllBytes(Path.Combine(sDir, sRelativePath));
            zipStream.Write(BitConverter.GetBytes(bytes.Length), 0, sizeof(int));
            zipStream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// The dialog opens only while the list has fewer than Util.MAX_NUMBER_OF_KC600 entries.
        /// Adding the configuration is left to AddKC600, which receives this form.
        /// </summary>
        private void miAddKC600_Click(object sender, EventArgs e)
        {
            if (Util.listKC600.Count < Util.MAX_NUMBER_OF_KC600)
            {
                new AddKC600(this) { StartPosition = FormStartPosition.CenterParent }.ShowDialog();
            }
            else
            {
                MessageBox.Show(Properties.Resources.Main_MaxReached);
            }
        }

        /// <summary>
        /// Deletes the selected root configuration after confirmation. Its workspace file (if
        /// present), its list entry and its tree node are removed in that order, so root indexes
        /// stay aligned with the list. The first remaining root is then selected; with none left,
        /// the menus are refreshed for an empty list. A non-root or missing selection only asks the
        /// user to pick one.
        /// </summary>
        private void miDelKC600_Click(object sender, EventArgs e)
        {
            if (tvMain.SelectedNode != null)
            {
                if (tvMain.SelectedNode.Parent == null)
                {
                    int result;
                    if (Settings.Default.clientName == "Braretix")
                    {
                        result = CustomYesNoMessageBox.ShowBox(Properties.Resources.Main_ConfirmDelECB, Properties.Resources.Main_DelTitle_ECB);
                    }
                    else
                    {
                        result = CustomYesNoMessageBox.ShowBox(Properties.Resources.Main_DeleteMsg, Properties.Resources.Main_DeleteKC600);
                    }

                    if (result == (int)CustomYesNoMessageBox.BtnClick.Yes)
                    {
                        if (File.Exists(Settings.Default.Workspaces_dir + Settings.Default.current_workspace
                            + "\\KC600_" + Util.listKC600[tvMain.SelectedNode.Index].instanceNb.ToString() + ".xml"))
                        {
                            File.Delete(Settings.Default.Workspaces_dir + Settings.Default.current_workspace
                                + "\\KC600_" + Util.listKC600[tvMain.SelectedNode.Index].instanceNb.ToString() + ".xml");
                        }
                        // The list entry is removed using the node's index while the node is still
                        // in the tree.
                        Util.listKC600.RemoveAt(tvMain.SelectedNode.Index);
                        tvMain.SelectedNode.Remove();
                        scMain.Panel2.Controls.Clear();
                        if (tvMain.Nodes.Count > 0)
                        {
                            tvMain.SelectedNode = tvMain.Nodes[0];
                        }
                        else
                        {
                            EnableKC600relatedMenus();
                            return;
                        }
                    }
                }
                else
                {
                    if (Settings.Default.clientName == "Braretix") 
                    {
                        MessageBox.Show(Resources.Main_Select_ECB);
                    }
                    else
                    {
                        MessageBox.Show(Resources.Main_SelectKC600);
                    }
                }
            }
            else
            {
                if (Settings.Default.clientName == "Braretix")
                {
                    MessageBox.Show(Resources.Main_Select_ECB);
                }
                else
                {
                    MessageBox.Show(Resources.Main_SelectKC600);
                }
            }
        }

        /// <summary>
        /// Pending editor input is committed before the receive dialog opens.
        /// </summary>
        private void miReceiveKC600_Click(object sender, EventArgs e)
        {
            forceValidating();

            new RefreshKC600(this) { StartPosition = FormStartPosition.CenterParent }.ShowDialog();
        }

        /// <summary>
        /// Same as receiving. This is also the target of the close prompt's transmit answer.
        /// </summary>
        private void miTransmitKC600_Click(object sender, EventArgs e)
        {
            forceValidating();
            new TransmitKC600(this) { StartPosition = FormStartPosition.CenterParent }.ShowDialog();
        }

        /// <summary>
        /// Opens the date and time dialog. Unlike receive and transmit, no editor input is
        /// committed first.
        /// </summary>
        private void changerLheureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new ChangeDateTime(this) { StartPosition = FormStartPosition.CenterParent }.ShowDialog();
        }

        private void miUpdateSoft_Click(object sender, EventArgs e)
        {
            new UpdateSoft(this) { StartPosition = FormStartPosition.CenterParent }.ShowDialog();
        }

        /// <summary>
        /// Shows the validation view in place of any editor. The tree selection is cleared so that
        /// picking a node afterwards counts as a new selection and replaces the view.
        /// </summary>
        private void miValidateKC600_Click(object sender, EventArgs e)
        {
            scMain.Panel2.Controls.Clear();
            scMain.Panel2.Controls.Add(validationConsole);
            validationConsole.ValidateConfigurations();
            tvMain.SelectedNode = null;
        }

        /// <summary>
        /// Adds a group to the configuration recorded in selectedKC600, while it has fewer than
        /// Util.MAX_NUMBER_OF_GROUPS. The new group takes the first ID from Util.IDX_OF_FIRST_GROUP
        /// upward that no group uses, and its default name and description come from the last two
        /// digits of that ID: an ID ending in 07 gives "BIN_OUT_GROUP_07". The list is re-sorted by
        /// name, so the new group's position is found again by ID before it is selected.
        /// </summary>
        private void miAddGroup_Click(object sender, EventArgs e)
        {
            if (tvMain.SelectedNode != null)
            {
                int selectIndex = selectedKC600.GetSelectedIdx();
                if (selectIndex >= 0)
                {
                    DataModels.objGroup_Config newGroup = new DataModels.objGroup_Config();

                    if (Util.listKC600[selectIndex].groupCfg.Count < Util.MAX_NUMBER_OF_GROUPS)
                    {
                        for (UInt32 idxGroup = Util.IDX_OF_FIRST_GROUP; idxGroup < 99128; idxGroup++)
                        {
                            // Take the first group ID that is not used yet
                            if (!Util.listKC600[selectIndex].groupCfg.Any(y => y.groupID_MainDigits == idxGroup))
                            {
                                newGroup.groupID_MainDigits = idxGroup;
                                break;
                            }
                        }

                        newGroup.name = String.Format("BIN_OUT_GROUP_{0:00}", newGroup.groupID_MainDigits % 100);

                        String fromKC600;
                        if (Settings.Default.clientName == "Braretix")
                        {
                            fromKC600 = Resources.Group_From_ECB;
                        }
                        else
                        {
                            fromKC600 = Resources.Group_FromKC600;
                        }
                        // The description joins a localized prefix, the two-digit number and the
                        // configuration's instanceNb. Both BasedOnModel flags are then set to true
                        // for this generated text.
                        newGroup.descr = String.Format(Resources.Main_GroupNb + "{0:00}" + fromKC600 + "{1}", newGroup.groupID_MainDigits % 100, Util.listKC600[selectIndex].instanceNb);

                        newGroup.name_BasedOnModel = true;
                        newGroup.descr_BasedOnModel = true;

                        Util.listKC600[selectIndex].groupCfg.Add(newGroup);
                        Util.listKC600[selectIndex].groupCfg = Util.listKC600[selectIndex].groupCfg.OrderBy(x => x.name).ToList();
                        // Any group change marks the configuration unsaved (red) and pending
                        // transmission ("X - ").
                        Util.listKC600[selectIndex].changeOccured = true;
                        Util.listKC600[selectIndex].transmitOccured = 1;

                        UpdateGroupTreeView(selectIndex);
                        int i = Util.listKC600[selectIndex].groupCfg.FindIndex(group => group.groupID_MainDigits == newGroup.groupID_MainDigits);
                        if (i != IDX_NOT_FOUND)
                        {
                            // Selecting the new node opens it in the group editor through
                            // tvMain_AfterSelect.
                            tvMain.SelectedNode = tvMain.Nodes[selectIndex].Nodes[IDX_OF_GROUP_NODE].Nodes[i];
                        }
                    }
                    else
                    {
                        MessageBox.Show(Properties.Resources.Main_MaxGroupReached + Util.MAX_NUMBER_OF_GROUPS + ")");
                    }
                }
            }
            else
            {
                miAddGroup.Enabled = false;
            }
        }

        /// <summary>
        /// Deletes the selected group after confirmation. The group's ID is read before removal so
        /// that every schedule of the same configuration can drop it from groupIDs. The
        /// configuration index comes from selectedKC600, which was set when the group node was
        /// selected, and the group index is the node's position.
        /// </summary>
        private void miDelGroup_Click(object sender, EventArgs e)
        {
            if (tvMain.SelectedNode != null)
            {
                if (CustomYesNoMessageBox.ShowBox(Properties.Resources.Main_DeleteGroupMsg, Properties.Resources.Main_DeleteGroup) == (int)CustomYesNoMessageBox.BtnClick.Yes)
                {
                    int selectIndex = selectedKC600.GetSelectedIdx();
                    int idxGroup = tvMain.SelectedNode.Index;

                    if ((selectIndex >= 0) && (idxGroup >= 0))
                    {
                        // Get the ID of the group before removing it to remove reference in schedules
                        uint idGroup = Util.listKC600[selectIndex].groupCfg[idxGroup].groupID_MainDigits;

                        // Remove the group
                        Util.listKC600[selectIndex].groupCfg.RemoveAt(idxGroup);
                        tvMain.SelectedNode.Remove();

                        // Remove the reference in the schedules
                        foreach (DataModels.objSchedule schedule in Util.listKC600[selectIndex].schedulesCfg)
                        {
                            schedule.groupIDs.Remove(idGroup);
                        }

                        Util.listKC600[selectIndex].changeOccured = true;
                        Util.listKC600[selectIndex].transmitOccured = 1;

                        UpdateGroupTreeView(selectIndex);

                        // The selection returns to the groups list node, which shows no editor, so
                        // the panel is cleared as well.
                        tvMain.SelectedNode = tvMain.Nodes[selectIndex].Nodes[IDX_OF_GROUP_NODE];
                        scMain.Panel2.Controls.Clear();
                        miDelGroup.Enabled = false;
                        miCopyGroup.Enabled = false;
                    }
                }
            }
            else
            {
                miDelGroup.Enabled = false;
                MessageBox.Show(Properties.Resources.Main_SelectGroup);
            }
        }

        /// <summary>
        /// Copies the selected group into the configuration picked in CopyGroup, which can be the
        /// same configuration; a negative result means the user cancelled. The clone gets a new ID,
        /// name and description in the target. Its input requirements are kept only when the copy
        /// stays in the same configuration.
        /// </summary>
        private void miCopyGroup_Click(object sender, EventArgs e)
        {
            if (tvMain.SelectedNode != null)
            {
                int idKC600toCopyTo = CopyGroup.ShowBox();

                if (idKC600toCopyTo > -1)
                {
                    int idKC600toCopyFrom = tvMain.SelectedNode.Parent.Parent.Index;
                    int idxGroup = tvMain.SelectedNode.Index;

                    if ((idKC600toCopyFrom >= 0) && (idxGroup >= 0))
                    {
                        // The group limit is checked on the target configuration, not the source.
                        if (Util.listKC600[idKC600toCopyTo].groupCfg.Count < Util.MAX_NUMBER_OF_GROUPS)
                        {
                            DataModels.objGroup_Config newGroup = Util.listKC600[idKC600toCopyFrom].groupCfg[idxGroup].Clone();

                            // Reset inputsReqs if in different kc600
                            if (idKC600toCopyFrom != idKC600toCopyTo)
                            {
                                newGroup.inputsReqs.Clear();
                            }

                            for (UInt32 groupID = Util.IDX_OF_FIRST_GROUP; groupID < 99128; groupID++)
                            {
                                // Take the first group ID that is not used yet
                                if (!Util.listKC600[idKC600toCopyTo].groupCfg.Any(y => y.groupID_MainDigits == groupID))
                                {
                                    newGroup.groupID_MainDigits = groupID;
                                    break;
                                }
                            }

                            newGroup.name = String.Format("BIN_OUT_GROUP_{0:00}", newGroup.groupID_MainDigits % 100);

                            String fromKC600;
                            if (Settings.Default.clientName == "Braretix")
                            {
                                fromKC600 = Resources.Group_From_ECB;
                            }
                            else
                            {
                                fromKC600 = Resources.Group_FromKC600;
                            }
                            newGroup.descr = String.Format(Resources.Main_GroupNb + "{0:00}" + fromKC600 + "{1}", newGroup.groupID_MainDigits % 100, Util.listKC600[idKC600toCopyTo].instanceNb);

                            newGroup.name_BasedOnModel = true;
                            newGroup.descr_BasedOnModel = true;

                            Util.listKC600[idKC600toCopyTo].groupCfg.Add(newGroup);
                            Util.listKC600[idKC600toCopyTo].changeOccured = true;
                            Util.listKC600[idKC600toCopyTo].transmitOccured = 1;
                            // The target list is sorted by name after the add, as in
                            // miAddGroup_Click. The new group is then found by ID and selected,
                            // which opens the target configuration's copy in the editor.
                            Util.listKC600[idKC600toCopyTo].groupCfg = Util.listKC600[idKC600toCopyTo].groupCfg.OrderBy(x => x.name).ToList();
                            UpdateGroupTreeView(idKC600toCopyTo);
                            int iGroupNewKC600 = Util.listKC600[idKC600toCopyTo].groupCfg.FindIndex(group => group.groupID_MainDigits == newGroup.groupID_MainDigits);
                            if (iGroupNewKC600 != IDX_NOT_FOUND)
                            {
                                tvMain.SelectedNode = tvMain.Nodes[idKC600toCopyTo].Nodes[IDX_OF_GROUP_NODE].Nodes[iGroupNewKC600];
                            }
                        }
                        else
                        {
                            MessageBox.Show(Properties.Resources.Main_MaxGroupReached + Util.MAX_NUMBER_OF_GROUPS + ")");
                        }
                    }
                }
            }
            else
            {
                miDelGroup.Enabled = false;
                miCopyGroup.Enabled = false;
                MessageBox.Show(Properties.Resources.Main_SelectGroup);
            }
        }

        /// <summary>
        /// Adds a schedule to the selected configuration while it has fewer than
        /// Util.MAX_NUMBER_OF_SCHEDULES. The new schedule takes its name and description from its
        /// number, and after the name sort it is found by instanceNb and selected, just as new
        /// groups are.
        /// </summary>
        private void miAddSchedule_Click(object sender, EventArgs e)
        {
            if (tvMain.SelectedNode != null)
            {
                int selectIndex = selectedKC600.GetSelectedIdx();
                if (selectIndex >= 0)
                {
                    DataModels.objSchedule newSchedule = new DataModels.objSchedule();

                    if (Util.listKC600[selectIndex].schedulesCfg.Count < Util.MAX_NUMBER_OF_SCHEDULES)
                    {
                        // The first unused schedule number from 1 to 20 is taken. For example,
                        // with 1 and 2 in use the new one is 3, named "SCHEDULE_03".
                        for (UInt32 idxSched = 1; idxSched <= Util.MAX_NUMBER_OF_SCHEDULES; idxSched++)
                        {
                            // Take the first schedule number that is not used yet
                            if (!Util.listKC600[selectIndex].schedulesCfg.Any(y => y.instanceNb == idxSched))
                            {
                                newSchedule.instanceNb = idxSched;
                                break;
                            }
                        }

                        newSchedule.name = String.Format("SCHEDULE_{0:00}", newSchedule.instanceNb);
                        String fromKC600;

                        if (Settings.Default.clientName == "Braretix")
                        {
                            fromKC600 = Resources.Group_From_ECB;
                        }
                        else
                        {
                            fromKC600 = Resources.Group_FromKC600;
                        }
                        newSchedule.description = String.Format(Resources.Main_ScheduleNb + "{0:00}" + fromKC600 + "{1}", newSchedule.instanceNb, Util.listKC600[selectIndex].instanceNb);

                        newSchedule.descr_BasedOnModel = true;

                        // Each of the ten weeklySchedules slots gets its own empty list.
                        for (int i = 0; i < 10; i++)
                        {
                            newSchedule.weeklySchedules[i] = new List<DataModels.TimeValue>();
                        }

                        Util.listKC600[selectIndex].schedulesCfg.Add(newSchedule);
                        Util.listKC600[selectIndex].schedulesCfg = Util.listKC600[selectIndex].schedulesCfg.OrderBy(x => x.name).ToList();
                        Util.listKC600[selectIndex].changeOccured = true;
                        Util.listKC600[selectIndex].transmitOccured = 1;

                        UpdateScheduleTreeView(selectIndex);

                        int scheduleIdx = Util.listKC600[selectIndex].schedulesCfg.FindIndex(schedule => schedule.instanceNb == newSchedule.instanceNb);
                        if (scheduleIdx != IDX_NOT_FOUND)
                        {
                            tvMain.SelectedNode = tvMain.Nodes[selectIndex].Nodes[IDX_OF_SCHEDULE_NODE].Nodes[scheduleIdx];
                        }
                    }
                    else
                    {
                        MessageBox.Show(Properties.Resources.Main_MaxSchedReached + Util.MAX_NUMBER_OF_SCHEDULES + ")");
                    }

                }
            }
            else
            {
                miAddSchedule.Enabled = false;
            }
        }

        /// <summary>
        /// Deletes the selected schedule after confirmation. Unlike group deletion, no other object
        /// is updated. The configuration is marked unsaved and pending transmission, and the
        /// selection returns to the schedules list node.
        /// </summary>
        private void miDelSchedule_Click(object sender, EventArgs e)
        {
            if (tvMain.SelectedNode != null)
            {
                if (CustomYesNoMessageBox.ShowBox(Properties.Resources.Main_DeleteScheduleMsg, Properties.Resources.Main_DeleteGroup) == (int)CustomYesNoMessageBox.BtnClick.Yes)
                {
                    int selectIndex = selectedKC600.GetSelectedIdx();
                    int idxSchedule = tvMain.SelectedNode.Index;

                    if ((selectIndex >= 0) && (idxSchedule >= 0))
                    {
                        Util.listKC600[selectIndex].schedulesCfg.RemoveAt(idxSchedule);
                        tvMain.SelectedNode.Remove();
                        Util.listKC600[selectIndex].changeOccured = true;
                        Util.listKC600[selectIndex].transmitOccured = 1;
                        UpdateScheduleTreeView(selectIndex);
                        tvMain.SelectedNode = tvMain.Nodes[selectIndex].Nodes[IDX_OF_SCHEDULE_NODE];
                        scMain.Panel2.Controls.Clear();
                        miDelSchedule.Enabled = false;
                    }
                }
            }
            else
            {
                miDelSchedule.Enabled = false;
                MessageBox.Show(Properties.Resources.Main_SelectSchedule);
            }
        }

        /// <summary>
        /// The selection is saved and cleared so that no editor is open while the special days
        /// dialog runs. Restoring it afterwards reloads the editor for the same node through
        /// tvMain_AfterSelect.
        /// </summary>
        private void miSpecialDays_Click(object sender, EventArgs e)
        {
            TreeNode temp = tvMain.SelectedNode;
            scMain.Panel2.Controls.Clear();
            tvMain.SelectedNode = null;
            new SpecialDays(this) { StartPosition = FormStartPosition.CenterParent }.ShowDialog();
            tvMain.SelectedNode = temp;
        }

        private void miUpdatePasswords_Click(object sender, EventArgs e)
        {
            new PasswordChange(this) { StartPosition = FormStartPosition.CenterParent }.ShowDialog();
        }

        private void miLanguage_Click(object sender, EventArgs e)
        {
            // The restart comes after the dialog has closed: under Mono, Application.Exit called
            // inside a modal dialog ends only that dialog and leaves this process running.
            if (new Language(this) { StartPosition = FormStartPosition.CenterParent }.ShowDialog() == DialogResult.OK)
                DisconnectWoMsg();
        }

        private void miAbout_Click(object sender, EventArgs e)
        {
            new AboutBox() { StartPosition = FormStartPosition.CenterParent }.ShowDialog();
        }

        /// <summary>
        /// Opens the user manual PDF for the current language from the startup folder. A missing
        /// file is first written out from the copy embedded in the resources. Any failure, whether
        /// in writing the file or starting the viewer, ends in a single not-found message.
        /// </summary>
        private void miHelp_Click(object sender, EventArgs e)
        {
            try
            {
                String strPath = System.Windows.Forms.Application.StartupPath;
                if (Settings.Default.app_language == "English")
                    strPath = strPath + "\\KC600 user manual.pdf";
                else
                    strPath = strPath + "\\Manuel utilisateur KC600.pdf";
                if (!File.Exists(strPath))
                {
                    byte[] bytesToConvert;
                    if (Settings.Default.app_language == "Francais")
                        bytesToConvert = Properties.Resources.Manuel_utilisateur_KC600;
                    else
                        bytesToConvert = Properties.Resources.KC600_user_manual;
                    MemoryStream ms = new MemoryStream(bytesToConvert);
                    FileStream file = new FileStream(strPath, FileMode.Create);
                    ms.WriteTo(file);
                    file.Close();
                    ms.Close();
                }

                // Mono's shell execute opens no document on Linux, so the desktop's opener is
                // called there (xdg-open, from xdg-utils).
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                    System.Diagnostics.Process.Start("xdg-open", "\"" + strPath.Replace('\\', '/') + "\"");
                else
                    System.Diagnostics.Process.Start(strPath);
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show(Resources.Main_HelpNotFound);
            }
        }

        /// <summary>
        /// Commits the edit in the right panel by moving focus. When the tree has focus, focus goes
        /// to the editor and back; otherwise focusing the tree takes it off the editor, and the
        /// control losing focus runs its own validation. An empty panel is skipped.
        /// </summary>
        private void forceValidating()
        {
            if (scMain.Panel2.Controls.Count > 0)
            {
                if (tvMain.Focused)
                {
                    scMain.Panel2.Controls[0].Focus();
                }
                tvMain.Focus(); // Force the killfocus to lostfocus control
            }
        }

        /// <summary>
        /// A right click does not select a node by itself. Selecting it here makes later commands
        /// act on the clicked node.
        /// </summary>
        private void tvMain_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                tvMain.SelectedNode = e.Node;
            }
        }

        /// <summary>
        /// Delete on a root node goes through the same menu handler, so the same confirmation
        /// applies.
        /// </summary>
        private void tvMain_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Delete) && (tvMain.SelectedNode != null) && (tvMain.SelectedNode.Parent == null))
            {
                miDelKC600.PerformClick();
            }
        }

        private void mainMenu_MenuActivate(object sender, EventArgs e)
        {
            mainMenu.Focus();
            // Under Mono focusing the menu strip does not validate the editor, and a command that
            // then clears or rebuilds it throws: focus moves on to the tree, which commits the
            // pending edit.
            forceValidating();
        }

        /// <summary>
        /// Counts the objects with polarityReversed set across the inputs, Kam inputs, outputs and
        /// groups of one configuration, without changing anything.
        /// </summary>
        private int GetNbOfPolarReversedOnOneKC600(DataModels.objKC600_Config configKC600)
        {
            int nbFound = 0;

            foreach (DataModels.objInput_Config inputCfg in configKC600.inputCfg)
            {
                if (inputCfg.polarityReversed)
                    nbFound += 1;
            }

            foreach (DataModels.objKamInput_Config kamInputCfg in configKC600.kamInputCfg)
            {
                if (kamInputCfg.polarityReversed)
                    nbFound += 1;
            }

            foreach (DataModels.objOutput_Config outputCfg in configKC600.outputCfg)
            {
                if (outputCfg.polarityReversed)
                    nbFound += 1;
            }

            foreach (DataModels.objGroup_Config groupCfg in configKC600.groupCfg)
            {
                if (groupCfg.polarityReversed)
                    nbFound += 1;
            }

            return nbFound;
        }

        /// <summary>
        /// Clears polarityReversed on the same four lists and returns how many flags were cleared.
        /// The configuration file is rewritten at once when anything changed, but changeOccured and
        /// transmitOccured are left unchanged.
        /// </summary>
        private int ResetObjectsPolarOneKC600(DataModels.objKC600_Config configKC600)
        {
            bool hasBeenChanged = false;
            int nbReversionsCompleted = 0;

            foreach (DataModels.objInput_Config inputCfg in configKC600.inputCfg)
            {
                if (inputCfg.polarityReversed)
                {
                    inputCfg.polarityReversed = false;
                    hasBeenChanged = true;
                    nbReversionsCompleted += 1;
                }
            }

            foreach (DataModels.objKamInput_Config kamInputCfg in configKC600.kamInputCfg)
            {
                if (kamInputCfg.polarityReversed)
                {
                    kamInputCfg.polarityReversed = false;
                    hasBeenChanged = true;
                    nbReversionsCompleted += 1;
                }
            }

            foreach (DataModels.objOutput_Config outputCfg in configKC600.outputCfg)
            {
                if (outputCfg.polarityReversed)
                {
                    outputCfg.polarityReversed = false;
                    hasBeenChanged = true;
                    nbReversionsCompleted += 1;
                }
            }

            foreach (DataModels.objGroup_Config groupCfg in configKC600.groupCfg)
            {
                if (groupCfg.polarityReversed)
                {
                    groupCfg.polarityReversed = false;
                    hasBeenChanged = true;
                    nbReversionsCompleted += 1;
                }
            }

            if (hasBeenChanged)
            {
                Util.SaveKC600ConfigToDisk(configKC600, Settings.Default.Workspaces_dir + Settings.Default.current_workspace + "\\KC600_" + configKC600.instanceNb.ToString() + ".xml");
            }

            return nbReversionsCompleted;
        }

        /// <summary>
        /// Reports how many reversed polarities were found and asks whether to reset them. Zero
        /// only informs, one uses its own message, and more puts the count in front of the message.
        /// The return value is the Yes/No box's answer, or 0 when nothing was asked.
        /// </summary>
        private int ShowMsgPolarReversedFound(int nbOfPolarReversed, string msgTitle)
        {
            int result = 0;  // Default value that will exit the method and prevent reset operation to start
            string msg2Show = "";
            switch (nbOfPolarReversed)
            {
                case 0:
                    MessageBox.Show(Resources.ResetPolarity_None_Msg, msgTitle);
                    break;
                case 1:
                    msg2Show = Resources.ResetPolarity_One_Msg;
                    result = CustomYesNoMessageBox.ShowBox(msg2Show, msgTitle);
                    break;
                default:
                    msg2Show = nbOfPolarReversed.ToString() + Resources.ResetPolarity_Many_Msg;
                    result = CustomYesNoMessageBox.ShowBox(msg2Show, msgTitle);
                    break;

            } // End of Switch

            return result;
        } // End of ShowMsgPolarReversedFound

        /// <summary>
        /// Counts the reversed polarities of the configuration recorded in selectedKC600 and, after
        /// Yes, resets them. The title carries the configuration's instance number, and the final
        /// message gives the number reset.
        /// </summary>
        private void miResetObjPolarityFor1KC600_Click(object sender, EventArgs e)
        {
            int selectIndex = selectedKC600.GetSelectedIdx();
            int polarReversedFound = 0;
            string msg2Show = Resources.ResetPolarity_1KC600_Title + Util.listKC600[selectIndex].instanceNb.ToString();
            if (selectIndex >= 0)
            {
                polarReversedFound = GetNbOfPolarReversedOnOneKC600(Util.listKC600[selectIndex]);
                if (ShowMsgPolarReversedFound(polarReversedFound, msg2Show) == (int)CustomYesNoMessageBox.BtnClick.Yes)
                {
                    polarReversedFound = ResetObjectsPolarOneKC600(Util.listKC600[selectIndex]);
                    MessageBox.Show(Resources.ResetPolarity_Completed_Msg + polarReversedFound.ToString(), msg2Show);
                }
            }
        } // End of MiResetObjPolarityFor1KC600_Click

        /// <summary>
        /// Same as the single-configuration reset, over every configuration. The counts are summed
        /// for one prompt, then each configuration is reset and saved in turn and the actual total
        /// is reported: two reversals on one configuration and three on another show 5.
        /// </summary>
        private void miResetAllObjectsPolarity_Click(object sender, EventArgs e)
        {
            int polarReversedTotal = 0;
            string msg2Show = Resources.ResetPolarity_KC600s_Title;
            Cursor = Cursors.WaitCursor;
            if (Util.listKC600.Count > 0)
            {
                foreach (DataModels.objKC600_Config configKC600 in Util.listKC600)
                {
                    polarReversedTotal += GetNbOfPolarReversedOnOneKC600(configKC600);
                }
                if (ShowMsgPolarReversedFound(polarReversedTotal, msg2Show) == (int)CustomYesNoMessageBox.BtnClick.Yes)
                {
                    polarReversedTotal = 0;
                    foreach (DataModels.objKC600_Config configKC600 in Util.listKC600)
                    {
                        polarReversedTotal += ResetObjectsPolarOneKC600(configKC600);
                    }
                    MessageBox.Show(Resources.ResetPolarity_Completed_Msg + polarReversedTotal.ToString(), msg2Show);
                }
            }
            Cursor = Cursors.Default;
        } // End of miResetAllObjectsPolarity_Click

        /// <summary>
        /// Builds a warning about a module card that could not be read. The title names outputs or
        /// inputs, and the body gives the modbus ID followed by the card message formatted with the
        /// card name. The cursor is set back to the default before the box appears.
        /// </summary>
        public void ShowWarnMsg_CommWithKC6X1(bool targetOutputs, UInt32 modbusID)
        {
            string targetMsg;
            string modCard;
            string msgTitle;
            string finalMsg;

            if (targetOutputs)
            {
                targetMsg = Resources.Main_Outputs;
                modCard = "KC631";
            }
            else
            {
                targetMsg = Resources.Main_Inputs;
                modCard = "KC621";
            }
            msgTitle = Resources.Title_DifferentCfg + targetMsg;
            finalMsg = string.Format(Resources.ModCard_Disconnected, modCard);

            // With modbus ID 12, the body is the unreadable-card text, then "12.", a blank line,
            // and the disconnected-card text.
            finalMsg = Resources.KC600_UnableToReadModCard + modbusID.ToString() + ".\n\n" + finalMsg;

            this.Cursor = Cursors.Default;
            MessageBox.Show(finalMsg, msgTitle);

        } // End of ShowWarnMsg_CommWithKC6X1
    }
}
