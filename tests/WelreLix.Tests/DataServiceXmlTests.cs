/*
 * Checks the XML side of the system data service: saving a DataSet encrypted, reading it back with
 * or without a schema file, and reading plain XML. IClassFixture gives all tests in the class one
 * TestEnv, so they share one user data folder and the secret key it sets. Each test uses its own
 * file names to stay apart. NewTable builds the DataSet that the tests save or write out as a
 * schema. Its TREE003 column is typed int, so the tests can check whether reads keep types.
 */
using System.Data;
using System.IO;
using System.Text;
using WelreLix.DAL;
using WelreLix.Interface;
using Xunit;

namespace WelreLix.Tests
{
    /// <summary>
    /// The encrypted XML store and the service the program hands out.
    /// </summary>
    public class DataServiceXmlTests : IClassFixture<TestEnv>
    {
        readonly TestEnv env;

        public DataServiceXmlTests(TestEnv env)
        {
            this.env = env;
        }

        static DataSet NewTable()
        {
            DataSet ds = new DataSet("NewDataSet");
            DataTable t = ds.Tables.Add("h_trees");
            t.Columns.Add("TREE800", typeof(string));
            t.Columns.Add("TREE001", typeof(string));
            // The int column is what lets the tests tell typed reads from plain strings.
            t.Columns.Add("TREE003", typeof(int));
            return ds;
        }

        [Fact]
        public void GetSysDataServiceHandsBackDataControllersService()
        {
            // A fresh controller is enough for GetSysDataService to return a service.
            ServiceProvider._DataController = new DataController();
            Assert.NotNull(ServiceProvider.GetSysDataService());
        }

        [Fact]
        public void SavedTableIsEncryptedAndReadsBackUnderEitherCase()
        {
            ISystemDataService service = ServiceProvider.GetSysDataService();
            DataSet ds = NewTable();
            ds.Tables[0].Rows.Add("a1", "朋友", 2);
            // The table is saved under an upper-case name and read back under a lower-case one.
            // The test expects the store to accept either.
            service.SaveXmlData(ds, env.UserDataPath + "H_TREES.XML");

            string sFile = Directory.GetFiles(env.UserDataPath, "h_trees.*")[0];
            // The Chinese text must not appear in the file's bytes read as UTF-8, which shows that
            // the content was encrypted.
            Assert.DoesNotContain("朋友", Encoding.UTF8.GetString(File.ReadAllBytes(sFile)));

            // The schema path does not exist, so TREE003 coming back as int 2 shows that the
            // stored file carries its own types.
            DataSet back = service.GetXmlEncryptData(env.UserDataPath + "missing-schema.xml", env.UserDataPath + "h_trees.xml");
            DataRow row = back.Tables["h_trees"].Rows[0];
            Assert.Equal("朋友", row["TREE001"]);
            Assert.Equal(2, row["TREE003"]);
        }

        [Fact]
        public void SchemaIsReadOnlyWhenThereIsNoDataFile()
        {
            ISystemDataService service = ServiceProvider.GetSysDataService();
            string sSchema = env.UserDataPath + "schema_only.xsd";
            NewTable().WriteXmlSchema(sSchema);

            // With no data file, the expected result is the schema's empty h_trees table, still
            // with its int column.
            DataSet empty = service.GetXmlEncryptData(sSchema, env.UserDataPath + "no_such_table.xml");
            Assert.Equal(0, empty.Tables["h_trees"].Rows.Count);
            Assert.Equal(typeof(int), empty.Tables["h_trees"].Columns["TREE003"].DataType);

            Assert.Equal(typeof(int), service.GetXmlSchema(sSchema).Tables["h_trees"].Columns["TREE003"].DataType);
            // A missing schema is expected to give an empty DataSet rather than an exception.
            Assert.Equal(0, service.GetXmlSchema(env.UserDataPath + "no_such_schema.xml").Tables.Count);
        }

        [Fact]
        public void GetXmlDataReadsPlainDataIntoTheSchemasTypes()
        {
            string sSchema = env.UserDataPath + "plain.xsd";
            NewTable().WriteXmlSchema(sSchema);
            // TREE001 is left out and TREE003 is plain text. The schema is expected to turn that
            // text into int 7, even though the file is then named in upper case.
            File.WriteAllText(env.UserDataPath + "plain.xml", "<NewDataSet><h_trees><TREE800>b</TREE800><TREE003>7</TREE003></h_trees></NewDataSet>");

            DataSet ds = ServiceProvider.GetSysDataService().GetXmlData(sSchema, env.UserDataPath + "PLAIN.XML");
            Assert.Equal(7, ds.Tables["h_trees"].Rows[0]["TREE003"]);
        }
    }
}
