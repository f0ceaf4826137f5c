using System;
using System.Diagnostics;
using System.Windows.Forms;

using MusicPicker.Properties;
using System.ComponentModel;

/// <summary>
/// <see cref="Form"/> to show about box.
/// </summary>
internal sealed class AboutForm : Form
{
    #region Fields

    private Settings2 settings;

    private Button okButton;
    private Label lblName;
    private Label lblProdVer;
    private Label lblCopyRight;
    private LinkLabel linkCodeproject;
    private LinkLabel linkProjectHomepage;
    private LinkLabel linkSourceForge;
    private LinkLabel linkIcon8;
    private PictureBox picLogo;
    private Label lblSection1;
    private Label lblSection2;
    private LinkLabel linkGitHub;
    private Label label1;

    private IContainer components = null;

    #endregion // Fields

    #region Ctors + Dtor

    /// <summary>
    /// Initializes a new instance of the <see cref="AboutForm"/> class.
    /// </summary>
    /// <param name="settings"><see cref="Settings2"/> to use.</param>
    /// <exception cref="ArgumentNullException"><paramref name="settings"/> 
    /// is null
    /// </exception>
    public AboutForm( Settings2 settings )
    {
        if ( settings == null ) { throw new ArgumentNullException( "settings" ); }

        this.settings = settings;
        InitializeComponent();
        this.picLogo.Image = Resources2.GetExeIcon();

    }

    #endregion // Ctors + Dtor

    #region Methods

    protected override void Dispose( bool disposing )
    {
        if ( disposing && ( components != null ) )
        {
            components.Dispose();
        }
        base.Dispose( disposing );
    }

    /// <summary>
    /// Handles the Load event of the form.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="EventArgs"/> instance 
    /// containing the event data.
    /// </param>
    private void AboutForm_Load( object sender, EventArgs e )
    {
        this.lblProdVer.Text = string.Format( MusicPickerRes.AboutFormLabelProductVersion,
                                              System.Windows.Forms.Application.ProductVersion );
    }

    /// <summary>
    /// Handles the LinkClicked event of the linkProjectHomepage control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="LinkLabelLinkClickedEventArgs"/> 
    /// instance containing the event data.
    /// </param>
    private void linkProjectHomepage_LinkClicked( object sender, 
                                                  LinkLabelLinkClickedEventArgs e )
    {
        try
        {
            Process.Start( MusicPickerRes.AboutFormUrlProjectHomepage );
        }
        catch
        { }
    }

    /// <summary>
    /// Handles the LinkClicked event of the linkSourceForge control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="LinkLabelLinkClickedEventArgs"/>
    /// instance containing the event data.
    /// </param>
    private void linkSourceForge_LinkClicked( object sender, 
                                              LinkLabelLinkClickedEventArgs e )
    {
        try
        {
            Process.Start( MusicPickerRes.AboutFormUrlSourceForge );
        }
        catch
        { }
    }

    /// <summary>
    /// Handles the LinkClicked event of the linkCodeproject control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="LinkLabelLinkClickedEventArgs"/> 
    /// instance containing the event data.
    /// </param>
    private void linkCodeproject_LinkClicked( object sender, 
                                              LinkLabelLinkClickedEventArgs e )
    {
        try
        {
            Process.Start( MusicPickerRes.AboutFormUrlCodeProject );
        }
        catch
        { }
    }
    /// <summary>
    /// Handles the LinkClicked event of the linkIcon8 control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="LinkLabelLinkClickedEventArgs"/> instance containing the event data.</param>
    private void linkIcon8_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
    {
        try
        {
            Process.Start( MusicPickerRes.AboutFormUrlIcon8 );
        }
        catch
        { }
    }

    /// <summary>
    /// Handles the LinkClicked event of the linkGitHub control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="LinkLabelLinkClickedEventArgs"/> instance containing the event data.</param>
    private void linkGitHub_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
    {
        try
        {
            Process.Start( MusicPickerRes.AboutFormUrlGitHub );
        }
        catch
        { }
    }
    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
        this.okButton = new System.Windows.Forms.Button();
        this.lblName = new System.Windows.Forms.Label();
        this.lblProdVer = new System.Windows.Forms.Label();
        this.lblCopyRight = new System.Windows.Forms.Label();
        this.linkCodeproject = new System.Windows.Forms.LinkLabel();
        this.linkProjectHomepage = new System.Windows.Forms.LinkLabel();
        this.linkSourceForge = new System.Windows.Forms.LinkLabel();
        this.linkIcon8 = new System.Windows.Forms.LinkLabel();
        this.lblSection1 = new System.Windows.Forms.Label();
        this.picLogo = new System.Windows.Forms.PictureBox();
        this.lblSection2 = new System.Windows.Forms.Label();
        this.linkGitHub = new System.Windows.Forms.LinkLabel();
        this.label1 = new System.Windows.Forms.Label();
        ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
        this.SuspendLayout();
        resources.ApplyResources( this.okButton, "okButton" );
        this.okButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.okButton.Name = "okButton";
        this.okButton.UseVisualStyleBackColor = true;
        // 
        // lblName
        // 
        resources.ApplyResources( this.lblName, "lblName" );
        this.lblName.Name = "lblName";
        // 
        // lblProdVer
        // 
        resources.ApplyResources( this.lblProdVer, "lblProdVer" );
        this.lblProdVer.Name = "lblProdVer";
        // 
        // lblCopyRight
        // 
        resources.ApplyResources( this.lblCopyRight, "lblCopyRight" );
        this.lblCopyRight.Name = "lblCopyRight";
        this.lblCopyRight.UseMnemonic = false;
        // 
        // linkCodeproject
        // 
        resources.ApplyResources( this.linkCodeproject, "linkCodeproject" );
        this.linkCodeproject.Name = "linkCodeproject";
        this.linkCodeproject.TabStop = true;
        this.linkCodeproject.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler( this.linkSourceForge_LinkClicked );
        // 
        // linkProjectHomepage
        // 
        resources.ApplyResources( this.linkProjectHomepage, "linkProjectHomepage" );
        this.linkProjectHomepage.Name = "linkProjectHomepage";
        this.linkProjectHomepage.TabStop = true;
        this.linkProjectHomepage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler( this.linkProjectHomepage_LinkClicked );
        // 
        // linkSourceForge
        // 
        resources.ApplyResources( this.linkSourceForge, "linkSourceForge" );
        this.linkSourceForge.Name = "linkSourceForge";
        this.linkSourceForge.TabStop = true;
        this.linkSourceForge.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler( this.linkCodeproject_LinkClicked );
        // 
        // linkIcon8
        // 
        resources.ApplyResources( this.linkIcon8, "linkIcon8" );
        this.linkIcon8.Name = "linkIcon8";
        this.linkIcon8.TabStop = true;
        this.linkIcon8.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler( this.linkIcon8_LinkClicked );
        // 
        // lblSection1
        // 
        resources.ApplyResources( this.lblSection1, "lblSection1" );
        this.lblSection1.Name = "lblSection1";
        // 
        // picLogo
        // 
        resources.ApplyResources( this.picLogo, "picLogo" );
        this.picLogo.Name = "picLogo";
        this.picLogo.TabStop = false;
        // 
        // lblSection2
        // 
        resources.ApplyResources( this.lblSection2, "lblSection2" );
        this.lblSection2.Name = "lblSection2";
        // 
        // linkGitHub
        // 
        resources.ApplyResources(this.linkGitHub, "linkGitHub");
        this.linkGitHub.Name = "linkGitHub";
        this.linkGitHub.TabStop = true;
        this.linkGitHub.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkGitHub_LinkClicked);
        // 
        // label1
        // 
        resources.ApplyResources( this.label1, "label1" );
        this.label1.Name = "label1";
        // 
        // AboutForm
        // 
        this.AcceptButton = this.okButton;
        resources.ApplyResources( this, "$this" );
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.okButton;
        this.Controls.Add( this.label1 );
        this.Controls.Add( this.linkGitHub );
        this.Controls.Add( this.lblSection2 );
        this.Controls.Add( this.lblSection1 );
        this.Controls.Add( this.picLogo );
        this.Controls.Add( this.linkIcon8 );
        this.Controls.Add( this.linkSourceForge );
        this.Controls.Add( this.linkProjectHomepage );
        this.Controls.Add( this.linkCodeproject );
        this.Controls.Add( this.lblCopyRight );
        this.Controls.Add( this.lblProdVer );
        this.Controls.Add( this.lblName );
        this.Controls.Add( this.okButton );
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "AboutForm";
        this.Load += new System.EventHandler( this.AboutForm_Load );
        ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
        this.ResumeLayout( false );
        this.PerformLayout();

    }

    #endregion Component Designer generated code

    #endregion // Methods
}   // class AboutForm
