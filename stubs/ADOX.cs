// placeholder, replaced below
namespace ADOX
{
    public enum DataTypeEnum { adInteger = 3, adDate = 7, adVarWChar = 202 }
    public class Property { public object Value; }
    public class Properties { public Property this[string name] { get { return new Property(); } } }
    public class Column { public Catalog ParentCatalog; public Properties Properties = new Properties(); }
    public class Columns { public Column this[int i] { get { return null; } } public void Append(string name, DataTypeEnum type, int size) { } }
    public interface Table { string Name { get; set; } Columns Columns { get; } Indexes Indexes { get; } }
    public class TableClass : Table { public string Name { get; set; } public Columns Columns { get; } = new Columns(); public Indexes Indexes { get; } = new Indexes(); }
    public class Tables { public void Append(object t) { } }
    public class Indexes { public void Append(object i, object c) { } }
    public interface Index { string Name { get; set; } bool Unique { get; set; } bool PrimaryKey { get; set; } Columns Columns { get; } }
    public class IndexClass : Index { public string Name { get; set; } public bool Unique { get; set; } public bool PrimaryKey { get; set; } public Columns Columns { get; } = new Columns(); }
    public interface Catalog { object Create(string s); Tables Tables { get; } object ActiveConnection { get; set; } }
    public class CatalogClass : Catalog { public object Create(string s) { return null; } public Tables Tables { get; } = new Tables(); public object ActiveConnection { get; set; } }
}
