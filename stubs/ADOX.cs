// Stand-in for ADOX (Microsoft ADO Ext. for DDL and Security), the COM library that creates the
// Access database. Only the members the program calls are here. The database is the SQLite file
// of the OleDb stand-in (stubs/OleDb.cs): appending a table to the catalog creates it there, and
// appending an index to a table makes the key.
namespace ADOX
{
    using System.Collections.Generic;
    using System.Data.OleDb;
    using System.Linq;

    public enum DataTypeEnum { adInteger = 3, adDate = 7, adVarWChar = 202 }

    public class Catalog
    {
        internal OleDbConnection Connection;

        public Catalog()
        {
            Tables = new Tables(this);
        }

        public Tables Tables { get; }

        /// <summary>Setting it (to null, as the program does) closes the catalog's connection.</summary>
        public object ActiveConnection
        {
            get { return Connection; }
            set
            {
                if (Connection != null)
                    Connection.Close();
                Connection = value as OleDbConnection;
            }
        }

        /// <summary>Creates the file named by the connect string's Data Source and opens it.</summary>
        public object Create(string connectString)
        {
            Connection = new OleDbConnection(connectString);
            Connection.Open();
            return Connection;
        }

        internal void Execute(string sql)
        {
            new OleDbCommand { Connection = Connection, CommandText = sql }.ExecuteNonQuery();
        }
    }

    public class CatalogClass : Catalog { }

    public class Tables
    {
        readonly Catalog catalog;

        internal Tables(Catalog catalog)
        {
            this.catalog = catalog;
        }

        public void Append(object item)
        {
            Table table = (Table)item;
            table.Catalog = catalog;
            catalog.Execute("CREATE TABLE [" + table.Name + "] (" + string.Join(", ", table.Columns.Select(c => c.Definition())) + ")");
        }
    }

    public class Table
    {
        internal Catalog Catalog;

        public Table()
        {
            Indexes = new Indexes(this);
        }

        public string Name { get; set; }
        public Columns Columns { get; } = new Columns();
        public Indexes Indexes { get; }
    }

    public class TableClass : Table { }

    public class Column
    {
        internal string Name;
        internal DataTypeEnum Type;
        internal int DefinedSize;
        public Catalog ParentCatalog { get; set; }
        public Properties Properties { get; } = new Properties();

        internal bool Autoincrement
        {
            get { return Properties["Autoincrement"].Value is true; }
        }

        internal string Definition()
        {
            if (Autoincrement)
                return "[" + Name + "] INTEGER PRIMARY KEY AUTOINCREMENT";
            // Dates stay as declared TEXT: the program stores DateTime.Now.ToString(), a string
            // in the current culture's format, which a DATETIME column would not read back.
            string type = Type == DataTypeEnum.adInteger ? "INTEGER" : Type == DataTypeEnum.adVarWChar ? "VARCHAR(" + DefinedSize + ")" : "TEXT";
            return "[" + Name + "] " + type;
        }
    }

    public class Columns : List<Column>
    {
        public void Append(string name, DataTypeEnum type, int definedSize)
        {
            Add(new Column { Name = name, Type = type, DefinedSize = definedSize });
        }
    }

    public class Property
    {
        public object Value { get; set; }
    }

    public class Properties
    {
        readonly Dictionary<string, Property> items = new Dictionary<string, Property>();

        public Property this[string name]
        {
            get
            {
                if (!items.ContainsKey(name))
                    items[name] = new Property();
                return items[name];
            }
        }
    }

    public class Index
    {
        public string Name { get; set; }
        public bool Unique { get; set; }
        public bool PrimaryKey { get; set; }
        public Columns Columns { get; } = new Columns();
    }

    public class IndexClass : Index { }

    public class Indexes
    {
        readonly Table table;

        internal Indexes(Table table)
        {
            this.table = table;
        }

        /// <summary>
        /// Makes the index in the appended table. A key on the autoincrement column is already
        /// there (it is the table's INTEGER PRIMARY KEY); any other key becomes a unique index.
        /// </summary>
        public void Append(object item, object columns)
        {
            Index index = (Index)item;
            string[] names = index.Columns.Select(c => c.Name).ToArray();
            if (index.PrimaryKey && names.Length == 1 && table.Columns.Any(c => c.Autoincrement && c.Name == names[0]))
                return;
            string unique = index.Unique || index.PrimaryKey ? "UNIQUE " : "";
            table.Catalog.Execute("CREATE " + unique + "INDEX [" + index.Name + "] ON [" + table.Name + "] ([" + string.Join("], [", names) + "])");
        }
    }
}
