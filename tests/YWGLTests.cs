/*
 * Tests the YWGL data layers and the configured database factory against the SQLite file
 * ALVETRO.db. The constructor rebuilds table test before each test, so a test that drops the table
 * does not affect the others. The SqlServer case of the theory expects the same row as the SQLite
 * case.
 */
using System.Data;
using System.Data.SQLite;
using System.Linq;
using log4net.Appender;
using log4net.Core;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Xunit;

namespace ALVETRO.Tests
{
    // Owns ALVETRO.db: each test starts with one row in table test.
    public class YWGLTests
    {
        public YWGLTests()
        {
            // Dropping first lets the reset work whether or not an earlier test removed the table;
            // all three statements run in one ExecuteNonQuery call.
            Execute("drop table if exists test; create table test(id integer, name text); insert into test values (@id, @name)",
                new SQLiteParameter("@id", 1), new SQLiteParameter("@name", "a"));
        }

        private static void Execute(string sql, params SQLiteParameter[] parameters)
        {
            using (SQLiteConnection connection = new SQLiteConnection("Data Source=ALVETRO.db"))
            {
                connection.Open();
                SQLiteCommand command = new SQLiteCommand(sql, connection);
                command.Parameters.AddRange(parameters);
                command.ExecuteNonQuery();
            }
        }

        [Fact]
        public void CreateDatabase_AssemblesConfiguredSQLiteDatabase()
        {
            Assert.IsType<Data.SQLite.SQLiteDatabase>(DatabaseFactory.CreateDatabase());
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void GetDataBySql_ReturnsRowsOfTest(bool sqlServer)
        {
            DataSet ds = sqlServer ? new Server.DAL.SqlServer.YWGL().GetDataBySql() : new Server.DAL.SQLite.YWGL().GetDataBySql();
            DataRow row = Assert.Single(ds.Tables[0].Rows.Cast<DataRow>());
            // SQLite gives integer columns as Int64, hence 1L; an int 1 would not equal it.
            Assert.Equal(new object[] { 1L, "a" }, row.ItemArray);
        }

        [Fact]
        public void GetDataBySql_OnFailure_LogsStackTraceAtDebugAndReturnsNull()
        {
            MemoryAppender appender = new MemoryAppender();
            // Routes log4net output into the memory appender so the test can read what the data
            // layer logged.
            log4net.Config.BasicConfigurator.Configure(appender);
            // Without the table, the query inside GetDataBySql fails and its failure path runs.
            Execute("drop table test");
            Assert.Null(new Server.DAL.SQLite.YWGL().GetDataBySql());
            LoggingEvent logged = Assert.Single(appender.GetEvents());
            Assert.Equal(Level.Debug, logged.Level);
            // The message is a stack trace whose first frame lies in System.Data.SQLite code.
            Assert.StartsWith("   at System.Data.SQLite.", logged.RenderedMessage);
        }
    }
}
