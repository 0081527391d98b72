/*
 * Tests how BaseManager and EasyAttendanceManager hand out a connection and transaction. Committed
 * writes must be visible through a separate connection, an open connection passed by reference is
 * reused while a closed one is swapped for an open one, and two managers on one pair share one
 * transaction.
 */
using System.Data;
using Microsoft.Data.Sqlite;
using Xunit;
namespace EasyAttendance.DataAccess
{
    public class BaseManagerTests
    {
        /// <summary>
        /// Writes through the inherited Connection() and Transaction(), so its insert joins
        /// whatever transaction it was built with.
        /// </summary>
        class Shared : BaseManager
        {
            public Shared(ref SqliteConnection c, ref SqliteTransaction t) : base(ref c, ref t) { }
            public void Insert() => new SqliteCommand("INSERT INTO t DEFAULT VALUES", Connection(), Transaction()).ExecuteNonQuery();
        }

        [Fact]
        public void OpensConfiguredDatabaseAndCommits()
        {
            var tx = new EasyAttendanceManager()._BeginTransaction();
            var cn = tx.Connection;
            Assert.EndsWith("EasyAttendance.db", cn.DataSource);
            new SqliteCommand("CREATE TABLE IF NOT EXISTS t(x)", cn, tx).ExecuteNonQuery();
            var id = new SqliteCommand("INSERT INTO t DEFAULT VALUES RETURNING rowid", cn, tx).ExecuteScalar();
            tx.Commit();
            // A second connection sees the row only if the commit reached the file.
            using var other = new SqliteConnection("Data Source=" + cn.DataSource);
            other.Open();
            var read = new SqliteCommand("SELECT COUNT(*) FROM t WHERE rowid = $id", other);
            read.Parameters.AddWithValue("$id", id);
            Assert.Equal(1L, read.ExecuteScalar());
        }

        [Fact]
        public void ReusesOpenConnectionAndReplacesClosedOne()
        {
            var cn = new SqliteConnection("Data Source=:memory:");
            SqliteTransaction tx = null;
            cn.Open();
            using (var reused = new BaseManager(ref cn, ref tx)._BeginTransaction())
                Assert.Same(cn, reused.Connection);
            cn.Close();
            // cn is now closed, so the transaction must come from a different, open connection.
            using var opened = new BaseManager(ref cn, ref tx)._BeginTransaction();
            Assert.NotSame(cn, opened.Connection);
            Assert.Equal(ConnectionState.Open, opened.Connection.State);
        }

        [Fact]
        public void ManagersShareConnectionAndTransaction()
        {
            var cn = new SqliteConnection("Data Source=:memory:");
            cn.Open();
            new SqliteCommand("CREATE TABLE t(x)", cn).ExecuteNonQuery();
            var tx = cn.BeginTransaction();
            new Shared(ref cn, ref tx).Insert();
            new Shared(ref cn, ref tx).Insert();
            // Rolling back removes both inserts, proving they ran inside tx rather than committing
            // on their own.
            tx.Rollback();
            Assert.Equal(0L, new SqliteCommand("SELECT COUNT(*) FROM t", cn).ExecuteScalar());
        }
    }
}
