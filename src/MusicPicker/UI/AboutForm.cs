/*
 * Shows an about dialog with the product version, a logo and three links that each hand a web or
 * mail address to the shell. The constructor requires a Core and keeps it in a field. It then
 * builds the designer controls and sets the logo image. The version label is filled from the
 * application's product version when the form loads.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using MusicPicker.Logic;
using MusicPicker.Properties;

namespace MusicPicker.UI
{
    /// <summary>
    /// Form for showing product/company details.
    /// </summary>
    internal partial class AboutForm : Form
    {
        #region Private Fields

        Core core;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor of AboutForm.
        /// </summary>
        /// <param name="core">Core.</param>
        public AboutForm(Core core)
        {
            if (core == null)
            {
                throw new ArgumentNullException("core");
            }

            this.core = core;

            InitializeComponent();

            // This must come after InitializeComponent, because pictureBox is created there and is
            // null before that call.
            pictureBox.Image = Resources.Mp_Logo_128_180;
        }

        #endregion

        #region Events

        /// <summary>
        /// Once the form is loaded, this method fills the UI fields.
        /// </summary>
        /// <param name="sender">Object that has raised the event.</param>
        /// <param name="e">Data for the event.</param>
        private void AboutForm_Load(object sender, EventArgs e)
        {
            // The "Version:" prefix is fixed text, not looked up by language.
            lblProductVersion.Text = string.Format("Version: {0}", Application.ProductVersion);
        }

        /// <summary>
        /// Opens the author's web page.
        /// </summary>
        /// <param name="sender">Object that has raised the event.</param>
        /// <param name="e">Data for the event.</param>
        private void linkWelmeraWeb_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Any exception from Process.Start, such as a missing default browser, is ignored, so
            // a failed click leaves the dialog as it was.
            try
            {
                Core.OpenWithShell("http://www.author.example");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens a dialog for sending an email.
        /// </summary>
        /// <param name="sender">Object that has raised the event.</param>
        /// <param name="e">Data for the event.</param>
        private void linkWelmeraEmail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Mail link failures are ignored in the same way.
            try
            {
                Core.OpenWithShell("mailto:contact@author.example");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens VisualPharm web page.
        /// </summary>
        /// <param name="sender">Object that has raised the event.</param>
        /// <param name="e">Data for the event.</param>
        private void linkVisualPharm_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The third link follows the same pattern: any failure to open it is swallowed.
            try
            {
                Core.OpenWithShell("http://www.visualpharm.com/");
            }
            catch
            {
            }
        }

        #endregion
    }
}
