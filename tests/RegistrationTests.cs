/*
 * These tests drive the Registration module's form, FrmRegistration. Register fills every field
 * and clicks the register button, and ReadField reads one card block through Common. Each
 * registration raises one Register question, which Dialogs answers with Yes unless the test resets
 * it. The tests check the listed participants, the participant table and the card's contents, on a
 * fresh card and Access file from UI each time.
 */
using System.Data;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace VisitorManagementSystem.Tests
{
    public class RegistrationTests
    {
        /// <summary>
        /// Only the names and email vary, so the duplicate test can send identical data three
        /// times.
        /// </summary>
        static void Register(FrmRegistration form, string firstName, string lastName, string email)
        {
            UI.Type(form, "txtCompanyName", "Northwind");
            UI.Type(form, "txtFName", firstName);
            UI.Type(form, "txtLName", lastName);
            UI.Type(form, "txtPosition", "Buyer");
            UI.Type(form, "txtTelephoneFaxNumber", "555-0100");
            UI.Type(form, "txtEmailAdd", email);
            UI.Type(form, "txtLocation", "Manila");
            UI.Type(form, "txtCompanyWebsite", "www.northwind.com");
            UI.Click(form, "btnRegister");
        }

        /// <summary>
        /// The read must succeed, so a failed read fails the test instead of returning a stale
        /// value. It is called only after FuncConnectToCard.
        /// </summary>
        static string ReadField(byte block)
        {
            string value;
            Assert.True(Common.FuncReadField(block, out value));
            return value;
        }

        [Fact]
        public void TwoRegistrationsAreListedAndTheSecondIsOnTheCard()
        {
            using (new UI())
            {
                FrmRegistration form = new FrmRegistration();
                form.Show();
                // UI deleted the Access file, so its presence right after Show means the form
                // created it.
                Assert.True(File.Exists(UI.AccessFile));
                UI.WaitFor(() => Common.ContactlessCardPresent);

                Register(form, "Ann", "Lee", "ann@northwind.example");
                Register(form, "Ben", "Cruz", "ben@northwind.example");

                // Each registration produced exactly one Register question.
                Assert.Equal(new[] { "Register", "Register" }, Dialogs.Seen);
                // An empty txtFName shows that a successful registration clears the fields.
                Assert.Equal(string.Empty, UI.Find<TextBox>(form, "txtFName").Text);
                DataTable list = (DataTable)UI.Find<DataGridView>(form, "dgvParticipants").DataSource;
                Assert.Equal(2, list.Rows.Count);
                Assert.Equal("Ann", list.Rows[0]["Participant_FName"].ToString());
                // The IDs run 1 and 2 because the Access file started empty.
                Assert.Equal("2", list.Rows[1]["Participant_ID"].ToString());

                // The card is read directly: the second registration overwrote the first, so every
                // field holds Ben's data.
                Assert.True(Common.FuncConnectToCard());
                Assert.Equal(Common.FlagString, ReadField(Common.FLAG_BLOCK_ADD));
                Assert.Equal("2", ReadField(Common.PARTICIPANT_ID_BLOCK_ADD));
                Assert.Equal("Ben", ReadField(Common.F_NAME_BLOCK_ADD));
                Assert.Equal("Cruz", ReadField(Common.L_NAME_BLOCK_ADD));
                Assert.Equal("ben@northwind.example", ReadField(Common.EMAIL_ADD_BLOCK_ADD));
                Assert.Equal("555-0100", ReadField(Common.TELEPHONE_FAX_NUMBER_BLOCK_ADD));
            }
        }

        [Fact]
        public void InvalidEmailOrNoCardSavesAndWritesNothing()
        {
            using (UI ui = new UI())
            {
                FrmRegistration form = new FrmRegistration();
                form.Show();
                UI.WaitFor(() => Common.ContactlessCardPresent);

                // An email without @ is refused, and the card file stays at zero bytes.
                Register(form, "Ann", "Lee", "ann.northwind.example");
                Assert.Empty(File.ReadAllBytes(ui.CardFile));
                // Deleting the card file removes the card, and the test waits until the flag drops
                // before registering.
                File.Delete(ui.CardFile);
                UI.WaitFor(() => !Common.ContactlessCardPresent);
                Register(form, "Ann", "Lee", "ann@northwind.example");

                Assert.Equal(new[] { "Register", "Register" }, Dialogs.Seen);
                // No row exists, so neither attempt was saved.
                Assert.Equal(0, new BLL.ParticipantBLL().GETALLParticipants().Tables[0].Rows.Count);
            }
        }

        [Fact]
        public void DuplicateIsRegisteredAgainOnlyWhenTheUserSaysYes()
        {
            using (new UI())
            {
                FrmRegistration form = new FrmRegistration();
                form.Show();
                UI.WaitFor(() => Common.ContactlessCardPresent);
                Register(form, "Ann", "Lee", "ann@northwind.example");

                // Reset also clears Seen, so the next assertion counts only the duplicate
                // question.
                Dialogs.Reset(DialogResult.No);
                Register(form, "Ann", "Lee", "ann@northwind.example");
                Assert.Equal(new[] { "Register" }, Dialogs.Seen);
                // Answering No leaves the single row from the first registration.
                Assert.Single(new BLL.ParticipantBLL().GETALLParticipants().Tables[0].Rows);

                Dialogs.Reset(DialogResult.Yes);
                Register(form, "Ann", "Lee", "ann@northwind.example");
                // Answering Yes registers the same person again, giving two rows.
                Assert.Equal(2, new BLL.ParticipantBLL().GETALLParticipants().Tables[0].Rows.Count);
            }
        }
    }
}
