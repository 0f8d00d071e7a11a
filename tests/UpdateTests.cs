/*
 * Drives the update client through UpdateDownloadForm against a live database. Each test instance
 * inserts one update_package row (version 8.1.10, 300000 random bytes, file name equal to a unique
 * product name) and Dispose deletes it. The in-process tests create the hidden form with a lower
 * or equal current version and pump messages while BravoUpdateServiceClient.current moves through
 * its statuses, then check the final status, the progress events and the downloaded file; the
 * others start the tracer or the launcher under mono. BravoUpdateServiceClient.current is shared
 * static state, so each handler added to it is removed in a finally block.
 */
using System;
using System.Configuration;
using System.Data.Common;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Bravo.Core;
using Xunit;

namespace Bravo.Tests
{
    /// <summary>
    /// Tests of -tray's update check and download against the update database that test.sh
    /// starts (connection string BravoUpdate in WelvivoTracer.exe.config). Each test adds a
    /// package 8.1.10 under a product name of its own and deletes it afterwards.
    /// </summary>
    public class UpdateTests : IDisposable
    {
        /// <summary>
        /// The assembly holding UpdateDownloadForm; both the form and execute read the BravoUpdate
        /// connection string from its .config.
        /// </summary>
        private static readonly string tracerExe = typeof(UpdateDownloadForm).Assembly.Location;
        // The temp folder plus the company name of WelvivoTracer.exe, which the client reads.
        private static readonly string updateFolder = Path.Combine(Path.GetTempPath() + "Welvivo", "Update");
        /// <summary>
        /// A unique product keeps the tests' packages apart and also gives each download its own
        /// file name.
        /// </summary>
        private readonly string product = "Test" + Guid.NewGuid().ToString("N");
        /// <summary>
        /// Filled with random bytes in the constructor, so a byte-for-byte comparison proves the
        /// file holds this row's content.
        /// </summary>
        private readonly byte[] content = new byte[300000];

        public UpdateTests()
        {
            new Random().NextBytes(content);
            // product is bound both to product and to file_name, so the download lands at
            // updateFolder/product; T1 is the code the tests pass as the user name.
            execute("INSERT INTO update_package (product, code, version, file_name, content) VALUES (@product, 'T1', '8.1.10', @product, @content)");
        }

        public void Dispose()
        {
            execute("DELETE FROM update_package WHERE product = @product");
        }

        [Fact]
        public void NewerVersionIsDownloadedWithProgress()
        {
            long progressed = 0;
            // Keeps only the last nCurrent, which must equal the content length once the download
            // completes.
            EventHandler<BravoUpdateProgressEventArgs> onProgress = (sender, e) => progressed = e.nCurrent;
            BravoUpdateServiceClient.current.onUpdateProgressChanged += onProgress;
            try
            {
                // 8.1.10 is newer than 8.1.9 only when versions compare as numbers.
                Assert.Equal(BravoUpdateStatusEnum.bravoDownloadComplete, run("8.1.9", BravoUpdateStatusEnum.bravoDownloadComplete));
                Assert.Equal(content.Length, progressed);
                string file = Path.Combine(updateFolder, product);
                Assert.Equal(content, File.ReadAllBytes(file));
                File.Delete(file);
            }
            finally
            {
                BravoUpdateServiceClient.current.onUpdateProgressChanged -= onProgress;
            }
        }

        [Fact]
        public void MissingValueOrConnectionStringEndsAtOnce()
        {
            // No branch code (current version) is given, so the tracer must end on its own within
            // 10 s; only the exit is checked.
            using (Process process = Process.Start(new ProcessStartInfo("mono", "\"" + tracerExe + "\" -tray -id:0 -updateconnection:BravoUpdate -filterconnection:" + product + " -filterusername:T1") { UseShellExecute = false }))
            {
                Assert.True(process.WaitForExit(10000));
            }
            // A connection string name that is not in the config yields no form.
            Assert.Null(UpdateDownloadForm.CreateAndShow(0, tracerExe, "NoSuchName", product, "T1", "8.1.9"));

            string folder = Path.Combine(Path.GetTempPath(), product);
            Directory.CreateDirectory(folder);
            // a.exe must exist for OpenExeConfiguration to open a.exe.config.
            File.WriteAllText(Path.Combine(folder, "a.exe"), "");
            File.WriteAllText(Path.Combine(folder, "a.exe.config"), "<configuration><connectionStrings><add name=\"Bad\" providerName=\"Npgsql\" connectionString=\"not a connection string\" /></connectionStrings></configuration>");
            // A connection string that the provider cannot use also yields no form.
            Assert.Null(UpdateDownloadForm.CreateAndShow(0, Path.Combine(folder, "a.exe"), "Bad", product, "T1", "8.1.9"));
            Directory.Delete(folder, true);
        }

        [Fact]
        public void LauncherDownloadsInItsChildDomain()
        {
            // Climbs four folders from the test binaries to reach the repository's bin folder.
            string launcher = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../bin/Welvivo.exe"));
            string file = Path.Combine(updateFolder, product);
            // The branch code carries the current version, 8.1.9; the Process object is disposed
            // at once without waiting for the launcher.
            Process.Start(new ProcessStartInfo("mono", "\"" + launcher + "\" -tray -updateconnection:BravoUpdate -filterconnection:" + product + " -filterusername:T1 -filterbranchcode:8.1.9") { UseShellExecute = false }).Dispose();
            // Polls for up to 600 × 100 ms = 60 s until the file reaches its full length, since it
            // exists while still being written.
            for (int n = 0; n < 600 && !(File.Exists(file) && new FileInfo(file).Length == content.Length); n++)
                Thread.Sleep(100);
            // After the download the form waits for the launcher's close message, which Mono
            // can't send: the launcher's copy (its arguments name this product) is ended here.
            foreach (string folder in Directory.GetDirectories("/proc").Where(folder => File.Exists(folder + "/cmdline")))
            {
                // Folders named only by digits are process ids; only processes started for this
                // test have the product in their command line.
                if (Path.GetFileName(folder).All(char.IsDigit) && File.ReadAllText(folder + "/cmdline").Contains(product))
                    Process.GetProcessById(int.Parse(Path.GetFileName(folder))).Kill();
            }
            Assert.Equal(content, File.ReadAllBytes(file));
            File.Delete(file);
        }

        [Fact]
        public void NoNewerVersionIsReportedAndTheFormClosesItself()
        {
            // As under a debugger, a form touched from another thread than its own throws.
            Control.CheckForIllegalCrossThreadCalls = true;
            try
            {
                // The current version equals the package's, so no newer one exists; closes also
                // waits for the form to dispose itself.
                Assert.Equal(BravoUpdateStatusEnum.bravoCheckUpdateCompleted, run("8.1.10", BravoUpdateStatusEnum.bravoCheckUpdateCompleted, true));
                Assert.Equal(BravoUpdateResultCodeEnum.updateCheckResultNoNewVersion, BravoUpdateServiceClient.current.checkUpdateResult.ResultCode);
            }
            finally
            {
                Control.CheckForIllegalCrossThreadCalls = false;
            }
        }

        [Fact]
        public void CancelStopsTheDownload()
        {
            // Cancelling from the first progress event must end in bravoUpdateCancelled, which run
            // also stops on, and must leave no file behind.
            EventHandler<BravoUpdateProgressEventArgs> onProgress = (sender, e) => BravoUpdateServiceClient.current.cancel();
            BravoUpdateServiceClient.current.onUpdateProgressChanged += onProgress;
            try
            {
                Assert.Equal(BravoUpdateStatusEnum.bravoUpdateCancelled, run("8.1.9", BravoUpdateStatusEnum.bravoDownloadComplete));
                Assert.False(File.Exists(Path.Combine(updateFolder, product)));
            }
            finally
            {
                BravoUpdateServiceClient.current.onUpdateProgressChanged -= onProgress;
            }
        }

        /// <summary>
        /// Shows the hidden form as -tray does and pumps its messages until the client reaches
        /// the awaited status, or ends with a cancel or failure; with closes, it then waits for the
        /// form to close itself.
        /// </summary>
        private BravoUpdateStatusEnum run(string version, BravoUpdateStatusEnum awaited, bool closes = false)
        {
            // The using disposes the form if it has not closed itself.
            using (Form form = UpdateDownloadForm.CreateAndShow(0, tracerExe, "BravoUpdate", product, "T1", version))
            {
                var ends = new[] { awaited, BravoUpdateStatusEnum.bravoUpdateCancelled, BravoUpdateStatusEnum.bravoUpdateFailed };
                // Loops for up to 300 × 100 ms = 30 s while the status is not final, or while
                // closes is set and the form is still open.
                for (int n = 0; n < 300 && (!ends.Contains(BravoUpdateServiceClient.current.updateStatus) || (closes && !form.IsDisposed)); n++)
                {
                    // DoEvents handles queued messages on this thread, which the form's handlers
                    // need in order to run.
                    Application.DoEvents();
                    Thread.Sleep(100);
                }
                // One last pass handles messages queued after the final check, before IsDisposed
                // is asserted.
                Application.DoEvents();
                // Without closes, the form must still be open when the status is reached.
                Assert.Equal(closes, form.IsDisposed);
                return BravoUpdateServiceClient.current.updateStatus;
            }
        }

        private void execute(string sql)
        {
            // Opens WelvivoTracer.exe's configuration, not the test host's, to use the same
            // database as the form.
            ConnectionStringSettings settings = ConfigurationManager.OpenExeConfiguration(tracerExe).ConnectionStrings.ConnectionStrings["BravoUpdate"];
            using (DbConnection connection = DbProviderFactories.GetFactory(settings.ProviderName).CreateConnection())
            using (DbCommand command = connection.CreateCommand())
            {
                connection.ConnectionString = settings.ConnectionString;
                connection.Open();
                command.CommandText = sql;
                // Both parameters are added whatever the SQL names; content binds as a byte array.
                foreach (var value in new[] { Tuple.Create("product", (object)product), Tuple.Create("content", (object)content) })
                {
                    DbParameter parameter = command.CreateParameter();
                    parameter.ParameterName = value.Item1;
                    parameter.Value = value.Item2;
                    command.Parameters.Add(parameter);
                }
                command.ExecuteNonQuery();
            }
        }
    }
}
