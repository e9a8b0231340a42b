/*
 * Declares a data session contract over MySQL and XML files. Queries return DataTables, optionally
 * with parameters and a caller-supplied transaction. Statements without result sets return an int.
 * XML data moves in and out through DataSets.
 */
using System.Data;
using WelreLix.Lib.CommonLib;
using MySql.Data.MySqlClient;

namespace WelreLix.Interface
{
    /// <summary>
    /// SqlSession会话对象接口
    /// </summary>
    public interface ISystemDataService
    {
        /// <summary>
        /// Reports as a bool whether the database connection works.
        /// </summary>
        bool TestConnToDB();
        //判断是否具有记录
        bool IsHaveRecords(string ASql);
        //以直接Sql执行方式，返回DataTable的数据
        DataTable GetDataBySql(string ASql);
        //以直接Sql执行方式，返回DataTable的数据
        DataTable GetDataBySql(string ASql, MySqlTransaction ATransaction);
        //以参数Sql执行方式，返回DataTable的数据
        DataTable GetDataBySql(string ASql, ParamInfo[] AParamInfo);
        //以参数Sql执行方式，返回DataTable的数据
        DataTable GetDataBySql(string ASql, ParamInfo[] AParamInfo, MySqlTransaction ATransaction);
        //单纯取得表结构
        DataTable GetTableSchema(string ATableName);
        //执行不带数据的Sql语句，保留事务处理的可能性
        int ExecuteSql(string ASql);
        /// <summary>
        /// 以带参数的Sql执行方式，执行不带数据返回的Sql语句，保留事务处理的可能性
        /// </summary>
        /// <param name="ASql">Sql语句</param>
        /// <param name="AParamInfo">Sql参数信息</param>
        int ExecuteSql(string ASql, ParamInfo[] AParamInfo);
        
        //按指定的xml结构从xml2file中取出数据返回到DataSet
        DataSet GetXmlData(string xmlSchemaPath, string xmlPath);
        //按指定的xml加密结构从xml2file中取出数据返回到DataSet
        DataSet GetXmlEncryptData(string xmlSchemaPath, string xmlDataPath);
        // 从xml2file中取出数据
        DataSet GetXmlSchema(string xmlPath);
        //保存Xml数据文件
        void SaveXmlData(DataSet xmlDataSet, string xmlPath);
    }
}
