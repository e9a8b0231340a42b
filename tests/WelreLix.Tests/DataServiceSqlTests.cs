/*
 * Checks the system data service's SQL calls against a live database named by the "WelreLix"
 * connection string. xUnit builds a new instance for each test, so the constructor creates a table
 * with a random name holding one row (ID 1), and Dispose drops it, keeping tests apart.
 * ServiceProvider._DataController is static and must be set before the service is fetched. The
 * assembly turns off parallel test runs, so tests do not replace that controller under each other.
 * One test opens its own connection and transaction to check whether the service runs its queries
 * on that transaction.
 */
using System;
using System.Configuration;
using System.Data;
using MySql.Data.MySqlClient;
using WelreLix.DAL;
using WelreLix.Interface;
using WelreLix.Lib.CommonLib;
using Xunit;

namespace WelreLix.Tests
{
    /// <summary>
    /// SQL access on the MariaDB that .ci/run starts, through the connection-string setting.
    /// </summary>
    public class DataServiceSqlTests : IDisposable
    {
        readonly ISystemDataService service;
        /// <summary>
        /// The seven-character prefix plus the first 8 hex digits of a GUID gives a 15-character
        /// name, so each test gets a fresh table.
        /// </summary>
        readonly string table = "t_test_" + Guid.NewGuid().ToString("N").Substring(0, 8);

        public DataServiceSqlTests()
        {
            ServiceProvider._DataController = new DataController();
            service = ServiceProvider.GetSysDataService();
            // The table name is concatenated rather than bound because SQL parameters cannot stand
            // for table names.
            service.ExecuteSql("CREATE TABLE " + table + " (ID INT PRIMARY KEY, NAME VARCHAR(20), DAY DATETIME)");
            // Row ID 1 has a DAY of 2020-05-01. The tests count on it being the only committed row
            // and on its date being later than 1753.
            service.ExecuteSql("INSERT INTO " + table + " (ID, NAME, DAY) VALUES (@id, @name, @day)",
                new[] { Param("@id", 1), Param("@name", "张三"), Param("@day", new DateTime(2020, 5, 1)) });
        }

        public void Dispose()
        {
            // xUnit calls this after each test, including failed ones, so the table does not
            // outlive the test.
            service.ExecuteSql("DROP TABLE " + table);
        }

        static ParamInfo Param(string name, object value)
        {
            return new ParamInfo { ParamName = name, ParamValue = value };
        }

        /// <summary>
        /// Opens a connection of its own from the same setting. The caller owns it and must dispose
        /// it.
        /// </summary>
        static MySqlConnection OpenConnection()
        {
            MySqlConnection conn = new MySqlConnection(ConfigurationManager.ConnectionStrings["WelreLix"].ConnectionString);
            conn.Open();
            return conn;
        }

        /// <summary>
        /// Runs TestConnToDB in an AppDomain of its own, whose config file is the one given.
        /// </summary>
        public class ConnectionProbe : MarshalByRefObject
        {
            /// <summary>
            /// Runs inside the other AppDomain, so the new DataController and the service read that
            /// domain's configuration file, not the test runner's.
            /// </summary>
            public bool TestConn()
            {
                ServiceProvider._DataController = new DataController();
                return ServiceProvider.GetSysDataService().TestConnToDB();
            }
        }

        [Fact]
        public void TestConnToDBFollowsTheSetting()
        {
            Assert.True(service.TestConnToDB());

            // Port 1 with a two-second timeout is not expected to have a database behind it, so
            // the connection attempt fails quickly instead of hanging.
            string sConfig = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllText(sConfig, "<configuration><connectionStrings><add name=\"WelreLix\" connectionString=\"Server=127.0.0.1; Port=1; Database=welrelix; User ID=welrelix; Password=welrelix; Connection Timeout=2\" /></connectionStrings></configuration>");
            AppDomain domain = AppDomain.CreateDomain("noserver", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = sConfig });
            try
            {
                // The probe derives from MarshalByRefObject, so the call goes through a proxy and
                // runs in the new domain.
                ConnectionProbe probe = (ConnectionProbe)domain.CreateInstanceAndUnwrap(typeof(ConnectionProbe).Assembly.FullName, typeof(ConnectionProbe).FullName);
                Assert.False(probe.TestConn());
            }
            finally
            {
                // Runs even when the assert fails, so neither the domain nor the temporary file is
                // left behind.
                AppDomain.Unload(domain);
                System.IO.File.Delete(sConfig);
            }
        }

        [Fact]
        public void IsHaveRecordsAndPlainQueryWithItsKey()
        {
            Assert.True(service.IsHaveRecords("SELECT * FROM " + table + " WHERE ID = 1"));
            Assert.False(service.IsHaveRecords("SELECT * FROM " + table + " WHERE ID = 2"));

            DataTable dt = service.GetDataBySql("SELECT ID, NAME FROM " + table);
            Assert.Equal("张三", dt.Rows[0]["NAME"]);
            // The service gives the result a primary key on ID, the column the table declares as
            // its key.
            Assert.Equal("ID", dt.PrimaryKey[0].ColumnName);
        }

        [Fact]
        public void ParameterQueryBindsNamedValuesClampsOldDatesAndSkipsUnnamed()
        {
            // DateTime.MinValue is earlier than 1753-01-01. The service writes the replacement
            // back into this ParamInfo, and the last assert reads it there. The nameless entry is
            // expected to be skipped rather than break the query.
            ParamInfo[] ps = { Param("@day", DateTime.MinValue), Param("", "ignored"), Param("@name", "张三") };
            DataTable dt = service.GetDataBySql("SELECT ID FROM " + table + " WHERE DAY > @day AND NAME = @name", ps);

            Assert.Single(dt.Rows);
            Assert.Equal(new DateTime(1753, 1, 1), ps[0].ParamValue);
        }

        [Fact]
        public void TransactionQueriesUseTheTransactionsConnection()
        {
            using (MySqlConnection conn = OpenConnection())
            using (MySqlTransaction tx = conn.BeginTransaction())
            {
                // Row 2 is inserted inside the transaction with no DAY, so only queries run on tx
                // can see it.
                new MySqlCommand("INSERT INTO " + table + " (ID, NAME) VALUES (2, 'tx')", conn, tx).ExecuteNonQuery();

                Assert.Equal(2, service.GetDataBySql("SELECT ID FROM " + table, tx).Rows.Count);
                ParamInfo[] ps = { Param("@day", new DateTime(1000, 1, 1)) };
                // Row 1 passes through its 2020 date and row 2 through its NULL DAY, giving 2
                // rows. The year-1000 value is clamped to 1753-01-01 here too.
                Assert.Equal(2, service.GetDataBySql("SELECT ID FROM " + table + " WHERE DAY IS NULL OR DAY > @day", ps, tx).Rows.Count);
                Assert.Equal(new DateTime(1753, 1, 1), ps[0].ParamValue);
                // The cast makes null choose the transaction overload. That query is expected to
                // see only the committed row 1.
                Assert.Single(service.GetDataBySql("SELECT ID FROM " + table, (MySqlTransaction)null).Rows);
                // Undoes row 2, so the DROP in Dispose is the only cleanup left.
                tx.Rollback();
            }
        }

        [Fact]
        public void ExecuteSqlCountsRowsAndSchemaListsColumns()
        {
            // ExecuteSql returns the affected-row count: 1 for this update by ID, and 1 for the
            // delete that follows.
            Assert.Equal(1, service.ExecuteSql("UPDATE " + table + " SET NAME = @name WHERE ID = @id", new[] { Param("@name", "李四"), Param("@id", 1) }));
            Assert.Equal(1, service.ExecuteSql("DELETE FROM " + table + " WHERE ID = 1"));

            DataTable schema = service.GetTableSchema(table);
            // Expects one schema row per column (ID, NAME and DAY), with ID first.
            Assert.Equal(3, schema.Rows.Count);
            Assert.Equal("ID", schema.Rows[0]["COLUMN_NAME"]);
        }
    }
}
