namespace WelreLix.Interface {
    /// <summary>
    /// Shared, mutable static state read by GetSysDataService.
    /// </summary>
    public static class ServiceProvider {
        public static IDataController _DataController;
        /// <summary>
        /// Throws if _DataController is unset. The "as" cast yields null when the service is not an
        /// ISystemDataService.
        /// </summary>
        public static ISystemDataService GetSysDataService() {
            return _DataController.GetDataService() as ISystemDataService;
        }
    }
}
