/*
 * Shows a message and a running progress bar while a long operation works in the background. The
 * Cancel button only raises CancelButtonClick; the owner stops its work and then closes the form
 * with CloseWithOKState or CloseWithCancelState, which end ShowDialog with that result.
 */
using System;
using System.Windows.Forms;

namespace MusicPicker.UI
{
    /// <summary>
    /// Form for showing the progress of a long operation.
    /// </summary>
    internal partial class ProgressForm : Form
    {
        #region Public Events

        /// <summary>
        /// Occurs when the Cancel button was clicked.
        /// </summary>
        public event EventHandler CancelButtonClick;

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the message above the progress bar.
        /// </summary>
        public string Message
        {
            get { return lblMessage.Text; }
            set { lblMessage.Text = value; }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor of ProgressForm.
        /// </summary>
        public ProgressForm()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Members

        /// <summary>
        /// Closes the form with the result OK.
        /// </summary>
        public void CloseWithOKState()
        {
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Closes the form with the result Cancel.
        /// </summary>
        public void CloseWithCancelState()
        {
            this.DialogResult = DialogResult.Cancel;
        }

        #endregion

        #region Events

        /// <summary>
        /// Passes a click on the Cancel button to <see cref="CancelButtonClick"/>.
        /// </summary>
        /// <param name="sender">Object that has raised the event.</param>
        /// <param name="e">Data for the event.</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (CancelButtonClick != null)
            {
                CancelButtonClick(this, e);
            }
        }

        #endregion
    }
}
