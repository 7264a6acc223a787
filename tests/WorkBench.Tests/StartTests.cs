using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Threading;
using WorkBench;
using WorkBench.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WorkBench.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensAndCreatesTheSettingsTables()
        {
            // The database path is "{AppDir}WorkBench.db" with the base directory put in as it is
            // (under the test runner it has no closing separator).
            File.Delete(AppDomain.CurrentDomain.BaseDirectory + "WorkBench.db");

            using (MainForm form = new MainForm(false))
            {
                form.Show();
                Assert.True(form.mainUI.Visible);
            }

            DataTable table = null;
            foreach (string name in new[] { "tbConSett", "tbConfigSett", "tbGraphSett", "tbGenSett" })
                Assert.True(DBMethods.GetEverythingFromTable(name, ref table), name);
            Assert.True(DBMethods.GetEverythingFromTable("tbConSett", ref table));
            Assert.Equal(502L, Convert.ToInt64(table.Rows[0]["Port_TCP"]));
        }

        /// <summary>
        /// Runs a copy of the program with postUpdate, in a home of its own.
        /// </summary>
        [Fact]
        public void PostUpdateStoresTheInstallTimeAndDeletesTheUpdateFolder()
        {
            string root = Path.Combine(Path.GetTempPath(), "wb-postupdate-" + Guid.NewGuid().ToString("N"));
            string app = Path.Combine(root, "app");
            string home = Path.Combine(root, "home");
            string updateDir = Path.Combine(home, ".config", "Contoso Gauges", "tempUpdateDir");
            Directory.CreateDirectory(updateDir);
            Directory.CreateDirectory(app);
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "WorkBench.exe*"))
                File.Copy(file, Path.Combine(app, Path.GetFileName(file)));
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll*"))
                File.Copy(file, Path.Combine(app, Path.GetFileName(file)));
            File.WriteAllText(Path.Combine(updateDir, "updateRef.xml"),
                "<UpdateInfo>\n<InstallTime>2026-11-30 08:15:00</InstallTime>\n</UpdateInfo>\n");

            ProcessStartInfo start = new ProcessStartInfo("mono", "WorkBench.exe postUpdate");
            start.WorkingDirectory = app;
            start.UseShellExecute = false;
            start.EnvironmentVariables["HOME"] = home;
            start.EnvironmentVariables["XDG_CONFIG_HOME"] = Path.Combine(home, ".config");
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process program = Process.Start(start))
            {
                try
                {
                    for (int i = 0; i < 300 && Directory.Exists(updateDir); i++)
                        Thread.Sleep(100);
                }
                finally
                {
                    program.Kill();
                }
            }

            Assert.False(Directory.Exists(updateDir));
            Assert.Contains("value=\"2026-11-30 08:15:00\"", File.ReadAllText(Path.Combine(app, "WorkBench.exe.config")));
            Directory.Delete(root, true);
        }
    }
}
