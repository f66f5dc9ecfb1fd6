using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Threading;
using KCF600.Properties;
using System.IO;
using FTPLib;

namespace KCF600
{
    public partial class AddKC600 : Form
    {
        private MainForm mainFormObj;

        /// <summary>
        /// Constructor
        /// </summary>
        public AddKC600(MainForm _main)
        {
            InitializeComponent();

            // Kept so the tree view can be refreshed and the new controller selected after a
            // successful add.
            this.mainFormObj = _main;

            // Change the icon according to the integrator name.
            if (Properties.Settings.Default.clientName == "Braretix")
                this.Icon = Properties.Resources.BraretixLON;
            else
                this.Icon = Properties.Resources.Logo_Taldelio;
        }

        /// <summary>
        /// Form load
        /// </summary>
        private void AddKC600_Load(object sender, EventArgs e)
        {
            // Only this integrator gets replaced captions; all others keep the text from the
            // designer resources.
            if (Properties.Settings.Default.clientName == "Braretix")
            {
                if (Properties.Settings.Default.app_language == "English")
                {
                    this.Text = "Add ECB-Light-Controller";
                    btnAddKC600.Text = "Add ECB-Ctrl";
                }
                else // French
                {
                    this.Text = "Ajout d'un contrôleur d'éclairage ECB";
                    btnAddKC600.Text = "Ajouter le Ctrl-ECB";
                }
            }
        }

        /// <summary>
        /// Add KC600 button click
        /// </summary>
        private void btnAddKC600_Click(object sender, EventArgs e)
        {
            // Every exit path below resets the cursor, including the early returns and the catch
            // block.
            Cursor = Cursors.WaitCursor;
            string str_ip_address = txtIP1.Text + "." + txtIP2.Text + "." + txtIP3.Text + "." + txtIP4.Text;
            // A null socket means the connection failed, and nothing else is attempted.
            Socket _socket = TCPFunctions.ConnectSocket(str_ip_address);
            // Counts the status polls made with command 2, at most five.
            int _count = 0;
            // Declared here so that the catch can end a download that failed half-way.
            FTP _ftpClient = null;

            // Check the connection
            if (_socket == null)
            {
                System.Windows.Forms.MessageBox.Show(Properties.Resources.AddKC600_ConnFailed);
                Cursor = Cursors.Default;
                return;
            }

            try
            {
                Byte[] arr_request = new Byte[1];
                String str_request;

                // Demande 1 : En premier, j'écris la commande sur le contrôleur
                arr_request[0] = 1;
                // Commands go out as a single ASCII character whose code is the command number;
                // command 1 asks the controller to save its settings.
                str_request = Encoding.ASCII.GetString(arr_request);
                if (!TCPFunctions.SocketSend(_socket, str_request))
                {
                    _socket.Disconnect(false);
                    System.Windows.Forms.MessageBox.Show(Properties.Resources.AddKC600_CommError);
                    Cursor = Cursors.Default;
                    return;
                }
                // Pause before the first status poll. In the worst case the sleeps alone add up to
                // 750 + 5 × 300 = 2250 ms, all on the UI thread.
                Thread.Sleep(750);

                // Poll with command 2 until the controller answers 2. A reply of 1 means poll
                // again. Any other reply, or one that is not exactly one byte, aborts.
                do
                {
                    // Demande 2 : On vérifie la validité de la sauvegarde
                    arr_request[0] = 2;
                    str_request = Encoding.ASCII.GetString(arr_request);
                    if (!TCPFunctions.SocketSend(_socket, str_request))
                    {
                        _socket.Disconnect(false);
                        System.Windows.Forms.MessageBox.Show(Properties.Resources.AddKC600_CommError);
                        Cursor = Cursors.Default;
                        return;
                    }
                    Thread.Sleep(300);

                    str_request = TCPFunctions.SocketReceive(_socket);
                    // The reply overwrites the request buffer.
                    arr_request = Encoding.ASCII.GetBytes(str_request.ToCharArray());
                    // This check also guarantees the buffer has exactly one element when it is
                    // reused for command 3.
                    if (arr_request.Length != 1 || (arr_request[0] != 2 && arr_request[0] != 1))
                    {
                        _socket.Disconnect(false);
                        System.Windows.Forms.MessageBox.Show(Properties.Resources.AddKC600_CommError);
                        Cursor = Cursors.Default;
                        return;
                    }

                    _count++;
                    
                } while (arr_request[0] != 2 && _count < 5);
                if (arr_request[0] != 2)
                {
                    _socket.Disconnect(false);
                    System.Windows.Forms.MessageBox.Show(Properties.Resources.AddKC600_CommError);
                    Cursor = Cursors.Default;
                    return;
                }

                // Demande 3 : On pull le fichier cfgCurrent.xml
                _ftpClient = new FTP();
                _ftpClient.Connect(str_ip_address, "ftp", "ftp");
                if (_ftpClient.IsConnected)
                {
                    // The file is saved under a fixed temporary name because its final name,
                    // KC600_<instanceNb>.xml, is only known after the file has been parsed.
                    _ftpClient.OpenDownload("cfgCurrent.xml", Properties.Settings.Default.Workspaces_dir + Properties.Settings.Default.current_workspace + "\\cfgDownloaded.xml", false); //download file

                    // Blocks until DoDownload returns zero or less.
                    do //Loop while downloading the the file
                    {
                    } while (_ftpClient.DoDownload() > 0);
                    _ftpClient.Disconnect();
                }
                else //Invalid connection
                {
                    _socket.Disconnect(false);
                    Cursor = Cursors.Default;
                    System.Windows.Forms.MessageBox.Show(Properties.Resources.AddKC600_FTPConnErr);
                    return;
                }

                // Demande 4 : On termine la communication avec le KC600.
                arr_request[0] = 3;
                str_request = Encoding.ASCII.GetString(arr_request);
                // The result of the closing command is not checked; the socket is disconnected
                // either way.
                TCPFunctions.SocketSend(_socket, str_request);
                _socket.Disconnect(false);

                // Traitement du fichier reçu
                DataModels.objKC600_Config configKC600 = new DataModels.objKC600_Config();
                // An empty return means the file parsed and configKC600 is filled; otherwise the
                // string is the error text shown to the user.
                string str_parsedMess = Util.ParseKC600Config(configKC600, Properties.Settings.Default.Workspaces_dir + Properties.Settings.Default.current_workspace + "\\cfgDownloaded.xml");
                if (str_parsedMess == String.Empty) // Fichier valide
                {
                    // Verification de l'existence d'un équipement avec le même numéro d'instance
                    int index = Util.listKC600.FindIndex(kc600 => kc600.instanceNb == configKC600.instanceNb);
                    if (index == -1) // S'il n'existe pas, ajout de l'équipement dans la liste
                    {
                        // Si un fichier serveur avec le même instance Nb existe déjà, on le supprime.
                        if (File.Exists(Properties.Settings.Default.Workspaces_dir + Properties.Settings.Default.current_workspace + "\\KC600_" + configKC600.instanceNb + ".xml"))
                            File.Delete(Properties.Settings.Default.Workspaces_dir + Properties.Settings.Default.current_workspace + "\\KC600_" + configKC600.instanceNb + ".xml");

                        // on sauvegarde le fichier dans le dossier du client
                        File.Move(Properties.Settings.Default.Workspaces_dir + Properties.Settings.Default.current_workspace + "\\cfgDownloaded.xml", Properties.Settings.Default.Workspaces_dir + Properties.Settings.Default.current_workspace + "\\KC600_" + configKC600.instanceNb + ".xml");
                        Util.listKC600.Add(configKC600);

                        // Update the tree and select the new KC600
                        mainFormObj.UpdateTreeView();
                        // The tree is selected by position in Util.listKC600, so the index is
                        // looked up after the add.
                        int idx = Util.listKC600.FindIndex(kc600 => kc600.instanceNb == configKC600.instanceNb);
                        mainFormObj.SelectTreeIndex(idx);
                    }
                    else // S'il existe
                    {
                        string str_message = String.Format(Properties.Resources.AddKC600_AlreadyExists, mainFormObj.GetConsoleName());

                        // A result of 1 means the user accepted replacing the existing controller.
                        if (CustomYesNoMessageBox.ShowBox(str_message, Properties.Resources.AddKC600_Existing) == (int)CustomYesNoMessageBox.BtnClick.Yes) // Est-ce qu'on peut mettre à jour?
                        {
                            // The old file must be deleted before the move, because File.Move
                            // throws when the destination exists. The list is changed only once the
                            // file is in place; the replacement is appended, so its list position changes.
                            File.Delete(Properties.Settings.Default.Workspaces_dir + Properties.Settings.Default.current_workspace + "\\KC600_" + configKC600.instanceNb + ".xml");

                            // on sauvegarde le fichier dans le dossier du client
                            File.Move(Properties.Settings.Default.Workspaces_dir + Properties.Settings.Default.current_workspace + "\\cfgDownloaded.xml", Properties.Settings.Default.Workspaces_dir + Properties.Settings.Default.current_workspace + "\\KC600_" + configKC600.instanceNb + ".xml");
                            Util.listKC600.RemoveAt(index);
                            Util.listKC600.Add(configKC600);

                            // Update the tree and select the new KC600
                            mainFormObj.UpdateTreeView();
                            int idx = Util.listKC600.FindIndex(kc600 => kc600.instanceNb == configKC600.instanceNb);
                            mainFormObj.SelectTreeIndex(idx);
                            System.Windows.Forms.MessageBox.Show(Properties.Resources.AddKC600_Success);
                        }
                        else
                            File.Delete(Properties.Settings.Default.Workspaces_dir + Properties.Settings.Default.current_workspace + "\\cfgDownloaded.xml");
                    }
                    Cursor = Cursors.Default;
                }
                else // Fichier invalide
                {
                    System.Windows.Forms.MessageBox.Show(str_parsedMess, Properties.Resources.Refresh_InvalidFile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Cursor = Cursors.Default;
                    System.Windows.Forms.MessageBox.Show(Properties.Resources.AddKC600_Invalid);

                    // Suppression du fichier downloaded
                    File.Delete(Properties.Settings.Default.Workspaces_dir + Properties.Settings.Default.current_workspace + "\\cfgDownloaded.xml");

                }

            }
            catch (Exception)
            {
                // Any failure in the protocol, the download or the file handling ends up here; the
                // temporary file is removed if it was created.
                Cursor = Cursors.Default;
                if (_ftpClient != null)
                    _ftpClient.Disconnect();

                // Suppression du fichier downloaded
                if (File.Exists(Properties.Settings.Default.Workspaces_dir + Properties.Settings.Default.current_workspace + "\\cfgDownloaded.xml"))
                    File.Delete(Properties.Settings.Default.Workspaces_dir + Properties.Settings.Default.current_workspace + "\\cfgDownloaded.xml");

             
                // The socket is already disconnected when the failure came after the download.
                if (_socket.Connected)
                    _socket.Disconnect(false);
                System.Windows.Forms.MessageBox.Show(Properties.Resources.AddKC600_CommError);
            }
            finally
            {
                // This also runs on the early returns inside the try block.
                _socket.Close();
                this.Focus();
            }
        }

        /// <summary>
        /// When the form is closed, bring the main form to the front.
        /// </summary>
        private void AddKC600_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.mainFormObj.BringToFront();
            Dispose();
        }

        /// <summary>
        /// Close button click
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
