/*
 * A user control that shows the scene outputs of one device configuration in a grid, lets the user
 * edit names, descriptions and the occupancy sensor, and sends or reads scene numbers over TCP.
 * Select_KC600 must fill the grid before any handler runs, because every handler reads kc600.
 * Name, description and sensor edits are written straight into the shared configuration object;
 * the first such edit sets changeOccured and transmitOccured and refreshes the main form's tree.
 * The scene number column is never stored in the configuration: it is checked locally, pushed by
 * the row's Send button through ChangeValue, and read back by btnRefresh_Click.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Net.Sockets;

namespace KCF600
{
  public partial class Liste_SceneOuts : UserControl
  {
    /// <summary>
    /// Owner form, used for the permission check and for refreshing its device tree after the first
    /// edit.
    /// </summary>
    private MainForm mainFormObj;
    private DataModels.objKC600_Config kc600;
    /// <summary>
    /// True while code itself writes cells, so the value and validation handlers ignore those
    /// writes instead of treating them as user edits.
    /// </summary>
    private bool loading;
    private byte[] actualValues ;

    public Liste_SceneOuts(MainForm _main)
    {
      InitializeComponent();
      mainFormObj = _main;
    }

    /// <summary>
    /// Read-only mode blocks edits only; the Send button checks the same permission again in its
    /// click handler.
    /// </summary>
    private void Liste_SceneOuts_Load(object sender, EventArgs e)
    {
      if (!mainFormObj.UserCanChangeConfig)  //If the user has no permission to change the Kc600 configuration
      {
        gvSceneOuts.ReadOnly = true;
      }
    }

    /// <summary>
    /// noList indexes Util.listKC600. Column 0 holds the instance number, and every handler uses it
    /// to find the configuration entry, so rows need not follow list order.
    /// </summary>
    public void Select_KC600(int noList)
    {
      loading = true;
      kc600 = Util.listKC600[noList];
      gvSceneOuts.Rows.Clear();

      foreach (DataModels.SceneOutput sceneOut in kc600.sceneOutsCfg)
      {
        int row = gvSceneOuts.Rows.Add();
        DataGridViewRow r = gvSceneOuts.Rows[row];
        r.Cells[0].Value = sceneOut.instanceNb;
        r.Cells[1].Value = sceneOut.name;
        r.Cells[2].Value = sceneOut.description;
        // The combo lists None first, then every input name. It shows the input whose instanceNb
        // equals occupancySensor, or None if no input matches.
        DataGridViewComboBoxCell cb = r.Cells[3] as DataGridViewComboBoxCell;
        cb.Items.Add(Properties.Resources.None);
        r.Cells[3].Value = Properties.Resources.None;
        foreach (DataModels.objInput_Config input in Util.listKC600[noList].inputCfg)
        {
          cb.Items.Add(input.name);
          if (input.instanceNb == sceneOut.occupancySensor)
          {
            r.Cells[3].Value =input.name;
          }
        }
        // The scene number is unknown until it is typed or read from the device.
        r.Cells[4].Value = "---";
        r.Cells[5].Value = Properties.Resources.Send;
      }
      actualValues = new byte[gvSceneOuts.Rows.Count];
      loading = false;
    }

    /// <summary>
    /// This handler also runs on CellEndEdit, so it can run twice for one edit; the second run
    /// finds the stored value already equal and changes nothing.
    /// </summary>
    private void gvSceneOuts_CellValidated(object sender, DataGridViewCellEventArgs e)
    {
      //Names and Descriptions
      if (loading==false)
      {
        if (e.ColumnIndex == 1)
        {
          int index = kc600.sceneOutsCfg.FindIndex(scene => scene.instanceNb == Convert.ToInt32(gvSceneOuts[0, e.RowIndex].Value));
          // An empty or null name is refused by putting the stored name back; descriptions, below,
          // may be cleared.
          if (gvSceneOuts[1, e.RowIndex].Value != null && gvSceneOuts[1, e.RowIndex].Value.ToString() != string.Empty)
          {
            if (kc600.sceneOutsCfg[index].name != gvSceneOuts[1, e.RowIndex].Value.ToString())
            {
              // A name already used by another object is refused with a message and the grid cell
              // is reverted, leaving the configuration untouched.
              if (kc600.IsNameUsedByAnotherBacnetObj(gvSceneOuts[1, e.RowIndex].Value.ToString()))
              {
                MessageBox.Show(Properties.Resources.NameAlreadyUsedByObj);
                gvSceneOuts[1, e.RowIndex].Value = kc600.sceneOutsCfg[index].name;
                return;
              }
              kc600.sceneOutsCfg[index].name = gvSceneOuts[1, e.RowIndex].Value.ToString();
              // Marks the name as user-set rather than default.
              kc600.sceneOutsCfg[index].useDefName = false;
              if (!kc600.changeOccured)
              {
                kc600.changeOccured = true;
                kc600.transmitOccured = 1;
                mainFormObj.UpdateKC600TreeDisplay();
              }
            }
          }
          else
          {
            gvSceneOuts[1, e.RowIndex].Value = kc600.sceneOutsCfg[index].name;
          }
        }
        else if (e.ColumnIndex == 2)
        {
          int index = kc600.sceneOutsCfg.FindIndex(scene => scene.instanceNb == Convert.ToInt32(gvSceneOuts[0, e.RowIndex].Value));
          string val;
          // A null cell becomes an empty string, so clearing the cell stores an empty description.
          if (gvSceneOuts[2, e.RowIndex].Value != null)
            val = gvSceneOuts[2, e.RowIndex].Value.ToString();
          else
            val = string.Empty;
          if (kc600.sceneOutsCfg[index].description != val)
          {
            kc600.sceneOutsCfg[index].description = val;
            kc600.sceneOutsCfg[index].useDefDescr = false;
            if (!kc600.changeOccured)
            {
              kc600.changeOccured = true;
              kc600.transmitOccured = 1;
              mainFormObj.UpdateKC600TreeDisplay();
            }
          }
        }
      }
    }

    private void gvSceneOuts_CellValueChanged(object sender, DataGridViewCellEventArgs e)
    {
      if (loading == false)
      {
        if (e.ColumnIndex == 3 && e.RowIndex > -1)
        {
          // Column 3 maps the chosen name back to an input instance number. None, or any name not
          // in inputCfg, gives Util.RELAYINSTANCE_NONE.
          int index = kc600.sceneOutsCfg.FindIndex(scene => scene.instanceNb == Convert.ToUInt32(gvSceneOuts[0, e.RowIndex].Value));
          int indexIn = kc600.inputCfg.FindIndex(input => input.name.Equals(gvSceneOuts[3, e.RowIndex].Value));
          uint val = Util.RELAYINSTANCE_NONE;
          if (indexIn > -1)
            val = kc600.inputCfg[indexIn].instanceNb;
          if (kc600.sceneOutsCfg[index].occupancySensor != val)
          {
            kc600.sceneOutsCfg[index].occupancySensor = val;
            if (!kc600.changeOccured)
            {
              kc600.changeOccured = true;
              kc600.transmitOccured = 1;
              mainFormObj.UpdateKC600TreeDisplay();
            }
          }
        }
        else if (e.ColumnIndex == 4 && e.RowIndex > -1)
        {
          try
          {
            // Convert.ToByte accepts 0 to 255 only. For example "5" turns the cell white, "0" hits
            // the val < 1 branch, and "300" or "abc" throws into the catch; the last two both
            // reset the cell to "---" in gray.
            byte val = Convert.ToByte(gvSceneOuts[4, e.RowIndex].Value.ToString());
            if (val < 1)
            {
              // loading is raised around the reset so writing "---" does not re-enter this
              // handler.
              loading = true;
              MessageBox.Show(Properties.Resources.Scene_InvalidValue);
              gvSceneOuts[4, e.RowIndex].Value = "---";
              gvSceneOuts[4, e.RowIndex].Style.BackColor = System.Drawing.Color.LightGray;
              loading = false;
            }
            else
            {
              gvSceneOuts[4, e.RowIndex].Style.BackColor = System.Drawing.Color.White;
            }
          }
          catch (Exception)
          {
            loading = true;
            MessageBox.Show(Properties.Resources.Scene_InvalidValue);
            gvSceneOuts[4, e.RowIndex].Value = "---";
            gvSceneOuts[4, e.RowIndex].Style.BackColor = System.Drawing.Color.LightGray;
            loading = false;
          }
        }
      }
    }

    /// <summary>
    /// Works only on the Send column of a real row and only for users allowed to change the
    /// configuration.
    /// </summary>
    private void gvSceneOuts_CellContentClick(object sender, DataGridViewCellEventArgs e)
    {
      try
      {
        if (e.ColumnIndex == 5 && e.RowIndex >= 0 && mainFormObj.UserCanChangeConfig)
        {
          int instanceNb = Convert.ToInt32(gvSceneOuts.Rows[e.RowIndex].Cells[0].Value);
          // While the cell still holds "---" or an error text, ToByte throws, the catch shows the
          // invalid-value message, and nothing is sent.
          byte val = Convert.ToByte(gvSceneOuts.Rows[e.RowIndex].Cells[4].Value.ToString());
          // ChangeValue returns false only when the device's reply starts with character code 0;
          // that case puts the error text in the cell.
          if (!ChangeValue(instanceNb, val))
          {
            loading = true;
            gvSceneOuts.Rows[e.RowIndex].Cells[4].Value = Properties.Resources.State_Error;
            loading = false;
          }
          // The cell turns yellow after every send attempt that got this far, whatever the result.
          gvSceneOuts[4, e.RowIndex].Style.BackColor = System.Drawing.Color.Yellow;
        }
      }
      catch(Exception)
      {
        MessageBox.Show(Properties.Resources.Scene_InvalidValue);
      }
    }

    /// <summary>
    /// Opens a socket to the configured address, sends one command and closes it in finally. It
    /// returns true on every path except a reply whose first character is code 0, including
    /// connection failure, send failure and exceptions.
    /// </summary>
    private bool ChangeValue(int bacnetId, byte sceneNb)
    {
      string ipKC600 = kc600.commConfig.TransmitIPAddress;
      Socket s = TCPFunctions.ConnectSocket(ipKC600);
      if (s == null)
      {
        MessageBox.Show(Properties.Resources.AddKC600_ConnFailed);
        return true;
      }
      try
      {
        List<byte> list = new List<byte>();
        list.Add(Convert.ToByte('c'));
        list.Add(Convert.ToByte('o'));
        list.Add(Convert.ToByte(' '));
        // The instance number is sent as an offset from 31000, for example 31005 becomes byte 5.
        // Numbers outside 31000 to 31255 make ToByte throw, which lands in the catch below.
        list.Add(Convert.ToByte(bacnetId-31000));
        list.Add(Convert.ToByte(' '));
        list.Add(sceneNb);
        if (!TCPFunctions.SocketByteSend(s, list.ToArray()))
        {
          s.Disconnect(false);
          MessageBox.Show(Properties.Resources.Comm_Error);
          return true;
        }
        string rep = TCPFunctions.SocketReceive(s);
        if (rep.Length>0 && rep[0]==0)
        {
          s.Disconnect(false);
          return false;
        }
        s.Disconnect(false);
        return true;
      }
      catch (Exception)
      {
        s.Disconnect(false);
        MessageBox.Show(Properties.Resources.Comm_Exception);
        return true;
      }
      finally
      {
        s.Close();
      }
    }

    #region Tab Bouton
    /// <summary>
    /// Asks the device for all scene numbers and shows them in column 4. The cursor is reset on
    /// each exit path.
    /// </summary>
    private void btnRefresh_Click(object sender, EventArgs e)
    {
      this.Cursor = Cursors.WaitCursor;
      string ipKC600 = kc600.commConfig.TransmitIPAddress;
      Socket s = TCPFunctions.ConnectSocket(ipKC600);
      if (s == null)
      {
        this.Cursor = Cursors.Default;
        MessageBox.Show(Properties.Resources.AddKC600_ConnFailed);
        return;
      }
      try
      {
        string cmd = "read sc 00";
        if (!TCPFunctions.SocketSend(s, cmd))
        {
          s.Disconnect(false);
          this.Cursor = Cursors.Default;
          MessageBox.Show(Properties.Resources.Comm_Exception);
          return;
        }
        // Gives the device time to answer before the single receive call.
        Thread.Sleep(500);
        byte[] buffer = new byte[256];
        int numBytes = TCPFunctions.SocketByteReceive(s, buffer);
        // The reply must hold exactly one byte per scene output, in the order of sceneOutsCfg. Any
        // other length marks every row as an error.
        if (numBytes == kc600.sceneOutsCfg.Count)
        {
          for (int i = 0; i < numBytes; i++)
          {
            int idLigne=0;
            bool trouve=false;
            // idLigne counts rows until the one with the matching instance number; trouve stays
            // false if no row matches, and that byte is skipped.
            foreach (DataGridViewRow row in gvSceneOuts.Rows)
            {
              if (Convert.ToInt32(row.Cells[0].Value) == kc600.sceneOutsCfg[i].instanceNb)
              {
                trouve = true;
                break;
              }
              idLigne++;
            }
            if (trouve)
            {
              loading = true;
              byte val = buffer[i];
              // A positive byte is a scene number and is shown in yellow; 0 is shown as the error
              // text in red.
              if ( val > 0 )
              {
                gvSceneOuts.Rows[idLigne].Cells[4].Value = val;
                gvSceneOuts[4, idLigne].Style.BackColor = System.Drawing.Color.Yellow;
              }
              else
              {
                gvSceneOuts.Rows[idLigne].Cells[4].Value = Properties.Resources.State_Error;
                gvSceneOuts[4, idLigne].Style.BackColor = System.Drawing.Color.Red;
              }
              loading = false;
            }
          }
        }
        else
        {
          MessageBox.Show(Properties.Resources.Error_Nb_Rcv_SceneOuts);
          for (int i = 0; i < gvSceneOuts.Rows.Count; i++)
          {
            loading = true;
            gvSceneOuts.Rows[i].Cells[4].Style.BackColor = System.Drawing.Color.Red;
            gvSceneOuts.Rows[i].Cells[4].Value = Properties.Resources.State_Error;
            loading = false;
          }
        }

        s.Disconnect(false);
        this.Cursor = Cursors.Default;
      }
      catch (Exception)
      {
        s.Disconnect(false);
        this.Cursor = Cursors.Default;
        MessageBox.Show(Properties.Resources.Comm_Exception);
      }
      finally
      {
        s.Close();
      }
    }
    #endregion
  }
}
