/*
 * Notice dialog whose only result is OK plus a "do not show again" choice.
 */
using System;
using System.Windows.Forms;

namespace utduilib
{
    /// <summary>
    /// Tells that the download queue is managed on the web page that opens next.
    /// </summary>
    public class FormManageQueueBegins : Form
    {
        private Label labelMessage;
        private CheckBox checkBoxDoNotShowAgain;
        private Button buttonOK;

        public FormManageQueueBegins()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads the check box, so a caller can check it after ShowDialog returns.
        /// </summary>
        public bool DoNotShowAgain
        {
            get { return checkBoxDoNotShowAgain.Checked; }
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.labelMessage = new System.Windows.Forms.Label();
            this.checkBoxDoNotShowAgain = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelMessage
            // 
            this.labelMessage.Location = new System.Drawing.Point(12, 12);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(300, 45);
            this.labelMessage.Text = "Your download queue is managed on your My Queue web page at Almevik.com, which opens next. There you can see, reorder and remove your downloads.";
            // 
            // checkBoxDoNotShowAgain
            // 
            this.checkBoxDoNotShowAgain.Location = new System.Drawing.Point(12, 64);
            this.checkBoxDoNotShowAgain.Name = "checkBoxDoNotShowAgain";
            this.checkBoxDoNotShowAgain.Size = new System.Drawing.Size(200, 20);
            this.checkBoxDoNotShowAgain.TabIndex = 1;
            this.checkBoxDoNotShowAgain.Text = "Do not show this again";
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(237, 62);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            // 
            // FormManageQueueBegins
            // 
            this.AcceptButton = this.buttonOK;
            this.ClientSize = new System.Drawing.Size(324, 97);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.checkBoxDoNotShowAgain);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormManageQueueBegins";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "My Queue";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
