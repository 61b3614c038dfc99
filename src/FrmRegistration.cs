/*
 * Registers a participant in the configured Access database and writes the participant to the card
 * on the reader. Loading the form copies the module settings into Database's static fields,
 * creates the file and its stored queries when the file is absent, selects a reader and fills the
 * grid. While the form is visible, a timer polls the reader and stores the result in
 * Common.ContactlessCardPresent, which Register reads instead of polling. Register validates the
 * fields, asks before adding a duplicate, adds the row to get its ID, then writes the card. The
 * fields are cleared and the grid reloaded only when both steps succeed.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using VisitorManagementSystem.BLL;

namespace VisitorManagementSystem
{
    /// <summary>
    /// The Registration module: adds a participant to the Access database and writes the flag and
    /// the participant's fields to the card on the reader.
    /// </summary>
    public partial class FrmRegistration : Form
    {
        public FrmRegistration()
        {
            InitializeComponent();
        }

        private void FuncClearFields()
        {
            // Controls holds only direct children, so text boxes inside a nested container in
            // grpDetails keep their text.
            foreach (Control cntrl in grpDetails.Controls)
                if (cntrl is TextBox)
                    cntrl.Text = string.Empty;
        }

        private void FuncRefreshList()
        {
            DataSet ds = new ParticipantBLL().GETALLParticipants();
            // A null DataSet leaves the grid showing its previous rows.
            if (ds != null)
                dgvParticipants.DataSource = ds.Tables[0];
        }

        /// <summary>
        /// Names the first field that is missing or not in a valid form, or returns null.
        /// </summary>
        private string FuncInvalidField()
        {
            // Checks run in this order and only the first failure is reported, so an empty first
            // name hides a bad e-mail address. Names are trimmed before the test, while the e-mail
            // and website text is passed as typed.
            if (txtFName.Text.Trim() == string.Empty) return "first name";
            if (txtLName.Text.Trim() == string.Empty) return "last name";
            if (!Common.FuncCheckIfValidEmaillAdd(txtEmailAdd.Text)) return "e-mail address";
            if (!Common.FuncCheckIfValidWebSiteFormat(txtCompanyWebsite.Text)) return "website";
            return null;
        }

        /// <summary>
        /// Writes the flag, the new participant's ID and fields to the card, in Common.CardFieldBlocks order.
        /// </summary>
        private bool FuncWriteCard(int participantID)
        {
            // There are eleven values, so Common.CardFieldBlocks must hold at least eleven blocks.
            // Index 0 is the flag, 1 the ID, 9 the registration time as DateTime.Now.ToString() in
            // the current culture, and 10 the telephone.
            string[] values = { Common.FlagString, participantID.ToString(), txtCompanyName.Text, txtFName.Text, txtLName.Text, txtPosition.Text,
                                txtEmailAdd.Text, txtLocation.Text, txtCompanyWebsite.Text, DateTime.Now.ToString(), txtTelephoneFaxNumber.Text };
            if (!Common.FuncConnectToCard()) return false;
            // The first failed write ends the loop, and blocks already written keep their new
            // values.
            for (int i = 0; i < values.Length; i++)
                if (!Common.FuncWriteField(Common.CardFieldBlocks[i], values[i])) return false;
            return true;
        }

        #region Form Events
        private void FrmRegistration_Load(object sender, EventArgs e)
        {
            MyAppSettings.RegModuleSettings = new RegModSettings();
            this.Text = MyAppSettings.RegModuleSettings.WinTitle;
            // These static fields must be set before any ParticipantBLL call, including
            // FuncRefreshList at the end of this handler.
            Database.DBFileName = MyAppSettings.RegModuleSettings.dbName;
            Database.DBTableName = MyAppSettings.RegModuleSettings.dbTableName;
            Database.DBUsername = MyAppSettings.RegModuleSettings.dbUserName;
            Database.DBPassword = MyAppSettings.RegModuleSettings.dbPassword;
            // GetConnStringACCESS looks for the file beside the executable.
            string dbPath = Path.Combine(Application.StartupPath, Database.DBFileName);
            // Stored queries are created only for a newly created file, and only if creating it
            // succeeded; an existing file is used as it is.
            if (!File.Exists(dbPath) && Database.CreateMSAccessDatabase(dbPath, Database.DBPassword))
                Database.CreateMSAccessSP();
            Common.FuncShowTopLogo(picLogo, MyAppSettings.RegModuleSettings.TopLogo);
            Common.FuncSelectReader();
            FuncRefreshList();
        }

        private void FrmRegistration_VisibleChanged(object sender, EventArgs e)
        {
            // Polling runs only while the form is shown, so the timer stops when the form is
            // hidden.
            tmrCardPresence.Enabled = this.Visible;
        }

        private void FrmRegistration_FormClosing(object sender, FormClosingEventArgs e)
        {
            MyAppSettings.RegModuleSettings.Save();
        }

        private void tmrCardPresence_Tick(object sender, EventArgs e)
        {
            // btnRegister_Click checks this shared flag, so a card placed or removed is seen only
            // after the next tick.
            Common.ContactlessCardPresent = Common.FuncChkContactlessCardPresent();
            lblStatus.Text = Common.ContactlessCardPresent ? "Card on the reader." : "No card on the reader.";
        }

        private void picLogo_Click(object sender, EventArgs e)
        {
            Common.OpenLink(MyAppSettings.RegModuleSettings.LogoLink);
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            string invalidField = FuncInvalidField();
            if (invalidField != null)
            {
                Common.FuncShowInfoMsg("Please enter a valid " + invalidField + ".", "Register");
                return;
            }
            if (!Common.ContactlessCardPresent)
            {
                Common.FuncShowInfoMsg("Please place a card on the reader.", "Register");
                return;
            }

            ParticipantBLL participant = new ParticipantBLL();
            participant.CompanyName = txtCompanyName.Text;
            participant.FirstName = txtFName.Text;
            participant.LastName = txtLName.Text;
            participant.Position = txtPosition.Text;
            participant.TelephoneNum = txtTelephoneFaxNumber.Text;
            participant.EmailAdd = txtEmailAdd.Text;
            participant.Location = txtLocation.Text;
            participant.CompanyWebSite = txtCompanyWebsite.Text;
            // The No button is the default, so pressing Enter at the question cancels.
            if (participant.CHECKIFEXISTParticipants() &&
                MessageBox.Show("Participant is already registered.\r\nRegister again?", "Register", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                return;

            int participantID = participant.ADDParticipants();
            // -1 ends the click with no message here and no card write.
            if (participantID == -1)
                return;
            // By this point the row is already in the database; a failed card write plays the
            // error sound and leaves the fields filled.
            if (!FuncWriteCard(participantID))
            {
                Common.FuncPlayError();
                return;
            }
            Common.FuncPlayOk();
            Common.FuncShowInfoMsg("Participant registered with ID " + participantID + ".", "Register");
            FuncClearFields();
            FuncRefreshList();
        }

        private void btnSwitchModule_Click(object sender, EventArgs e)
        {
            Common.FuncSwitchModule(this);
        }
        #endregion
    }
}
