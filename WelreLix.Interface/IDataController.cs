/*
 * Numbers data service kinds from 1001 upward, and lets a controller hand out its service as an
 * untyped object.
 */
namespace WelreLix.Interface {
    public enum DataServiceType {
        H_INFOS = 1001,
        C_AWOKE,
        S_SCHER,
        T_TASKS,
        O_DIARY,
        O_MEMO
    }
    public interface IDataController {
        object GetDataService();
    }
}
