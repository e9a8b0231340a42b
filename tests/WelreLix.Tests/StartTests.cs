/*
 * Opens the main window, clicks its two buttons, and checks the titles of the open forms for the
 * contacts and calendar windows.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using WelreLix.ZalveVoApp;
using Xunit;

namespace WelreLix.Tests
{
    /// <summary>
    /// The main window's two buttons open the contacts book and the calendar.
    /// </summary>
    public class StartTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own TestEnv and data
        /// folder.
        /// </summary>
        readonly TestEnv env = new TestEnv();

        public void Dispose()
        {
            // The forms are copied to an array first, because disposing a form removes it from
            // OpenForms during the loop.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) f.Dispose();
            env.Dispose();
        }

        [Fact]
        public void MainWindowOpensContactsAndCalendar()
        {
            frmMain main = new frmMain();
            main.Show();
            // Ui.Get reads the button through reflection, so it can reach private fields.
            Ui.Get<Button>(main, "btnHuman").PerformClick();
            Ui.Get<Button>(main, "btnCalendar").PerformClick();
            string[] open = Application.OpenForms.Cast<Form>().Select(f => f.Text).ToArray();
            Assert.Contains("人脉维护", open);
            Assert.Contains("日程表", open);
        }
    }
}
