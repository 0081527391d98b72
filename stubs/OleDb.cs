// Stands in for System.Data.OleDb, which works on Windows only: its types hand on to Microsoft.Data.Sqlite.
global using OleDbConnection = Microsoft.Data.Sqlite.SqliteConnection;
global using OleDbTransaction = Microsoft.Data.Sqlite.SqliteTransaction;
global using OleDbCommand = Microsoft.Data.Sqlite.SqliteCommand;

namespace System.Data.OleDb
{
    public class OleDbDataAdapter : System.Data.Common.DbDataAdapter
    {
    }
}
