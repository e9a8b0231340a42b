/*
 * Defines the master-record states that drive button and text-box enabling.
 */
namespace WelreLix.Lib.SystemLib
{
    public class SysLib
    {
        /// <summary>
        /// 主檔狀態
        /// </summary>
        public enum MasterState
        {
            Browse,
            Append,
            Edit
        }
    }
}
