/*
 * Edits one controller configuration, taken from the shared Util.listKC600, through a WinForms
 * user control. Select_KC600 copies the chosen entry into the boxes and check boxes. Each Leave or
 * CheckedChanged handler then parses its box. On bad input it restores the stored value; otherwise
 * it writes the value into the same config object, but only when it differs. Stored edits go
 * through SetConfigurationChanged, which flags the config for saving and BACnet transfer. Changing
 * the instance number also checks uniqueness, rewrites group references across all loaded
 * controllers, saves each flagged config and deletes the old file. Select_KC600 must run before
 * the user edits anything, because the handlers read the kc600 field it sets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using static KCF600.DataModels;
using KCF600.Properties;

namespace KCF600
{
    public partial class KC600 : UserControl
    {
        // Variables addionnelles du SI
        private objKC600_Config     kc600;
        /// <summary>
        /// Position of the shown config in Util.listKC600. As an int field it starts at 0, so
        /// GetSelectedIdx reports 0 before any selection whenever the list is not empty.
        /// </summary>
        private int                 idxKC600List;
        /// <summary>
        /// Main form that owns the tree view. It supplies the permission flag read on load,
        /// refreshes the tree after changes and reselects the controller after an instance-number
        /// change.
        /// </summary>
        private MainForm            mainFormObj;

        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        public KC600(MainForm _main)
        {
            // The designer sets the display check boxes to Checked before it attaches their
            // CheckedChanged handlers, so none of those handlers runs here while kc600 is still
            // null.
            InitializeComponent();

            // Kept for the whole life of the control; every later call to the main form goes
            // through this reference.
            mainFormObj = _main;
        }
        #endregion

        #region Fonction de l'interface

        /// <summary>
        /// Chargement du control.
        /// </summary>
        private void KC600_Load(object sender, EventArgs e)
        {
            // Verification si modification des elements du KC600 pas autorisé
            if (!mainFormObj.UserCanChangeConfig)
            {
                // Without permission, text boxes become ReadOnly rather than disabled, so their
                // values can still be selected and copied. Check boxes have no read-only mode and
                // are disabled instead. Disabling gbDispObj and gbForeignDevices also covers every
                // display check box, the foreign-device check box and the BBMD boxes, which sit
                // inside those groups.
                txtInstanceNb.ReadOnly              = true;
                chkBlockInst.Enabled                = false;
                txtBACnetPort.ReadOnly              = true;
                txtDelayBetweenIAM.ReadOnly         = true;
                txtDescr.ReadOnly                   = true;
                txtGateway1.ReadOnly                = true;
                txtGateway2.ReadOnly                = true;
                txtGateway3.ReadOnly                = true;
                txtGateway4.ReadOnly                = true;
                txtIP1.ReadOnly                     = true;
                txtIP2.ReadOnly                     = true;
                txtIP3.ReadOnly                     = true;
                txtIP4.ReadOnly                     = true;
                txtLocation.ReadOnly                = true;
                txtMask1.ReadOnly                   = true;
                txtMask2.ReadOnly                   = true;
                txtMask3.ReadOnly                   = true;
                txtMask4.ReadOnly                   = true;
                txtName.ReadOnly                    = true;
                txtPassword.ReadOnly                = true;
                txtTransmitIP1.ReadOnly             = true;
                txtTransmitIP2.ReadOnly             = true;
                txtTransmitIP3.ReadOnly             = true;
                txtTransmitIP4.ReadOnly             = true;
                txtLongitude.ReadOnly               = true;
                txtLatitude.ReadOnly                = true;
                gbDispObj.Enabled                   = false;
                gbForeignDevices.Enabled            = false;
            }
            // Set max length des textbox
            txtName.MaxLength = MAX_LENGTH_NAME;
            // MaxLength only limits what the user types. Text assigned by Select_KC600 is not cut
            // to these lengths. The location limit is the literal 255 rather than a named constant
            // like the other three.
            txtDescr.MaxLength = MAX_LENGTH_DESCR;
            txtPassword.MaxLength  = MAX_LENGTH_PASSWORD;
            txtLocation.MaxLength = 255;
        }
        #endregion

        #region public interface

        /// <summary>
        /// Permet d'afficher le contenu du KC600 cliqué
        /// </summary>
        /// <param name="noList">Numéro de liste du KC600 cliqué</param>
        public void Select_KC600(int noList)
        {
            // Prendre le KC600
            kc600 = Util.listKC600[noList];
            // noList must be a valid index into Util.listKC600, or the List indexer throws before
            // anything is shown. kc600 refers to the list entry itself, so every handler below
            // changes the shared config directly and the change is visible to the rest of the
            // program.
            idxKC600List = noList;
            // Afficher les informations de base
            // Version protocole
            lblSoftVersionValue.Text    = kc600.versionSoftware_READonly;
            // These four values only go into labels; no handler in this control writes them back.
            lblVersionProtValue.Text    = kc600.versionBacnetProtocole_READonly;
            lblFileFormatValue.Text     = kc600.versionCfgDataFormat.ToString();
            lblBSPVersionValue.Text     = kc600.firmwareRev_READonly;
            // Configuration afficher
            txtInstanceNb.Text          = kc600.instanceNb.ToString();
            // Setting Checked raises CheckedChanged only when the value actually changes. The
            // handler then finds kc600 already holding that value and skips
            // SetConfigurationChanged, so merely showing a config never marks it as changed.
            chkBlockInst.Checked        = kc600.blockInstance;
            txtLongitude.Text           = kc600.longitude.ToString();
            txtLatitude.Text            = kc600.latitude.ToString();
            txtName.Text                = kc600.name.ToString();
            txtPassword.Text            = kc600.password.ToString();
            txtIP1.Text                 = kc600.commConfig.ipAddr[0].ToString();
            txtIP2.Text                 = kc600.commConfig.ipAddr[1].ToString();
            txtIP3.Text                 = kc600.commConfig.ipAddr[2].ToString();
            txtIP4.Text                 = kc600.commConfig.ipAddr[3].ToString();
            txtMask1.Text               = kc600.commConfig.ipNetMask[0].ToString();
            txtMask2.Text               = kc600.commConfig.ipNetMask[1].ToString();
            txtMask3.Text               = kc600.commConfig.ipNetMask[2].ToString();
            txtMask4.Text               = kc600.commConfig.ipNetMask[3].ToString();
            txtGateway1.Text            = kc600.commConfig.ipGateway[0].ToString();
            txtGateway2.Text            = kc600.commConfig.ipGateway[1].ToString();
            txtGateway3.Text            = kc600.commConfig.ipGateway[2].ToString();
            txtGateway4.Text            = kc600.commConfig.ipGateway[3].ToString();
            txtTransmitIP1.Text         = kc600.commConfig.ipAddrTransmit[0].ToString();
            txtTransmitIP2.Text         = kc600.commConfig.ipAddrTransmit[1].ToString();
            txtTransmitIP3.Text         = kc600.commConfig.ipAddrTransmit[2].ToString();
            txtTransmitIP4.Text         = kc600.commConfig.ipAddrTransmit[3].ToString();
            txtBACnetPort.Text          = kc600.commConfig.bacnet_IP_Port.ToString();
            txtDescr.Text               = kc600.description;
            txtLocation.Text            = kc600.location;
            // Same pattern as the block-instance box above: each assignment can fire its handler,
            // but the equality guard in the handler keeps the config from being flagged.
            chkDispOutputs.Checked      = kc600.showOutputs;
            chkDispLamps.Checked        = kc600.showLamps;
            chkDispScenes.Checked       = kc600.showScenes;
            chkDispInputs.Checked       = kc600.showInputs;
            chkDispGroups.Checked       = kc600.showGroups;
            chkDispSetpoints.Checked    = kc600.showSetpoints;
            chkDispLightLvls.Checked    = kc600.showLightLvls;
            txtDelayBetweenIAM.Text     = kc600.delayBetween_IAM_Sec.ToString();
            chkEnableFD.Checked         = kc600.commConfig.foreignDevEnabled;
            txtipAddrBBMD1.Text         = kc600.commConfig.fd_ipAddr[0].ToString();
            txtipAddrBBMD2.Text         = kc600.commConfig.fd_ipAddr[1].ToString();
            txtipAddrBBMD3.Text         = kc600.commConfig.fd_ipAddr[2].ToString();
            txtipAddrBBMD4.Text         = kc600.commConfig.fd_ipAddr[3].ToString();
            txtTTLBBMD.Text             = kc600.commConfig.fd_TimeToLive.ToString();
            txtBBMDPort.Text            = kc600.commConfig.fd_Port.ToString();
            // Called explicitly because chkEnableFD raises CheckedChanged only on an actual
            // change. When the new controller's flag equals the box's current state, no event
            // fires, so this call is what syncs the enabled state of the BBMD boxes on every
            // selection.
            UpdateFDDisplay();

        }

        /// <summary>
        /// Event du controle de l'instance number
        /// </summary>
        private void txtInstanceNb_Leave(object sender, EventArgs e)
        {
            try
            {
                // Convert.ToUInt32 throws FormatException for text such as "abc" or an empty box,
                // and OverflowException for "-1" or anything above 4294967295. Both reach the
                // catch, which shows KC600_ValidNb.
                uint                    newInstanceNb   = Convert.ToUInt32(txtInstanceNb.Text);

                // Verification intervale valide
                if (newInstanceNb > MAX_INSTANCE_NB)
                {
                    // A number above MAX_INSTANCE_NB is put back to the stored value silently,
                    // without any message.
                    txtInstanceNb.Text = kc600.instanceNb.ToString();
                }
                // Verification change occured
                else if (newInstanceNb != kc600.instanceNb)
                {
                    // Message info
                    int answer = CustomYesNoMessageBox.ShowBox(Properties.Resources.KC600_InstanceNbChange, Properties.Resources.KC600_ConfigSave);
                    // Any answer other than Yes falls to the else branch, which puts the stored
                    // number back in the box and changes nothing.
                    if (answer == (int)CustomYesNoMessageBox.BtnClick.Yes)
                    {
                        // The selected config cannot match itself here, because its stored
                        // instanceNb still differs from newInstanceNb.
                        int                         idx = -1;
                        // Verification si nouvelle instanceNb peu etre utilisée
                        // Verification dans la liste des KC600 chargées
                        idx = Util.listKC600.FindIndex((configKC600) => configKC600.instanceNb == newInstanceNb);
                        // A match means another loaded controller already owns the number. The
                        // edit is refused and the box is reset before anything is changed.
                        if (idx != -1)
                        {
                            MessageBox.Show(Resources.KC600_InstanceAlreadyUsed);
                            txtInstanceNb.Text = kc600.instanceNb.ToString();
                            return;
                        }
                        else
                        {
                            // Verification dans les fichier du workspace
                            if (!System.IO.File.Exists(Settings.Default.Workspaces_dir + Settings.Default.current_workspace + "\\KC600_" + newInstanceNb + ".xml"))
                            {
                                // The old file is deleted only after the save below, so a failed
                                // save leaves it in place.
                            }
                            else
                            {
                                // A file named like KC600_1234.xml in the current workspace folder
                                // also blocks the number, even when that controller is not loaded
                                // in the list.
                                MessageBox.Show(Resources.KC600_InstanceAlreadyUsed);
                                txtInstanceNb.Text = kc600.instanceNb.ToString();
                                return;
                            }
                        }
                        // Regareder chaque entrée pour mettre a jour le # si besoin
                        uint            oldInstanceNb = kc600.instanceNb;
                        // Mise a jour des noms
                        if (kc600.useDefName)
                        {
                            // Only a name still marked as default is rebuilt. For example, a new
                            // number of 1234 gives "KC600 Lighting Ctrl - 1234". txtName_Leave
                            // clears useDefName, so a typed name survives this.
                            kc600.name          = "KC600 Lighting Ctrl - " + newInstanceNb;
                            txtName.Text        = kc600.name;
                        }
                        // Mise a jour des inputs
                        foreach (objInput_Config inputCfg in kc600.inputCfg)
                        {
                            if (inputCfg.useDefDescr)
                            {
                                // Only inputs flagged useDefDescr are rewritten, and every
                                // occurrence of the dash-prefixed old number is replaced. For
                                // example, going from 12 to 34 turns "-12" into "-34" inside the
                                // description.
                                inputCfg.description = inputCfg.description.Replace("-" + oldInstanceNb.ToString(), "-" + newInstanceNb.ToString());
                            }
                        }
                        // Mise a jour des outputs
                        foreach (objOutput_Config outputCfg in kc600.outputCfg)
                        {
                            if (outputCfg.useDefDescr)
                            {
                                // Outputs follow the same rule as the inputs, using their own
                                // useDefDescr flag.
                                outputCfg.description = outputCfg.description.Replace("-" + oldInstanceNb.ToString(), "-" + newInstanceNb.ToString());
                            }
                        }
                        // Mise a jour des groups
                        foreach (objGroup_Config groupCfg in kc600.groupCfg)
                        {
                            if (groupCfg.descr_BasedOnModel)
                            {
                                // Group descriptions mark the number with "#" rather than "-". For
                                // example, "#12" becomes "#34", and only when descr_BasedOnModel
                                // is set.
                                groupCfg.descr = groupCfg.descr.Replace("#" + oldInstanceNb.ToString(), "#" + newInstanceNb.ToString());
                            }
                        }
                        // Regarder les groupes ou le KC600 ou son instance number est utilisé, mettre a jour et besoin le flag de changement
                        foreach (objKC600_Config kc600Conf in Util.listKC600)
                        {
                            foreach (objGroup_Config groupCfg in kc600Conf.groupCfg)
                            {
                                // Every loaded controller is scanned, this one included. FindIndex
                                // returns the first member entry with the old device ID, so at
                                // most one entry per group is renumbered.
                                List<objKC600_ListedInGroup> lstGroup = groupCfg.listOfKC600cfg;
                                int tmpIndex = lstGroup.FindIndex((kc600Group) => kc600Group.bacnetDeviceID_KC600 == oldInstanceNb);
                                if (tmpIndex != -1)
                                {
                                    groupCfg.listOfKC600cfg[tmpIndex].bacnetDeviceID_KC600 = newInstanceNb;
                                    // A config that was already flagged as changed keeps its
                                    // existing transmitOccured value. Only a config becoming dirty
                                    // here gets the BACnet transfer request.
                                    if (!kc600Conf.changeOccured)
                                    {
                                        kc600Conf.changeOccured = true;
                                        kc600Conf.transmitOccured = DataOperation.TransferByBACnet;
                                    }
                                }
                            }
                        }
                        // Mise a jour de l'instance number
                        kc600.instanceNb = newInstanceNb;
                        // Sauvegarder le fichier XML
                        kc600.changeOccured = true;
                        // Every config flagged as changed is saved, not only this one, because the
                        // group update above may have flagged other controllers. The file name
                        // comes from each config's current instanceNb. This controller has already
                        // been given the new number, so it is written as, for example,
                        // KC600_1234.xml, and its old file is deleted after the loop.
                        foreach (objKC600_Config xmlKC600 in Util.listKC600)
                        {
                            // Includes this controller, which was flagged just above, and any
                            // controller flagged by the group scan. Each one is written and then
                            // unflagged.
                            if (xmlKC600.changeOccured)
                            {
                                Util.SaveKC600ConfigToDisk(xmlKC600, Settings.Default.Workspaces_dir + Settings.Default.current_workspace + "\\KC600_" + xmlKC600.instanceNb.ToString() + ".xml");
                                xmlKC600.changeOccured = false;
                            }
                        }
                        // Supprimer l'ancien fichier
                        System.IO.File.Delete(Settings.Default.Workspaces_dir + Settings.Default.current_workspace + "\\KC600_" + oldInstanceNb + ".xml");
                        // The save loop has already cleared this config's flag. Setting
                        // transmitOccured afterwards keeps the BACnet transfer request, so the
                        // renumbered config is still to be sent to the device although it is saved
                        // on disk.
                        kc600.changeOccured = false;
                        kc600.transmitOccured = DataOperation.TransferByBACnet;
                        // Mise a jour du tree
                        mainFormObj.UpdateTreeView();

                        // Selected dans le tree
                        int tmpIndex2 = Util.listKC600.FindIndex((configKC600) => configKC600.instanceNb == newInstanceNb);
                        // The index is looked up by the new number after UpdateTreeView has
                        // rebuilt the tree, and is then used to select the renamed controller
                        // there.
                        mainFormObj.SelectTreeIndex(tmpIndex2);
                    }
                    else
                    {
                        txtInstanceNb.Text = kc600.instanceNb.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception raised inside the try, not only from the parse, ends here and puts
                // the stored number back in the box. A file that cannot be deleted or saved shows
                // its own message rather than the invalid-number one.
                MessageBox.Show(ex is FormatException || ex is OverflowException ? Resources.KC600_ValidNb : ex.Message);
                // If the failure came after kc600.instanceNb was assigned, for example during the
                // saves or the delete, the box shows the new number rather than the old one.
                txtInstanceNb.Text = kc600.instanceNb.ToString();
            }
        }

        /// <summary>
        /// Event du controle du blockInstance
        /// </summary>
        private void chkBlockInst_CheckedChanged(object sender, EventArgs e)
        {
            // The guard keeps assignments made by Select_KC600 from flagging the config. Only a
            // real user toggle stores a value and marks the change.
            if (kc600.blockInstance != chkBlockInst.Checked)
            {
                kc600.blockInstance = chkBlockInst.Checked;
                SetConfigurationChanged();
            }
        }

        /// <summary>
        /// Event du controle de Longitude
        /// </summary>
        private void txtLongitude_Leave(object sender, EventArgs e)
        {
            try
            {
                float tmpFloat = float.Parse(txtLongitude.Text);
                // float.Parse uses the current culture, so the decimal separator depends on the
                // Windows regional settings; a French system expects "45,5". A value beyond ±180
                // shows a message, leaves the stored longitude as it was and shows it again.
                if (Math.Abs(tmpFloat) > 180)
                {
                    MessageBox.Show(Resources.KC600_ValidNb);
                    txtLongitude.Text = kc600.longitude.ToString();
                }
                else if (kc600.longitude != tmpFloat)
                {
                    // The comparison is on the parsed float, so retyping "45.50" over a stored
                    // 45.5 counts as no change and flags nothing.
                    kc600.longitude = tmpFloat;
                    SetConfigurationChanged();
                }
            }
            catch (Exception)
            {
                MessageBox.Show(Resources.KC600_ValidNb);
                txtLongitude.Text = kc600.longitude.ToString();
            }
        }

        /// <summary>
        /// Event du controle de Latitude
        /// </summary>
        private void txtLatitude_Leave(object sender, EventArgs e)
        {
            try
            {
                float tmpFloat = float.Parse(txtLatitude.Text);
                // The bound is inclusive: 90 and -90 are accepted, while 90.5 shows KC600_ValidNb
                // and restores the stored latitude. Parsing follows the current culture, as for
                // longitude.
                if (Math.Abs(tmpFloat) > 90)
                {
                    MessageBox.Show(Resources.KC600_ValidNb);
                    txtLatitude.Text = kc600.latitude.ToString();
                }
                else if (kc600.latitude != tmpFloat)
                {
                    kc600.latitude = tmpFloat;
                    SetConfigurationChanged();
                }
            }
            catch (Exception)
            {
                MessageBox.Show(Resources.KC600_ValidNb);
                txtLatitude.Text = kc600.latitude.ToString();
            }
        }

        /// <summary>
        /// Event du controle du nom du KC600
        /// </summary>
        private void txtName_Leave(object sender, EventArgs e)
        {
            // Verification changement
            if (txtName.Text != string.Empty)
            {
                // An empty box goes to the else branch, which puts the stored name back, so a
                // config's name is never set to an empty string here.
                if (kc600.name != txtName.Text)
                {
                    // Vérification que cet nom n'est pas utilisé par un autre objet du KC600
                    if (kc600.IsNameUsedByAnotherBacnetObj(txtName.Text))
                    {
                        // First check: the name must not already belong to another BACnet object
                        // inside this same controller.
                        MessageBox.Show(Resources.NameAlreadyUsedByObj);
                        txtName.Text = kc600.name;
                        return;
                    }
                    // Vérification que cet nom n'est pas utilisé par un autre KC600
                    foreach (objKC600_Config tmpKC600 in Util.listKC600)
                    {
                        // Second check, across all loaded controllers. The comparison is exact and
                        // case-sensitive. The selected config cannot match itself, because its
                        // stored name differs from the box.
                        if (tmpKC600.name == txtName.Text)
                        {
                            MessageBox.Show(Resources.NameAlreadyUsedByKC600);
                            txtName.Text = kc600.name;
                            return;
                        }
                    }
                    // change occured
                    kc600.changeOccured = true;
                    kc600.name          = txtName.Text;
                    // Clearing useDefName stops txtInstanceNb_Leave from overwriting this name
                    // with the default pattern later.
                    kc600.useDefName    = false;
                    // demande le transfer
                    kc600.transmitOccured = DataOperation.TransferByBACnet;
                    // Refresh tree
                    mainFormObj.UpdateKC600TreeDisplay();
                }
            }
            else
            {
                txtName.Text = kc600.name;
            }
        }

        /// <summary>
        /// Event du controle du password du KC600
        /// </summary>
        private void txtPassword_Leave(object sender, EventArgs e)
        {
            // No emptiness or uniqueness check: any text, an empty one included, is stored as the
            // password, up to the MaxLength set on load.
            if (kc600.password != txtPassword.Text)
            {
                kc600.password = txtPassword.Text;
                SetConfigurationChanged();
            }
        }

        /// <summary>
        /// Event du controle de la location du KC600
        /// </summary>
        private void txtLocation_Leave(object sender, EventArgs e)
        {
            
            if (kc600.location != txtLocation.Text)
            {
                kc600.location      = txtLocation.Text;
                // useDefLoc is cleared as soon as the location is edited, even when the new text
                // is empty.
                kc600.useDefLoc     = false;
                SetConfigurationChanged();
            }
        }

        /// <summary>
        /// Event du controle de la description du KC600
        /// </summary>
        private void txtDescr_Leave(object sender, EventArgs e)
        {
            if (kc600.description != txtDescr.Text)
            {
                kc600.description = txtDescr.Text;
                // useDefDescr is cleared on any edit, marking the description as set by the user.
                kc600.useDefDescr = false;
                SetConfigurationChanged();
            }
        }

        /// <summary>
        /// Event de controle de l'addresse du kc600
        /// </summary>
        /// <remarks>Validation plus compex car il faut verifier si l'addresse IP est utilisé par un autre KC600 
        /// et afficher un warning</remarks>
        #region Validation de IP addr
        private void txtIP1_Leave(object sender, EventArgs e)
        {
            try
            {
                // Convert.ToByte accepts only 0 to 255. Text such as "256", "-1" or "abc" lands in
                // the catch, which shows KC600_ValidByte and restores the stored octet.
                byte ip1 = Convert.ToByte(txtIP1.Text);
                if (kc600.commConfig.ipAddr[0] != ip1)
                {
                    // Vérification que cet IP addr n'est pas utiliser par un autre KC600
                    int idx = Util.listKC600.FindIndex((configKC600) => configKC600.commConfig.ipAddr[0] == ip1 &&
                                                                configKC600.commConfig.ipAddr[1] == Convert.ToByte(txtIP2.Text) &&
                                                                configKC600.commConfig.ipAddr[2] == Convert.ToByte(txtIP3.Text) &&
                                                                configKC600.commConfig.ipAddr[3] == Convert.ToByte(txtIP4.Text));
                    // A duplicate address only warns; the new octet is still stored below. The
                    // selected config cannot match itself, because its stored first octet still
                    // differs from ip1.
                    if (idx != -1)
                    {
                        MessageBox.Show(Resources.KC600_IPAlreadyUsed, KCF600.Properties.Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    // Sauvegard la nouvelle valeur
                    kc600.commConfig.ipAddr[0] = ip1;
                    SetConfigurationChanged();
                }
            }
            catch (Exception)
            {
                MessageBox.Show(Resources.KC600_ValidByte);
                txtIP1.Text = kc600.commConfig.ipAddr[0].ToString();
            }
        }
        private void txtIP2_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same handling as the first octet, for the second one. The duplicate check again
                // compares the whole four-octet address taken from the boxes.
                byte ip2 = Convert.ToByte(txtIP2.Text);
                if (kc600.commConfig.ipAddr[1] != ip2)
                {
                    // Vérification que cet IP addr n'est pas utiliser par un autre KC600
                    int idx = Util.listKC600.FindIndex((configKC600) => configKC600.commConfig.ipAddr[0] == Convert.ToByte(txtIP1.Text) &&
                                                                configKC600.commConfig.ipAddr[1] == ip2 &&
                                                                configKC600.commConfig.ipAddr[2] == Convert.ToByte(txtIP3.Text) &&
                                                                configKC600.commConfig.ipAddr[3] == Convert.ToByte(txtIP4.Text));
                    if (idx != -1)
                    {
                        MessageBox.Show(Resources.KC600_IPAlreadyUsed, KCF600.Properties.Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    // Sauvegard la nouvelle valeur
                    kc600.commConfig.ipAddr[1] = ip2;
                    SetConfigurationChanged();
                }
            }
            catch (Exception)
            {
                MessageBox.Show(Resources.KC600_ValidByte);
                txtIP2.Text = kc600.commConfig.ipAddr[1].ToString();
            }
        }
        private void txtIP3_Leave(object sender, EventArgs e)
        {
            try
            {
                // Third octet, with the same duplicate-address warning and the same reset on
                // invalid text.
                byte ip3 = Convert.ToByte(txtIP3.Text);
                if (kc600.commConfig.ipAddr[2] != ip3)
                {
                    // Vérification que cet IP addr n'est pas utiliser par un autre KC600
                    int idx = Util.listKC600.FindIndex((configKC600) => configKC600.commConfig.ipAddr[0] == Convert.ToByte(txtIP1.Text) &&
                                                                configKC600.commConfig.ipAddr[2] == ip3 &&
                                                                configKC600.commConfig.ipAddr[1] == Convert.ToByte(txtIP2.Text) &&
                                                                configKC600.commConfig.ipAddr[3] == Convert.ToByte(txtIP4.Text));
                    if (idx != -1)
                    {
                        MessageBox.Show(Resources.KC600_IPAlreadyUsed, KCF600.Properties.Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    // Sauvegard la nouvelle valeur
                    kc600.commConfig.ipAddr[2] = ip3;
                    SetConfigurationChanged();
                }
            }
            catch (Exception)
            {
                MessageBox.Show(Resources.KC600_ValidByte);
                txtIP3.Text = kc600.commConfig.ipAddr[2].ToString();
            }
        }
        private void txtIP4_Leave(object sender, EventArgs e)
        {
            try
            {
                // Fourth octet. Together with the other three handlers, a duplicate address is
                // detected whichever octet the user changes last.
                byte ip4 = Convert.ToByte(txtIP4.Text);
                if (kc600.commConfig.ipAddr[3] != ip4)
                {
                    // Vérification que cet IP addr n'est pas utiliser par un autre KC600
                    int idx = Util.listKC600.FindIndex((configKC600) => configKC600.commConfig.ipAddr[0] == Convert.ToByte(txtIP1.Text) &&
                                                                configKC600.commConfig.ipAddr[2] == Convert.ToByte(txtIP3.Text) &&
                                                                configKC600.commConfig.ipAddr[1] == Convert.ToByte(txtIP2.Text) &&
                                                                configKC600.commConfig.ipAddr[3] == ip4);
                    if (idx != -1)
                    {
                        MessageBox.Show(Resources.KC600_IPAlreadyUsed, KCF600.Properties.Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    // Sauvegard la nouvelle valeur
                    kc600.commConfig.ipAddr[3] = ip4;
                    SetConfigurationChanged();
                }
            }
            catch (Exception)
            {
                MessageBox.Show(Resources.KC600_ValidByte);
                txtIP4.Text = kc600.commConfig.ipAddr[3].ToString();
            }
        }
        #endregion

        /// <summary>
        /// Validation du netmask
        /// </summary>
        private void txtMask1_Leave(object sender, EventArgs e)
        {
            try
            {
                // Netmask octets are checked only for the 0 to 255 byte range. Each box is stored
                // on its own, and no duplicate check is made.
                byte ipMask1 = Convert.ToByte(txtMask1.Text);
                if (kc600.commConfig.ipNetMask[0] != ipMask1)
                {
                    kc600.commConfig.ipNetMask[0] = ipMask1;
                    SetConfigurationChanged();
                }
            }
            catch (Exception)
            {
                MessageBox.Show(Resources.KC600_ValidByte);
                txtMask1.Text = kc600.commConfig.ipNetMask[0].ToString();
            }
        }
        private void txtMask2_Leave(object sender, EventArgs e)
        {
            try
            {
                // Second mask octet; the same rules as the first.
                byte ipMask2 = Convert.ToByte(txtMask2.Text);
                if (kc600.commConfig.ipNetMask[1] != ipMask2)
                {
                    kc600.commConfig.ipNetMask[1] = ipMask2;
                    SetConfigurationChanged();
                }
            }
            catch (Exception)
            {
                MessageBox.Show(Resources.KC600_ValidByte);
                txtMask2.Text = kc600.commConfig.ipNetMask[1].ToString();
            }
        }
        private void txtMask3_Leave(object sender, EventArgs e)
        {
            try
            {
                // Third mask octet; the same rules as the first.
                byte ipMask3 = Convert.ToByte(txtMask3.Text);
                if (kc600.commConfig.ipNetMask[2] != ipMask3)
                {
                    kc600.commConfig.ipNetMask[2] = ipMask3;
                    SetConfigurationChanged();
                }
            }
            catch (Exception)
            {
                MessageBox.Show(Resources.KC600_ValidByte);
                txtMask3.Text = kc600.commConfig.ipNetMask[2].ToString();
            }
        }
        private void txtMask4_Leave(object sender, EventArgs e)
        {
            try
            {
                // Fourth mask octet; the same rules as the first.
                byte ipMask4 = Convert.ToByte(txtMask4.Text);
                if (kc600.commConfig.ipNetMask[3] != ipMask4)
                {
                    kc600.commConfig.ipNetMask[3] = ipMask4;
                    SetConfigurationChanged();
                }
            }
            catch (Exception)
            {
                MessageBox.Show(Resources.KC600_ValidByte);
                txtMask4.Text = kc600.commConfig.ipNetMask[3].ToString();
            }
        }

        /// <summary>
        /// Validation du gateway
        /// </summary>
        private void txtGateway1_Leave(object sender, EventArgs e)
        {
            try
            {
                // Gateway octets follow the mask pattern: each is parsed as a byte, stored only
                // when it differs, and reset with KC600_ValidByte when invalid.
                byte ipGate1 = Convert.ToByte(txtGateway1.Text);
                if (kc600.commConfig.ipGateway[0] != ipGate1)
                {
                    kc600.commConfig.ipGateway[0] = ipGate1;
                    SetConfigurationChanged();
                }
            }
            catch (Exception)
            {
                MessageBox.Show(Resources.KC600_ValidByte);
                txtGateway1.Text = kc600.commConfig.ipGateway[0].ToString();
            }
        }
        private void txtGateway2_Leave(object sender, EventArgs e)
        {
            try
            {
                // Second gateway octet; the same rules as the first.
                byte ipGate2 = Convert.ToByte(txtGateway2.Text);
                if (kc600.commConfig.ipGateway[1] != ipGate2)
                {
                    kc600.commConfig.ipGateway[1] = ipGate2;
                    SetConfigurationChanged();
                }
            }
            catch (Exception)
            {
                MessageBox.Show(Resources.KC600_ValidByte);
                txtGateway2.Text = kc600.commConfig.ipGateway[1].ToString();
            }
        }
        private void txtGateway3_Leave(object sender, EventArgs e)
        {
            try
            {
                // Third gateway octet; the same rules as the first.
                byte ipGate3 = Convert.ToByte(txtGateway3.Text);
                if (kc600.commConfig.ipGateway[2] != ipGate3)
                {
                    kc600.commConfig.ipGateway[2] = ipGate3;
                    SetConfigurationChanged();
                }
            }
            catch (Exception)
            {
                MessageBox.Show(Resources.KC600_ValidByte);
                txtGateway3.Text = kc600.commConfig.ipGateway[2].ToString();
            }
        }
        private void txtGateway4_Leave(object sender, EventArgs e)
        {
            try
            {
                // Fourth gateway octet; the same rules as the first.
                byte ipGate4 = Convert.ToByte(txtGateway4.Text);
                if (kc600.commConfig.ipGateway[3] != ipGate4)
                {
                    kc600.commConfig.ipGateway[3] = ipGate4;
                    SetConfigurationChanged();
                }
            }
            catch (Exception)
            {
                MessageBox.Show(Resources.KC600_ValidByte);
                txtGateway4.Text = kc600.commConfig.ipGateway[3].ToString();
            }
        }

        /// <summary>
        /// Validation de l'adresse de transmition
        /// </summary>
        private void txtTransmitIP1_Leave(object sender, EventArgs e)
        {
            try
            {
                // Transmit-address octets use the same byte parsing and reset as the gateway. No
                // duplicate check is made against other controllers.
                byte ipTransmit1 = Convert.ToByte(txtTransmitIP1.Text);
                if (kc600.commConfig.ipAddrTransmit[0] != ipTransmit1)
                {
                    kc600.commConfig.ipAddrTransmit[0] = ipTransmit1;
                    SetConfigurationChanged();
                }
            }
            catch (Exception)
            {
                MessageBox.Show(Resources.KC600_ValidByte);
                txtTransmitIP1.Text = kc600.commConfig.ipAddrTransmit[0].ToString();
            }
        }
        private void txtTransmitIP2_Leave(object sender, EventArgs e)
        {
            try
            {
                // Second transmit octet; the same rules as the first.
                byte ipTransmit2 = Convert.ToByte(txtTransmitIP2.Text);
                if (kc600.commConfig.ipAddrTransmit[1] != ipTransmit2)
                {
                    kc600.commConfig.ipAddrTransmit[1] = ipTransmit2;
                    SetConfigurationChanged();
                }
            }
            catch (Exception)
            {
                MessageBox.Show(Resources.KC600_ValidByte);
                txtTransmitIP2.Text = kc600.commConfig.ipAddrTransmit[1].ToString();
            }
        }
        private void txtTransmitIP3_Leave(object sender, EventArgs e)
        {
            try
            {
                // Third transmit octet; the same rules as the first.
                byte ipTransmit3 = Convert.ToByte(txtTransmitIP3.Text);
                if (kc600.commConfig.ipAddrTransmit[2] != ipTransmit3)
                {
                    kc600.commConfig.ipAddrTransmit[2] = ipTransmit3;
                    SetConfigurationChanged();
                }
            }
            catch (Exception)
            {
                MessageBox.Show(Resources.KC600_ValidByte);
                txtTransmitIP3.Text = kc600.commConfig.ipAddrTransmit[2].ToString();
            }
        }
        private void txtTransmitIP4_Leave(object sender, EventArgs e)
        {
            try
            {
                Convert.ToByte(txtTransmitIP4.Text);
                // Fourth transmit octet; on success it is stored the same way as the other three.
                byte ipTransmit4 = Convert.ToByte(txtTransmitIP4.Text);
                if (kc600.commConfig.ipAddrTransmit[3] != ipTransmit4)
                {
                    kc600.commConfig.ipAddrTransmit[3] = Convert.ToByte(txtTransmitIP4.Text);
                    SetConfigurationChanged();
                }
            }
            catch (Exception)
            {
                MessageBox.Show(Resources.KC600_ValidByte);
                txtTransmitIP4.Text = kc600.commConfig.ipAddrTransmit[3].ToString();
            }
        }

        /// <summary>
        /// Validation de l'adresse BACnet IP
        /// </summary>
        private void txtBACnetPort_Leave(object sender, EventArgs e)
        {
            try
            {
                // Convert.ToUInt16 accepts 0 to 65535. For example, "70000" overflows and lands in
                // the catch with KC600_ValidUint16, and the stored port is shown again.
                if (kc600.commConfig.bacnet_IP_Port != Convert.ToUInt16(txtBACnetPort.Text))
                {
                    kc600.commConfig.bacnet_IP_Port = Convert.ToUInt16(txtBACnetPort.Text);
                    SetConfigurationChanged();
                }
            }
            catch (Exception)
            {
                MessageBox.Show(Resources.KC600_ValidUint16);
                txtBACnetPort.Text = kc600.commConfig.bacnet_IP_Port.ToString();
            }
        }

        /// <summary>
        /// Validation de Delay entre IAM
        /// </summary>
        private void txtDelayBetweenIAM_Leave(object sender, EventArgs e)
        {
            try
            {
                // Convert.ToByte limits the delay to 0–255, the range the loader accepts; larger
                // or negative values land in the catch.
                if (kc600.delayBetween_IAM_Sec != Convert.ToByte(txtDelayBetweenIAM.Text))
                {
                    // Reached only when the parsed value differs from the stored one; the same
                    // conversion is repeated to store it.
                    kc600.delayBetween_IAM_Sec = Convert.ToByte(txtDelayBetweenIAM.Text);
                    SetConfigurationChanged();
                }
            }
            catch (Exception)
            {
                MessageBox.Show(Resources.KC600_ValidByte);
                txtDelayBetweenIAM.Text = kc600.delayBetween_IAM_Sec.ToString();
            }
        }

        /// <summary>
        /// Validation de la section dispayObject
        /// </summary>
        private void chkDispInputs_CheckedChanged(object sender, EventArgs e)
        {
            // The seven display flags share one pattern: each toggle stores its flag and marks the
            // config as changed, unless the value already matches.
            if (kc600.showInputs != chkDispInputs.Checked)
            {
                kc600.showInputs = chkDispInputs.Checked;
                SetConfigurationChanged();
            }
        }
        private void chkDispOutputs_CheckedChanged(object sender, EventArgs e)
        {
            if (kc600.showOutputs != chkDispOutputs.Checked)
            {
                kc600.showOutputs  = chkDispOutputs.Checked;
                SetConfigurationChanged();
            }
        }
        private void chkDispLamps_CheckedChanged(object sender, EventArgs e)
        {
            if (kc600.showLamps != chkDispLamps.Checked)
            {
                kc600.showLamps = chkDispLamps.Checked;
                SetConfigurationChanged();
            }
        }
        private void chkDispScenes_CheckedChanged(object sender, EventArgs e)
        {
            if (kc600.showScenes != chkDispScenes.Checked)
            {
                kc600.showScenes = chkDispScenes.Checked;
                SetConfigurationChanged();
            }
        }
        private void chkDispGroups_CheckedChanged(object sender, EventArgs e)
        {
            if (kc600.showGroups != chkDispGroups.Checked)
            {
                kc600.showGroups = chkDispGroups.Checked;
                SetConfigurationChanged();
            }
        }
        private void chkDispSetpoints_CheckedChanged(object sender, EventArgs e)
        {
            if (kc600.showSetpoints != chkDispSetpoints.Checked)
            {
                kc600.showSetpoints = chkDispSetpoints.Checked;
                SetConfigurationChanged();
            }
        }
        private void chkDispLightLvls_CheckedChanged(object sender, EventArgs e)
        {
            if (kc600.showLightLvls != chkDispLightLvls.Checked)
            {
                kc600.showLightLvls = chkDispLightLvls.Checked;
                SetConfigurationChanged();
            }
        }
            
        /// <summary>
        /// Validation de Foreign Device
        /// </summary>
        private void UpdateFDDisplay()
        {
            // on grise si foreignDevEnabled = false;
            txtipAddrBBMD1.Enabled        = chkEnableFD.Checked;
            // Only the value boxes follow the check box. The check box itself stays usable, and
            // the values in the greyed boxes are neither cleared nor changed.
            txtipAddrBBMD2.Enabled        = chkEnableFD.Checked;
            txtipAddrBBMD3.Enabled        = chkEnableFD.Checked;
            txtipAddrBBMD4.Enabled        = chkEnableFD.Checked;
            txtTTLBBMD.Enabled            = chkEnableFD.Checked;
            txtBBMDPort.Enabled           = chkEnableFD.Checked;
        }
        /// <summary>
        /// UpdateFDDisplay runs before the equality test, so the greying always follows the box,
        /// even when the stored flag already matches and nothing is flagged.
        /// </summary>
        private void chkEnableFD_CheckedChanged(object sender, EventArgs e)
        {
            // Active ou non FD
            UpdateFDDisplay();
            // Sauvergarder le changement
            if (kc600.commConfig.foreignDevEnabled != chkEnableFD.Checked)
            {
                kc600.commConfig.foreignDevEnabled = chkEnableFD.Checked;
                SetConfigurationChanged();
            }
        }
        private void txtipAddrBBMD1_Leave(object sender, EventArgs e)
        {
            try
            {
                // The BBMD octet boxes are not wired to txt_IP_Addr_Enter in the designer, so
                // entering them does not select their text. Otherwise they follow the byte rules
                // of the other octets.
                byte fdipAddr1 = Convert.ToByte(txtipAddrBBMD1.Text);
                if (kc600.commConfig.fd_ipAddr[0] != fdipAddr1)
                {
                    kc600.commConfig.fd_ipAddr[0] = fdipAddr1;
                    SetConfigurationChanged();
                }
            }
            catch (Exception)
            {
                MessageBox.Show(Resources.KC600_ValidByte);
                txtipAddrBBMD1.Text = kc600.commConfig.fd_ipAddr[0].ToString();
            }
        }
        private void txtipAddrBBMD2_Leave(object sender, EventArgs e)
        {
            try
            {
                // Second BBMD octet; the same rules as the first.
                byte fdipAddr2 = Convert.ToByte(txtipAddrBBMD2.Text);
                if (kc600.commConfig.fd_ipAddr[1] != fdipAddr2)
                {
                    kc600.commConfig.fd_ipAddr[1] = fdipAddr2;
                    SetConfigurationChanged();
                }
            }
            catch (Exception)
            {
                MessageBox.Show(Resources.KC600_ValidByte);
                txtipAddrBBMD2.Text = kc600.commConfig.fd_ipAddr[1].ToString();
            }
        }
        private void txtipAddrBBMD3_Leave(object sender, EventArgs e)
        {
            try
            {
                // Third BBMD octet; the same rules as the first.
                byte fdipAddr3 = Convert.ToByte(txtipAddrBBMD3.Text);
                if (kc600.commConfig.fd_ipAddr[2] != fdipAddr3)
                {
                    kc600.commConfig.fd_ipAddr[2] = fdipAddr3;
                    SetConfigurationChanged();
                }
            }
            catch (Exception)
            {
                MessageBox.Show(Resources.KC600_ValidByte);
                txtipAddrBBMD3.Text = kc600.commConfig.fd_ipAddr[2].ToString();
            }
        }
        private void txtipAddrBBMD4_Leave(object sender, EventArgs e)
        {
            try
            {
                // Fourth BBMD octet; the same rules as the first.
                byte fdipAddr4 = Convert.ToByte(txtipAddrBBMD4.Text);
                if (kc600.commConfig.fd_ipAddr[3] != fdipAddr4)
                {
                    kc600.commConfig.fd_ipAddr[3] = fdipAddr4;
                    SetConfigurationChanged();
                }
            }
            catch (Exception)
            {
                MessageBox.Show(Resources.KC600_ValidByte);
                txtipAddrBBMD4.Text = kc600.commConfig.fd_ipAddr[3].ToString();
            }
        }
        private void txtTTLBBMD_Leave(object sender, EventArgs e)
        {
            try
            {
                // The lower bound is checked only when the value differs from the stored one. 5 or
                // more is stored, while 0 to 4 shows KC600_Greater4. Text that is not an unsigned
                // 32-bit number shows KC600_ValidNb instead.
                if (kc600.commConfig.fd_TimeToLive != Convert.ToUInt32(txtTTLBBMD.Text))
                {
                    if (Convert.ToUInt32(txtTTLBBMD.Text) > 4)
                    {
                        kc600.commConfig.fd_TimeToLive = Convert.ToUInt32(txtTTLBBMD.Text);
                        SetConfigurationChanged();
                    }
                    else
                    {
                        MessageBox.Show(Resources.KC600_Greater4);
                        txtTTLBBMD.Text = kc600.commConfig.fd_TimeToLive.ToString();
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show(Resources.KC600_ValidNb);
                txtTTLBBMD.Text = kc600.commConfig.fd_TimeToLive.ToString();
            }
        }
        private void txtBBMDPort_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same range and messages as the BACnet port: 0 to 65535, with KC600_ValidUint16
                // and the stored value restored on failure.
                if (kc600.commConfig.fd_Port != Convert.ToUInt16(txtBBMDPort.Text))
                {
                    kc600.commConfig.fd_Port = Convert.ToUInt16(txtBBMDPort.Text);
                    SetConfigurationChanged();
                }
            }
            catch (Exception)
            {
                MessageBox.Show(Resources.KC600_ValidUint16);
                txtBBMDPort.Text = kc600.commConfig.fd_Port.ToString();
            }
        }
        #endregion

        #region private

        /// <summary>
        /// Controle queconfiguration a changé
        /// </summary>
        private void SetConfigurationChanged()
        {
            // Acts once per dirty period. Only the first change after a save sets the transfer
            // request and refreshes the tree. Later edits do nothing here while changeOccured
            // stays true, until a save clears it, as the loop in txtInstanceNb_Leave does.
            if (!kc600.changeOccured)
            {
                // change occured
                kc600.changeOccured = true;
                kc600.transmitOccured = DataOperation.TransferByBACnet;
                // Refresh tree
                mainFormObj.UpdateKC600TreeDisplay();
            }
        }

        /// <summary>
        /// Return le idx du KC600 sélectionné
        /// </summary>
        /// <returns>le idx du KC600 sélectionné, -1 si non trouvé</returns>
        public int GetSelectedIdx()
        {
            // The stored index is checked against the current list size. For example, with three
            // loaded controllers and an index of 3, the result is -1.
            int result = -1;
            // verification si un KC600 est selected et si la liste est pas vide
            if (idxKC600List >= 0 && idxKC600List < Util.listKC600.Count)
            {
                result = idxKC600List;
            }
            return result;
        }

        /// <summary>
        /// Définit le idx du KC600 sélectionné
        /// </summary>
        public void SetSelectedKC600(int setIdxKC600)
        {
            // verification si un KC600 est selected et si la liste est pas vide
            if (setIdxKC600 >= 0 && setIdxKC600 < Util.listKC600.Count)
            {
                // Only the index changes; an out-of-range value is ignored. The kc600 field and
                // the shown values stay as they were until Select_KC600 is called.
                idxKC600List = setIdxKC600;
            }
        }

        /// <summary>
        /// Selectionne tout lors du enter d'une textbox d'IP Addr, Masque, et Gateway.
        /// </summary>
        private void txt_IP_Addr_Enter(object sender, EventArgs e)
        {
            ((TextBox)sender).SelectAll();
        }

        #endregion
    }
}
