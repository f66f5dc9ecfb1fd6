/*
 * ShowBox builds the form, sets its label and caption, waits in ShowDialog and returns the text
 * box contents. OK only closes the form and sets no DialogResult.
 */
using System.Windows.Forms;
using KCF600.Properties;

namespace KCF600
{
    /// <summary>
    /// Modal dialog that asks for a text, used through ShowBox.
    /// </summary>
    public class CustomInputMessageBox : System.Windows.Forms.Form
    {
        #region Windows Variable declarations
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.TextBox txtInput;
        private System.Windows.Forms.Button btnOk;
        #endregion

        /// <summary>
        /// Lays out the controls by hand; the text box accepts at most DataModels.MAX_LENGTH_NAME
        /// characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMsg = new System.Windows.Forms.Label();
            this.txtInput = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.Location = new System.Drawing.Point(13, 13);
            this.lblMsg.MaximumSize = new System.Drawing.Size(380, 0);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.TabIndex = 0;
            // 
            // txtInput
            // 
            this.txtInput.Location = new System.Drawing.Point(16, 50);
            this.txtInput.MaxLength = DataModels.MAX_LENGTH_NAME;
            this.txtInput.Name = "txtInput";
            this.txtInput.Size = new System.Drawing.Size(300, 20);
            this.txtInput.TabIndex = 1;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(322, 48);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(59, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += (sender, e) => this.Close();
            // 
            // CustomInputMessageBox
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(396, 85);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtInput);
            this.Controls.Add(this.lblMsg);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomInputMessageBox";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public CustomInputMessageBox()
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
        /// Display the message box with caption and message, and return the text typed.
        /// </summary>
        public static string ShowBox(string message, string title)
        {
            using (CustomInputMessageBox box = new CustomInputMessageBox())
            {
                box.lblMsg.Text = message;
                box.Text = title;
                box.StartPosition = FormStartPosition.CenterParent;
                box.ShowDialog();
                // The text is read before the using block disposes the form, and it is returned
                // however the form was closed.
                return box.txtInput.Text;
            }
        }
    }
}
