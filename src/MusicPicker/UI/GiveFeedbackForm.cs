/*
 * Shows a fixed-size feedback dialog. Its link asks the shell to open a new mail message whose
 * subject carries the running product version.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using MusicPicker.Logic;

namespace MusicPicker.UI
{
    /// <summary>
    /// Form for giving a feedback.
    /// </summary>
    internal partial class GiveFeedbackForm : Form
    {
        #region Constructor

        /// <summary>
        /// Constructor of GiveFeedbackForm.
        /// </summary>
        public GiveFeedbackForm()
        {
            InitializeComponent();
        }

        #endregion

        #region Events

        /// <summary>
        /// Shows an email send dialog when the email link label was clicked.
        /// </summary>
        /// <param name="sender">Object that has raised the event.</param>
        /// <param name="e">Data for the event.</param>
        private void lnkEmail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Any exception from Process.Start, for example when no program handles mailto links,
            // is swallowed. A click that cannot open mail then does nothing.
            try
            {
                string url = string.Format("mailto:contact@author.example?subject=Feedback Music Picker v{0} (Windows)",
                    Application.ProductVersion);

                Core.OpenWithShell(url);
            }
            catch
            {
            }
        }

        #endregion
    }
}
