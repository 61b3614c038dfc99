/*
 * These tests drive the Exhibitor module's form, FrmExhibitor, the way a user would, with UI
 * supplying a new empty card file and removing the Access and Excel files around each test.
 * RegisterCard uses the Registration form to fill the card first, and Rows reads back the grid's
 * bound table after each step. UI.Replace has to run after FrmExhibitor is shown so that the form
 * sees a card arrive and fills its fields. The Dialogs timer answers every question with Yes
 * unless a test resets it to No.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VisitorManagementSystem.Tests
{
    public class ExhibitorTests
    {
        /// <summary>
        /// Registers Ann Lee through the Registration module, which writes her card.
        /// </summary>
        static void RegisterCard()
        {
            // The test waits for the card flag before typing so the form has a card to write to.
            // The form is hidden, not closed, so it stays in Application.OpenForms until
            // UI.Dispose disposes it.
            FrmRegistration registration = new FrmRegistration();
            registration.Show();
            UI.WaitFor(() => Common.ContactlessCardPresent);
            UI.Type(registration, "txtCompanyName", "Northwind");
            UI.Type(registration, "txtFName", "Ann");
            UI.Type(registration, "txtLName", "Lee");
            UI.Type(registration, "txtEmailAdd", "ann@northwind.example");
            UI.Type(registration, "txtLocation", "Manila");
            UI.Type(registration, "txtCompanyWebsite", "www.northwind.com");
            UI.Click(registration, "btnRegister");
            registration.Hide();
        }

        static DataTable Rows(FrmExhibitor form)
        {
            // The cast fails if the grid is bound to anything other than a DataTable.
            return (DataTable)UI.Find<DataGridView>(form, "dgvVisitors").DataSource;
        }

        [Fact]
        public void StartsAgainWithTitleAndSavedRows()
        {
            using (new UI())
            {
                // These static settings point the form at the Excel file that UI deletes, so the
                // row inserted next is the only saved row.
                Database.DBTableName = "Participants";
                Database.dbNameExcel = UI.ExcelFile;
                // The row is written before the form opens, so the first load must show its
                // Inquiry value, Catalogue.
                Database.InsertDataExcel("7", "Northwind", "Ann", "Lee", "", "", "", "Manila", "", "Catalogue", UI.ExcelFile, true);

                FrmExhibitor form = new FrmExhibitor();
                form.Show();
                Assert.Equal("Catalogue", Rows(form).Rows[0]["Inquiry"]);

                // Closing saves the settings; the next start must still read their defaults.
                form.Close();
                form = new FrmExhibitor();
                form.Show();
                Assert.Equal("Visitor Management System - Exhibitor Module", form.Text);
                Assert.Equal("Catalogue", Rows(form).Rows[0]["Inquiry"]);
            }
        }

        [Fact]
        public void RegisteredCardIsReadSavedAndUpdated()
        {
            using (UI ui = new UI())
            {
                RegisterCard();
                FrmExhibitor form = new FrmExhibitor();
                form.Show();
                // The exhibitor form opened after the card was written, so the card is taken off
                // and put back for the form to see it arrive. The wait ends once the form has
                // filled txtFName from the card.
                ui.Replace();
                UI.WaitFor(() => UI.Find<TextBox>(form, "txtFName").Text == "Ann");
                // The ID is 1 because UI deleted the Access file, so this is the first
                // registration.
                Assert.Equal("1", UI.Find<TextBox>(form, "txtParticipantID").Text);
                Assert.Equal("Northwind", UI.Find<TextBox>(form, "txtCompanyName").Text);

                UI.Type(form, "txtInquiry", "Price list");
                UI.Click(form, "btnSave");
                // Single proves that the first save adds exactly one row.
                Assert.Equal("Price list", Rows(form).Rows.Cast<DataRow>().Single()["Inquiry"]);

                // Reading the card again must bring back the inquiry saved in the previous step.
                ui.Replace();
                UI.WaitFor(() => UI.Find<TextBox>(form, "txtInquiry").Text == "Price list");
                UI.Type(form, "txtInquiry", "Samples");
                // Updating the visitor's own row asks nothing, so a No to any question would fail it.
                Dialogs.Reset(DialogResult.No);
                UI.Click(form, "btnSave");
                // Single again: the second save changes the existing row rather than adding one.
                // Location must keep the Manila value from registration.
                DataRow row = Rows(form).Rows.Cast<DataRow>().Single();
                Assert.Equal("Samples", row["Inquiry"]);
                Assert.Equal("Manila", row["Location"]);
            }
        }

        [Fact]
        public void CardWithoutFlagIsRefused()
        {
            using (UI ui = new UI())
            {
                // No card was registered, so the card file is still empty when the form reads it.
                FrmExhibitor form = new FrmExhibitor();
                form.Show();
                UI.WaitFor(() => Dialogs.Seen.Contains("Read Card"));
                UI.Click(form, "btnSave");

                // Only the read error and the save question appear, in that order.
                Assert.Equal(new[] { "Read Card", "Save" }, Dialogs.Seen);
                Assert.Empty(Database.GetAllRowExcel(Database.dbNameExcel).Tables);
            }
        }

        [Fact]
        public void SwitchModuleOpensRegistrationAndRemembersIt()
        {
            using (new UI())
            {
                // The remember flag is stored as false before the form starts, so switching
                // modules must go through the index form.
                IndexSettings saved = new IndexSettings();
                saved.rememberMyAnswer = false;
                saved.Save();
                FrmExhibitor form = new FrmExhibitor();
                form.Show();
                UI.Click(form, "btnSwitchModule");
                Assert.False(form.Visible);
                // UI set FormIndex to null, so this instance was made by the switch.
                FrmIndex index = Common.FormIndex;
                Assert.True(index.Visible);

                UI.Find<CheckBox>(index, "chkRemember").Checked = true;
                UI.Click(index, "btnRegistration");
                Assert.False(index.Visible);
                Assert.True(Application.OpenForms.OfType<FrmRegistration>().Single().Visible);
                // Reload rereads the stored settings, proving the checkbox and the button click
                // saved both the flag and the module.
                saved.Reload();
                Assert.True(saved.rememberMyAnswer);
                Assert.Equal(MyAppSettings.MyModule.Registration, saved.frmToShow);

                // With the choice remembered, a new index form opens a second FrmRegistration
                // without any click.
                new FrmIndex().Show();
                UI.WaitFor(() => Application.OpenForms.OfType<FrmRegistration>().Count(f => f.Visible) == 2);
                // The flag is stored as false again so that later tests start without a remembered
                // module.
                saved.rememberMyAnswer = false;
                saved.Save();
            }
        }
    }
}
