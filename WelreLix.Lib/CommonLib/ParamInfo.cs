/*
 * Holds one SQL parameter's name and value as a plain pair.
 */
namespace WelreLix.Lib.CommonLib
{
    /// <summary>
    /// SQL參數: 名稱與值
    /// </summary>
    public class ParamInfo
    {
        public string ParamName { get; set; }

        public object ParamValue { get; set; }
    }
}
