/*
 * A dialog that shows the stored user name and password read-only and lets the user change the
 * password. Both values are read once, in the constructor. The handler checks the new text with
 * Utility.ValidatePassword and asks the web service wrapper to change it using the stored
 * credentials. Only on success does it save the new password locally, show it and clear the input
 * box.
 */
using System;
using System.Windows.Forms;
using utdlib;
using wswlib;

namespace utduilib
{
    /// <summary>
    /// Shows the registered user name and password and changes the password with the web service.
    /// </summary>
    public class FormShowUsernameAndPasswordOption : Form
    {
        private Label labelUsername;
        private Label labelPassword;
        private Label labelNewPassword;
        private TextBox textBoxUsername;
        private TextBox textBoxPassword;
        private TextBox textBoxNewPassword;
        private Button buttonChangePassword;
        private Button buttonClose;

        public FormShowUsernameAndPasswordOption()
        {
            InitializeComponent();
            textBoxUsername.Text = Utility.GetUsername();
            textBoxPassword.Text = Utility.GetPassword();
        }

        private void buttonChangePassword_Click(object sender, EventArgs e)
        {
            string newPassword = textBoxNewPassword.Text;
            if (!Utility.ValidatePassword(newPassword))
            {
                // Nothing else happens on a failed check: this method shows no message and leaves
                // the typed text in place.
                return;
            }

            AlmevikWSWrapper almevikWS = new AlmevikWSWrapper();
            // The old password is read from storage again, not from the read-only box, although
            // both hold the same value unless storage changed after the form opened.
            if (almevikWS.ChangePassword(Utility.GetUsername(), Utility.GetPassword(), newPassword))
            {
                // The local copy is replaced only after the service reports success, so a failed
                // call leaves the stored and displayed password unchanged.
                Utility.SetPassword(newPassword);
                textBoxPassword.Text = newPassword;
                textBoxNewPassword.Text = string.Empty;
                MessageBox.Show("Your password is changed.", Constants.AccountInfoTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("Changing the password failed. Please try again later.", Constants.AccountInfoTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.labelUsername = new System.Windows.Forms.Label();
            this.labelPassword = new System.Windows.Forms.Label();
            this.labelNewPassword = new System.Windows.Forms.Label();
            this.textBoxUsername = new System.Windows.Forms.TextBox();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.textBoxNewPassword = new System.Windows.Forms.TextBox();
            this.buttonChangePassword = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelUsername
            // 
            this.labelUsername.Location = new System.Drawing.Point(12, 15);
            this.labelUsername.Name = "labelUsername";
            this.labelUsername.Size = new System.Drawing.Size(90, 20);
            this.labelUsername.Text = "User name:";
            // 
            // textBoxUsername
            // 
            this.textBoxUsername.Location = new System.Drawing.Point(108, 12);
            this.textBoxUsername.Name = "textBoxUsername";
            this.textBoxUsername.ReadOnly = true;
            this.textBoxUsername.Size = new System.Drawing.Size(180, 20);
            this.textBoxUsername.TabIndex = 0;
            // 
            // labelPassword
            // 
            this.labelPassword.Location = new System.Drawing.Point(12, 45);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new System.Drawing.Size(90, 20);
            this.labelPassword.Text = "Password:";
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Location = new System.Drawing.Point(108, 42);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.ReadOnly = true;
            this.textBoxPassword.Size = new System.Drawing.Size(180, 20);
            this.textBoxPassword.TabIndex = 1;
            // 
            // labelNewPassword
            // 
            this.labelNewPassword.Location = new System.Drawing.Point(12, 75);
            this.labelNewPassword.Name = "labelNewPassword";
            this.labelNewPassword.Size = new System.Drawing.Size(90, 20);
            this.labelNewPassword.Text = "New Password:";
            // 
            // textBoxNewPassword
            // 
            this.textBoxNewPassword.Location = new System.Drawing.Point(108, 72);
            this.textBoxNewPassword.Name = "textBoxNewPassword";
            this.textBoxNewPassword.Size = new System.Drawing.Size(180, 20);
            this.textBoxNewPassword.TabIndex = 2;
            // 
            // buttonChangePassword
            // 
            this.buttonChangePassword.Location = new System.Drawing.Point(108, 104);
            this.buttonChangePassword.Name = "buttonChangePassword";
            this.buttonChangePassword.Size = new System.Drawing.Size(100, 23);
            this.buttonChangePassword.TabIndex = 3;
            this.buttonChangePassword.Text = "Change Password";
            this.buttonChangePassword.Click += new System.EventHandler(this.buttonChangePassword_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(213, 104);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 4;
            this.buttonClose.Text = "Close";
            // 
            // FormShowUsernameAndPasswordOption
            // 
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(300, 139);
            this.Controls.Add(this.labelUsername);
            this.Controls.Add(this.textBoxUsername);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.textBoxPassword);
            this.Controls.Add(this.labelNewPassword);
            this.Controls.Add(this.textBoxNewPassword);
            this.Controls.Add(this.buttonChangePassword);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormShowUsernameAndPasswordOption";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "My Account at Almevik.com";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
