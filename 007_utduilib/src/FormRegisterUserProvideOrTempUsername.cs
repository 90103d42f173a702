/*
 * Registration dialog offering two paths: a chosen name with email, or a temporary name. Both
 * paths use the password already stored. OK runs the chosen path and closes the dialog only if
 * that path returns true; on failure a message may show and the dialog stays open. On success the
 * registered flag is stored.
 */
using System;
using System.Windows.Forms;
using utdlib;
using wswlib;

namespace utduilib
{
    /// <summary>
    /// Registers the user with the web service, either under a chosen user name and email or
    /// under a temporary name. The password is the one that RegistryCurrentUserWrapper.Init
    /// generated and stored.
    /// </summary>
    public class FormRegisterUserProvideOrTempUsername : Form
    {
        private RadioButton radioButtonProvideUsername;
        private RadioButton radioButtonTempUsername;
        private Label labelUsername;
        private Label labelEmail;
        private TextBox textBoxUsername;
        private TextBox textBoxEmail;
        private Button buttonOK;
        private Button buttonCancel;

        public FormRegisterUserProvideOrTempUsername()
        {
            InitializeComponent();
        }

        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons call this handler, and it reads only the first one, so the two
            // boxes end up enabled just for the own-name choice whichever event fires first.
            textBoxUsername.Enabled = radioButtonProvideUsername.Checked;
            textBoxEmail.Enabled = radioButtonProvideUsername.Checked;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // OK has no DialogResult in the designer, so a false result leaves the dialog open for
            // another try.
            bool registered = radioButtonProvideUsername.Checked ? RegisterProvidedUsername() : RegisterTempUsername();
            if (registered)
            {
                // The flag is set only after a path succeeds, so cancelling or failing leaves it
                // unset.
                Utility.SetIsRegisterUserProvideOrTempUsername(true);
                this.DialogResult = DialogResult.OK;
                Close();
            }
        }

        private bool RegisterProvidedUsername()
        {
            string username = textBoxUsername.Text.Trim();
            string email = textBoxEmail.Text.Trim();
            // An invalid name returns false here with no message box shown by this method.
            if (!Utility.ValidateUsername(username))
            {
                return false;
            }
            if (!Email.ValidateAddress(email, true))
            {
                MessageBox.Show("Invalid Email address", "Invalid Email", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            AlmevikWSWrapper almevikWS = new AlmevikWSWrapper();
            // Availability is checked before any account is changed, so a taken name changes
            // nothing on the server.
            if (!almevikWS.IsUsernameAvailable(username))
            {
                MessageBox.Show(string.Format("The username {0} is taken. Please choose another one.", username), "Username Taken", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            string password = Utility.GetPassword();
            string currentUsername = Utility.GetUsername();
            // A stored temporary account is renamed to the chosen name rather than replaced, so
            // the account keeps its password. Any other case, including no stored name, creates a
            // new user.
            if (!string.IsNullOrEmpty(currentUsername) && Utility.IsTempAccountUsername(currentUsername))
            {
                if (!almevikWS.MigrateTempUser(currentUsername, username))
                {
                    MessageBox.Show("Registration failed. Please try again later.", Constants.AccountInfoTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            else
            {
                string error;
                // A null result means failure, and error then holds the text shown to the user.
                if (almevikWS.CreateUser(username, password, email, out error) == null)
                {
                    MessageBox.Show(string.Format("Registration failed. {0}", error), Constants.AccountInfoTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            // The name is stored only after the server accepted it. The confirmation email's
            // result is not checked, so registration counts as done either way.
            Utility.SetUsername(username);
            almevikWS.EmailConfirmationForWinApp(username, password, email);
            return true;
        }

        private bool RegisterTempUsername()
        {
            string currentUsername = Utility.GetUsername();
            // An existing temporary account is kept as is, with no server call, and the dialog
            // still counts this as success.
            if (!string.IsNullOrEmpty(currentUsername) && Utility.IsTempAccountUsername(currentUsername))
            {
                return true;
            }

            string username = Utility.CreateTempAccountUsername();
            string error;
            AlmevikWSWrapper almevikWS = new AlmevikWSWrapper();
            // Created with an empty email, since the temporary path asks for none.
            if (almevikWS.CreateUser(username, Utility.GetPassword(), string.Empty, out error) == null)
            {
                MessageBox.Show(string.Format("Registration failed. {0}", error), Constants.AccountInfoTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            Utility.SetUsername(username);
            return true;
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.radioButtonProvideUsername = new System.Windows.Forms.RadioButton();
            this.radioButtonTempUsername = new System.Windows.Forms.RadioButton();
            this.labelUsername = new System.Windows.Forms.Label();
            this.labelEmail = new System.Windows.Forms.Label();
            this.textBoxUsername = new System.Windows.Forms.TextBox();
            this.textBoxEmail = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // radioButtonProvideUsername
            // 
            this.radioButtonProvideUsername.Checked = true;
            this.radioButtonProvideUsername.Location = new System.Drawing.Point(12, 12);
            this.radioButtonProvideUsername.Name = "radioButtonProvideUsername";
            this.radioButtonProvideUsername.Size = new System.Drawing.Size(300, 20);
            this.radioButtonProvideUsername.TabIndex = 0;
            this.radioButtonProvideUsername.Text = "Register with my own user name";
            this.radioButtonProvideUsername.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // labelUsername
            // 
            this.labelUsername.Location = new System.Drawing.Point(30, 40);
            this.labelUsername.Name = "labelUsername";
            this.labelUsername.Size = new System.Drawing.Size(80, 20);
            this.labelUsername.Text = "User name:";
            // 
            // textBoxUsername
            // 
            this.textBoxUsername.Location = new System.Drawing.Point(116, 37);
            this.textBoxUsername.Name = "textBoxUsername";
            this.textBoxUsername.Size = new System.Drawing.Size(196, 20);
            this.textBoxUsername.TabIndex = 1;
            // 
            // labelEmail
            // 
            this.labelEmail.Location = new System.Drawing.Point(30, 68);
            this.labelEmail.Name = "labelEmail";
            this.labelEmail.Size = new System.Drawing.Size(80, 20);
            this.labelEmail.Text = "Email:";
            // 
            // textBoxEmail
            // 
            this.textBoxEmail.Location = new System.Drawing.Point(116, 65);
            this.textBoxEmail.Name = "textBoxEmail";
            this.textBoxEmail.Size = new System.Drawing.Size(196, 20);
            this.textBoxEmail.TabIndex = 2;
            // 
            // radioButtonTempUsername
            // 
            this.radioButtonTempUsername.Location = new System.Drawing.Point(12, 96);
            this.radioButtonTempUsername.Name = "radioButtonTempUsername";
            this.radioButtonTempUsername.Size = new System.Drawing.Size(300, 20);
            this.radioButtonTempUsername.TabIndex = 3;
            this.radioButtonTempUsername.Text = "Register later, use a temporary user name for now";
            this.radioButtonTempUsername.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(156, 128);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(237, 128);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Cancel";
            // 
            // FormRegisterUserProvideOrTempUsername
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(324, 163);
            this.Controls.Add(this.radioButtonProvideUsername);
            this.Controls.Add(this.labelUsername);
            this.Controls.Add(this.textBoxUsername);
            this.Controls.Add(this.labelEmail);
            this.Controls.Add(this.textBoxEmail);
            this.Controls.Add(this.radioButtonTempUsername);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormRegisterUserProvideOrTempUsername";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "My Account at Almevik.com";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
