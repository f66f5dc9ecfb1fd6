/*
 * Shows a modal yes/no dialog and returns the button that closed it as an int. The static ShowBox
 * builds a fresh form and keeps it in a static field. It then fills in the message, caption and
 * button texts, sizes the form from the label, and blocks in ShowDialog. The button handlers write
 * the static answer and close the instance held in that static field. ShowBox then returns that
 * answer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using KCF600.Properties;


namespace KCF600
{
    public class CustomYesNoMessageBox : System.Windows.Forms.Form
    {
        #region Required designer variable.
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Windows Variable declarations
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.Button btnYes;
        private System.Windows.Forms.Button btnNo;
        #endregion

        #region Constants (return codes)
        public const int ANSWER_NO = 0;
        public const int ANSWER_YES = 1;

        /// <summary>
        /// Enum with the same values as the two int codes, so an int result of ShowBox can be cast
        /// to it.
        /// </summary>
        public enum BtnClick
        {
            No = ANSWER_NO,
            Yes = ANSWER_YES
        }
        #endregion

        #region Private Methodes Declarations

        /// <summary>
        /// Instance opened by the latest ShowBox call. The click handlers close this field's
        /// instance rather than the form that raised the click, so it must refer to the dialog on
        /// screen.
        /// </summary>
        private static CustomYesNoMessageBox newCustomYesNoMessageBox;

        #endregion

        #region Public Methodes Declarations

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMsg = new System.Windows.Forms.Label();
            this.btnYes = new System.Windows.Forms.Button();
            this.btnNo = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.Location = new System.Drawing.Point(13, 13);
            this.lblMsg.MaximumSize = new System.Drawing.Size(472, 0);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(0, 13);
            this.lblMsg.TabIndex = 0;
            // 
            // btnYes
            // 
            this.btnYes.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnYes.Location = new System.Drawing.Point(319, 96);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new System.Drawing.Size(59, 23);
            this.btnYes.TabIndex = 1;
            this.btnYes.Text = "Oui";
            this.btnYes.UseVisualStyleBackColor = true;
            this.btnYes.Click += new System.EventHandler(this.btnYes_Click);
            // 
            // btnNo
            // 
            this.btnNo.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnNo.Location = new System.Drawing.Point(387, 96);
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new System.Drawing.Size(59, 23);
            this.btnNo.TabIndex = 2;
            this.btnNo.Text = "Non";
            this.btnNo.UseVisualStyleBackColor = true;
            this.btnNo.Click += new System.EventHandler(this.btnNo_Click);
            // 
            // CustomYesNoMessageBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(466, 131);
            this.Controls.Add(this.btnNo);
            this.Controls.Add(this.btnYes);
            this.Controls.Add(this.lblMsg);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "CustomYesNoMessageBox";
            this.Text = "CustomYesNoMessageBox";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// The window icon depends on the configured client name, with the second logo used for any
        /// other value.
        /// </summary>
        public CustomYesNoMessageBox()
        {
            InitializeComponent();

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
        /// Static and reset by ShowBox. A dialog closed without either button returns ANSWER_NO.
        /// </summary>
        public static int rVal = ANSWER_NO;

        /// <summary>
        /// Display custom message box with caption and message and push button
        /// </summary>
        /// <param name="message">Message string</param>
        /// <param name="title">Caption string</param>
        /// <returns>Pressed push button</returns>
        public static int ShowBox(string message, string title)
        {
            // Reset first because rVal is static: without it, an earlier Yes would be returned for
            // a dialog closed from its title bar.
            rVal = ANSWER_NO;
            newCustomYesNoMessageBox = new CustomYesNoMessageBox();

            newCustomYesNoMessageBox.lblMsg.Text = message;
            newCustomYesNoMessageBox.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            newCustomYesNoMessageBox.Text = title;

            // The form is sized from the label, which wraps at its 472-pixel maximum width. A
            // label 200 wide and 26 tall gives a form of 250 by 126, and the bottom-right anchored
            // buttons keep their distance to those edges.
            newCustomYesNoMessageBox.Height = newCustomYesNoMessageBox.lblMsg.Height + 100;
            newCustomYesNoMessageBox.Width = newCustomYesNoMessageBox.lblMsg.Width + 50;

            // The designer texts on both buttons are replaced here by resource strings.
            newCustomYesNoMessageBox.btnNo.Text = Resources.Custom_No;
            newCustomYesNoMessageBox.btnYes.Text = Resources.Custom_Yes;

            // Blocks until a button handler or the title bar closes the dialog, so rVal is final
            // when read below.
            newCustomYesNoMessageBox.ShowDialog();

            return rVal;
        }
        #endregion

        #region Control Events
        private void btnYes_Click(object sender, System.EventArgs e)
        {
            rVal = ANSWER_YES;
            newCustomYesNoMessageBox.Close();
        }

        private void btnNo_Click(object sender, System.EventArgs e)
        {
            rVal = ANSWER_NO;
            newCustomYesNoMessageBox.Close();
        }
        #endregion
    }
}
