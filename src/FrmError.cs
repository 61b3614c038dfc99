/*
 * Error dialog whose message, details and title properties read and write its text boxes and
 * caption directly, with no separate copy kept. The details box and its label start hidden; the
 * link toggles them and resizes the form to fit.
 */
using System;
using System.Windows.Forms;

namespace VisitorManagementSystem
{
    public partial class FrmError : Form
    {
        public FrmError()
        {
            InitializeComponent();
        }

        public string ErrorMessage
        {
            get { return txtMessage.Text; }
            set { txtMessage.Text = value; }
        }

        public string ErrorDetails
        {
            get { return txtDetails.Text; }
            set { txtDetails.Text = value; }
        }

        public string ErrorTitle
        {
            get { return this.Text; }
            set { this.Text = value; }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void lnkBtnDetails_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Both controls flip together, so the label and the box are always both shown or both
            // hidden.
            txtDetails.Visible = !txtDetails.Visible;
            lblDetail.Visible = txtDetails.Visible;
            if (txtDetails.Visible)
            {
                lnkBtnDetails.Text = "Hide Details";
                // Expanded height is 367, leaving room for the details box, which starts at y 110
                // and is 176 high.
                this.Height = 157 + 210;//original = 157 //210
            }
            else
            {
                lnkBtnDetails.Text = "Show Details";
                this.Height = 157;
            }
        }
    }
}
