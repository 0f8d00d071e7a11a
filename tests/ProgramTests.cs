/*
 * Runs WelvivoTracer.exe under mono from a fresh temp folder to see which launcher it starts,
 * opens the trace viewer in this process to check its list and its answers to a message id, and
 * reaches a private Program method by reflection to check what it records for an assembly. The
 * viewer test adds to and checks the global Trace.Listeners, so it also confirms that closing the
 * viewer takes its listener out again.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Bravo.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void NoArgumentsStartsTheFirstLauncherFoundWithTracer()
        {
            // A GUID in "N" form (32 hex digits) gives each run its own folder; the finally block
            // deletes it with all its contents.
            string folder = Path.Combine(Path.GetTempPath(), "WelvivoTracerTest" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                // The tracer's own assembly is copied under the name that RunTracer starts, so the
                // folder is both its location and its working directory.
                File.Copy(typeof(Bravo.TraceViewer.TraceViewer).Assembly.Location, Path.Combine(folder, "WelvivoTracer.exe"));
                // The launcher script writes its arguments to this file, so the file's existence
                // is the only sign that a launcher was started.
                string marker = Path.Combine(folder, "started.txt");

                // No launcher in the folder: nothing is started.
                Assert.Equal(0, RunTracer(folder));
                // The pause gives any wrongly started launcher time to write the marker, so its
                // absence means something.
                Thread.Sleep(500);
                Assert.False(File.Exists(marker));

                // Welvivo.exe and BravoPMS8.exe are missing, so BravoMan8.exe is started with -tracer.
                string launcher = Path.Combine(folder, "BravoMan8.exe");
                // The launcher here is a shell script that echoes all its arguments,
                // space-separated, into the marker; chmod makes it executable.
                File.WriteAllText(launcher, "#!/bin/sh\necho \"$@\" > '" + marker + "'\n");
                Process.Start("chmod", "+x '" + launcher + "'").WaitForExit();
                Assert.Equal(0, RunTracer(folder));
                // Polls for up to 50 × 100 ms = 5 s, because the tracer can exit before the
                // launcher it started has written anything.
                for (int n = 0; n < 50 && !File.Exists(marker); n++)
                    Thread.Sleep(100);
                // Trim drops the newline that echo adds; an exact "-tracer" means no other
                // argument was passed.
                Assert.Equal("-tracer", File.ReadAllText(marker).Trim());
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// Fails the test if the tracer has not exited within 30 s; otherwise returns its exit
        /// code.
        /// </summary>
        private static int RunTracer(string folder)
        {
            using (Process process = Process.Start(new ProcessStartInfo("mono", "WelvivoTracer.exe") { WorkingDirectory = folder, UseShellExecute = false }))
            {
                Assert.True(process.WaitForExit(30000));
                return process.ExitCode;
            }
        }

        [Fact]
        public void TracerWindowListsTraceLinesAndAnswersMessages()
        {
            const int messageId = 0xC123;
            // The message id is passed to open, and Send later delivers commands to the window
            // under that id.
            Form viewer = Bravo.TraceViewer.TraceViewer.open(true, messageId, SystemIcons.Application);
            viewer.Show();
            Trace.WriteLine("traced while open");
            // Single also asserts that the viewer has exactly one ListBox among its direct
            // controls.
            ListBox list = viewer.Controls.OfType<ListBox>().Single();
            Assert.Contains(list.Items.Cast<object>(), item => item.ToString().Contains("traced while open"));

            // lParam 3 toggles TopMost: the first send turns it on and the second turns it off.
            Send(viewer, messageId, 3);
            Assert.True(viewer.TopMost);
            Send(viewer, messageId, 3);
            Assert.False(viewer.TopMost);

            // lParam 4 closes the window; its listener is then looked for by DeclaringType, a type
            // nested in TraceViewer, and must be gone.
            Send(viewer, messageId, 4);
            Assert.True(viewer.IsDisposed);
            Assert.DoesNotContain(Trace.Listeners.Cast<TraceListener>(), listener => listener.GetType().DeclaringType == typeof(Bravo.TraceViewer.TraceViewer));
        }

        [Fact]
        public void UnforcedBravoAssemblyIsTracedWhenItsFileExists()
        {
            // AddTracedAssembly is private and nothing here calls it, so it is reached by reflection.
            Type program = typeof(Bravo.TraceViewer.TraceViewer).Assembly.GetType("Bravo.Program.Program", true);
            Assembly library = typeof(Bravo.Resources.Resources).Assembly;
            // The arguments are the assembly, the string "test" and false, the unforced case; the
            // name of the library's file is expected to exist.
            program.GetMethod("AddTracedAssembly", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { library, "test", false });
            var traced = (Dictionary<string, string>)program.GetField("tracedAssemblies", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // The key is the lowercased assembly name, and the value is the passed string, a bar,
            // then the assembly's module version id.
            Assert.Equal("test|" + library.ManifestModule.ModuleVersionId, traced["bravo.resources"]);
        }

        /// <summary>
        /// Calling the protected WndProc by reflection handles the message at once on the test
        /// thread, so the next assertion already sees its effect.
        /// </summary>
        private static void Send(Form form, int msg, int lParam)
        {
            // The launcher broadcasts these with SendNotifyMessage, which has no Mono counterpart.
            var message = Message.Create(form.Handle, msg, IntPtr.Zero, (IntPtr)lParam);
            typeof(Form).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { message });
        }
    }
}
