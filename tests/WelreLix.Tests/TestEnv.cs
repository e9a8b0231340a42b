/*
 * Sets the globals the program reads at start: the schema and user data folders, the secret key,
 * the user account, and a fresh DataController.
 */
using System;
using System.IO;
using WelreLix.DAL;
using WelreLix.Interface;
using WelreLix.Lib.SystemLib;

namespace WelreLix.Tests
{
    /// <summary>
    /// Sets what Program.Main sets, with a new temporary user data folder for each test class.
    /// </summary>
    public class TestEnv : IDisposable
    {
        public readonly string UserDataPath;

        public TestEnv()
        {
            // The trailing separator lets callers append a file name directly, as Ui.Stored and
            // Ui.Store do with the GlobalVar paths.
            UserDataPath = Path.Combine(Path.GetTempPath(), "welrelix-test-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(UserDataPath);
            // Schemas are read from an XmlSchema folder next to the test binaries.
            GlobalVar.AppInfo.XmlSchemaPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XmlSchema") + Path.DirectorySeparatorChar;
            GlobalVar.AppInfo.XmlUserDataPath = UserDataPath;
            GlobalVar.AppInfo.sSecretKey = "test-key";
            GlobalVar.LoginInfo.LoginUserAccount = "tester";
            ServiceProvider._DataController = new DataController();
        }

        public void Dispose()
        {
            // The recursive delete removes every file the tests wrote, along with the folder.
            Directory.Delete(UserDataPath, true);
        }
    }
}
