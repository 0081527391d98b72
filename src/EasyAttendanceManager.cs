/*
 * Extends the shared connection handling with its own command, adapter, dataset and connection
 * fields, each created empty.
 */
using System.Data.OleDb;
using System.Data;
namespace EasyAttendance.DataAccess
{
    internal class EasyAttendanceManager : BaseManager
    {
        OleDbCommand cmd = new OleDbCommand();
        OleDbDataAdapter da = new OleDbDataAdapter();
        DataSet ds = new DataSet();
        OleDbConnection cn = new OleDbConnection();
        /// <summary>
        /// This chains to the parameterless base constructor, so no connection or transaction is
        /// set until the base Connection() opens one.
        /// </summary>
        public EasyAttendanceManager() 
        {

        }
    }
        
}
