/*
 * Lists every output of every device in Util.listKC600 that is not yet part of the chosen group,
 * and on button click writes the selected outputs into that group's configuration. The second
 * constructor fills the grid, and each row keeps the device's list index and the output's instance
 * number so the click handler can find the target bit again. After an insert, the handler flags
 * the owning device as changed, refreshes the main form's tree and asks the Group form to reload
 * its output list.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;
using System.Drawing;
using static KCF600.DataModels;
using System.Net.Sockets;

namespace KCF600
{
    public partial class AddOutputToGroup : Form
    {
        /// <summary>
        /// Index of the device that owns the group in Util.listKC600, and the group's index in that
        /// device's groupCfg; set only by the four-argument constructor.
        /// </summary>
        int idxListKC600, idxListGroup;
        Group groupObj;
        MainForm mainFormObj;

        public AddOutputToGroup(Group _group, MainForm _main)
        {
            InitializeComponent();
            groupObj = _group;
            mainFormObj = _main;

            // The window icon is chosen from the clientName application setting.
            if (KCF600.Properties.Settings.Default.clientName == "Braretix")
            {
                this.Icon = KCF600.Properties.Resources.BraretixLON;
            }
            else
                this.Icon = KCF600.Properties.Resources.Logo_Taldelio;
        }

        private void AddOutputToGroup_Load(object sender, EventArgs e)
        {

        }


        public AddOutputToGroup(Group _group, MainForm _main, int noList, int noGroup) : this(_group, _main)
        {
            idxListKC600 = noList;
            idxListGroup = noGroup;

            // Counts devices, not grid rows: every row built for the same device gets the same
            // value, its index in Util.listKC600.
            int rowIdx = 0;
            foreach (objKC600_Config config in Util.listKC600)
            {
                int idx = Util.listKC600[idxListKC600].groupCfg[idxListGroup].listOfKC600cfg.FindIndex(configKC600 => configKC600.bacnetDeviceID_KC600 == config.instanceNb);
                // A device with no entry in the group has none of its outputs in it, so all of its
                // outputCfg entries are listed.
                if (idx == -1)
                {
                    foreach (objOutput_Config oConfig in config.outputCfg)
                    {
                        int rowID = gvOutputs.Rows.Add();
                        DataGridViewRow row = gvOutputs.Rows[rowID];
                        row.Cells["colKC600Name"].Value = config.name;
                        row.Cells["colKC600Name"].ToolTipText = config.description;
                        row.Cells["dataGridViewTextBoxColumn1"].Value = oConfig.name;
                        row.Cells["colDesc"].Value = oConfig.description;
                        row.Cells["colNoListKC600"].Value = rowIdx;
                        row.Cells["colNoOutput"].Value = oConfig.instanceNb;
                    }
                }
                else
                {
                    // Walks cards 0 to 15, with 16 slots each. Card 0 is always counted, and other
                    // cards only if present and not a KC621. noInstanceOutput advances on every
                    // slot, listed or not, so outputCfg is read as 16 entries per counted card in
                    // card order.
                    int noInstanceOutput = 0;
                    for (int noCard = 0; noCard < 16; noCard++)
                    {
                        int findNoCard = config.cardsCfg.FindIndex(card => (card.modbusID == noCard));
                        if (noCard == 0 || (findNoCard != -1 && config.cardsCfg[findNoCard].typeOfCardKC6XX != "KC621"))
                        {
                            for (int i = 0; i < 16; i++)
                            {
                                if (!Util.listKC600[idxListKC600].groupCfg[idxListGroup].listOfKC600cfg[idx].outs_01_16_BelongingToGroup_BITFIELD[noCard][i])
                                {
                                    int rowID = gvOutputs.Rows.Add();
                                    DataGridViewRow row = gvOutputs.Rows[rowID];
                                    row.Cells["colKC600Name"].Value = config.name;
                                    row.Cells["colKC600Name"].ToolTipText = config.description;
                                    row.Cells["dataGridViewTextBoxColumn1"].Value = config.outputCfg[noInstanceOutput].name;
                                    row.Cells["colDesc"].Value = config.outputCfg[noInstanceOutput].description;
                                    row.Cells["colNoListKC600"].Value = rowIdx;
                                    row.Cells["colNoOutput"].Value = config.outputCfg[noInstanceOutput].instanceNb;
                                }
                                noInstanceOutput++;
                            }
                        }
                    }
                }
                rowIdx++;
            }

        }

        private void btnAddOutput_Click(object sender, EventArgs e)
        {
            if (gvOutputs.SelectedCells.Count > 0)
            {
                foreach (DataGridViewRow row in gvOutputs.SelectedRows)
                {
                    // Instance numbers encode card and output: 305 gives card 3 and bit index 4.
                    int idxListKC600Selected = Convert.ToInt32(row.Cells["colNoListKC600"].Value);
                    int noInstanceOutput = Convert.ToInt32(row.Cells["colNoOutput"].Value);
                    int noCard = noInstanceOutput / 100;
                    int noOutput = (noInstanceOutput % 100) - 1;

                    // The lookup runs again for each row, so when two selected rows belong to a
                    // device not yet in the group, the first row creates its entry and the second
                    // takes the existing-entry branch.
                    int findKC = Util.listKC600[idxListKC600].groupCfg[idxListGroup].listOfKC600cfg.FindIndex(configKC600 => configKC600.bacnetDeviceID_KC600 == Util.listKC600[idxListKC600Selected].instanceNb);
                    
                    //Add a new KC600 in group
                    if (findKC == -1)
                    {
                        objKC600_ListedInGroup config = new objKC600_ListedInGroup();
                        config.bacnetDeviceID_KC600 = Util.listKC600[idxListKC600Selected].instanceNb;

                        // Card 0 always gets a 16-bit array flagged as having 16 outputs. Every
                        // non-KC621 card also gets an array, flagged true only for KC631, so KC621
                        // cards and absent card IDs keep no array.
                        config.outs_01_16_BelongingToGroup_BITFIELD[0] = new bool[16];
                        config.cardID_Has_16_Outs_BITFIELD[0] = true;
                        foreach(objKC600_modbusCards card in Util.listKC600[idxListKC600Selected].cardsCfg)
                        {
                            if (card.typeOfCardKC6XX != "KC621")
                            {
                                config.outs_01_16_BelongingToGroup_BITFIELD[card.modbusID] = new bool[16];
                                if (card.typeOfCardKC6XX == "KC631")
                                    config.cardID_Has_16_Outs_BITFIELD[card.modbusID] = true;
                                else
                                    config.cardID_Has_16_Outs_BITFIELD[card.modbusID] = false;
                            }
                        }
 
                        config.outs_01_16_BelongingToGroup_BITFIELD[noCard][noOutput] = true;
                        Util.listKC600[idxListKC600].groupCfg[idxListGroup].listOfKC600cfg.Add(config);
                        gvOutputs.Rows.Remove(row);
                    }
                    //Add an output in an existing KC600 in group
                    else
                    {
                        // When that card has no array, no bit is set, yet the row is still removed
                        // from the grid.
                        if (Util.listKC600[idxListKC600].groupCfg[idxListGroup].listOfKC600cfg[findKC].outs_01_16_BelongingToGroup_BITFIELD[noCard] != null)
                            Util.listKC600[idxListKC600].groupCfg[idxListGroup].listOfKC600cfg[findKC].outs_01_16_BelongingToGroup_BITFIELD[noCard][noOutput] = true;
                        gvOutputs.Rows.Remove(row);
                    }
                }
                // The changed flag, the BACnet transfer mode and the tree refresh are applied
                // once, on the first change. The group's output list is reloaded after every click
                // that has a selection.
                if (Util.listKC600[idxListKC600].changeOccured == false)
                {
                    Util.listKC600[idxListKC600].changeOccured = true;
                    Util.listKC600[idxListKC600].transmitOccured = DataOperation.TransferByBACnet;
                    mainFormObj.UpdateKC600TreeDisplay();
                }
                groupObj.UpdateOutputList();
            }
        }

        /// <summary>
        /// Puts the group form back in front and disposes this form while it closes.
        /// </summary>
        private void AddOutputToGroup_FormClosing(object sender, FormClosingEventArgs e)
        {
            groupObj.BringToFront();
            base.Dispose();
        }
    }
}
