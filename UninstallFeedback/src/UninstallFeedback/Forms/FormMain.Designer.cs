namespace UninstallFeedback.Forms
{
    partial class FormMain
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
            this.components = new System.ComponentModel.Container();
            this.wbWindow = new System.Windows.Forms.WebBrowser();
            this.timerOnSubmitClose = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // wbWindow
            // 
            this.wbWindow.AllowWebBrowserDrop = false;
            this.wbWindow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wbWindow.Location = new System.Drawing.Point(0, 0);
            this.wbWindow.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbWindow.Name = "wbWindow";
            this.wbWindow.ScrollBarsEnabled = false;
            this.wbWindow.Size = new System.Drawing.Size(684, 434);
            this.wbWindow.TabIndex = 0;
            this.wbWindow.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.wbWindow_DocumentCompleted);
            // 
            // timerOnSubmitClose
            // 
            this.timerOnSubmitClose.Interval = 1000;
            this.timerOnSubmitClose.Tick += new System.EventHandler(this.timerOnSubmitClose_Tick);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 434);
            this.Controls.Add(this.wbWindow);
            this.MinimumSize = new System.Drawing.Size(400, 300);
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form Uninstall Reason";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.WebBrowser wbWindow;
        private System.Windows.Forms.Timer timerOnSubmitClose;
    }
}
