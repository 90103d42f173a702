/*
 * A fixed-size settings dialog for a folder path and two boolean download options. Its three
 * public properties read and write the controls directly, so a caller fills them before showing
 * the form and reads them afterwards. Enter triggers OK, which writes all three values to
 * utdlib.Options, sets DialogResult.OK and closes. Escape or Cancel closes without saving, because
 * buttonCancel carries DialogResult.Cancel and is the form's CancelButton.
 */
using System;
using System.Windows.Forms;
using utdlib;

namespace utduilib
{
    /// <summary>
    /// Shows and edits the download folder and the download options; OK saves them through
    /// utdlib.Options.
    /// </summary>
    public class FormSettings : Form
    {
        private Label labelMyDownloadFolder;
        private TextBox textBoxMyDownloadFolder;
        private Button buttonBrowse;
        private CheckBox checkBoxIsAppendVideoId;
        private CheckBox checkBoxIsHighQualityVideo;
        private Button buttonOK;
        private Button buttonCancel;

        public FormSettings()
        {
            InitializeComponent();
        }

        public string MyDownloadFolder
        {
            // The getter trims and the setter stores the value as given, so a path typed with
            // surrounding spaces reaches both the folder dialog and Options trimmed.
            get { return textBoxMyDownloadFolder.Text.Trim(); }
            set { textBoxMyDownloadFolder.Text = value; }
        }

        public bool IsAppendVideoId
        {
            get { return checkBoxIsAppendVideoId.Checked; }
            set { checkBoxIsAppendVideoId.Checked = value; }
        }

        public bool IsHighQualityVideo
        {
            get { return checkBoxIsHighQualityVideo.Checked; }
            set { checkBoxIsHighQualityVideo.Checked = value; }
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            // The dialog opens at the current trimmed text, and the text box changes only when the
            // user confirms with OK.
            dialog.SelectedPath = MyDownloadFolder;
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                MyDownloadFolder = dialog.SelectedPath;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            Options.SetMyDownloadRootFolder(MyDownloadFolder);
            Options.SetIsAppendVideoId(IsAppendVideoId);
            Options.SetIsHighQualityVideo(IsHighQualityVideo);
            this.DialogResult = DialogResult.OK;
            Close();
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.labelMyDownloadFolder = new System.Windows.Forms.Label();
            this.textBoxMyDownloadFolder = new System.Windows.Forms.TextBox();
            this.buttonBrowse = new System.Windows.Forms.Button();
            this.checkBoxIsAppendVideoId = new System.Windows.Forms.CheckBox();
            this.checkBoxIsHighQualityVideo = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelMyDownloadFolder
            // 
            this.labelMyDownloadFolder.Location = new System.Drawing.Point(12, 12);
            this.labelMyDownloadFolder.Name = "labelMyDownloadFolder";
            this.labelMyDownloadFolder.Size = new System.Drawing.Size(300, 18);
            this.labelMyDownloadFolder.Text = "My YouTube folder is made in this folder:";
            // 
            // textBoxMyDownloadFolder
            // 
            this.textBoxMyDownloadFolder.Location = new System.Drawing.Point(12, 33);
            this.textBoxMyDownloadFolder.Name = "textBoxMyDownloadFolder";
            this.textBoxMyDownloadFolder.Size = new System.Drawing.Size(300, 20);
            this.textBoxMyDownloadFolder.TabIndex = 0;
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.Location = new System.Drawing.Point(318, 31);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new System.Drawing.Size(75, 23);
            this.buttonBrowse.TabIndex = 1;
            this.buttonBrowse.Text = "Browse...";
            this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
            // 
            // checkBoxIsAppendVideoId
            // 
            this.checkBoxIsAppendVideoId.Location = new System.Drawing.Point(12, 63);
            this.checkBoxIsAppendVideoId.Name = "checkBoxIsAppendVideoId";
            this.checkBoxIsAppendVideoId.Size = new System.Drawing.Size(300, 20);
            this.checkBoxIsAppendVideoId.TabIndex = 2;
            this.checkBoxIsAppendVideoId.Text = "Append the video id to the file names";
            // 
            // checkBoxIsHighQualityVideo
            // 
            this.checkBoxIsHighQualityVideo.Location = new System.Drawing.Point(12, 88);
            this.checkBoxIsHighQualityVideo.Name = "checkBoxIsHighQualityVideo";
            this.checkBoxIsHighQualityVideo.Size = new System.Drawing.Size(300, 20);
            this.checkBoxIsHighQualityVideo.TabIndex = 3;
            this.checkBoxIsHighQualityVideo.Text = "Download high quality videos when there are";
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(237, 120);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(318, 120);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Cancel";
            // 
            // FormSettings
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(405, 155);
            this.Controls.Add(this.labelMyDownloadFolder);
            this.Controls.Add(this.textBoxMyDownloadFolder);
            this.Controls.Add(this.buttonBrowse);
            this.Controls.Add(this.checkBoxIsAppendVideoId);
            this.Controls.Add(this.checkBoxIsHighQualityVideo);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Settings";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
