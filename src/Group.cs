using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using KCF600.Properties;
using static KCF600.DataModels;

namespace KCF600
{
    /// <summary>
    /// Editor of one group: its name, description, outputs and input requests. The group is read
    /// from Util.listKC600[idxKC600].groupCfg[idxGroup] each time, because both lists are re-sorted
    /// by name elsewhere.
    /// </summary>
    public partial class Group : UserControl
    {
        private MainForm mainFormObj;
        private int idxKC600;
        private int idxGroup;
        /// <summary>
        /// One entry per row of lbOutputs: index in listOfKC600cfg, board, bit.
        /// </summary>
        private List<int[]> listedOutputs = new List<int[]>();
        /// <summary>
        /// Instance numbers of the inputs offered in cbInputs, in the same order.
        /// </summary>
        private List<uint> freeInputs = new List<uint>();

        public Group(MainForm _main)
        {
            InitializeComponent();
            mainFormObj = _main;
        }

        private void Group_Load(object sender, EventArgs e)
        {
            if (mainFormObj.UserCanChangeConfig == false)
            {
                txtName.ReadOnly = true;
                txtDescr.ReadOnly = true;
                btnAddOutput.Enabled = false;
                btnRemoveOutput.Enabled = false;
                cbInputs.Enabled = false;
                btnAddInput.Enabled = false;
                btnRemoveInput.Enabled = false;
            }
        }

        private objKC600_Config kc600
        {
            get { return Util.listKC600[idxKC600]; }
        }

        private objGroup_Config group
        {
            get { return Util.listKC600[idxKC600].groupCfg[idxGroup]; }
        }

        public void Select_Group(int idxKC600, int idxGroup)
        {
            this.idxKC600 = idxKC600;
            this.idxGroup = idxGroup;

            txtGroupID.Text = group.groupID_MainDigits.ToString();
            txtName.Text = group.name;
            txtDescr.Text = group.descr;

            UpdateOutputList();
            UpdateInputList();
        }

        /// <summary>
        /// Lists the outputs set in the group's bit fields, the inverse of
        /// AddOutputToGroup.btnAddOutput_Click: board b, bit i is output instance b*100+i+1.
        /// </summary>
        public void UpdateOutputList()
        {
            lbOutputs.Items.Clear();
            listedOutputs.Clear();

            for (int idxListed = 0; idxListed < group.listOfKC600cfg.Count; idxListed++)
            {
                objKC600_ListedInGroup listed = group.listOfKC600cfg[idxListed];
                objKC600_Config config = Util.listKC600.Find(kc => kc.instanceNb == listed.bacnetDeviceID_KC600);

                for (int noCard = 0; noCard < 16; noCard++)
                {
                    if (listed.outs_01_16_BelongingToGroup_BITFIELD[noCard] == null)
                        continue;

                    int nbOuts = listed.cardID_Has_16_Outs_BITFIELD[noCard] ? 16 : 8;
                    for (int i = 0; i < nbOuts; i++)
                    {
                        if (listed.outs_01_16_BelongingToGroup_BITFIELD[noCard][i])
                        {
                            uint instanceNb = (uint)(noCard * 100 + i + 1);
                            // A controller or output missing from the installation is shown by its
                            // numbers.
                            objOutput_Config output = config?.outputCfg.Find(o => o.instanceNb == instanceNb);
                            lbOutputs.Items.Add((config != null ? config.name : listed.bacnetDeviceID_KC600.ToString())
                                + " : " + (output != null ? output.name : instanceNb.ToString()));
                            listedOutputs.Add(new int[] { idxListed, noCard, i });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lists the input requests by bound input name, and offers in cbInputs the inputs and KAM
        /// inputs of this controller that are not bound yet.
        /// </summary>
        private void UpdateInputList()
        {
            List<objBase> inputs = kc600.inputCfg.Cast<objBase>().Concat(kc600.kamInputCfg).ToList();

            lbInputs.Items.Clear();
            foreach (objInput_Requests inreq in group.inputsReqs)
            {
                objBase input = inputs.Find(obj => obj.instanceNb == inreq.bindedInput_InstNb);
                lbInputs.Items.Add(input != null ? input.name : inreq.bindedInput_InstNb.ToString());
            }

            cbInputs.Items.Clear();
            freeInputs.Clear();
            foreach (objBase input in inputs)
            {
                if (!group.inputsReqs.Exists(inreq => inreq.bindedInput_InstNb == input.instanceNb))
                {
                    cbInputs.Items.Add(input.name);
                    freeInputs.Add(input.instanceNb);
                }
            }
            if (cbInputs.Items.Count > 0)
                cbInputs.SelectedIndex = 0;
        }

        private void txtName_Leave(object sender, EventArgs e)
        {
            if ((txtName.Text != string.Empty) && (txtName.Text.Length <= MAX_LENGTH_NAME))
            {
                if (group.name != txtName.Text)
                {
                    if (kc600.IsNameUsedByAnotherBacnetObj(txtName.Text))
                    {
                        MessageBox.Show(Resources.NameAlreadyUsedByObj);
                        txtName.Text = group.name;
                        return;
                    }
                    objGroup_Config renamed = group;
                    renamed.name = txtName.Text;
                    renamed.name_BasedOnModel = false;
                    SetConfigurationChanged();

                    // Groups are kept sorted by name so the tree index matches groupCfg: sort,
                    // rebuild the group nodes and select this group again. Rebuilding the nodes
                    // may select another group in this editor, so the indexes are kept first.
                    int kc600Idx = idxKC600;
                    kc600.groupCfg = kc600.groupCfg.OrderBy(x => x.name).ToList();
                    int groupIdx = kc600.groupCfg.IndexOf(renamed);
                    mainFormObj.UpdateGroupTreeView(kc600Idx);
                    mainFormObj.SelectGroup(kc600Idx, groupIdx);
                }
            }
            else
            {
                txtName.Text = group.name;
            }
        }

        private void txtDescr_Leave(object sender, EventArgs e)
        {
            if (txtDescr.Text.Length > MAX_LENGTH_DESCR)
            {
                txtDescr.Text = group.descr;
            }
            else if (group.descr != txtDescr.Text)
            {
                group.descr = txtDescr.Text;
                group.descr_BasedOnModel = false;
                SetConfigurationChanged();
            }
        }

        private void btnAddOutput_Click(object sender, EventArgs e)
        {
            new AddOutputToGroup(this, mainFormObj, idxKC600, idxGroup) { StartPosition = FormStartPosition.CenterParent }.ShowDialog();
        }

        private void btnRemoveOutput_Click(object sender, EventArgs e)
        {
            if (lbOutputs.SelectedIndex >= 0)
            {
                int[] output = listedOutputs[lbOutputs.SelectedIndex];
                group.listOfKC600cfg[output[0]].outs_01_16_BelongingToGroup_BITFIELD[output[1]][output[2]] = false;
                SetConfigurationChanged();
                UpdateOutputList();
            }
        }

        private void btnAddInput_Click(object sender, EventArgs e)
        {
            if (cbInputs.SelectedIndex >= 0)
            {
                group.inputsReqs.Add(new objInput_Requests { bindedInput_InstNb = freeInputs[cbInputs.SelectedIndex] });
                SetConfigurationChanged();
                UpdateInputList();
            }
        }

        private void btnRemoveInput_Click(object sender, EventArgs e)
        {
            if (lbInputs.SelectedIndex >= 0)
            {
                group.inputsReqs.RemoveAt(lbInputs.SelectedIndex);
                SetConfigurationChanged();
                UpdateInputList();
            }
        }

        private void btnOptions_Click(object sender, EventArgs e)
        {
            int kc600Idx = idxKC600;
            int groupIdx = idxGroup;
            new GroupOptions(this, mainFormObj, kc600Idx, groupIdx) { StartPosition = FormStartPosition.CenterParent }.ShowDialog();
            // GroupOptions rebuilds the group nodes, which moves the tree selection.
            mainFormObj.SelectGroup(kc600Idx, groupIdx);
        }

        private void SetConfigurationChanged()
        {
            if (kc600.changeOccured == false)
            {
                kc600.changeOccured = true;
                kc600.transmitOccured = DataOperation.TransferByBACnet;
                mainFormObj.UpdateKC600TreeDisplay();
            }
        }
    }
}
