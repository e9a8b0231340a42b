namespace WelreLix.Lib.SystemLib
{
    /// <summary>
    /// 全局變量, 由程序啟動時設定
    /// </summary>
    public static class GlobalVar
    {
        public static class AppInfo
        {
            /// <summary>
            /// XML結構資料夾, 以分隔符結尾
            /// </summary>
            public static string XmlSchemaPath;

            /// <summary>
            /// 用戶資料資料夾, 以分隔符結尾
            /// </summary>
            public static string XmlUserDataPath;

            /// <summary>
            /// 資料檔加解密金鑰
            /// </summary>
            public static string sSecretKey;
        }

        public static class LoginInfo
        {
            public static string LoginUserAccount;
        }
    }
}
