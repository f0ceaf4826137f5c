namespace MusicPicker.UI
{
    partial class AboutForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
            this.btnClose = new System.Windows.Forms.Button();
            this.lblProductName = new System.Windows.Forms.Label();
            this.lblProductVersion = new System.Windows.Forms.Label();
            this.lblCopyright = new System.Windows.Forms.Label();
            this.linkWelmeraWeb = new System.Windows.Forms.LinkLabel();
            this.linkWelmeraEmail = new System.Windows.Forms.LinkLabel();
            this.lblTechnologyInfo = new System.Windows.Forms.Label();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.lblLogoInfo = new System.Windows.Forms.Label();
            this.linkVisualPharm = new System.Windows.Forms.LinkLabel();
            this.lblIconsInfo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // lblProductName
            // 
            resources.ApplyResources(this.lblProductName, "lblProductName");
            this.lblProductName.Name = "lblProductName";
            // 
            // lblProductVersion
            // 
            resources.ApplyResources(this.lblProductVersion, "lblProductVersion");
            this.lblProductVersion.Name = "lblProductVersion";
            // 
            // lblCopyright
            // 
            resources.ApplyResources(this.lblCopyright, "lblCopyright");
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.UseMnemonic = false;
            // 
            // linkWelmeraWeb
            // 
            resources.ApplyResources(this.linkWelmeraWeb, "linkWelmeraWeb");
            this.linkWelmeraWeb.Name = "linkWelmeraWeb";
            this.linkWelmeraWeb.TabStop = true;
            this.linkWelmeraWeb.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkWelmeraWeb_LinkClicked);
            // 
            // linkWelmeraEmail
            // 
            resources.ApplyResources(this.linkWelmeraEmail, "linkWelmeraEmail");
            this.linkWelmeraEmail.Name = "linkWelmeraEmail";
            this.linkWelmeraEmail.TabStop = true;
            this.linkWelmeraEmail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkWelmeraEmail_LinkClicked);
            // 
            // lblTechnologyInfo
            // 
            resources.ApplyResources(this.lblTechnologyInfo, "lblTechnologyInfo");
            this.lblTechnologyInfo.Name = "lblTechnologyInfo";
            // 
            // pictureBox
            // 
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;
            // 
            // lblLogoInfo
            // 
            resources.ApplyResources(this.lblLogoInfo, "lblLogoInfo");
            this.lblLogoInfo.Name = "lblLogoInfo";
            // 
            // linkVisualPharm
            // 
            resources.ApplyResources(this.linkVisualPharm, "linkVisualPharm");
            this.linkVisualPharm.Name = "linkVisualPharm";
            this.linkVisualPharm.TabStop = true;
            this.linkVisualPharm.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkVisualPharm_LinkClicked);
            // 
            // lblIconsInfo
            // 
            resources.ApplyResources(this.lblIconsInfo, "lblIconsInfo");
            this.lblIconsInfo.Name = "lblIconsInfo";
            // 
            // AboutForm
            // 
            this.AcceptButton = this.btnClose;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.Controls.Add(this.lblIconsInfo);
            this.Controls.Add(this.linkVisualPharm);
            this.Controls.Add(this.lblLogoInfo);
            this.Controls.Add(this.lblTechnologyInfo);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.linkWelmeraEmail);
            this.Controls.Add(this.linkWelmeraWeb);
            this.Controls.Add(this.lblCopyright);
            this.Controls.Add(this.lblProductVersion);
            this.Controls.Add(this.lblProductName);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.Load += new System.EventHandler(this.AboutForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblProductName;
        private System.Windows.Forms.Label lblProductVersion;
        private System.Windows.Forms.Label lblCopyright;
        private System.Windows.Forms.LinkLabel linkWelmeraWeb;
        private System.Windows.Forms.LinkLabel linkWelmeraEmail;
        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.Label lblTechnologyInfo;
        private System.Windows.Forms.Label lblLogoInfo;
        private System.Windows.Forms.LinkLabel linkVisualPharm;
        private System.Windows.Forms.Label lblIconsInfo;
    }
}
