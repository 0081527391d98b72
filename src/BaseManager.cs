using System.Data.OleDb;
namespace EasyAttendance.DataAccess 
{
    /// <summary>
    /// Base for manager classes, which reach a shared connection and transaction through
    /// Connection() and Transaction().
    /// </summary>
    internal class BaseManager
    {
        /// <summary>
        /// Connection object.
        /// </summary>
        OleDbConnection _connection;

        /// <summary>
        /// Transaction object.
        /// </summary>
        OleDbTransaction _transaction;

        public BaseManager()
        {
            
        }

        
        /// <summary>
        /// Lets several managers share one open connection and transaction so their commands run in
        /// the same unit of work.
        /// </summary>
        public BaseManager(ref OleDbConnection connection, ref OleDbTransaction transaction)
        {
            _connection = connection;
            _transaction = transaction;
        }

        /// <summary>
        /// Function to retrieve Connection object
        /// </summary>
        /// <returns>Connection value</returns>
        protected OleDbConnection Connection()
        {
            //Create new Connection
            //If connection object not initialized
            //Or If connection state is closed
            if (!(_connection == null || _connection.State == System.Data.ConnectionState.Closed))
            {
                // Any state other than Closed reuses the existing connection, keeping commands on
                // the connection their transaction belongs to.
                return _connection;
            }
            else
            {
                // A null or closed connection is replaced by a newly opened one.
                _connection = new OleDbConnection(this.GetConnectionString());
                _connection.Open();
                return _connection;
            }            
        }


        /// <summary>
        /// Null when the parameterless constructor was used.
        /// </summary>
        protected OleDbTransaction Transaction()
        {
            return _transaction;
        }

        /// <summary>
        /// The returned transaction is not stored in this object, so the caller must hold and
        /// commit or roll it back.
        /// </summary>
        public OleDbTransaction _BeginTransaction()
        {
            return Connection().BeginTransaction();
        }

        /// <summary>
        /// Function to create generic connection string
        /// </summary>
        /// <returns>Connection string</returns>
        string GetConnectionString()
        {
            string keyField = "DMS.IP.DAL.ConnectionString";
            return System.Configuration.ConfigurationManager.AppSettings[keyField];
        }


        
    }
}
