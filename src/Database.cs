/*
 * Stores participant records in either an Access file, built through ADOX, or an Excel workbook
 * treated as a table, both reached through the Jet OLE DB provider. Static fields carry the file
 * names, table name and password, and they must be set before any method runs. Each Excel method
 * opens its own connection, runs one positional-parameter command and closes the connection in
 * finally. Failures are shown in a message box and turned into a false or null result rather than
 * thrown. Several methods offer to create a missing workbook before they continue.
 */
namespace VisitorManagementSystem
{
    using System;
    using System.Data;
    using System.Data.OleDb;
    using System.IO;
    using System.Windows.Forms;
    using System.Reflection;
    using ADOX;
    
    /// <summary>
    /// Static-only class. Every method reads the shared fields below, so changing them between
    /// calls points later calls at a different file or table.
    /// </summary>
    public class Database
    {
        /// <summary>
        /// File name of the Access database, relative to the application folder.
        /// GetConnStringACCESS prepends Application.StartupPath to it.
        /// </summary>
        public static string DBFileName = "";
        /// <summary>
        /// Full path of the workbook used by UpdateDataExcel, ReadInquiryExcel, AlterTable and
        /// GetAllRowExcel. It is also used by the file-existence checks in the lookup methods.
        /// </summary>
        public static string dbNameExcel = "";
        /// <summary>
        /// Table name shared by both stores. In Excel the SELECT statements address it as the
        /// worksheet [name$].
        /// </summary>
        public static string DBTableName = "";
        public static string DBUsername = "";
        /// <summary>
        /// Database password placed in the Access connection string. It must match the password
        /// given when the file was created.
        /// </summary>
        public static string DBPassword = "";
        /// <summary>
        /// Names of the saved queries that CreateMSAccessSP() writes into the Access database.
        /// </summary>
        public const string spNameGETALL = "usp_Participants_GETALL";
        public const string spNameADD = "usp_Participants_ADD";
        public const string spNameUPDATE = "usp_Participants_UPDATE";
        public const string spNameREMOVE = "usp_Participants_REMOVE";
        public const string spNameCheckIfExist = "usp_Participants_CHECKIFEXIST";

        public static String GetConnStringACCESS()
        {
            // The file is always resolved under Application.StartupPath, unlike the Excel strings,
            // which take the path exactly as passed.
            return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Application.StartupPath + "\\" + DBFileName + ";Jet OLEDB:Database Password=" + DBPassword;
        }

        public static string GetConnStringEXCEL(string dbFName)
        {
            // HDR=YES makes the first worksheet row the column names, which lets the queries refer
            // to columns such as id and First_Name. Excel 8.0 selects the 97-2003 .xls format.
            return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + dbFName + ";Extended Properties=\"Excel 8.0;HDR=YES\"";
        }

        public static OleDbConnection CreateOleDbConnection()
        {
            // The connection comes back unopened, and the caller owns it and must open and dispose
            // it.
            return new OleDbConnection(Database.GetConnStringACCESS());
        }

        /// <summary>
        /// Create a MS Access database
        /// </summary>
        /// <param name="dbFileName"></param>
        /// <returns></returns>
        public static bool CreateMSAccessDatabase(string dbFileName, string dbPassword)
        {
            // Builds a new Jet 4.0 Access file (Engine Type=5) at dbFileName and creates the
            // participants table with an autoincrement primary key. Unlike the Excel sheet, this
            // table has no inquiry column.
            Catalog cat = new CatalogClass();
            try
            {
                // An existing file is deleted only after the user answers Yes. Answering No leaves
                // the file untouched and returns false.
                if (File.Exists(dbFileName))
                {
                    DialogResult res = MessageBox.Show("Database (" + dbFileName + ") already exist.\r\nReplace it?", "Create Database", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (res == DialogResult.Yes)
                        File.Delete(dbFileName);
                    else
                        return false;
                }
                else
                {
                    // For a new path, any missing parent folders are created before the catalog
                    // writes the file.
                    FileInfo fileInfo = new FileInfo(dbFileName);
                    if (!Directory.Exists(fileInfo.DirectoryName))
                        Directory.CreateDirectory(fileInfo.DirectoryName);
                }

                string connectString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + dbFileName + ";Jet OLEDB:Database Password=" + dbPassword + ";Jet OLEDB:Engine Type=5";

                // Creates the empty database file. The password given here becomes the database
                // password.
                cat.Create(connectString);

                // Create the Participants table
                ADOX.Table tbl = new ADOX.TableClass(); // create new objet of table
                // The table takes the shared DBTableName, so that field must be set before this
                // method is called.
                tbl.Name = Database.DBTableName;

                // Create the Participant_ID column
                tbl.Columns.Append("Participant_ID", ADOX.DataTypeEnum.adInteger, Common.PARTICIPANT_ID_MAX_LEN);
                // Create the Participant_CompanyName column
                tbl.Columns.Append("Participant_CompanyName", ADOX.DataTypeEnum.adVarWChar, Common.COMPANY_NAME_MAX_LEN);

                // Create the Participant_FName column
                tbl.Columns.Append("Participant_FName", ADOX.DataTypeEnum.adVarWChar, Common.FIRST_NAME_MAX_LEN);

                // Create the Participant_LName column
                tbl.Columns.Append("Participant_LName", ADOX.DataTypeEnum.adVarWChar, Common.LAST_NAME_MAX_LEN);

                // Create the Participant_Position column
                tbl.Columns.Append("Participant_Position", ADOX.DataTypeEnum.adVarWChar, Common.POSITION_MAX_LEN);

                // Create the Participant_TelNo column
                tbl.Columns.Append("Participant_TelNo", ADOX.DataTypeEnum.adVarWChar, Common.TELEPHONE_FAX_NUMBER_MAX_LEN);

                // Create the Participant_EmailAdd column
                tbl.Columns.Append("Participant_EmailAdd", ADOX.DataTypeEnum.adVarWChar, Common.EMAIL_ADD_MAX_LEN);

                // Create the Participant_Location column
                tbl.Columns.Append("Participant_Location", ADOX.DataTypeEnum.adVarWChar, Common.LOCATION_MAX_LEN);

                // Create the Participant_CompWebsite column
                tbl.Columns.Append("Participant_CompWebsite", ADOX.DataTypeEnum.adVarWChar, Common.COMPANY_WEBSITE_MAX_LEN);

                // Create the Participant_DateTime column
                tbl.Columns.Append("Participant_DateTimeRegistered", ADOX.DataTypeEnum.adDate, Common.DATETIMEADDED_MAX_LEN);

                // ADOX accepts provider properties such as Autoincrement only once the column is
                // bound to a catalog, so ParentCatalog is set first. Index 0 is Participant_ID,
                // the first column appended.
                tbl.Columns[0].ParentCatalog = cat;
                tbl.Columns[0].Properties["Autoincrement"].Value = true;

                // Appending the table to the catalog writes it into the file. The index below is
                // then added to the stored table.
                cat.Tables.Append(tbl);

                // Create an index on the Participant_ID column.
                ADOX.Index idx = new ADOX.IndexClass();
                idx.Name = "Participant_ID";
                // The index is both the primary key and unique, and together with autoincrement
                // this gives each row its own number.
                idx.Unique = true;
                idx.PrimaryKey = true;

                // Append the Participant_ID column to the index.
                idx.Columns.Append("Participant_ID", ADOX.DataTypeEnum.adInteger, Common.PARTICIPANT_ID_MAX_LEN);

                // Append the index to the Indexes collection.
                tbl.Indexes.Append(idx, null);

                tbl = null;
                idx = null;

                // Clearing ActiveConnection releases the connection the catalog opened, so the
                // file is not held open. The catch block does the same before reporting the error.
                cat.ActiveConnection = null;
                return true;

            }
            catch (Exception ex)
            {
                cat.ActiveConnection = null;
                Common.FuncShowErrorMsg("Unable to create database(Access).", ex.Message, "Create Database");
                return false;
            }

        }

        /// <summary>
        /// Creates an .xls workbook with one sheet named DBTableName and eleven text columns. The
        /// column order here is the order in which InsertDataExcel fills its positional values.
        /// </summary>
        public static bool CreateExcelDatabase(string dbEXCELFileName)
        {
            string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;" +
                                    "Data Source=" + dbEXCELFileName + ";" +
                                    "Extended Properties=\"Excel 8.0;" +
                                    "HDR=YES\"";

            OleDbConnection dbConn = new OleDbConnection(connectionString);

            try
            {
                // Same confirm-and-delete rule as the Access version, but here the folder check
                // runs whether or not the file existed.
                if (File.Exists(dbEXCELFileName))
                {
                    DialogResult res = MessageBox.Show("Database (" + dbEXCELFileName + ") already exist.\r\nReplace it?", "Create Database", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (res == DialogResult.Yes)
                        File.Delete(dbEXCELFileName);
                    else
                        return false;
                }
                FileInfo fileInfo = new FileInfo(dbEXCELFileName);
                if (!Directory.Exists(fileInfo.DirectoryName))
                    Directory.CreateDirectory(fileInfo.DirectoryName);

                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = dbConn;

                // Every column is char, with its length taken from Common, including ID and
                // DateTimeRegistered, so all values are stored as text.
                cmd.CommandText = "CREATE TABLE " + DBTableName + "(ID char(" + Common.PARTICIPANT_ID_MAX_LEN + ")," +
                                    "  Company_Name char(" + Common.COMPANY_NAME_MAX_LEN + "), First_Name char(" + Common.FIRST_NAME_MAX_LEN + ")," +
                                    "  Last_Name char(" + Common.LAST_NAME_MAX_LEN + "), Position_Name char(" + Common.POSITION_MAX_LEN + ")," +
                                    "  Telephone_Number char(" + Common.TELEPHONE_FAX_NUMBER_MAX_LEN + "), Email_Address char(" + Common.EMAIL_ADD_MAX_LEN + ")," +
                                    "  Location char(" + Common.LOCATION_MAX_LEN + "), Company_Website char(" + Common.COMPANY_WEBSITE_MAX_LEN + ")," +
                                    "  Inquiry char(" + Common.INQUIRY_MAX_LEN + "), DateTimeRegistered char(" + Common.DATETIMEADDED_MAX_LEN + "))";
                dbConn.Open();
                cmd.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                Common.FuncShowErrorMsg("Unable to create database(" + dbEXCELFileName + ").", ex.Message, "Create Database");
                return false;
            }
            finally
            {
                // finally closes the connection on every path, including the early return when the
                // user declines. Closing a connection that was never opened does nothing.
                dbConn.Close();
            }

            return true;
        }

        /// <summary>
        /// Save the data 
        /// </summary>
        /// <param name="compName"></param>
        /// <param name="name"></param>
        /// <param name="position"></param>
        /// <param name="telNo"></param>
        /// <param name="emailAdd"></param>
        /// <param name="location"></param>
        /// <returns></returns>
        public static bool InsertDataExcel(string id, string compName, string fName, string lName, string position,
                                        string telNo, string emailAdd, string location, string compWebsite,
                                        string inquiry, string dbFName, bool chkDuplicate)
        {
            // Appends one participant row to the workbook at dbFName. If the file is missing the
            // user may create it, and the duplicate check is then skipped because a new sheet has
            // no rows. If the file exists and chkDuplicate is true, a match on id alone prompts
            // the user. Returns true only after the insert has run.
            OleDbConnection dbConn = new OleDbConnection(GetConnStringEXCEL(dbFName));
            OleDbCommand cmd = new OleDbCommand();
            string sDateTime = string.Empty;

            try
            {
                if (!File.Exists(dbFName))
                {
                    DialogResult res = MessageBox.Show("Database (" + dbFName + ") does not exist.\r\nCreate?", "Create Database", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (res == DialogResult.Yes)
                    {
                        if (!CreateExcelDatabase(dbFName))
                        {
                            Common.FuncShowErrorMsg("Unable to create Database (" + dbFName + ")\r\nTransaction is cancelled!", "", "Create Database");
                            return false;
                        }
                    }
                    else
                    {
                        Common.FuncShowInfoMsg("Transaction cancelled!", "Register");
                        return false;
                    }
                }
                else
                {

                    // Check if to check for duplicate
                    if (chkDuplicate)
                    {
                        // Check if saving duplicate
                        if (CheckIfExistExcelDB(id, dbFName))
                        {
                            // Button2 makes No the default answer, so pressing Enter cancels a
                            // duplicate save.
                            DialogResult res = MessageBox.Show("Participant already exist in the database.\r\nContinue saving?", "Save To Database", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                            if (res != DialogResult.Yes)
                                return false;
                        }
                    }

                }

                cmd.Connection = dbConn;

                // The timestamp is DateTime.Now formatted in the current culture and stored as
                // text in DateTimeRegistered.
                sDateTime = DateTime.Now.ToString();

                // OLE DB placeholders are positional, so the eleven AddWithValue calls must keep
                // the column order of CreateExcelDatabase: ID, the names and contact fields,
                // website, Inquiry, and the timestamp last. The INSERT names the table without the
                // $ suffix that the SELECT queries use.
                cmd.CommandText = "INSERT INTO " + DBTableName + " values(?,?,?,?,?,?,?,?,?,?,?)";
                cmd.Parameters.AddWithValue("?", id);
                cmd.Parameters.AddWithValue("?", compName);
                cmd.Parameters.AddWithValue("?", fName);
                cmd.Parameters.AddWithValue("?", lName);
                cmd.Parameters.AddWithValue("?", position);
                cmd.Parameters.AddWithValue("?", telNo);
                cmd.Parameters.AddWithValue("?", emailAdd);
                cmd.Parameters.AddWithValue("?", location);
                cmd.Parameters.AddWithValue("?", compWebsite);
                cmd.Parameters.AddWithValue("?", inquiry);
                cmd.Parameters.AddWithValue("?", sDateTime);

                dbConn.Open();
                cmd.ExecuteNonQuery();
                // Returning inside try still runs finally, so the connection is closed before the
                // caller sees true.
                return true;
            }
            catch (Exception ex)
            {
                Common.FuncShowErrorMsg("Unable to insert record to database(Excel).", ex.Message, "Insert Record");
                return false;
            }
            finally
            {
                dbConn.Close();

            }

        }

        public static bool UpdateDataExcel(string id, string compName, string fName, string lName, string position,
                                        string telNo, string emailAdd, string location, string compWebsite,
                                        string inquiry)
        {
            // Rewrites every column of the row whose ID matches and sets DateTimeRegistered to
            // now. It always targets dbNameExcel rather than a passed file name. The affected-row
            // count is not read, so an id with no row still returns true.
            OleDbConnection dbConn = new OleDbConnection(GetConnStringEXCEL(dbNameExcel));
            OleDbCommand cmd = new OleDbCommand();
            string sDateTime = string.Empty;

            try
            {

                // A missing workbook can be created here, after which the UPDATE runs against an
                // empty sheet and changes nothing.
                if (!File.Exists(dbNameExcel))
                {
                    DialogResult res = MessageBox.Show("Database (" + dbNameExcel + ") does not exist.\r\nCreate?", "Create Database", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (res == DialogResult.Yes)
                    {
                        if (!CreateExcelDatabase(dbNameExcel))
                        {
                            Common.FuncShowErrorMsg("Unable to create Database (" + dbNameExcel + ")\r\nTransaction is cancelled!", "", "Create Database");
                            return false;
                        }
                    }
                    else
                    {
                        Common.FuncShowInfoMsg("Transaction cancelled!", "Register");
                        return false;
                    }
                }

                cmd.Connection = dbConn;

                sDateTime = DateTime.Now.ToString();

                // The placeholder order differs from the sheet's column order: DateTimeRegistered
                // comes before Inquiry, and ID is last. The parameters below follow this
                // statement, not the table.
                cmd.CommandText = "UPDATE " + DBTableName + " SET      Company_Name = ?,         First_Name = ?,         Last_Name = ?" +

                                  ",         Position_Name = ?,         Telephone_Number = ?,         Email_Address = ?,         Location = ?" +

                                  ",         Company_Website = ?,         DateTimeRegistered = ?,         Inquiry = ? WHERE    [ID] = ?";
                cmd.Parameters.AddWithValue("?", compName);
                cmd.Parameters.AddWithValue("?", fName);
                cmd.Parameters.AddWithValue("?", lName);
                cmd.Parameters.AddWithValue("?", position);
                cmd.Parameters.AddWithValue("?", telNo);
                cmd.Parameters.AddWithValue("?", emailAdd);
                cmd.Parameters.AddWithValue("?", location);
                cmd.Parameters.AddWithValue("?", compWebsite);
                cmd.Parameters.AddWithValue("?", sDateTime);
                cmd.Parameters.AddWithValue("?", inquiry);
                cmd.Parameters.AddWithValue("?", id);
                dbConn.Open();
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Common.FuncShowErrorMsg("Unable to insert record to database(Excel).", ex.Message, "Insert Record");
                return false;
            }
            finally
            {
                dbConn.Close();
            }
        }

        public static bool CheckIfExistExcelDB(string participantID, string dbFName)
        {
            // Returns true when some row of the sheet has this id, and a null id is searched as an
            // empty string. An error shows a message and also returns false, so false means either
            // no match or a failed read.
            OleDbConnection dbConn = new OleDbConnection(GetConnStringEXCEL(dbFName));
            OleDbCommand cmd = new OleDbCommand();

            try
            {

                if (!File.Exists(dbNameExcel))
                {
                    Common.FuncShowErrorMsg("Database does not exist.", "", "Check Participant");
                    return false;
                }
                cmd.Connection = dbConn;
                // [name$] addresses the worksheet. The id comparison is against the text values
                // written by InsertDataExcel.
                cmd.CommandText = "SELECT id FROM [" + DBTableName + "$] WHERE id=?";
                cmd.Parameters.AddWithValue("?", participantID ?? string.Empty);
                dbConn.Open();
                System.Data.OleDb.OleDbDataReader rdParticipant = cmd.ExecuteReader();
                return rdParticipant.HasRows;

            }
            catch (Exception ex)
            {
                Common.FuncShowErrorMsg("Unable to insert record to database(Excel).", ex.Message, "Insert Record");
                return false;
            }
            finally
            {
                dbConn.Close();
            }
        }

        public static DataSet GetAllRowExcel(string dbFName)
        {
            OleDbConnection dbConn = new OleDbConnection(GetConnStringEXCEL(dbFName));
            OleDbCommand cmd = new OleDbCommand();
            OleDbDataAdapter adapter = new System.Data.OleDb.OleDbDataAdapter();
            DataSet ds = new DataSet();

            try
            {

                // A missing workbook yields a DataSet with no tables rather than null.
                if (!File.Exists(dbNameExcel))
                {
                    return ds;
                }
                // Callers must handle three outcomes: an empty DataSet when the file is absent, a
                // filled DataSet, or null after an error message.
                cmd.CommandText = "SELECT * FROM [" + DBTableName + "$]";
                cmd.Connection = dbConn;

                dbConn.Open();

                adapter.SelectCommand = cmd;
                // On success Fill adds a table with the sheet's columns even when no data rows
                // exist, so Tables[0] is present.
                adapter.Fill(ds);
                return ds;

            }
            catch (Exception ex)
            {
                Common.FuncShowErrorMsg("Unable to read record from the database(Excel).", ex.Message, "Insert Record");
                return null;
            }
            finally
            {
                dbConn.Close();
            }
        }



        public static bool CheckIfExistExcelSameID(string participantID, string firstName, string lastName, string location, string dbFName)
        {
            // Stricter duplicate test than CheckIfExistExcelDB: the id, first name, last name and
            // location must all match, and each null argument is compared as an empty string. It
            // returns false both for no match and after a reported error.
            OleDbConnection dbConn = new OleDbConnection(GetConnStringEXCEL(dbFName));
            OleDbCommand cmd = new OleDbCommand();

            try
            {

                if (!File.Exists(dbNameExcel))
                {
                    Common.FuncShowErrorMsg("Database does not exist.", "", "Check Participant");
                    return false;
                }
                cmd.Connection = dbConn;
                // The four AddWithValue calls follow the placeholder order id, First_Name,
                // Last_Name, Location.
                cmd.CommandText = "SELECT id FROM [" + DBTableName + "$] WHERE id=? AND First_Name=? AND Last_Name=? AND Location=?";
                cmd.Parameters.AddWithValue("?", participantID ?? string.Empty);
                cmd.Parameters.AddWithValue("?", firstName ?? string.Empty);
                cmd.Parameters.AddWithValue("?", lastName ?? string.Empty);
                cmd.Parameters.AddWithValue("?", location ?? string.Empty);
                dbConn.Open();
                System.Data.OleDb.OleDbDataReader rdParticipant = cmd.ExecuteReader();

                return rdParticipant.HasRows;

            }
            catch (Exception ex)
            {
                Common.FuncShowErrorMsg("Unable to insert record to database(Excel).", ex.Message, "Insert Record");
                return false;
            }
            finally
            {
                dbConn.Close();
            }
        }

        /// <summary>
        /// Read the inquiry of the user
        /// </summary>
        /// <param name="participantID"></param>
        /// <param name="firstName"></param>
        /// <param name="lastName"></param>
        /// <param name="inquiry"></param>
        /// <returns></returns>
        public static bool ReadInquiryExcel(string participantID, string firstName, string lastName, string location, out string inquiry)
        {
            // Looks up the inquiry text of the participant that matches all four keys in
            // dbNameExcel. If several rows match, only the first row's text is returned.
            OleDbConnection dbConn = new OleDbConnection(GetConnStringEXCEL(dbNameExcel));
            OleDbCommand cmd = new OleDbCommand();
            OleDbDataAdapter adapter = new System.Data.OleDb.OleDbDataAdapter();
            DataSet ds = new DataSet();
            // inquiry is set first, so it holds a defined value on every return path, including
            // errors and cancellation.
            inquiry = string.Empty;

            try
            {
                if (!File.Exists(dbNameExcel))
                {
                    // A missing workbook may be created here, after which the lookup finds no row
                    // and returns false.
                    DialogResult res = MessageBox.Show("Database (" + dbNameExcel + ") does not exist.\r\nCreate?", "Create Database", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (res == DialogResult.Yes)
                    {
                        if (!CreateExcelDatabase(dbNameExcel))
                        {
                            Common.FuncShowErrorMsg("Unable to create Database (" + dbNameExcel + ")\r\nTransaction is cancelled!", "", "Create Database");
                            return false;
                        }
                    }
                    else
                    {
                        Common.FuncShowInfoMsg("Transaction cancelled!", "Save");
                        return false;
                    }
                }

                cmd.CommandText = "SELECT inquiry FROM [" + DBTableName + "$] WHERE id=? AND First_Name=? AND Last_Name=? AND Location=?";
                cmd.Parameters.AddWithValue("?", participantID ?? string.Empty);
                cmd.Parameters.AddWithValue("?", firstName ?? string.Empty);
                cmd.Parameters.AddWithValue("?", lastName ?? string.Empty);
                cmd.Parameters.AddWithValue("?", location ?? string.Empty);
                cmd.Connection = dbConn;

                dbConn.Open();
                adapter.SelectCommand = cmd;
                adapter.Fill(ds);
                // Once Fill succeeds, Tables[0] exists, so only the row count decides the result.
                // A DBNull inquiry cell becomes an empty string through ToString.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    inquiry = ds.Tables[0].Rows[0]["inquiry"].ToString();
                    return true;
                }

                return false;

            }
            catch (Exception ex)
            {
                Common.FuncShowErrorMsg("Unable to read record from the database(Excel).", ex.Message, "Insert Record");
                return false;
            }
            finally
            {
                dbConn.Close();
            }
        }

        /// <summary>
        /// Create the SP on the database
        /// </summary>
        /// <returns></returns>
        public static bool CreateMSAccessSP()
        {
            // Adds five saved queries to the Access file at StartupPath plus DBFileName, in the
            // order get-all, add, update, remove and check-if-exist. Each step runs only if the
            // previous one succeeded. On a failure the method returns false, and the queries
            // already created stay in the file.
            string sQryStr = string.Empty;

            // SP for GetAll
            sQryStr = "CREATE PROC " + spNameGETALL + " AS " +
                "SELECT * FROM " + DBTableName;
            if (!CreateMSAccessSP(sQryStr))
                return false;
            else
            {
                // SP for Add
                sQryStr = "CREATE PROC " + spNameADD + "(param_CompanyName VARCHAR(" + Common.COMPANY_NAME_MAX_LEN + "), " +
                    "param_fName VARCHAR(" + Common.FIRST_NAME_MAX_LEN + "), param_lName VARCHAR(" + Common.LAST_NAME_MAX_LEN + "), " +
                    "param_position VARCHAR(" + Common.POSITION_MAX_LEN + "), param_telNo VARCHAR(" + Common.TELEPHONE_FAX_NUMBER_MAX_LEN + "), " +
                    "param_emailAdd VARCHAR(" + Common.EMAIL_ADD_MAX_LEN + "), param_Location VARCHAR(" + Common.LOCATION_MAX_LEN + "), " +
                    "param_CompWebSite VARCHAR(" + Common.COMPANY_WEBSITE_MAX_LEN + "), param_DateTimeRegistered VARCHAR(" + Common.DATETIMEADDED_MAX_LEN + ")) AS " +
                    "INSERT INTO " + DBTableName + " (Participant_CompanyName, Participant_FName, Participant_LName, Participant_Position, " +
                    "Participant_TelNo, Participant_EmailAdd, Participant_Location, Participant_CompWebsite, Participant_DateTimeRegistered) " +
                    "VALUES (param_CompanyName, param_fName, param_lName, param_position, param_telNo, param_emailAdd, param_Location, param_CompWebSite, param_DateTimeRegistered);";

                if (!CreateMSAccessSP(sQryStr))
                    return false;
                else
                {
                    // The update query takes the ID first, matches on Participant_ID, and leaves
                    // Participant_DateTimeRegistered unchanged.
                    sQryStr = "CREATE PROC " + spNameUPDATE + "(param_ID INTEGER, param_CompanyName VARCHAR(" + Common.COMPANY_NAME_MAX_LEN + "), param_fName VARCHAR(" + Common.FIRST_NAME_MAX_LEN + "), " +
                        "param_lName VARCHAR(" + Common.LAST_NAME_MAX_LEN + "), param_position VARCHAR(" + Common.POSITION_MAX_LEN + "), param_telNo VARCHAR(" + Common.TELEPHONE_FAX_NUMBER_MAX_LEN + "), " +
                        "param_emailAdd VARCHAR(" + Common.EMAIL_ADD_MAX_LEN + "), param_Location VARCHAR(" + Common.LOCATION_MAX_LEN + "), param_CompWebSite VARCHAR(" + Common.COMPANY_WEBSITE_MAX_LEN + ")) " +
                        "AS UPDATE " + DBTableName + " SET  Participant_CompanyName =   param_CompanyName, " +
                        "      Participant_FName = param_fName, Participant_LName = param_lName, " +
                        "      Participant_Position = param_position,  Participant_TelNo = param_telNo, " +
                        "      Participant_EmailAdd = param_emailAdd, Participant_Location = param_Location, " +
                        "      Participant_CompWebsite = param_CompWebSite WHERE Participant_ID = param_ID";
                    if (!CreateMSAccessSP(sQryStr))
                        return false;
                    else
                    {
                        // SP for remove
                        sQryStr = "CREATE PROC " + spNameREMOVE + "(@participantID INTEGER) AS DELETE FROM " + DBTableName + " WHERE Participant_ID = @participantID";
                        if (!CreateMSAccessSP(sQryStr))
                            return false;
                        else
                        {
                            // SP for check if Participant already exist in the Database.
                            sQryStr = "CREATE PROC " + spNameCheckIfExist + "(param_CompanyName VARCHAR(" + Common.COMPANY_NAME_MAX_LEN + "), " +
                                "param_fName VARCHAR(" + Common.FIRST_NAME_MAX_LEN + "), param_lName VARCHAR(" + Common.LAST_NAME_MAX_LEN + "), " +
                                "param_Location VARCHAR(" + Common.LOCATION_MAX_LEN + ")) AS " +
                                "SELECT * FROM " + DBTableName + " WHERE " +
                                "   Participant_CompanyName LIKE param_CompanyName AND " +
                                "          Participant_FName LIKE param_fName AND " +
                                "          Participant_LName LIKE param_lName AND " +
                                "          Participant_Location LIKE param_Location";

                            if (!CreateMSAccessSP(sQryStr))
                                return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Create the SP of the module.
        /// </summary>
        /// <param name="sQryStr"></param>
        /// <returns></returns>
        public static bool CreateMSAccessSP(string sQryStr)
        {
            // Runs one DDL statement against the Access database from CreateOleDbConnection. The
            // using block disposes the connection on every path, including exceptions, and an
            // error is reported with the full statement text before returning false.
            OleDbConnection dbConn;
            OleDbCommand oCommand = new OleDbCommand();
            try
            {
                using (dbConn = CreateOleDbConnection())
                {
                    oCommand.Connection = dbConn;
                    oCommand.CommandText = sQryStr;
                    dbConn.Open();
                    oCommand.ExecuteNonQuery();
                    dbConn.Close();
                    return true;
                }
            }
            catch (OleDbException oleEx)
            {
                string sMsg = "Unable to create stored procedure.";
                // OleDbException is caught before the general case so that provider errors get
                // their own label. DeclaringType names this class in the message.
                Common.FuncShowErrorMsg(sMsg, "OleDB Exception from  " + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType + "\r\nMessage: " + oleEx.Message + "\r\nStore Procedure:\r\n" + sQryStr, "Create Store Procedure");
                return false;
            }
            catch (Exception ex)
            {
                string sMsg = "Unable to create stored procedure.\r\nStore Procedure: " + sQryStr;

                Common.FuncShowErrorMsg(sMsg, "System Exception from  " + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType + "\r\nMessage: " + ex.Message + "\r\nStore Procedure:\r\n" + sQryStr, "Create Store Procedure");
                return false;
            }
        }

        public static bool AlterTable(string oldTableName, string newTableName)
        {
            OleDbCommand dbCommand;
            // Renames a table in the dbNameExcel workbook through the Excel connection string.
            // Both names are inserted into the statement as given, so any brackets a sheet name
            // needs must be part of the argument.
            OleDbConnection dbConn = new OleDbConnection(GetConnStringEXCEL(dbNameExcel));

            try
            {
                // The using block disposes dbConn after the early return and after an exception
                // alike. The catch blocks run after disposal.
                using (dbConn)
                {
                    dbCommand = new OleDbCommand();
                    dbCommand.CommandText = "ALTER TABLE " + oldTableName + " RENAME TO " + newTableName;
                    dbCommand.CommandType = System.Data.CommandType.Text;
                    dbCommand.Connection = dbConn;

                    dbConn.Open();

                    dbCommand.ExecuteNonQuery();

                    return true;
                }
            }
            catch (OleDbException oleEx)
            {
                Common.FuncShowErrorMsg("Unable to alter table. " + oleEx.Message, "", "OldeDbException");
                return false;
            }
            catch (Exception ex)
            {
                Common.FuncShowErrorMsg("Unable to alter table. " + ex.Message, "", "System");
                return false;
            }

        }


    }
}
