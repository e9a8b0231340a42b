/*
 * The entry point stores the schema path, the per-user data path, the data-file key and the
 * Windows user name in GlobalVar. It then installs the data controller and runs frmMain until that
 * window closes.
 */
using System;
using System.IO;
using System.Windows.Forms;

using WelreLix.DAL;
using WelreLix.Interface;
using WelreLix.Lib.SystemLib;

namespace WelreLix.ZalveVoApp
{
    static class Program
    {
        /// <summary>
        /// 資料檔加解密金鑰
        /// </summary>
        const string SecretKey = "WelreLix.ZalveVo";

        [STAThread]
        static void Main()
        {
            // The path ends with a separator, so a file name can be appended to it directly.
            GlobalVar.AppInfo.XmlSchemaPath = Path.Combine(Application.StartupPath, "XmlSchema") + Path.DirectorySeparatorChar;
            string sUserDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "WelreLix");
            // Does nothing when the folder already exists, so the user-data folder is there before
            // the first form opens.
            Directory.CreateDirectory(sUserDataPath);
            GlobalVar.AppInfo.XmlUserDataPath = sUserDataPath + Path.DirectorySeparatorChar;
            GlobalVar.AppInfo.sSecretKey = SecretKey;
            GlobalVar.LoginInfo.LoginUserAccount = Environment.UserName;

            // Set before any form is created.
            ServiceProvider._DataController = new DataController();

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());
        }
    }
}
