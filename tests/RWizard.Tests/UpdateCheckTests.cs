/*
 * Runs the update check against a local HTTP server process that the test sets as the default web
 * proxy, so the check's requests reach files the test writes. A marker file UpdTest_v1.2.txt in
 * VCheck records the installed product and version. Check writes the listing the server serves,
 * sets the private ShowUpdateMessage flag, runs the private CheckVersionsTask1 on a task, and
 * polls the open forms for the box it shows. Close shuts that box on its own thread and returns
 * its message text. Dispose stops the server, restores the proxy and the setting that one test
 * changes, and removes only the folders and files the test created.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace RWizard.Tests
{
    /// <summary>
    /// The update check against stubs/update-server as the HTTP proxy; UpdTest 1.2 is installed.
    /// </summary>
    public class UpdateCheckTests : IDisposable
    {
        /// <summary>
        /// {0} is filled with the content of UpdTest's version 1.2, and {1} with any further
        /// products.
        /// </summary>
        private const string Listing = "<Products><Product Name='UpdTest' Description='d'><Version Number='1.2' Description=''>{0}</Version></Product>{1}</Products>";
        private readonly string Folder = Path.Combine(Path.GetTempPath(), "upd" + Guid.NewGuid().ToString("N"));
        private readonly string VCheck = Application.StartupPath + "/ApplicationsV2/VCheck";
        private readonly string Created;
        private readonly IWebProxy Proxy = WebRequest.DefaultWebProxy;
        private readonly Process Server;

        public UpdateCheckTests()
        {
            // Created is the outermost folder this test creates: the parent of VCheck, VCheck
            // itself, or null if both already exist. Dispose then deletes only that folder, or
            // just the marker file.
            Created = !Directory.Exists(Path.GetDirectoryName(VCheck)) ? Path.GetDirectoryName(VCheck) : !Directory.Exists(VCheck) ? VCheck : null;
            Directory.CreateDirectory(VCheck);
            File.WriteAllText(VCheck + "/UpdTest_v1.2.txt", "");
            Directory.CreateDirectory(Folder + "/RWizard");
            Directory.CreateDirectory(ProgramProperties.AppDataPath);
            string script = Path.GetFullPath(Application.StartupPath + "/../../../../../stubs/update-server/update_server.py");
            // The third argument is "0", and the first line the server prints is read as the port
            // it listens on.
            ProcessStartInfo start = new ProcessStartInfo("python3", "\"" + script + "\" \"" + Folder + "\" 0 127.0.0.1");
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.RedirectStandardError = true;
            Server = Process.Start(start);
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", int.Parse(Server.StandardOutput.ReadLine()));
        }

        public void Dispose()
        {
            Server.Kill();
            Server.WaitForExit(5000);
            WebRequest.DefaultWebProxy = Proxy;
            // StartCheckShowsOnlyTheListsOfTheSettings sets this to false, so it is reset for
            // later tests.
            ProgramProperties.CheckNewApplications = true;
            Directory.Delete(Folder, true);
            File.Delete(ProgramProperties.AppDataPath + "/UpdateCheck_Rwizard_Applications.xml");
            if (Created != null) Directory.Delete(Created, true);
            else File.Delete(VCheck + "/UpdTest_v1.2.txt");
        }

        /// <summary>
        /// Serves the update file, runs the check as CheckForUpdates does (a task) and returns the modal
        /// box the download's completion opens on its thread, still open; null after 20 s.
        /// </summary>
        private Form Check(string UpdateFile, bool ShowUpdateMessage)
        {
            File.WriteAllText(Folder + "/RWizard/UpdateCheck_Rwizard_Applications.xml", UpdateFile);
            typeof(RWizardMainForm).GetField("ShowUpdateMessage", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, ShowUpdateMessage);
            MethodInfo check = typeof(RWizardMainForm).GetMethod("CheckVersionsTask1", BindingFlags.NonPublic | BindingFlags.Static);
            Task.Run(() => check.Invoke(null, null));
            // The polling allows 200 × 100 ms = 20 s.
            for (int i = 0; i < 200; i++)
            {
                Thread.Sleep(100);
                try
                {
                    // The other thread can open or close forms while the collection is being
                    // enumerated. The resulting exception is ignored, and the next round tries
                    // again.
                    foreach (Form form in Application.OpenForms)
                    {
                        if (form.Visible && (form is UpdateInformation || form.GetType().Name == "MessageBoxForm")) return form;
                    }
                }
                catch (InvalidOperationException)
                {
                }
            }
            return null;
        }

        private static string Close(Form Box)
        {
            // The box belongs to the thread that opened it, so it is closed through Invoke.
            Box.Invoke(new Action(Box.Close));
            // UpdateInformation has no msgbox_text field, so null is returned for it.
            FieldInfo text = Box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return text == null ? null : (string)text.GetValue(Box);
        }

        private static string Update(string Number)
        {
            // Update("1.3") offers UpdTest 1.3, which is newer than the installed 1.2, and adds
            // NewTest, which has no marker file.
            return string.Format(Listing, "<Update Number='" + Number + "' Description='Fixes'/>", "<Product Name='NewTest' Description='Brand new'><Version Number='1' Description=''/></Product>");
        }

        [Fact]
        public void FindsOneUpdateAndOneNewApplicationAndShowsBoth()
        {
            UpdateInformation box = Assert.IsType<UpdateInformation>(Check(Update("1.3"), true));
            // The values are read before the box is closed.
            string updates = box.textBoxUpdates.Text, applications = box.textBoxNewApplications.Text;
            bool bothShown = box.textBoxUpdates.Visible && box.textBoxNewApplications.Visible;
            Close(box);
            Assert.True(bothShown);
            // Carriage returns are removed so the comparison does not depend on line endings.
            Assert.Equal("UpdTest: Version1.3\nFixes\n\n", updates.Replace("\r", ""));
            Assert.Equal("NewTest\nBrand new\n\n", applications.Replace("\r", ""));
        }

        [Fact]
        public void StartCheckShowsOnlyTheListsOfTheSettings()
        {
            ProgramProperties.CheckNewVersions = true;
            ProgramProperties.CheckNewApplications = false;
            UpdateInformation box = Assert.IsType<UpdateInformation>(Check(Update("1.3"), false));
            bool updatesShown = box.textBoxUpdates.Visible, applicationsShown = box.textBoxNewApplications.Visible;
            Close(box);
            Assert.True(updatesShown);
            Assert.False(applicationsShown);
        }

        [Fact]
        public void NoUpdateWhenTheVersionsMatch()
        {
            // With no update and no extra product, the check reports that nothing is available.
            Assert.Equal("No update or new application available.", Close(Check(string.Format(Listing, "", ""), true)));
        }

        [Fact]
        public void UnreadableFileGivesErrorParsing()
        {
            // A truncated listing cannot be parsed and gives the parse error message.
            Assert.Equal("Error parsing UpdateXML", Close(Check("<Products><Product Name=", true)));
        }
    }
}
