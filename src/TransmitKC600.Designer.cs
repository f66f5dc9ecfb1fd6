using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Threading;
using System.Text;
using System.Collections.Generic;
using KCF600.Properties;

namespace KCF600
{
    public class TransmitKC600 : Form
    {
        private System.Collections.Generic.List<KC600GridViewData> data;
        private MainForm mainFormObj;
        private System.Threading.Thread threadTest;
        private bool Go;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridView gvKC600List;
        private System.Windows.Forms.Button btnTransmit;
        private System.Windows.Forms.ContextMenuStrip menuSelect;
        private System.Windows.Forms.ToolStripMenuItem miSelectAll;
        private System.Windows.Forms.ToolStripMenuItem miDeselectAll;
        private System.Windows.Forms.Button btnTest;

        public TransmitKC600(MainForm _main)
        {
            InitializeComponent();

            this.mainFormObj = _main;

            if (Properties.Settings.Default.clientName == "Braretix")
                this.Icon = Properties.Resources.BraretixLON;
            else
                this.Icon = Properties.Resources.Logo_Taldelio;

            ToolTip toolTipObj = new ToolTip();
            toolTipObj.SetToolTip(this.btnTransmit, Properties.Resources.Transmit_btnToolTip);

        }

        private void TransmitKC600_Load(object sender, EventArgs e)
        {
            FillKC600List();
        }		

        private void FillKC600List()
        {
            int noListKC600 = 0;

            data = new List<KC600GridViewData>();

            foreach (DataModels.objKC600_Config kc600 in Util.listKC600)
            {
                data.Add(new KC600GridViewData(false, noListKC600, kc600.name, "--"));
                noListKC600++;
            }

            // préparer les données du dataGridView
            this.gvKC600List.DataSource = data.ToArray();

            // format des colonnes
            this.gvKC600List.Columns[0].FillWeight = 1;  // case à cocher
            this.gvKC600List.Columns[1].Visible = false; // id
            this.gvKC600List.Columns[2].FillWeight = 10; // device
            this.gvKC600List.Columns[3].FillWeight = 8; // status

            // change les entetes du datagridview
            this.gvKC600List.Columns[0].HeaderText = "";
            this.gvKC600List.Columns[1].HeaderText = "noListKC600";

            if (Properties.Settings.Default.clientName == "Braretix")
            {
                if (Properties.Settings.Default.app_language == "English")
                    this.gvKC600List.Columns[2].HeaderText = "ECB Light Controllers";
                else
                    this.gvKC600List.Columns[2].HeaderText = "Contrôleurs d'éclairage ECB";
            }
            else
                this.gvKC600List.Columns[2].HeaderText = "KC600";

            this.gvKC600List.Columns[3].HeaderText = Properties.Resources.Refresh_Status;

            // lecture seule
            this.gvKC600List.Columns[2].ReadOnly = true;
            this.gvKC600List.Columns[3].ReadOnly = true;
        }

        private void btnTransmit_Click(object sender, EventArgs e)
        {
            try
            {
                // set cursor to wait
                this.Cursor = Cursors.WaitCursor;

                ResetDisplay();

                DataGridViewCheckBoxCell ckCell;

                int noKC600 = 0;

                // loop all selected KC600 controllers
                foreach (DataGridViewRow row in gvKC600List.Rows)
                {
                    ckCell = (DataGridViewCheckBoxCell)row.Cells[0];
                    if ((bool)ckCell.Value == true)
                    {
                        noKC600 = Convert.ToInt32(row.Cells[1].Value);

                        data[row.Index].Status = Resources.Refresh_Processing;
                        gvKC600List.Refresh();
                        
                        switch (TransmitFile(noKC600))
                        {
                            case 0:
                                data[row.Index].Status = Resources.Transmit_Success; 
                                Util.listKC600[row.Index].commConfig.ipAddrTransmit[0] = Util.listKC600[row.Index].commConfig.ipAddr[0];
                                Util.listKC600[row.Index].commConfig.ipAddrTransmit[1] = Util.listKC600[row.Index].commConfig.ipAddr[1];
                                Util.listKC600[row.Index].commConfig.ipAddrTransmit[2] = Util.listKC600[row.Index].commConfig.ipAddr[2];
                                Util.listKC600[row.Index].commConfig.ipAddrTransmit[3] = Util.listKC600[row.Index].commConfig.ipAddr[3];
                                Util.listKC600[row.Index].transmitOccured = 0;
                                gvKC600List.Refresh();
                                break;

                            case 1:
                                data[row.Index].Status = Resources.Refresh_ConnectFail; 
                                gvKC600List.Refresh();
                                break;

                            case 2:
                                data[row.Index].Status = Resources.Refresh_CommError; 
                                gvKC600List.Refresh();
                                break;

                            case 3:
                                data[row.Index].Status = Resources.Refresh_FTPError; 
                                gvKC600List.Refresh();
                                break;

                            case 4:
                                data[row.Index].Status = Resources.Transmit_InvalidFile;
                                gvKC600List.Refresh();
                                break;

                            case 5:
                                data[row.Index].Status = Resources.Transmit_Exception; 
                                gvKC600List.Refresh();
                                break;
                        }
                    }
                }

                mainFormObj.UpdateTreeView();

                // set cursor to default
                this.Cursor = Cursors.Default;
            }
            catch(Exception)
            {
                // set cursor to default
                this.Cursor = Cursors.Default;

                MessageBox.Show(Resources.Refresh_Exception);
            }            
        }

        private int TransmitFile(int idxListKC600)
        {
            // sauvegarde de la configuration du KC600 fichier KC600_nb.xml placé sur le PC
            Util.SaveKC600ConfigToDisk(Util.listKC600[idxListKC600], Properties.Settings.Default.Workspaces_dir + 
                Properties.Settings.Default.current_workspace + "\\KC600_" + Util.listKC600[idxListKC600].instanceNb.ToString() + ".xml");
            Util.listKC600[idxListKC600].changeOccured = false;

            Socket connecteur;

            // Format the ip address into a string
            string adresseIP = Util.listKC600[idxListKC600].commConfig.ipAddrTransmit[0].ToString() + "." + Util.listKC600[idxListKC600].commConfig.ipAddrTransmit[1].ToString() + "." +
                Util.listKC600[idxListKC600].commConfig.ipAddrTransmit[2].ToString() + "." + Util.listKC600[idxListKC600].commConfig.ipAddrTransmit[3].ToString();
            
            // Connect the the device
            connecteur = TCPFunctions.ConnectSocket(adresseIP);

            // verify connection
            if (connecteur == null)
            {
                return 1;
            }

            FTPLib.FTP ftpConnection = new FTPLib.FTP();

            try
            {
                Byte[] msg = new Byte[1];

                msg[0] = 7;
                String toSendMsg = System.Text.Encoding.ASCII.GetString(msg);

                // Envoie la commande de transfert du fichier au KC600 
                if (!TCPFunctions.SocketSend(connecteur, toSendMsg))
                {
                    connecteur.Disconnect(false);
                    return 2;
                }

                Thread.Sleep(500);

                // connexion FTP sur le KC600
                ftpConnection.Connect(@adresseIP, "ftp", "ftp");
                
                if (ftpConnection.IsConnected)
                {
                    //Download file to KC600
                    ftpConnection.OpenUpload(@Properties.Settings.Default.Workspaces_dir + Properties.Settings.Default.current_workspace + "\\" + 
                        "KC600_" + Util.listKC600[idxListKC600].instanceNb.ToString() + ".xml", @"cfgDownloaded.xml");

                    do
                    {

                    } while (ftpConnection.DoUpload() > 0);

                    ftpConnection.Disconnect();
                }
                else
                {
                    connecteur.Disconnect(false);
                    return 3;
                }

                // set cursor to default (on the UI thread: the test loop calls this from its own thread)
                this.Invoke((MethodInvoker)delegate { this.Cursor = Cursors.Default; });

                // Envoi de la commande de validation du fichier
                msg[0] = 4;
                toSendMsg = System.Text.Encoding.ASCII.GetString(msg);

                if (!TCPFunctions.SocketSend(connecteur, toSendMsg))
                {
                    connecteur.Disconnect(false);
                    return 2;
                }
                
                Thread.Sleep(1000);

                // Sending restart command
                msg[0] = 5;
                toSendMsg = System.Text.Encoding.ASCII.GetString(msg);
                
                if (!TCPFunctions.SocketSend(connecteur, toSendMsg))
                {
                    connecteur.Disconnect(false);
                    return 2;
                }

                // lecture de la réponse du KC600
                toSendMsg = TCPFunctions.SocketReceive(connecteur);
                msg = Encoding.ASCII.GetBytes(toSendMsg.ToCharArray());

                // on vérifie que le résultat est correct (un seul byte recu)
                if (msg.Length != 1)
                {
                    connecteur.Disconnect(false);
                    return 2;                    
                }

                // on vérifie que la valeur recue == 5 et on retourne OK
                if (msg[0] == 5)
                {
                    connecteur.Disconnect(false);
                    return 0;
                }

                // sinon on retourne invalid file
                connecteur.Disconnect(false);
                return 4;
            }
            catch (Exception)
            {
                ftpConnection.Disconnect();
                connecteur.Disconnect(false);
                return 5;
            }          
            finally
            {
                connecteur.Close();
            }
        }

        private void ResetDisplay()
        {  
            foreach (DataGridViewRow row in gvKC600List.Rows)
            {
                data[row.Index].Status = "--";
            }

            gvKC600List.Refresh();  
        }

        #region events

        // ferme le sous-menu
        private void TransmitKC600_FormClosing(object sender, FormClosingEventArgs e)
        {            
            Go = false;
            mainFormObj.BringToFront();
            // disposed once the closing is over, not in the middle of it
            this.BeginInvoke(new MethodInvoker(this.Dispose));
        }

        private void miSelectAll_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in gvKC600List.Rows)
            {
                row.Cells[0].Value = true;
            }            
        }

        private void miDeselectAll_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in gvKC600List.Rows)
            {
                row.Cells[0].Value = false;
            }
        }

        // click-droit pour afficher le sous menu permettant de sélectionner toutes les cases à cocher
        private void gvKC600List_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                menuSelect.Show(gvKC600List, new Point(e.X, e.Y));
            }
        }       

        private void btnTest_Click(object sender, EventArgs e)
        {
            if (btnTest.Text == "Test")
            {
                 DataGridViewCheckBoxCell ckCell;

                // loop all selected KC600 controllers
                foreach (DataGridViewRow row in gvKC600List.Rows)
                {
                    ckCell = (DataGridViewCheckBoxCell)row.Cells[0];
                    if ((bool)ckCell.Value == true)
                    {
                        data[row.Index].Status = Resources.UpdateSoft_Test;
                        gvKC600List.Refresh();
                    }
                }

                threadTest = new Thread(new ThreadStart(TestInLoop));
                threadTest.IsBackground = true;
                threadTest.Start();
                
                Go = true;
                btnTest.Text = "Stop";
            }
            else
            {
                Go = false;
                btnTest.Text = "Test";

                ResetDisplay();
            }

        }

        private void TestInLoop()
        {
            int loop = 1;

            do
            {
                DataGridViewCheckBoxCell ckCell;
                List<int> selected = new List<int>();

                // la grille se lit sur le thread de l'interface
                this.Invoke((MethodInvoker)delegate
                {
                    foreach (DataGridViewRow row in gvKC600List.Rows)
                    {
                        ckCell = (DataGridViewCheckBoxCell)row.Cells[0];
                        if ((bool)ckCell.Value == true)
                        {
                            selected.Add(Convert.ToInt32(row.Cells[1].Value));
                        }
                    }
                });

                foreach (int noKC600 in selected)
                {
                    TransmitFile(noKC600);
                }

                loop++;

                Thread.Sleep(1000 * 60);
            } while (Go && threadTest == Thread.CurrentThread); // a Stop then Test started a new loop: this one ends

        }

        #endregion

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TransmitKC600));
            this.gvKC600List = new System.Windows.Forms.DataGridView();
            this.btnTransmit = new System.Windows.Forms.Button();
            this.menuSelect = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.miDeselectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.btnTest = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gvKC600List)).BeginInit();
            this.menuSelect.SuspendLayout();
            this.SuspendLayout();
            // 
            // gvKC600List
            // 
            this.gvKC600List.AllowUserToAddRows = false;
            this.gvKC600List.AllowUserToDeleteRows = false;
            this.gvKC600List.AllowUserToResizeRows = false;
            this.gvKC600List.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gvKC600List.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.gvKC600List, "gvKC600List");
            this.gvKC600List.Name = "gvKC600List";
            this.gvKC600List.RowHeadersVisible = false;
            this.gvKC600List.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvKC600List.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gvKC600List_MouseClick);
            // 
            // btnTransmit
            // 
            this.btnTransmit.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnTransmit, "btnTransmit");
            this.btnTransmit.Image = global::KCF600.Properties.Resources.transmit;
            this.btnTransmit.Name = "btnTransmit";
            this.btnTransmit.UseVisualStyleBackColor = true;
            this.btnTransmit.Click += new System.EventHandler(this.btnTransmit_Click);
            // 
            // menuSelect
            // 
            this.menuSelect.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miSelectAll,
            this.miDeselectAll});
            this.menuSelect.Name = "cmsSelect";
            resources.ApplyResources(this.menuSelect, "menuSelect");
            // 
            // miSelectAll
            // 
            this.miSelectAll.Name = "miSelectAll";
            resources.ApplyResources(this.miSelectAll, "miSelectAll");
            this.miSelectAll.Click += new System.EventHandler(this.miSelectAll_Click);
            // 
            // miDeselectAll
            // 
            this.miDeselectAll.Name = "miDeselectAll";
            resources.ApplyResources(this.miDeselectAll, "miDeselectAll");
            this.miDeselectAll.Click += new System.EventHandler(this.miDeselectAll_Click);
            // 
            // btnTest
            // 
            resources.ApplyResources(this.btnTest, "btnTest");
            this.btnTest.Name = "btnTest";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // TransmitKC600
            // 
            this.AcceptButton = this.btnTransmit;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.btnTransmit);
            this.Controls.Add(this.gvKC600List);
            this.MaximizeBox = false;
            this.Name = "TransmitKC600";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TransmitKC600_FormClosing);
            this.Load += new System.EventHandler(this.TransmitKC600_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvKC600List)).EndInit();
            this.menuSelect.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
