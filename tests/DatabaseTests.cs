/*
 * Drives Database's Access and Excel calls and ParticipantBLL against real files, checking results
 * and the dialog titles in Dialogs.Seen. xUnit builds a new instance for each test, so each test
 * gets its own folder under the startup path and its own workbook in the temp folder, and Dispose
 * removes both. Database keeps its file and table names in static fields, so every test sets them
 * before its first call rather than relying on another test's values.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using VisitorManagementSystem.BLL;
using Xunit;

namespace VisitorManagementSystem.Tests
{
    /// <summary>
    /// Database and ParticipantBLL on the OleDb and ADOX stand-ins, with files in temporary folders.
    /// </summary>
    public class DatabaseTests : IDisposable
    {
        readonly string folder = "tmp-" + Guid.NewGuid().ToString("N");
        readonly string workbook = Path.Combine(Path.GetTempPath(), "vms-" + Guid.NewGuid().ToString("N") + ".xls");

        public void Dispose()
        {
            string path = Path.Combine(Application.StartupPath, folder);
            // Directory.Delete would throw on a missing folder, hence the check; File.Delete does
            // not throw for a missing file.
            if (Directory.Exists(path))
                Directory.Delete(path, true);
            File.Delete(workbook);
        }

        /// <summary>Builds the Access database with its stored queries, as Registration does.</summary>
        void CreateAccess()
        {
            Database.DBTableName = "Participants";
            // This path is relative to the startup path and names the same file as the full path
            // passed to CreateMSAccessDatabase below.
            Database.DBFileName = folder + "\\test.mdb";
            Assert.True(Database.CreateMSAccessDatabase(Path.Combine(Application.StartupPath, folder, "test.mdb"), "pw"));
            Assert.True(Database.CreateMSAccessSP());
        }

        static ParticipantBLL Participant(string company, string fName, string location)
        {
            return new ParticipantBLL { CompanyName = company, FirstName = fName, LastName = "Lee", Position = "CEO", TelephoneNum = "555", EmailAdd = "a@b.c", Location = location, CompanyWebSite = "acme.com" };
        }

        void CreateWorkbook(string table)
        {
            Database.DBTableName = table;
            Database.dbNameExcel = workbook;
            Assert.True(Database.CreateExcelDatabase(workbook));
            Assert.True(Database.InsertDataExcel("1", "Acme", "Ann", "Lee", "CEO", "555", "a@b.c", "Manila", "acme.com", "brochure", workbook, true));
        }

        [Fact]
        public void AccessRegistersChecksAndListsParticipants()
        {
            Dialogs.Reset();
            CreateAccess();

            // IDs come from the autonumber, so the first two adds return 1 and 2.
            Assert.Equal(1, Participant("Acme", "Ann", "Manila").ADDParticipants());
            Assert.Equal(2, Participant("Beta", "Bob", "Cebu").ADDParticipants());
            // Company and first name match regardless of case, but a different location counts as
            // a different participant.
            Assert.True(Participant("acme", "ann", "Manila").CHECKIFEXISTParticipants());
            Assert.False(Participant("Acme", "Ann", "Cebu").CHECKIFEXISTParticipants());

            // The blank participant's fields play no part in the listing; both rows come back in
            // insertion order.
            DataTable rows = Participant("", "", "").GETALLParticipants().Tables[0];
            Assert.Equal(2, rows.Rows.Count);
            Assert.Equal("Acme", rows.Rows[0]["Participant_CompanyName"]);
            Assert.Equal("Bob", rows.Rows[1]["Participant_FName"]);
            Assert.Equal("Cebu", rows.Rows[1]["Participant_Location"]);
            Assert.Equal("acme.com", rows.Rows[1]["Participant_CompWebsite"]);
            // Parse throws unless the stored registration time reads back as a date in the current
            // culture.
            DateTime.Parse(rows.Rows[0]["Participant_DateTimeRegistered"].ToString());
            Assert.Empty(Dialogs.Seen);
        }

        [Fact]
        public void ExcelInsertsChecksUpdatesAndReads()
        {
            Dialogs.Reset(DialogResult.Yes);
            CreateWorkbook("Visitors");
            Assert.True(Database.InsertDataExcel("2", "Beta", "Bob", "Lim", "CTO", "777", "b@c.d", "Cebu", "beta.com", "", workbook, true));

            Assert.True(Database.CheckIfExistExcelDB("1", workbook));
            Assert.False(Database.CheckIfExistExcelDB("3", workbook));
            Assert.True(Database.CheckIfExistExcelSameID("1", "Ann", "Lee", "Manila", workbook));
            // The same ID with another first name is not a match.
            Assert.False(Database.CheckIfExistExcelSameID("1", "Bob", "Lee", "Manila", workbook));

            Assert.True(Database.UpdateDataExcel("1", "Acme", "Anna", "Lee", "CFO", "555", "a@b.c", "Davao", "acme.com", "price list"));
            Assert.Empty(Dialogs.Seen);
            // The inquiry is found by the updated first name and location, which shows the update
            // took effect.
            Assert.True(Database.ReadInquiryExcel("1", "Anna", "Lee", "Davao", out string inquiry));
            Assert.Equal("price list", inquiry);

            DataTable rows = Database.GetAllRowExcel(workbook).Tables[0];
            Assert.Equal(2, rows.Rows.Count);
            Assert.Equal("CFO", rows.Rows[0]["Position_Name"]);
            Assert.Equal("Bob", rows.Rows[1]["First_Name"]);
        }

        [Fact]
        public void AlterTableRenamesTheSheet()
        {
            Dialogs.Reset();
            CreateWorkbook("Visitors");
            Assert.True(Database.AlterTable("Visitors", "Guests"));
            Database.DBTableName = "Guests";
            Assert.Equal("Ann", Database.GetAllRowExcel(workbook).Tables[0].Rows[0]["First_Name"]);
        }

        [Fact]
        public void EngineErrorsShowTheErrorDialog()
        {
            Dialogs.Reset();
            CreateWorkbook("Visitors");
            Database.DBTableName = "Missing";
            // The missing sheet makes GetAllRowExcel return null after showing an Insert Record
            // dialog.
            Assert.Null(Database.GetAllRowExcel(workbook));
            // AlterTable titles its dialog by the exception's type.
            Assert.False(Database.AlterTable("Missing", "Other"));
            // Titles appear in the order the dialogs were shown.
            Assert.Equal(new[] { "Insert Record", "OldeDbException" }, Dialogs.Seen);
        }
    }
}
