/*
 * Reads and writes application data in two ways: SQL against MySQL through connections built from
 * the "WelreLix" connection string, and DataSets stored as XML files that are encrypted on save
 * and decrypted on load with the application's secret key. Each SQL method that takes no
 * transaction makes its own connection through GetConnection and disposes it before returning. The
 * transaction overloads run on the transaction's connection and leave it open for the caller, and
 * a null transaction falls back to the connection-owning overload. Saving writes into a temp
 * folder, encrypts to the lower-cased data file name the readers also use, then deletes the temp
 * file.
 */
using System;
using System.Data;
using System.Globalization;

using MySql.Data.MySqlClient;

using WelreLix.Lib.EncDecLib;
using WelreLix.Lib.SystemLib;
using WelreLix.Lib.CommonLib;

using WelreLix.Interface;
using System.IO;
using System.Configuration;

namespace WelreLix.DAL
{
    /// <summary>
    /// 數據服務
    /// </summary>
    /// 
    class DataService : ISystemDataService
    {
        /// <summary>
        /// 存取日類型
        /// </summary>
        DataServiceType _ServiceType;

        /// <summary>
        /// 暫存資料夾
        /// </summary>
        DirectoryInfo tmpFolder;

        /// <summary>
        /// 取得Connection物件
        /// </summary>
        /// <returns></returns>
        public static MySqlConnection GetConnection()
        {
            // Public entry point for the connection; each call returns a new, unopened connection,
            // and the caller must open and dispose it.
            return GetConn();
        }

        /// <summary>
        /// 取得連線字串
        /// </summary>
        /// <returns></returns>
        static MySqlConnection GetConn()
        {
            // The connection string is the setting "WelreLix" of the program's config.
            ConnectionStringSettings setting = ConfigurationManager.ConnectionStrings["WelreLix"];
            // A missing setting becomes an empty string rather than a null dereference.
            string connString = setting == null ? "" : setting.ConnectionString;
            
            return new MySqlConnection(connString);
        }
        #region SQL連線
        /// <summary>
        /// 測試Db連線
        /// </summary>
        /// <returns>True or False</returns>
        public bool TestConnToDB()
        {
            // Any exception from Open is caught, so an unreachable server, a bad login and an
            // empty connection string all come back as false instead of an exception.
            bool bCanConnect = false;

            using (MySqlConnection Conn = GetConnection())
            {
                try
                {
                    Conn.Open();
                    bCanConnect = true;
                }
                catch (Exception)
                {
                    bCanConnect = false;
                }
            }
            return bCanConnect;
        }

        /// <summary>
        /// 是否有資料
        /// </summary>
        /// <param name="ASql">Sql字串</param>
        /// <returns></returns>
        public bool IsHaveRecords(string ASql)
        {
            DataTable oTable = new DataTable();

            using (MySqlConnection Conn = GetConnection())
            {
                try
                {
                    // Fill opens the closed connection itself and closes it afterwards, and every
                    // returned row is loaded only to be counted.
                    MySqlDataAdapter Cmd = new MySqlDataAdapter(ASql, Conn);

                    Cmd.Fill(oTable);
                }
                catch (Exception)
                {
                    oTable.Clear();
                    // The exception is rethrown after the table is cleared, so a failed query
                    // never reads as "no records".
                    throw;
                }
            }
            //有資料
            if (oTable.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 取得資料Table
        /// </summary>
        /// <param name="Asql">sql字串</param>
        /// <returns>Datatable</returns>
        public DataTable GetDataBySql(string ASql)
        {
            DataTable oTable = new DataTable();

            using (MySqlConnection Conn = GetConnection())
            {
                MySqlDataAdapter Adapter = new MySqlDataAdapter(ASql, Conn);

                try
                {
                    Adapter.Fill(oTable);
                    // After the rows are loaded, FillSchema applies the source's column properties
                    // and keys to the same table, so callers get key information with the data.
                    Adapter.FillSchema(oTable, SchemaType.Source);
                }
                catch (Exception)
                {
                    oTable.Clear();
                    throw;
                }
            }
            return oTable;
        }

        public DataTable GetDataBySql(string ASql, MySqlTransaction ATransaction)
        {
            // With no transaction the query runs on a fresh connection, outside any transaction
            // the caller may have open elsewhere.
            if (ATransaction == null)
            {
                return this.GetDataBySql(ASql);
            }

            DataTable oTable = new DataTable();

            // The transaction's connection must already be open; it is not disposed here because
            // the transaction's owner still needs it.
            MySqlDataAdapter Adapter = new MySqlDataAdapter(ASql, ATransaction.Connection);
            Adapter.SelectCommand.Transaction = ATransaction;

            try
            {
                // Only rows are loaded here, without the FillSchema step of the one-argument
                // overload.
                Adapter.Fill(oTable);
            }
            catch (Exception)
            {
                oTable.Clear();
                throw;
            }

            return oTable;
        }

        public DataTable GetDataBySql(string ASql, ParamInfo[] AParamInfo)
        {
            DataTable oTable = new DataTable();

            using (MySqlConnection Conn = GetConnection())
            {
                try
                {
                    if (Conn.State != ConnectionState.Open)
                        Conn.Open();

                    MySqlCommand Cmd = new MySqlCommand(ASql, Conn);

                    // Each DateTime value earlier than the floor parsed on the next lines is
                    // raised to that floor, and the new value is written back into the caller's
                    // array. Entries with a null or empty name are skipped, so they never reach
                    // the command.
                    for (int i = 0; i < AParamInfo.Length; i++)
                    {
                        if (AParamInfo[i].ParamValue is DateTime && Convert.ToDateTime(AParamInfo[i].ParamValue, DateTimeFormatInfo.InvariantInfo) < Convert.ToDateTime("1753/1/1", DateTimeFormatInfo.InvariantInfo))
                            AParamInfo[i].ParamValue = Convert.ToDateTime("1753/1/1", DateTimeFormatInfo.InvariantInfo);
                        if (AParamInfo[i].ParamName != null && AParamInfo[i].ParamName != string.Empty)
                            Cmd.Parameters.AddWithValue(AParamInfo[i].ParamName, AParamInfo[i].ParamValue);
                    }

                    MySqlDataAdapter Adapter = new MySqlDataAdapter(Cmd);

                    Adapter.Fill(oTable);
                }
                catch(Exception)
                {
                    oTable.Clear();
                    throw;
                }
            }
            return oTable;
        }


        public DataTable GetDataBySql(string ASql, ParamInfo[] AParamInfo, MySqlTransaction ATransaction)
        {
            // A null transaction routes to the overload that opens and disposes its own
            // connection.
            if (ATransaction == null) return GetDataBySql(ASql,AParamInfo);
            
            DataTable oTable = new DataTable();
            try
            {
                // The command must be enlisted in the transaction as well as use its connection,
                // or executing it on a connection with an active transaction fails.
                MySqlCommand Cmd = new MySqlCommand(ASql, ATransaction.Connection);
                Cmd.Transaction = ATransaction;
                // Same date floor and empty-name skip as the connection-owning overload, so both
                // paths bind identical parameters.
                for (int i = 0; i < AParamInfo.Length; i++)
                {
                    if (AParamInfo[i].ParamValue is DateTime && Convert.ToDateTime(AParamInfo[i].ParamValue, DateTimeFormatInfo.InvariantInfo) < Convert.ToDateTime("1753/1/1", DateTimeFormatInfo.InvariantInfo))
                        AParamInfo[i].ParamValue = Convert.ToDateTime("1753/1/1", DateTimeFormatInfo.InvariantInfo);
                    if (AParamInfo[i].ParamName != null && AParamInfo[i].ParamName != string.Empty)
                        Cmd.Parameters.AddWithValue(AParamInfo[i].ParamName, AParamInfo[i].ParamValue);
                }

                MySqlDataAdapter Adapter = new MySqlDataAdapter(Cmd);

                Adapter.Fill(oTable);
            }
            catch (Exception)
            {
                oTable.Clear();
                throw;
            }
            return oTable;
        }

        /// <summary>
        /// 取得結構Table
        /// </summary>
        /// <param name="ATableName">資料表名稱</param>
        /// <returns>Datatable</returns>
        public DataTable GetTableSchema(string ATableName)
        {
            DataTable oSchemaTable;

            using (MySqlConnection Conn = GetConnection())
            {
                // GetSchema needs an open connection; the returned table is in memory and stays
                // usable after the connection is disposed.
                Conn.Open();

                // The restrictions are catalog, schema and table, and null matches any value. The
                // schema is the connection's own database, so a table of the same name in another
                // database visible to the login is not listed.
                oSchemaTable = Conn.GetSchema("Columns", new string[] { null, Conn.Database, ATableName });
            }
            return oSchemaTable;
        }

        /// <summary>
        /// 執行SQL command
        /// </summary>
        /// <param name="ASql">SQL字串</param>
        public int ExecuteSql(string ASql)
        {
            int iResult;
            using (MySqlConnection Conn = GetConnection())
            {
                if (Conn.State != ConnectionState.Open)
                    Conn.Open();

                MySqlCommand Cmd = new MySqlCommand(ASql, Conn);
                
                // Returns the number of rows affected; exceptions from Open or the command pass
                // straight to the caller, with the connection still disposed.
                iResult = Cmd.ExecuteNonQuery();
            }
            return iResult;
        }
        /// <summary>
        /// 執行Sql command
        /// </summary>
        /// <param name="ASql">SQL字串</param>
        /// <param name="AParamInfo">SQL參數陣列</param>
        /// <returns></returns>
        public int ExecuteSql(string ASql, ParamInfo[] AParamInfo)
        {
            int iResult;
            using (MySqlConnection Conn = GetConnection())
            {
                if (Conn.State != ConnectionState.Open)
                    Conn.Open();

                MySqlCommand Cmd = new MySqlCommand(ASql, Conn);
                
                // Unlike GetDataBySql, every entry is added whatever its name, and dates are
                // passed unchanged.
                for(int i=0;i<AParamInfo.Length;i++)
                {
                    Cmd.Parameters.AddWithValue(AParamInfo[i].ParamName, AParamInfo[i].ParamValue);
                }

                iResult = Cmd.ExecuteNonQuery();
            }
            return iResult;
        }
        #endregion
        #region XML處理
        /// <summary>
        /// Callers name one table's data file in upper and lower case (S_SCHER.XML, s_scher.xml):
        /// the file name is lower-cased so that both name the same file.
        /// </summary>
        private static string DataFilePath(string xmlPath)
        {
            // The later of the last '/' and '\' ends the folder part, so mixed separators work.
            // For "data/S_SCHER.XML" the index is 4, iName is 5, and the result is
            // "data/s_scher.xml"; with no separator both searches give -1, iName is 0, and the
            // whole name is lower-cased.
            int iName = Math.Max(xmlPath.LastIndexOf('/'), xmlPath.LastIndexOf('\\')) + 1;
            return xmlPath.Substring(0, iName) + xmlPath.Substring(iName).ToLowerInvariant();
        }

        public DataSet GetXmlSchema(string xmlPath)
        {
            DataSet ds=new DataSet();

            // A missing file is not an error: the caller gets an empty DataSet.
            if(File.Exists(xmlPath))
                ds.ReadXmlSchema(xmlPath);

            return ds;

        }

        public DataSet GetXmlData(string xmlSchemaPath,string xmlDataPath)
        {
            DataSet ds = new DataSet();
            // Only the data path is lower-cased; the schema path is used as given.
            xmlDataPath = DataFilePath(xmlDataPath);

            // The schema is read first so that the data loaded next takes its column types from
            // it.
            if (File.Exists(xmlSchemaPath))
                ds.ReadXmlSchema(xmlSchemaPath);
            
            if (File.Exists(xmlDataPath))
                ds.ReadXml(xmlDataPath);

            return ds;

        }

        public DataSet GetXmlEncryptData(string xmlSchemaPath, string xmlDataPath)
        {
            DataSet ds = new DataSet();

            Stream stream;
            xmlDataPath = DataFilePath(xmlDataPath);

            // A missing data file leaves the DataSet empty here, which the check below then fills
            // with schema only.
            if (File.Exists(xmlDataPath))
            {
                stream = EncDec.DecryptFile(xmlDataPath, GlobalVar.AppInfo.sSecretKey);

                ds.ReadXml(stream);

                stream.Close();
            }

            // The schema is read only when decryption produced no tables, e.g. on a first run
            // before any save, so callers still get the expected tables with no rows.
            if (ds.Tables.Count == 0)
            {
                if (File.Exists(xmlSchemaPath))
                    ds.ReadXmlSchema(xmlSchemaPath);
            }

            return ds;

        }

        public void SaveXmlData(DataSet xmlDataSet, string xmlPath)
        {
            string sTempPath = CreatTempFolder();

            // WriteSchema puts the schema inside the file, which is why GetXmlEncryptData needs
            // the separate schema file only when no data file exists.
            xmlDataSet.WriteXml(sTempPath, XmlWriteMode.WriteSchema);

            EncDec.EncryptFile(sTempPath, DataFilePath(xmlPath), GlobalVar.AppInfo.sSecretKey);

            // If writing or encrypting throws, this delete is skipped and the plain temp file
            // stays until the next CreatTempFolder call empties the folder.
            File.Delete(sTempPath);
            
        }

        private string CreatTempFolder()
        {
            // The folder is shared by every save and stored in the tmpFolder field, so each call
            // replaces the folder the previous call used.
            tmpFolder = new DirectoryInfo(Path.GetTempPath() + "tempWelreLixXml");

            if (!tmpFolder.Exists)
                tmpFolder.Create();
            else
            {
                // Every file already in the folder is deleted, so only one save at a time can use
                // it: a second save clears the first one's temp file.
                FileInfo[] tmpFileTable = tmpFolder.GetFiles();

                for (int i = 0; i < tmpFileTable.Length; i++)
                {
                    FileInfo file = tmpFileTable[i];

                    if (File.Exists(file.FullName))
                        File.Delete(file.FullName);
                }
            }

            return tmpFolder.FullName + @"\MyDataTemp.xml";
        }
        #endregion
    }
}
