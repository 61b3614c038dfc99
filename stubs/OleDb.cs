// Stand-in for System.Data.OleDb with the Jet 4.0 provider (Access .mdb and Excel .xls files),
// which Mono does not implement. Compiled into the program, these classes take the place of
// Mono's (warning CS0436). Only the members the program calls are here. The file named by the
// connection string's Data Source is an SQLite database, whatever its extension, reached through
// Mono.Data.Sqlite; the program's SQL is sent as written, except for the Jet forms below, which
// are translated when a command runs:
//   [Name$]                          the sheet of table Name, read as table Name;
//   CREATE PROC name(params) AS sql  stores the query in the file's StoredQueries table;
//   CommandType.StoredProcedure      runs the stored query named by CommandText, the command's
//                                    parameters bound by position to the declared names;
//   SELECT @@IDENTITY                the connection's last autonumber, as an Int32.
namespace System.Data.OleDb
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;
    using Mono.Data.Sqlite;

    /// <summary>Thrown for every error the engine reports.</summary>
    public class OleDbException : Exception
    {
        public OleDbException(string message, Exception inner = null) : base(message, inner) { }

        /// <summary>Runs an engine call, turning its errors into OleDbException.</summary>
        internal static T Wrap<T>(Func<T> call)
        {
            try
            {
                return call();
            }
            catch (SqliteException ex)
            {
                throw new OleDbException(ex.Message, ex);
            }
        }
    }

    public class OleDbConnection : IDisposable
    {
        internal readonly SqliteConnection Sqlite;

        public OleDbConnection(string connectionString)
        {
            string path = Regex.Match(connectionString, @"Data Source\s*=\s*([^;]*)", RegexOptions.IgnoreCase).Groups[1].Value;
            Sqlite = new SqliteConnection("Data Source=" + path.Trim().Replace('\\', '/'));
        }

        public void Open()
        {
            OleDbException.Wrap(() => { Sqlite.Open(); return 0; });
        }

        /// <summary>
        /// Also safe with a reader still open, as the program leaves them: Mono.Data.Sqlite resets
        /// its statements on close, so no lock outlives the connection.
        /// </summary>
        public void Close()
        {
            Sqlite.Close();
        }

        public void Dispose()
        {
            Close();
        }
    }

    public class OleDbParameter
    {
        public OleDbParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        public string ParameterName { get; set; }
        public object Value { get; set; }
    }

    public class OleDbParameterCollection : List<OleDbParameter>
    {
        public OleDbParameter AddWithValue(string name, object value)
        {
            OleDbParameter parameter = new OleDbParameter(name, value);
            Add(parameter);
            return parameter;
        }
    }

    public class OleDbCommand
    {
        static readonly Regex createProc = new Regex(@"^\s*CREATE\s+PROC(?:EDURE)?\s+(\w+)\s*(?:\((.*?)\))?\s*AS\s+(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        static readonly Regex sheet = new Regex(@"\[([^\]]*)\$\]");

        public string CommandText { get; set; } = "";
        public CommandType CommandType { get; set; } = CommandType.Text;
        public OleDbConnection Connection { get; set; }
        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        public int ExecuteNonQuery()
        {
            return OleDbException.Wrap(() => Translate().ExecuteNonQuery());
        }

        public object ExecuteScalar()
        {
            object result = OleDbException.Wrap(() => Translate().ExecuteScalar());
            // Jet has no 64-bit integers: its Long Integer and autonumbers are Int32.
            return result is long number ? (object)checked((int)number) : result;
        }

        public OleDbDataReader ExecuteReader()
        {
            return new OleDbDataReader(OleDbException.Wrap(() => Translate().ExecuteReader()));
        }

        /// <summary>The SQLite command that does this one's work; the connection must be open.</summary>
        internal SqliteCommand Translate()
        {
            SqliteCommand command = Connection.Sqlite.CreateCommand();
            if (CommandType == CommandType.StoredProcedure)
            {
                command.CommandText = LoadQuery();
                for (int i = 0; i < Parameters.Count; i++)
                    command.Parameters.Add(new SqliteParameter("@p" + i, Parameters[i].Value));
                return command;
            }
            Match proc = createProc.Match(CommandText);
            if (proc.Success)
            {
                // The first word of each comma-separated declaration is a parameter's name.
                IEnumerable<string> names = Regex.Matches(proc.Groups[2].Value, @"(?:^|,)\s*(@?\w+)").Cast<Match>().Select(m => m.Groups[1].Value);
                command.CommandText = "CREATE TABLE IF NOT EXISTS StoredQueries (Name TEXT PRIMARY KEY, Params TEXT, Body TEXT);" +
                    "INSERT INTO StoredQueries (Name, Params, Body) VALUES (@name, @params, @body)";
                command.Parameters.Add(new SqliteParameter("@name", proc.Groups[1].Value));
                command.Parameters.Add(new SqliteParameter("@params", string.Join(",", names)));
                command.Parameters.Add(new SqliteParameter("@body", proc.Groups[3].Value));
                return command;
            }
            command.CommandText = sheet.Replace(CommandText, "[$1]").Replace("@@IDENTITY", "last_insert_rowid()");
            // Jet fills its ? placeholders in the order the parameters were added, as SQLite does
            // for nameless ones.
            foreach (OleDbParameter parameter in Parameters)
                command.Parameters.Add(new SqliteParameter { Value = parameter.Value });
            return command;
        }

        /// <summary>
        /// The body of the stored query named by CommandText, each declared name in it replaced by
        /// @pN, N being the name's place in the declaration.
        /// </summary>
        string LoadQuery()
        {
            SqliteCommand command = Connection.Sqlite.CreateCommand();
            command.CommandText = "SELECT Params, Body FROM StoredQueries WHERE Name = @name";
            command.Parameters.Add(new SqliteParameter("@name", CommandText));
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                if (!reader.Read())
                    throw new OleDbException("Cannot find the stored query '" + CommandText + "'.");
                string[] names = reader.GetString(0).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                string body = reader.GetString(1);
                for (int i = 0; i < names.Length; i++)
                    body = Regex.Replace(body, @"(?<![\w@])" + Regex.Escape(names[i]) + @"(?!\w)", "@p" + i, RegexOptions.IgnoreCase);
                return body;
            }
        }
    }

    public class OleDbDataReader
    {
        readonly SqliteDataReader reader;

        internal OleDbDataReader(SqliteDataReader reader)
        {
            this.reader = reader;
        }

        public bool HasRows
        {
            get { return reader.HasRows; }
        }
    }

    public class OleDbDataAdapter
    {
        public OleDbCommand SelectCommand { get; set; }

        /// <summary>
        /// Fills the table "Table"; a closed connection is opened for the call and closed again.
        /// </summary>
        public int Fill(DataSet dataSet)
        {
            OleDbConnection connection = SelectCommand.Connection;
            bool wasClosed = connection.Sqlite.State != ConnectionState.Open;
            if (wasClosed)
                connection.Open();
            try
            {
                return OleDbException.Wrap(() => new SqliteDataAdapter(SelectCommand.Translate()).Fill(dataSet));
            }
            finally
            {
                if (wasClosed)
                    connection.Close();
            }
        }
    }
}
