using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace Bravo.Tests
{
    /// <summary>
    /// Tests of the launcher: bin/Welvivo.exe runs under mono as a user starts it, and its Trace
    /// lines (and those of the copy it relaunches, which shares its stdout) are read. Runs get this
    /// test's own temp folder (TMPDIR), which holds the launcher's cache and instance locks, except
    /// where the test holds an instance itself.
    /// </summary>
    public class LauncherTests : IDisposable
    {
        private static readonly string root = findRoot(new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory));
        private static readonly string launcher = Path.Combine(root, "bin", "Welvivo.exe");
        private readonly string tempFolder = Path.Combine(Path.GetTempPath(), "LauncherTests" + Guid.NewGuid().ToString("N"));
        private int exitCode;

        public LauncherTests()
        {
            Directory.CreateDirectory(tempFolder);
        }

        public void Dispose()
        {
            Directory.Delete(tempFolder, true);
        }

        private static string findRoot(DirectoryInfo folder)
        {
            return File.Exists(Path.Combine(folder.FullName, "Directory.Build.props")) ? folder.FullName : findRoot(folder.Parent);
        }

        private ProcessStartInfo startInfo(string exe, string arguments, bool ownTemp)
        {
            var info = new ProcessStartInfo("mono", "\"" + exe + "\" " + arguments) { UseShellExecute = false };
            info.EnvironmentVariables["MONO_TRACE_LISTENER"] = "Console.Out";
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            if (ownTemp)
                info.EnvironmentVariables["TMPDIR"] = tempFolder;
            return info;
        }

        /// <summary>
        /// Gives exe the launcher's config with ShadowCopyFiles set to False.
        /// </summary>
        private static void writeConfigNotShadowCopying(string exe)
        {
            File.WriteAllText(exe + ".config", Regex.Replace(File.ReadAllText(launcher + ".config"), "(\"ShadowCopyFiles\"[^>]*>\\s*<value>)True", "${1}False"));
        }

        /// <summary>
        /// Returns the output once every process writing it has ended, or once killAt is written,
        /// when the launcher is killed.
        /// </summary>
        private string run(string exe, string arguments, bool ownTemp, string killAt = null)
        {
            ProcessStartInfo info = startInfo(exe, arguments, ownTemp);
            info.RedirectStandardOutput = true;
            var output = new StringBuilder();
            var done = new ManualResetEventSlim();
            using (Process process = new Process { StartInfo = info })
            {
                process.OutputDataReceived += (sender, e) =>
                {
                    lock (output) output.AppendLine(e.Data);
                    if (e.Data == null || (killAt != null && e.Data.Contains(killAt)))
                        done.Set();
                };
                process.Start();
                process.BeginOutputReadLine();
                bool ended = done.Wait(60000);
                if (killAt != null || !ended)
                    process.Kill();
                process.WaitForExit();
                exitCode = process.ExitCode;
                lock (output)
                {
                    Assert.True(ended, output.ToString());
                    return output.ToString().Trim();
                }
            }
        }

        /// <summary>
        /// Holds an instance name in this process. SingleInstance is compiled into both programs, so
        /// it is reached through the launcher's assembly.
        /// </summary>
        private static IDisposable hold(string name)
        {
            Type type = typeof(MetadataReader).Assembly.GetType("SingleInstance", true);
            var instance = (IDisposable)type.GetMethod("Create").Invoke(null, new object[] { name, true, 200 });
            Assert.True((bool)type.GetProperty("IsOwner").GetValue(instance));
            return instance;
        }

        /// <summary>
        /// Waits for the process whose command line holds marker to hold a file lock (its instance).
        /// </summary>
        private static int waitForLock(string marker)
        {
            for (int n = 0; n < 300; n++, Thread.Sleep(100))
            {
                foreach (string folder in Directory.GetDirectories("/proc"))
                {
                    int pid;
                    try
                    {
                        if (int.TryParse(Path.GetFileName(folder), out pid) && File.ReadAllText(folder + "/cmdline").Contains(marker)
                            && File.ReadAllText("/proc/locks").Contains(" " + pid + " "))
                            return pid;
                    }
                    catch (IOException) { }
                }
            }
            throw new TimeoutException(marker);
        }

        [Fact]
        public void ClientRunsInChildDomainOfCacheCopyWhichIsReused()
        {
            string output = run(launcher, "-nosplash -username:u -password:p -branchcode:b", true);
            Assert.Contains("Copy file from '" + launcher + "'", output);
            Assert.Contains("Unloading domain 'Welvivo ", output);
            Assert.Contains("Deleting shadow cache", output);
            Assert.EndsWith("Exit program code: 0", output);
            Assert.Empty(Directory.GetDirectories(Path.Combine(tempFolder, "Welvivo"), "shadow", SearchOption.AllDirectories));

            // The same build's copy is found by its module version id and run again.
            output = run(launcher, "-nosplash", true);
            Assert.DoesNotContain("Copy file", output);
            Assert.EndsWith("Exit program code: 0", output);
        }

        [Fact]
        public void ClientRunsInChildDomainOfLauncherFolderWhenNotShadowCopying()
        {
            string exe = Path.Combine(tempFolder, "Welvivo.exe");
            foreach (string file in Directory.GetFiles(Path.GetDirectoryName(launcher)))
                File.Copy(file, Path.Combine(tempFolder, Path.GetFileName(file)));
            writeConfigNotShadowCopying(exe);

            string output = run(exe, "-nosplash", true);
            Assert.DoesNotContain("Copy file", output);
            Assert.EndsWith("Exit program code: 0", output);
        }

        [Fact]
        public void TracerStartsCacheCopyOfTracerAndASecondTracerDoesNot()
        {
            // The value holds a second colon, which the copy gets too.
            string marker = "-test:c:" + Guid.NewGuid().ToString("N");
            using (Process first = Process.Start(startInfo(launcher, "-tracer " + marker, true)))
                Assert.True(first.WaitForExit(30000));
            int tracer = waitForLock(marker);
            try
            {
                string commandLine = File.ReadAllText("/proc/" + tracer + "/cmdline").Replace('\0', ' ');
                Assert.Contains(Path.Combine(tempFolder, "Welvivo"), commandLine);
                Assert.Contains("WelvivoTracer.exe -tracer " + marker + " -path:" + launcher + " -id:-1", commandLine);

                Assert.Equal("", run(launcher, "-tracer", true));
                Assert.Equal(0, exitCode);
            }
            finally
            {
                Process.GetProcessById(tracer).Kill();
            }
        }

        [Fact]
        public void HeldInstanceStopsASecondTrayWhileASecondClientGoesOn()
        {
            using (hold("Welvivo Downloader"))
                Assert.Equal("", run(launcher, "-tray", false));
            // Activating the first client fails here, so the second one runs.
            using (hold(launcher.Replace(':', '_')))
                Assert.EndsWith("Exit program code: 0", run(launcher, "-nosplash", false));
        }

        [Fact]
        public void ExitReturnsAtOnce()
        {
            Assert.Equal("", run(launcher, "-exit", true));
            Assert.Equal(0, exitCode);
        }

        [Fact]
        public void MissingExecutableFileEndsInFileDoesNotExist()
        {
            // The launcher alone, set not to shadow copy, so this process itself reaches the child
            // domain. The message box that follows is not waited for.
            string exe = Path.Combine(tempFolder, "Welvivo.exe");
            File.Copy(launcher, exe);
            writeConfigNotShadowCopying(exe);
            string message = String.Format(global::Welvivo.Properties.Resources.FileDoesNotExist, Path.Combine(tempFolder, "WelvivoTracer.exe"));

            string output = run(exe, "-nosplash", true, message);
            Assert.StartsWith("Welvivo.exe Error: 0 : System.IO.FileNotFoundException: " + message, output);
        }

        [Fact]
        public void MetadataReaderReadsModuleVersionIdOfManagedFileOnly()
        {
            Assembly assembly = typeof(MetadataReader).Assembly;
            Assert.Equal(assembly.ManifestModule.ModuleVersionId, MetadataReader.ReadModuleVersionIdFromFile(assembly.Location));
            Assert.Equal(Guid.Empty, MetadataReader.ReadModuleVersionIdFromFile(Path.Combine(root, "Bravo.Resources", "src", "Resources", "blank.ico")));
        }
    }
}
