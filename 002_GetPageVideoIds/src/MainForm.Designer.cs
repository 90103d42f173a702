namespace GetPageVideoIds
{
  partial class MainForm
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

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

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.browserYoutube = new System.Windows.Forms.WebBrowser();
      this.SuspendLayout();
      // 
      // browserYoutube
      // 
      this.browserYoutube.Dock = System.Windows.Forms.DockStyle.Fill;
      this.browserYoutube.Location = new System.Drawing.Point(0, 0);
      this.browserYoutube.MinimumSize = new System.Drawing.Size(20, 20);
      this.browserYoutube.Name = "browserYoutube";
      this.browserYoutube.ScriptErrorsSuppressed = true;
      this.browserYoutube.Size = new System.Drawing.Size(314, 260);
      this.browserYoutube.TabIndex = 0;
      this.browserYoutube.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.browserYoutube_DocumentCompleted);
      // 
      // MainForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(314, 260);
      this.Controls.Add(this.browserYoutube);
      this.Name = "MainForm";
      this.ShowInTaskbar = false;
      this.Text = "Form1";
      this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
      this.Load += new System.EventHandler(this.MainForm_Load);
      this.ResumeLayout(false);

    }

    #endregion
  }
}
