/*
 * Drives the exhibitor screen. A timer polls the contactless reader, and when a card newly arrives
 * the form checks its flag block, copies each field block into the read-only boxes, and fills the
 * inquiry box from the workbook. Save updates the workbook row matching the ID, names and
 * location, or inserts one, then refreshes the grid. Load must run first because it sets
 * Database.dbNameExcel and DBTableName, which every later workbook call reads.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace VisitorManagementSystem
{
    /// <summary>
    /// The Exhibitor module: reads a visitor's card when it arrives on the reader, shows the
    /// details, and saves them with an inquiry to the Excel workbook.
    /// </summary>
    public partial class FrmExhibitor : Form
    {
        public FrmExhibitor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The read-only boxes in the order of Common.CardFieldBlocks after the flag.
        /// </summary>
        private TextBox[] FuncCardBoxes()
        {
            // FuncReadCard reads block i+1 of Common.CardFieldBlocks into box i, so reordering
            // this array puts card data into the wrong boxes.
            return new TextBox[] { txtParticipantID, txtCompanyName, txtFName, txtLName, txtPosition, txtEmailAdd,
                                   txtLocation, txtCompanyWebsite, txtDateTimeAdded, txtTelephoneFaxNumber };
        }

        private void FuncClearFields()
        {
            foreach (TextBox txtBox in FuncCardBoxes())
                txtBox.Clear();
            // The inquiry box is not in FuncCardBoxes, so it is cleared on its own.
            txtInquiry.Clear();
        }

        private void FuncRefreshList()
        {
            DataSet ds = Database.GetAllRowExcel(Database.dbNameExcel);
            // If the workbook read returns null or no tables, the grid keeps its previous rows.
            if (ds != null && ds.Tables.Count > 0)
                dgvVisitors.DataSource = ds.Tables[0];
        }

        /// <summary>
        /// Reads the card on the reader; a card without the flag is refused and the boxes cleared.
        /// </summary>
        private void FuncReadCard()
        {
            string flag, value, inquiry;
            // The flag is read only after a successful connection. If either step fails, the error
            // sound plays and the boxes keep their earlier contents.
            if (!Common.FuncConnectToCard() || !Common.FuncReadField(Common.FLAG_BLOCK_ADD, out flag))
            {
                Common.FuncPlayError();
                return;
            }
            if (flag != Common.FlagString)
            {
                Common.FuncShowInfoMsg("This card is not registered.", "Read Card");
                Common.FuncPlayError();
                FuncClearFields();
                return;
            }

            TextBox[] boxes = FuncCardBoxes();
            for (int i = 0; i < boxes.Length; i++)
            {
                // Index 0 of CardFieldBlocks is the flag block, hence the +1. A failed read
                // returns here, skipping the inquiry lookup and the OK sound.
                if (!Common.FuncReadField(Common.CardFieldBlocks[i + 1], out value))
                {
                    Common.FuncPlayError();
                    return;
                }
                boxes[i].Text = value;
            }
            // The inquiry is found by the same four values that btnSave_Click uses to find an
            // existing row.
            Database.ReadInquiryExcel(txtParticipantID.Text, txtFName.Text, txtLName.Text, txtLocation.Text, out inquiry);
            txtInquiry.Text = inquiry;
            Common.FuncPlayOk();
        }

        #region Form Events
        private void FrmExhibitor_Load(object sender, EventArgs e)
        {
            // A new settings object is built on each load, and FrmExhibitor_FormClosing saves it.
            MyAppSettings.ExhibitorModSettings = new ExhibitorModSettings();
            this.Text = MyAppSettings.ExhibitorModSettings.WinTitle;
            Database.dbNameExcel = Path.Combine(Application.StartupPath, MyAppSettings.ExhibitorModSettings.dbName);
            Database.DBTableName = MyAppSettings.ExhibitorModSettings.dbTableName;
            Common.FuncShowTopLogo(picLogo, MyAppSettings.ExhibitorModSettings.TopLogo);
            Common.FuncSelectReader();
            FuncRefreshList();
        }

        private void FrmExhibitor_VisibleChanged(object sender, EventArgs e)
        {
            // The reader is polled only while the form is shown.
            tmrCardPresence.Enabled = this.Visible;
        }

        private void FrmExhibitor_FormClosing(object sender, FormClosingEventArgs e)
        {
            MyAppSettings.ExhibitorModSettings.Save();
        }

        private void tmrCardPresence_Tick(object sender, EventArgs e)
        {
            // The previous state is kept so that a card is read once when it arrives, not on every
            // tick while it stays on the reader. Lifting the card and placing it again triggers a
            // new read.
            bool wasPresent = Common.ContactlessCardPresent;
            Common.ContactlessCardPresent = Common.FuncChkContactlessCardPresent();
            lblStatus.Text = Common.ContactlessCardPresent ? "Card on the reader." : "No card on the reader.";
            if (Common.ContactlessCardPresent && !wasPresent)
                FuncReadCard();
        }

        private void picLogo_Click(object sender, EventArgs e)
        {
            Common.OpenLink(MyAppSettings.ExhibitorModSettings.LogoLink);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // An empty ID means no flagged card has been read since the boxes were last cleared.
            if (txtParticipantID.Text == string.Empty)
            {
                Common.FuncShowInfoMsg("Please place a visitor's card on the reader first.", "Save");
                return;
            }
            bool saved;
            // The existence check runs first, so a missing workbook skips the lookup and goes
            // straight to insert.
            if (File.Exists(Database.dbNameExcel) && Database.CheckIfExistExcelSameID(txtParticipantID.Text, txtFName.Text, txtLName.Text, txtLocation.Text, Database.dbNameExcel))
                saved = Database.UpdateDataExcel(txtParticipantID.Text, txtCompanyName.Text, txtFName.Text, txtLName.Text, txtPosition.Text,
                                                 txtTelephoneFaxNumber.Text, txtEmailAdd.Text, txtLocation.Text, txtCompanyWebsite.Text, txtInquiry.Text);
            else
                saved = Database.InsertDataExcel(txtParticipantID.Text, txtCompanyName.Text, txtFName.Text, txtLName.Text, txtPosition.Text,
                                                 txtTelephoneFaxNumber.Text, txtEmailAdd.Text, txtLocation.Text, txtCompanyWebsite.Text,
                                                 txtInquiry.Text, Database.dbNameExcel, true);
            if (saved)
            {
                FuncRefreshList();
                Common.FuncPlayOk();
            }
            else
                Common.FuncPlayError();
        }

        private void btnSwitchModule_Click(object sender, EventArgs e)
        {
            Common.FuncSwitchModule(this);
        }
        #endregion
    }
}
