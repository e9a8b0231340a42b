namespace WelreLix.Lib.SystemLib
{
    public class SysLib
    {
        /// <summary>
        /// 主檔狀態. Insert/NewAppointment and Modify/ModifyAppointment are the names the callers
        /// set for Append and Edit.
        /// </summary>
        public enum MasterState
        {
            Browse,
            Append,
            Edit,
            Insert = Append,
            NewAppointment = Append,
            Modify = Edit,
            ModifyAppointment = Edit
        }
    }
}
