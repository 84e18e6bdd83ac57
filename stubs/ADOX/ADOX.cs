// Stand-in for ADOX (Microsoft ADO Extensions, a Windows COM library): compiled into PMSCommon,
// it creates the database file that the OleDb stand-in (stubs/OleDb) opens, an empty SQLite file.
using System.Data.OleDb;
using Mono.Data.Sqlite;

namespace ADOX
{
    public interface Catalog
    {
        object Create(string ConnectString);
    }

    public class CatalogClass : Catalog
    {
        /// <summary>Creates the file named by the connection string's DATA SOURCE.</summary>
        public object Create(string ConnectString)
        {
            SqliteConnection.CreateFile(OleDbConnection.DataSource(ConnectString));
            return null;
        }
    }
}
