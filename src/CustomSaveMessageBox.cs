/*
 * ShowBox resets the static rVal, builds one dialog, stores it in newCustomSaveMessageBox, fills
 * its texts from resources and blocks in ShowDialog. Each button calls Answer, which records its
 * BtnClick value in rVal and closes the stored dialog, so ShowBox then returns that choice as an
 * int.
 */
using System.Windows.Forms;
using KCF600.Properties;

namespace KCF600
{
    /// <summary>
    /// Modal dialog asked when the program closes with changes not transmitted, used through
    /// ShowBox: cancel, close without saving, save all, or transmit.
    /// </summary>
    public class CustomSaveMessageBox : System.Windows.Forms.Form
    {
        #region Windows Variable declarations
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnWoSave;
        private System.Windows.Forms.Button btnSaveAll;
        private System.Windows.Forms.Button btnTransmit;
        #endregion

        #region Return codes
        /// <summary>
        /// ShowBox returns these as int values: CloseAppCancel 0, CloseAppWoSav 1, CloseAppSaveAll
        /// 2, CloseAppTransmit 3. Callers compare against the cast values.
        /// </summary>
        public enum BtnClick
        {
            CloseAppCancel,
            CloseAppWoSav,
            CloseAppSaveAll,
            CloseAppTransmit
        }
        #endregion

        /// <summary>
        /// The dialog being shown. Answer closes this one rather than the form whose button was
        /// clicked; the two are the same because ShowBox sets it before showing.
        /// </summary>
        private static CustomSaveMessageBox newCustomSaveMessageBox;

        /// <summary>
        /// Reset by ShowBox: a dialog closed without a button cancels.
        /// </summary>
        public static int rVal = (int)BtnClick.CloseAppCancel;

        private void InitializeComponent()
        {
            this.lblMsg = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnWoSave = new System.Windows.Forms.Button();
            this.btnSaveAll = new System.Windows.Forms.Button();
            this.btnTransmit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.Location = new System.Drawing.Point(13, 13);
            this.lblMsg.MaximumSize = new System.Drawing.Size(500, 0);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.TabIndex = 0;
            // 
            // btnTransmit
            // 
            this.btnTransmit.Location = new System.Drawing.Point(13, 60);
            this.btnTransmit.Name = "btnTransmit";
            this.btnTransmit.Size = new System.Drawing.Size(120, 23);
            this.btnTransmit.TabIndex = 1;
            this.btnTransmit.UseVisualStyleBackColor = true;
            this.btnTransmit.Click += (sender, e) => Answer(BtnClick.CloseAppTransmit);
            // 
            // btnSaveAll
            // 
            this.btnSaveAll.Location = new System.Drawing.Point(139, 60);
            this.btnSaveAll.Name = "btnSaveAll";
            this.btnSaveAll.Size = new System.Drawing.Size(120, 23);
            this.btnSaveAll.TabIndex = 2;
            this.btnSaveAll.UseVisualStyleBackColor = true;
            this.btnSaveAll.Click += (sender, e) => Answer(BtnClick.CloseAppSaveAll);
            // 
            // btnWoSave
            // 
            this.btnWoSave.Location = new System.Drawing.Point(265, 60);
            this.btnWoSave.Name = "btnWoSave";
            this.btnWoSave.Size = new System.Drawing.Size(120, 23);
            this.btnWoSave.TabIndex = 3;
            this.btnWoSave.UseVisualStyleBackColor = true;
            this.btnWoSave.Click += (sender, e) => Answer(BtnClick.CloseAppWoSav);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(391, 60);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(120, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += (sender, e) => Answer(BtnClick.CloseAppCancel);
            // 
            // CustomSaveMessageBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(524, 95);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnWoSave);
            this.Controls.Add(this.btnSaveAll);
            this.Controls.Add(this.btnTransmit);
            this.Controls.Add(this.lblMsg);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomSaveMessageBox";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public CustomSaveMessageBox()
        {
            InitializeComponent();

            // The icon is chosen by the clientName setting; any other value gets the default logo.
            if (Settings.Default.clientName == "Braretix")
            {
                this.Icon = Resources.BraretixLON;
            }
            else
            {
                this.Icon = Resources.Logo_Taldelio;
            }
        }

        /// <summary>
        /// Display the message box and return the pressed push button (a BtnClick value).
        /// </summary>
        public static int ShowBox()
        {
            rVal = (int)BtnClick.CloseAppCancel;
            newCustomSaveMessageBox = new CustomSaveMessageBox();
            newCustomSaveMessageBox.StartPosition = FormStartPosition.CenterParent;
            newCustomSaveMessageBox.Text = Resources.CustomSave_Title;
            newCustomSaveMessageBox.lblMsg.Text = Resources.CustomSave_Msg;
            newCustomSaveMessageBox.btnTransmit.Text = Resources.CustomSave_Transmit;
            newCustomSaveMessageBox.btnSaveAll.Text = Resources.CustomSave_SaveAll;
            newCustomSaveMessageBox.btnWoSave.Text = Resources.CustomSave_WoSave;
            newCustomSaveMessageBox.btnCancel.Text = Resources.CustomSave_Cancel;

            // Blocks until Answer closes the form or the user closes the window; in the second
            // case rVal keeps its reset value.
            newCustomSaveMessageBox.ShowDialog();

            return rVal;
        }

        private void Answer(BtnClick answer)
        {
            rVal = (int)answer;
            newCustomSaveMessageBox.Close();
        }
    }
}
