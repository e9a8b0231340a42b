using WelreLix.Interface;


namespace WelreLix.DAL
{
    /// <summary>
    /// 資料控制
    /// </summary>
    /// 
    public class DataController : IDataController
    {
        /// <summary>
        /// 取得資料服務
        /// </summary>
        /// <returns></returns>
        public object GetDataService() 
        {
            // Each call hands back a new DataService, typed as object, so callers must cast it to
            // the interface they need.
            return new DataService();
        }
    }
}
