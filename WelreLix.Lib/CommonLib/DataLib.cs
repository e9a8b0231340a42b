/*
 * Static helpers turn loosely typed values, such as data-row cells, into int, double, string, bool
 * or DateTime, giving 0, empty, false or DateTime.MinValue for null, DBNull or text that will not
 * convert, and they find the DataTable behind a BindingSource. ObjectToBoolean falls back on
 * ObjectToInt, so numeric text counts as true when it rounds to a nonzero integer.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace WelreLix.Lib.CommonLib
{
    /// <summary>
    /// 資料轉換: null, DBNull and values that do not convert give the type's empty value.
    /// </summary>
    public static class DataLib
    {
        public static int ObjectToInt(this object oValue)
        {
            if (oValue == null || oValue is DBNull) return 0;
            if (oValue is Enum) return Convert.ToInt32(oValue);
            try
            {
                // Going through decimal with the invariant culture lets text such as "3.7"
                // convert; Convert.ToInt32 then rounds to the nearest even integer, so "3.7" gives
                // 4 and "2.5" gives 2, and a value outside int range throws and returns 0.
                return Convert.ToInt32(Convert.ToDecimal(oValue, CultureInfo.InvariantCulture));
            }
            catch (Exception)
            {
                return 0;
            }
        }

        public static double ObjectToDouble(object oValue)
        {
            if (oValue == null || oValue is DBNull) return 0;
            try
            {
                // With the invariant culture, "1.5" reads as 1.5 whatever the machine's locale is.
                return Convert.ToDouble(oValue, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                return 0;
            }
        }

        public static string ObjectToString(object oValue)
        {
            if (oValue == null || oValue is DBNull) return "";
            return oValue.ToString();
        }

        public static bool ObjectToBoolean(this object oValue)
        {
            if (oValue == null || oValue is DBNull) return false;
            if (oValue is bool) return (bool)oValue;
            string sValue = oValue.ToString().Trim();
            bool bResult;
            if (bool.TryParse(sValue, out bResult)) return bResult;
            // Text that bool.TryParse rejects is read as a number: "1" gives true, "0" and "0.4"
            // give false, and "abc" converts to 0 and so gives false.
            return ObjectToInt(sValue) != 0;
        }

        public static DateTime ObjectToDateTime(this object oValue)
        {
            if (oValue == null || oValue is DBNull) return DateTime.MinValue;
            if (oValue is DateTime) return (DateTime)oValue;
            DateTime dtResult;
            // The current culture is tried first, then the invariant culture as a second chance.
            if (DateTime.TryParse(oValue.ToString(), out dtResult)) return dtResult;
            if (DateTime.TryParse(oValue.ToString(), CultureInfo.InvariantCulture, DateTimeStyles.None, out dtResult)) return dtResult;
            return DateTime.MinValue;
        }

        /// <summary>
        /// 取得BindingSource所繫結的DataTable
        /// </summary>
        public static DataTable GetDataTable(BindingSource bds)
        {
            if (bds.DataSource is DataSet) return ((DataSet)bds.DataSource).Tables[bds.DataMember];
            if (bds.DataSource is DataView) return ((DataView)bds.DataSource).Table;
            // A BindingSource bound to another BindingSource is followed down until a DataSet,
            // DataView or DataTable is reached; any other data source gives null.
            if (bds.DataSource is BindingSource) return GetDataTable((BindingSource)bds.DataSource);
            return bds.DataSource as DataTable;
        }
    }
}
