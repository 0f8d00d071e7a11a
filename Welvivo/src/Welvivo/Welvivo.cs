/*
 * Parses the command line, checks whether another instance for the same product, user and target
 * is already running, and then takes one of two paths. In the first, it copies itself (or, for the
 * tracer, the application executable) into a shadow cache folder and starts that copy as a
 * separate process. In the second, it loads the application executable into a new AppDomain and
 * runs it there. Messages to a running instance are broadcast with SendNotifyMessage, using a
 * window message id registered from the product and user names. When a run inside the domain ends
 * with exit code -1, Main saves user name, branch code and fiscal year data from that domain and
 * starts a fresh domain with them; any other code ends the loop. The static splashText holds the
 * splash window name, which Main, the child process and the EnterThreadModal handler use to close
 * the splash.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Globalization;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Security.Policy;
using System.Threading;
using Welvivo.Properties;
using System.Drawing;

namespace Welvivo
{
    /// <summary>
    /// Static launcher state plus Main; every member is static, and the fields are set once at type
    /// initialisation except splashText, which Main and the splash handler read and overwrite.
    /// </summary>
    static class Welvivo
    {
        /// <summary>
        /// Per-user instance key made of product, user domain and user name joined by underscores,
        /// e.g. product "P", domain "D", user "U" gives "P_D_U"; directory separators in any part
        /// are turned into underscores, so the key holds no path separator.
        /// </summary>
        private static readonly string syncEvent = String.Concat(Application.ProductName, "_", SystemInformation.UserDomainName, "_", SystemInformation.UserName)
            .Replace(Path.DirectorySeparatorChar, '_')
            .Replace(Path.AltDirectorySeparatorChar, '_');
        // Declared after syncEvent: static fields are initialised in order, and the message name
        // includes syncEvent.
        private static readonly int WM_SHOWFIRSTINSTANCE = WM_SHOWFIRSTINSTANCE_ID(syncEvent);
        /// <summary>
        /// Name of the splash window, used to find and close it later. It is null until a -splash
        /// argument or a newly created splash form sets it. A trailing "@" on it selects the "@"
        /// suffix passed to the application.
        /// </summary>
        private static string splashText = null;

        #region Win32 API

        /// <summary>
        /// Puts the message in the target's queue and returns without waiting for other threads to
        /// handle it; with the broadcast handle used below, it reaches every top-level window.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool SendNotifyMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Returns the same id to every process that registers the same string, so launchers of one
        /// user and product agree on the message number.
        /// </summary>
        [DllImport("user32")]
        private static extern int RegisterWindowMessage(string message);

        /// <summary>
        /// Registers "WM_SHOWFIRSTINSTANCE|" followed by the instance key; if the P/Invoke call
        /// itself throws, it returns -1, and every broadcast in Main is skipped on that value.
        /// </summary>
        static int WM_SHOWFIRSTINSTANCE_ID(string syncEvent)
        {
            try
            {
                return RegisterWindowMessage(String.Format("WM_SHOWFIRSTINSTANCE|{0}", syncEvent));
            }
            catch { return -1; }
        }

        #endregion

        #region Application Domain

        /// <summary>
        /// Creates a domain rooted at applicationBasePath, checks the application executable,
        /// copies propertyBag into the domain data and runs the executable with arguments.
        /// ExecuteAssembly returns only after the program's entry point returns, so the domain
        /// handed back has already finished running, and Main reads exit code and data from it
        /// before unloading it. If any step throws, the domain is unloaded here and the exception
        /// is rethrown, so the caller never gets a half-started domain.
        /// </summary>
        static AppDomain CreateNetDomain(string applicationBasePath, string assemblyFilename, string applicationName, string[] arguments, Dictionary<string, object> propertyBag, bool isToolOrTracer)
        {
            AppDomainSetup context = new AppDomainSetup
            {
                ApplicationBase = applicationBasePath,
            };
            context.ApplicationName = applicationName;
            // Tool and tracer runs always shadow-copy; client runs follow the ShadowCopyFiles
            // setting.
            if (isToolOrTracer)
            { context.ShadowCopyFiles = "true"; }
            else
            {
                context.ShadowCopyFiles = Settings.Default.ShadowCopyFiles ? "true" : "false";
            }

            // A blank ShadowCachePath setting falls back to the temp folder plus company name;
            // Main uses the same rule for its own copy step, so both end up under one root.
            string shadowCachePath = Settings.Default.ShadowCachePath.Trim();
            if (String.IsNullOrEmpty(shadowCachePath))
            {
                shadowCachePath = Path.Combine(Path.GetTempPath(), Application.CompanyName);
            }
            context.CachePath = shadowCachePath;

            // The config file is named after assemblyFilename, which Main passes as this
            // launcher's file name, not after the executed file; e.g. "a.exe" gives "a.exe.config"
            // in the base folder.
            string configFile = Path.Combine(applicationBasePath, assemblyFilename + ".config");
            context.ConfigurationFile = configFile;
            // The domain is created with a full-trust permission set.
            PermissionSet permSet = new PermissionSet(PermissionState.Unrestricted);

            // The domain's friendly name is the application name plus " Domain".
            AppDomain appDomain = AppDomain.CreateDomain(context.ApplicationName + " Domain", null, context, permSet);

            try
            {
                // The executable to run always lives directly in the base folder, under the name
                // from Resources.ExecutableFile.
                string path = Path.Combine(applicationBasePath, Resources.ExecutableFile);

                if (!File.Exists(path))
                {
                    throw new FileNotFoundException(String.Format(Resources.FileDoesNotExist, path));
                }

                // Reads the assembly identity from the file without loading it into either domain;
                // a file that is not a .NET assembly throws here and lands in the catch below.
                AssemblyName loaderAssemblyName = AssemblyName.GetAssemblyName(path);
                byte[] target = loaderAssemblyName.GetPublicKeyToken();
                byte[] source = typeof(Welvivo).Assembly.GetName().GetPublicKeyToken();
                // Each byte of this assembly's public key token must equal the byte at the same
                // index in the target's token; a shorter target token fails at its first missing
                // index. When this assembly's token is empty, the loop body never runs.
                for (int i = 0; i < source.Length; i++)
                {
                    if (i >= target.Length || target[i] != source[i])
                    {
                        throw new InvalidProgramException(String.Format(Resources.InvalidAssembly, loaderAssemblyName));
                    }
                }

                // propertyBag is null for tool and tracer runs, so only client runs get shared
                // data.
                if (propertyBag != null)
                {
                    // Set shared data
                    foreach (KeyValuePair<string, object> pair in propertyBag)
                    {
                        // Values cross the domain boundary, so each one must be serializable or
                        // derive from MarshalByRefObject.
                        appDomain.SetData(pair.Key, pair.Value);
                    }
                }
                // Execute the application specified.
                appDomain.ExecuteAssembly(path, arguments);
            }
            catch
            {
                // The caller gets no domain when this throws, so it is unloaded here.
                AppDomain.Unload(appDomain);
                // Rethrows the original exception with its stack intact after the unload.
                throw;
            }
            // The returned domain is still loaded; the caller owns it and must unload it.
            return appDomain;
        }

        #endregion
         
        #region Entry Point

        /// <summary>
        /// Windows Forms and the splash forms need a single-threaded apartment.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Set by -path; after the shadow copy step it is reused to hold the path of the copied
            // program.
            string programName = null;
            // Set by -nosplash; stops Main from creating a splash form for client runs.
            bool noSplash = false;
            bool isTracer = false;
            bool isTool = false;
            bool isReset = false;
            bool topMost = false;
            // Stays -1 unless -lang is given; only values of 0 or more are forwarded to tool and
            // tracer runs.
            int langId = -1;
            // Start time passed between launcher and copy via -time, so both use one value.
            string timeString = null;
            // Parse command line arguments
            if (args != null)
            {
                if (args.Length > 0)
                {
                    for (int i = 0; i < args.Length; i++)
                    {
                        string arg = args[i];
                        // Values may contain colons, so -time and -path take everything after the
                        // first colon via Substring, e.g. "-path:C:\x\a.exe" gives "C:\x\a.exe";
                        // -splash and -lang take pair[1] only, so "-splash:a:b" gives "a".
                        string[] pair = arg.Split(':');
                        // The true argument makes every switch match case-insensitively, e.g.
                        // "-TIME" matches.
                        if (String.Compare(pair[0], "-time", true) == 0)
                        {
                            if (pair.Length > 1)
                            {
                                // A bare "-time" with no colon leaves timeString unchanged.
                                timeString = arg.Substring(pair[0].Length + 1);
                            }
                        }
                        else if (String.Compare(pair[0], "-nosplash", true) == 0)
                        {
                            // Suppresses the splash form created for client runs.
                            noSplash = true;
                        }
                        else if (String.Compare(pair[0], "-splash", true) == 0)
                        {
                            if (pair.Length > 1)
                            {
                                // A later -splash overrides an earlier one, which lets switches
                                // appended by the parent process win over forwarded copies.
                                splashText = pair[1];
                            }
                        }
                        else if (String.Compare(pair[0], "-path", true) == 0)
                        {
                            // The path given here names the program whose folder becomes the
                            // domain base.
                            if (pair.Length > 1) // Set path
                            {
                                programName = arg.Substring(pair[0].Length + 1);
                            }
                            // A missing or non-existent path ends the process at once, before any
                            // instance check.
                            if (String.IsNullOrEmpty(programName) || !File.Exists(programName))
                            {
                                return;
                            }
                            // Points this domain's configuration at the file beside programName;
                            // no Settings value is read earlier in Main.
                            AppDomain.CurrentDomain.SetData("APP_CONFIG_FILE", programName + ".config");
                            // Echoes the program path to standard output.
                            Console.WriteLine(programName);
                        }
                        else if (String.Compare(pair[0], "-exit", true) == 0)
                        {
                            // -exit broadcasts the registered message with lParam 4 and ends this
                            // process, whatever other switches follow.
                            if (WM_SHOWFIRSTINSTANCE != -1)
                            {
                                SendNotifyMessage(
                                       (IntPtr)UInt16.MaxValue, // (HWND)0xFFFF == HWND_BROADCAST
                                       WM_SHOWFIRSTINSTANCE,
                                       IntPtr.Zero,
                                       (IntPtr)4);
                            }
                            return;
                        }
                        else if (!isTracer && (String.Compare(pair[0], "-tracer", true) == 0))
                        {
                            // Marks a tracer run; it changes the instance name, always
                            // shadow-copies and sends the activation command to a running tracer.
                            isTracer = true;
                        }
                        else if (!isTool && (String.Compare(pair[0], "-tray", true) == 0))
                        {
                            // Marks a tool run, which gets its own instance name and always
                            // shadow-copies.
                            isTool = true;
                        }
                        else if (!isReset && (String.Compare(pair[0], "-trayreset", true) == 0))
                        {
                            // -trayreset implies -tray and also sends the reset broadcast when
                            // another tool instance is running.
                            isReset = isTool = true;
                        }
                        else if ((String.Compare(pair[0], "-lang", true) == 0) && pair.Length > 1)
                        {
                            // TryParse sets langId to 0 on failure, so "-lang:x" yields 0, which
                            // counts as a valid language later.
                            Int32.TryParse(pair[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out langId);
                        }
                        else if (!topMost && (String.Compare(pair[0], "-toggle", true) == 0))
                        {
                            // -toggle makes a tracer that finds a running instance send command 3
                            // instead of 2.
                            topMost = true;
                        }
                    }
                }
            }
            
            // Full path of this launcher, used for the instance name, the copy source and the
            // working directory.
            string appLocation = typeof(Welvivo).Assembly.Location;

            string appName;

            // Tool and tracer have fixed instance names; a client is named by its program path
            // with colons turned into underscores, e.g. "C:\a\b.exe" gives "C_\a\b.exe". The copy
            // receives -path pointing at this launcher, so it computes the same name.
            if (isTool)
            {
                appName = Application.ProductName + " Downloader";
            }
            else if (isTracer)
            {
                appName = Application.ProductName + " Tracer";
            }
            else
            {
                appName = (String.IsNullOrEmpty(programName) ? appLocation : programName).Replace(':', '_');
            }

            // Client runs without -time stamp the current UTC time as DateTime.ToBinary text in
            // invariant culture; tool and tracer runs get no time.
            if (String.IsNullOrEmpty(timeString) && !isTool && !isTracer)
            {
                timeString = Convert.ToString(DateTime.UtcNow.ToBinary(), CultureInfo.InvariantCulture);
            }

            // Create instance synchronization event
            using (SingleInstance singleInstance = SingleInstance.Create(appName, true, 200))
            {
                // Check other instance is running
                if (!singleInstance.IsOwner)
                {
                    // Send our Win32 message to make the currently running instance
                    // jump onto the screen.
                    if (isTool)
                    {
                        // A second -tray instance exits silently; only -trayreset broadcasts, with
                        // the language in wParam and -2 in lParam.
                        if (isReset)
                        {
                            if (WM_SHOWFIRSTINSTANCE != -1)
                            {
                                SendNotifyMessage((IntPtr)UInt16.MaxValue, WM_SHOWFIRSTINSTANCE, (IntPtr)langId, (IntPtr)(-2));
                            }
                        }
                        // Both tool cases end here without starting anything.
                        return;
                    }
                    else if (isTracer)
                    {
                        // Command sent to a running tracer in lParam: 2 by default, 3 with
                        // -toggle.
                        int command = 2;
                        if (topMost)
                        {
                            command = 3;
                        }
                        // Activate the running window
                        singleInstance.TryActivateWindow(out IntPtr hWnd, false, null, Path.GetFileNameWithoutExtension(Resources.ExecutableFile), 2);
                        // Skipped when the message id could not be registered.
                        if (WM_SHOWFIRSTINSTANCE != -1)
                        {
                            // The language in wParam and the command in lParam go to the running
                            // tracer.
                            SendNotifyMessage((IntPtr)UInt16.MaxValue, WM_SHOWFIRSTINSTANCE, (IntPtr)langId, (IntPtr)command);
                        }
                        // The second tracer ends after notifying the first one.
                        return;
                    }
                    else if (!Settings.Default.AllowMultiRunningInstances)
                    {
                        // Only a successful activation ends this launcher.
                        if (singleInstance.ActivateFirstInstance(true))
                        { return; }
                    }
                }
                // A splash is created only for client runs that got no -splash name from a parent
                // and no -nosplash.
                if (!isTracer)
                {
                    if (!isTool)
                    {
                        if (String.IsNullOrEmpty(splashText))
                        {
                            if (!noSplash)
                            {
                                Form splash = SplashForm.CreateSplashForm();
                                if (splash != null)
                                {
                                    // The form's Name becomes the key that later closes it, here,
                                    // in the EnterThreadModal handler and in the child process.
                                    splashText = splash.Name;
                                }
                            }
                        }
                    }
                }
                // Register SplashForm close event
                Application.EnterThreadModal += SplashWindow_CloseEvent;
                // Copy-and-restart path: always for the tracer, and for tool or shadow-copying
                // clients only when no -path was given. The started copy always gets -path, so it
                // skips this branch and goes on to run the domain, which stops endless
                // relaunching.
                if (isTracer || (programName == null && (isTool || Settings.Default.ShadowCopyFiles)))
                {
                    // Get shadow cache path.
                    try
                    {
                        // Same fallback root as CreateNetDomain when the setting is blank.
                        string rootPath = Settings.Default.ShadowCachePath.Trim();
                        if (String.IsNullOrEmpty(rootPath))
                        {
                            rootPath = Path.Combine(Path.GetTempPath(), Application.CompanyName);
                        }
                        string shadowDirectory = null;
                        // retryCount counts failed attempts; the sixth failure rethrows, so there
                        // are at most six attempts with a one-second pause after each of the first
                        // five.
                        int retryCount = 0;
                        // currentCount picks the folder name: 0 means the plain product and
                        // version folder, higher values add a numbered suffix.
                        int currentCount = 0;
                        string originalProgram = null;
                        while (true)
                        {
                            try
                            {
                                // Generate shadow folder name
                                if (currentCount > 0)
                                {
                                    // A numbered folder, e.g. product "P", version "1.0", count 1
                                    // gives "P 1.0_1".
                                    shadowDirectory = String.Format(CultureInfo.InvariantCulture, "{0} {1}_{2:G}", 
                                        Application.ProductName, Application.ProductVersion, currentCount);
                                }
                                else
                                {
                                    // The first choice is "P 1.0" for product "P" and version
                                    // "1.0".
                                    shadowDirectory = String.Format("{0} {1}", 
                                        Application.ProductName, Application.ProductVersion);
                                }
                                // Create target cache path if it does not exist.
                                string cachePath = Path.Combine(rootPath, shadowDirectory);
                                // The cache folder is created on demand under the root path.
                                if (!Directory.Exists(cachePath))
                                {
                                    Directory.CreateDirectory(cachePath);
                                }
                                // The original program that is copied
                                originalProgram = isTracer ? Path.Combine(Path.GetDirectoryName(appLocation), Resources.ExecutableFile) : appLocation;
                                // Copy main application to shadow cache path
                                programName = Path.Combine(cachePath, Path.GetFileName(originalProgram));
                                bool isFileOk = false;
                                try
                                {
                                    // An existing copy is reused only if its module version id
                                    // equals that of the running assembly, is not empty, and the
                                    // file can be opened exclusively; otherwise it is overwritten
                                    // below.
                                    if (File.Exists(programName))
                                    {
                                        // Check file lock if it is, a shadow program instance is running.
                                        Guid original = MetadataReader.GetModuleVersionId(Assembly.GetExecutingAssembly());
                                        Guid target = MetadataReader.ReadModuleVersionIdFromFile(programName);
                                        // Differing or empty ids leave isFileOk false, so the file
                                        // is recopied.
                                        if (original == target && original != Guid.Empty)
                                        {
                                            // Try to create a stream
                                            try
                                            {
                                                // FileShare.None fails with IOException if any
                                                // process has the file open, which a running copy
                                                // does on Windows, so success means the copy is
                                                // free.
                                                using (FileStream stream = new FileStream(programName, FileMode.Open, FileAccess.Read, FileShare.None))
                                                {

                                                }
                                                // An unchanged, unlocked copy is used as it is, with
                                                // no copy step.
                                                isFileOk = true;
                                            }
                                            catch (IOException) { }
                                            if (!isFileOk)
                                            {
                                                // Only from the first folder: the locked copy is
                                                // duplicated into a numbered folder, "P 1.0 1" in
                                                // this format, and that new file is run instead.
                                                if (currentCount == 0)
                                                {
                                                    try
                                                    {
                                                        currentCount++;
                                                        shadowDirectory = String.Format(CultureInfo.InvariantCulture, "{0} {1} {2:G}", Application.ProductName, Application.ProductVersion, currentCount);
                                                        cachePath = Path.Combine(rootPath, shadowDirectory);
                                                        if (!Directory.Exists(cachePath))
                                                        {
                                                            Directory.CreateDirectory(cachePath);
                                                        }
                                                        // Keeps the path of the copy that was in use, since
                                                        // programName is switched to the new folder next.
                                                        string lockedProgram = programName;
                                                        programName = Path.Combine(cachePath, Path.GetFileName(originalProgram));
                                                        // The trace line names source, target and the
                                                        // current retry number.
                                                        Trace.WriteLine(String.Format("Copy file from '{0}' to '{1}' ({2})", lockedProgram, programName, retryCount));
                                                        try
                                                        {
                                                            // If this copy fails, isFileOk stays false and the
                                                            // fallback below copies the original into the new
                                                            // folder.
                                                            File.Copy(lockedProgram, programName, true);
                                                            isFileOk = true;
                                                        }
                                                        catch (IOException) { }
                                                    }
                                                    catch (IOException)
                                                    {
                                                        //Ignore folder access exception
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                catch
                                {
                                    // Any error during the reuse check, including reading the
                                    // module id, falls back to a fresh copy.
                                    isFileOk = false;
                                }
                                if (!isFileOk)
                                {
                                    // Logs source, target and retry number before overwriting.
                                    Trace.WriteLine(String.Format("Copy file from '{0}' to '{1}' ({2})", originalProgram, programName, retryCount));
                                    try
                                    {
                                        // Overwrites any existing file; on failure currentCount
                                        // moves to the next numbered folder, e.g. "P 1.0" failing
                                        // makes the next attempt use "P 1.0_1", then the outer
                                        // catch pauses and retries.
                                        File.Copy(originalProgram, programName, true);
                                    }
                                    catch (Exception fe)
                                    {
                                        currentCount++;
                                        // Show the copy file exception.
                                        Trace.WriteLine(fe.Message);
                                        // The rethrow reaches the retry handler, not the error
                                        // dialog.
                                        throw;
                                    }
                                }
                                // A usable copy ends the retry loop.
                                break;
                            }
                            catch
                            {
                                //Ignore copy file exception, retry 5 times.
                                retryCount++;
                                // After the sixth failure the exception goes to the outer handler,
                                // which shows it in a message box.
                                if (retryCount > 5)
                                {
                                    // Pass exception to main program process.
                                    throw;
                                }
                                // One-second pause before the next attempt.
                                Thread.Sleep(1000);
                            }
                        }
                        // The copy is started only if its file exists.
                        if (!String.IsNullOrEmpty(programName) && File.Exists(programName))
                        {
                            // Mono ignores APP_CONFIG_FILE set at run time, so the copy gets the
                            // original's config beside it.
                            if (File.Exists(originalProgram + ".config"))
                            {
                                // The config file is overwritten each time, so the copy always has
                                // the original's current settings.
                                File.Copy(originalProgram + ".config", programName + ".config", true);
                            }
                            // Forwards every original argument quoted: "key:value" becomes
                            // key:"value" and a plain argument is wrapped in quotes, with inner
                            // quotes escaped, e.g. -splash:a b gives -splash:"a b". The switches
                            // added after them come last, so the copy's parse loop keeps their
                            // values.
                            List<string> argList = new List<string>(args.Length);
                            foreach (String arg in args)
                            {
                                if (arg.Contains(":"))
                                {
                                    string[] key = arg.Split(':');
                                    argList.Add(String.Format("{0}:\"{1}\"", key[0], arg.Substring(key[0].Length + 1).Replace("\"", "\\\"")));
                                }
                                else
                                {
                                    argList.Add(String.Format("\"{0}\"", arg.Replace("\"", "\\\"")));
                                }
                            }
                            // The copy is started with -path pointing back at this launcher, so
                            // its instance name (appName) matches this one. Tool and tracer runs
                            // get the message id via -id; the client gets the splash window name
                            // and start time. This process does not wait for the copy and returns.
                            Process app = Process.Start(new ProcessStartInfo(programName,
                                String.Join(" ", argList) + " -path:\"" + appLocation + "\" " +
                                (isTool || isTracer ?
                                String.Format(CultureInfo.InvariantCulture, "-id:\"{0:G}\"", WM_SHOWFIRSTINSTANCE)
                                :
                                String.Format("-splash:\"{0}\" -time:\"{1}\"", splashText, timeString))
                                )
                            { WorkingDirectory = Path.GetDirectoryName(appLocation), UseShellExecute = false });
                            // Disposing only releases this launcher's handle to the process; the
                            // copy keeps running.
                            if (app != null)
                            {
                                app.Dispose();
                                app = null;
                            }
                        }
                        // The launcher's work ends here; the copy goes on to run the application.
                        return;
                    }
                    catch (Exception ex)
                    {
                        // Any failure on the copy path is traced, the splash is closed by name and
                        // the message is shown before exiting.
                        Trace.TraceError(ex.ToString());
                        // Close splash screen
                        if (!String.IsNullOrEmpty(splashText))
                        {
                            SplashForm.CloseExistingWindow(splashText);
                        }
                        // Show error message box
                        MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    finally
                    {
                        // The close handler is detached whether the copy path succeeded or failed.
                        Application.EnterThreadModal -= SplashWindow_CloseEvent;
                    }
                }
                // Visual styles are on unless the VisualStyleDisabled setting is set.
                if (!Settings.Default.VisualStyleDisabled)
                {
                    Application.EnableVisualStyles();
                }
                // Declared outside the loop so the saved user name, branch code and fiscal year
                // carry from one run to the next.
                AppDomain childDomain = null;
                int exitCode = 0;
                object userNameData = null;
                object branchCodeData = null;
                object fiscalYearData = null;
                string splashSuffix = String.Empty;
                if (!isTracer)
                {
                    if (!isTool)
                    {
                        if (!String.IsNullOrEmpty(splashText))
                        {
                            // A splash name ending in "@" makes "@" the fourth argument passed to
                            // the application.
                            if (splashText.EndsWith("@"))
                            {
                                splashSuffix = "@";
                            }
                        }
                    }
                }
                // Each pass runs the application once in a new domain; an exit code of -1 asks for
                // another pass.
                while (true)
                {
                    // Cleared before each run so a code left by the previous run is not read as
                    // this run's result.
                    Environment.ExitCode = 0;
                    // Set UseWait mouse cursor
                    Application.UseWaitCursor = true;
                    // Set only after the domain is created; it stays null if creation fails, so no
                    // shadow cache is deleted then.
                    string shadowCachePath = null;
                    try
                    {
                        Dictionary<string, object> dataBag = null;
                        List<string> tempArgs = new List<string>();
                        // Client runs get five arguments: splash name, "user|password|connection",
                        // branch code, suffix and start time. E.g. user "u", password "p" and no
                        // connection string give "u|p|".
                        if (!isTracer && !isTool)
                        {
                            string credentials = String.Empty;
                            // The BranchCode setting is the default; a branch code argument
                            // overrides it.
                            string branchCode = Settings.Default.BranchCode.Trim();
                            if (args != null)
                            {
                                string userName = String.Empty;
                                string password = String.Empty;
                                string connectionString = String.Empty;
                                for (int i = 0; i < args.Length; i++)
                                {
                                    string input = args[i];
                                    // Each prefix from the resources is matched
                                    // case-insensitively, and the value is the rest of the
                                    // argument; a later match overwrites an earlier one.
                                    if (input.StartsWith(Resources.UserNameArgument, StringComparison.OrdinalIgnoreCase))
                                    {
                                        userName = input.Substring(Resources.UserNameArgument.Length);
                                    }
                                    else if (input.StartsWith(Resources.PasswordArgument, StringComparison.OrdinalIgnoreCase))
                                    {
                                        password = input.Substring(Resources.PasswordArgument.Length);
                                    }
                                    else if (input.StartsWith(Resources.BranchCodeArgument, StringComparison.OrdinalIgnoreCase))
                                    {
                                        branchCode = input.Substring(Resources.BranchCodeArgument.Length);
                                    }
                                    else if (input.StartsWith(Resources.ConnectionStringArgument, StringComparison.OrdinalIgnoreCase))
                                    {
                                        connectionString = input.Substring(Resources.ConnectionStringArgument.Length);
                                    }
                                }
                                credentials = String.Format("{0}|{1}|{2}", userName, password, connectionString);
                            }
                            // On the first pass all saved values are null, so the domain starts
                            // with no shared data.
                            dataBag = new Dictionary<string, object>();
                            if (userNameData != null)
                            {
                                dataBag.Add(Resources.UserNameVar, userNameData);
                            }
                            if (branchCodeData != null)
                            {
                                dataBag.Add(Resources.BranchCodeVar, branchCodeData);
                            }
                            if (fiscalYearData != null)
                            {
                                dataBag.Add(Resources.FiscalYearVar, fiscalYearData);
                            }
                            tempArgs.Clear();
                            // A null splash name is passed as an empty string so every slot is
                            // filled.
                            tempArgs.AddRange(new String[] { splashText ?? String.Empty, credentials, branchCode, splashSuffix, timeString });
                        }
                        else
                        {
                            // Tool and tracer runs get the original arguments plus -lang when a
                            // language of 0 or more was parsed, and always -id with the message
                            // number.
                            tempArgs.AddRange(args);
                            if (langId >= 0)
                            {
                                tempArgs.Add(String.Format(CultureInfo.InvariantCulture, "-lang:{0:G}", langId));
                            }
                            tempArgs.Add(String.Format(CultureInfo.InvariantCulture, "-id:{0:G}", WM_SHOWFIRSTINSTANCE));
                        }
                        // The base folder is the folder of programName. In a copy started by the
                        // launcher, that is the launcher's original folder from -path; without
                        // -path it is this domain's base directory. The application name is
                        // product plus assembly version.
                        childDomain = CreateNetDomain(
                            String.IsNullOrEmpty(programName)
                            ? AppDomain.CurrentDomain.BaseDirectory
                            : Path.GetDirectoryName(programName),
                            Path.GetFileName(appLocation),
                            String.Format("{0} {1}",
                                Application.ProductName,
                                typeof(Welvivo).Assembly.GetName().Version).Trim(),
                            tempArgs.ToArray(),
                            dataBag, isTool || isTracer);
                        // Shadow copies of this domain go under CachePath\ApplicationName, and
                        // this folder is deleted after the last run when the setting asks for it.
                        if (!String.IsNullOrEmpty(childDomain.SetupInformation.CachePath))
                        {
                            shadowCachePath = Path.Combine(childDomain.SetupInformation.CachePath, childDomain.SetupInformation.ApplicationName);
                        }
                        // The executed program sets Environment.ExitCode, and this launcher reads
                        // it after ExecuteAssembly returns.
                        exitCode = Environment.ExitCode;
                        if (exitCode == -1)
                        {
                            if (!isTracer)
                            {
                                if (!isTool)
                                {
                                    // Before the domain is unloaded, the user name, branch code
                                    // and fiscal year it stored are saved for the next pass.
                                    userNameData = null;
                                    branchCodeData = null;
                                    if (childDomain != null)
                                    {
                                        userNameData = childDomain.GetData(Resources.UserNameVar);
                                        branchCodeData = childDomain.GetData(Resources.BranchCodeVar);
                                        fiscalYearData = childDomain.GetData(Resources.FiscalYearVar);
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Close splash screen
                        SplashForm.CloseExistingWindow(splashText);
                        // Any failure to create or run the domain sets exit code 1, which ends the
                        // loop after cleanup.
                        Trace.TraceError(ex.ToString());
                        exitCode = 1;
                        MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        // Detaching the handler has no effect if it is already detached, so every
                        // pass can do it.
                        Application.EnterThreadModal -= SplashWindow_CloseEvent;
                        try
                        {
                            // Close splash screen
                            SplashForm.CloseExistingWindow(splashText);

                            if (childDomain != null)
                            {
                                Application.UseWaitCursor = true;
                                UnloadingForm unloadingForm = null;
                                if (!isTracer)
                                {
                                    if (!isTool)
                                    {
                                        try
                                        {
                                            // A restart shows a new splash, while a final exit
                                            // shows the unloading form during the unload.
                                            if (exitCode == -1)
                                            {
                                                if (!noSplash)
                                                {
                                                    Form window = SplashForm.CreateSplashForm();
                                                    if (window != null)
                                                    {
                                                        // The new splash name replaces the old one, so the
                                                        // next pass passes and closes the right window.
                                                        splashText = window.Name;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                unloadingForm = new UnloadingForm();
                                                unloadingForm.Show();
                                            }
                                        }
                                        catch (Exception ex) { Trace.TraceError(ex.ToString()); }
                                    }
                                }
                                // Unload child domain
                                for (int n = 0; ; n++)
                                {
                                    // Up to four unload attempts. After each of the first three
                                    // failures it runs a garbage collection and waits a second;
                                    // after the fourth it sets exit code 1 and reports the error.
                                    try
                                    {
                                        Trace.WriteLine(String.Format("Unloading domain '{0}' ({1:N0})...", childDomain.SetupInformation.ApplicationName, n));
                                        // Unloading aborts any threads still running in the child
                                        // domain.
                                        AppDomain.Unload(childDomain);
                                        break;
                                    }
                                    catch (Exception ex)
                                    {
                                        Trace.TraceError(ex.ToString());
                                        GC.Collect();
                                        if (n < 3)
                                        {
                                            Thread.Sleep(1000);
                                        }
                                        else
                                        {
                                            // Exit code 1 ends the restart loop even if the
                                            // program asked for a restart.
                                            exitCode = 1;
                                            // If the unloading form is still usable, the error
                                            // goes into its label instead of a message box.
                                            if (unloadingForm != null)
                                            {
                                                if (!unloadingForm.Disposing)
                                                {
                                                    if (!unloadingForm.IsDisposed)
                                                    {
                                                        unloadingForm.messageLabel.Text = ex.Message;
                                                        break;
                                                    }
                                                }
                                            }
                                            MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            break;
                                        }
                                    }
                                }
                                // The unloading form is disposed once unloading ends, whether it
                                // succeeded or not.
                                if (unloadingForm != null)
                                {
                                    if (!unloadingForm.Disposing)
                                    {
                                        if (!unloadingForm.IsDisposed)
                                        {
                                            unloadingForm.Dispose();
                                        }
                                    }
                                    unloadingForm = null;
                                }
                            }
                        }
                        finally
                        {
                            // The cache is cleaned only when no restart follows, because the next
                            // run may reuse the shadow files.
                            if (exitCode != -1)
                            {
                                if (Settings.Default.DeleteShadowFiles && !String.IsNullOrEmpty(shadowCachePath))
                                {
                                    if (Directory.Exists(shadowCachePath))
                                    {
                                        // At most two passes: if the first pass fails to delete
                                        // anything, it waits a second and tries again; the second
                                        // pass stops whatever the outcome.
                                        for (int n = 1; ; n++)
                                        {
                                            try
                                            {
                                                Trace.WriteLine(String.Format("Deleting shadow cache '{0}'... ({1:N0})", shadowCachePath, n));
                                                // remove shadow cache
                                                int deleteError = 0;
                                                // Removes every subfolder of the shadow cache,
                                                // counting each one that cannot be deleted.
                                                foreach (String directory in Directory.EnumerateDirectories(shadowCachePath, "*", SearchOption.TopDirectoryOnly))
                                                {
                                                    try
                                                    {
                                                        Directory.Delete(directory, true);
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        deleteError++;
                                                        Trace.WriteLine(String.Format("Cannot delete directory '{0}': {1}", 
                                                            directory, ex.Message));
                                                    }
                                                }
                                                // remove shadow file
                                                string shadowProgram = Path.GetFileNameWithoutExtension(appLocation);
                                                // Tool and tracer runs keep the launcher name plus
                                                // "Tracer" with ".exe"; client runs keep the
                                                // launcher's own name, e.g. "a.exe" or
                                                // "aTracer.exe".
                                                if (isTracer || isTool)
                                                {
                                                    shadowProgram += "Tracer";
                                                }
                                                foreach (String file in Directory.EnumerateFiles(shadowCachePath, "*", SearchOption.TopDirectoryOnly))
                                                {
                                                    // Every other top-level file is deleted, except
                                                    // those with a .config extension.
                                                    if (String.Compare(Path.GetFileName(file), shadowProgram + ".exe", true) != 0)
                                                    {
                                                        // Keep the program and config files
                                                        if (String.Compare(Path.GetExtension(file), ".config", true) == 0)
                                                        {
                                                            continue;
                                                        }
                                                        try
                                                        {
                                                            File.Delete(file);
                                                        }
                                                        catch (Exception ex)
                                                        {
                                                            deleteError++;
                                                            Trace.WriteLine(String.Format("Cannot delete file '{0}': {1}",
                                                                file, ex.Message));
                                                        }
                                                    }
                                                }
                                                // Errors on the first pass trigger the single retry.
                                                if (deleteError > 0 && n < 2)
                                                {
                                                    Thread.Sleep(1000);
                                                    continue;
                                                }
                                                break;
                                            }
                                            catch (Exception ex) { Trace.TraceError(ex.ToString());  break; }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // The exit code of each pass is traced.
                    Trace.WriteLine(String.Format("Exit program code: {0}", exitCode));
                    // Restart application when requested
                    if (exitCode != -1) { break; }
                    // Reset
                    exitCode = 0;
                    // Cleared so the next pass's cleanup does not try to unload a domain that is
                    // already gone.
                    childDomain = null;
                }
            }
        }

        #endregion

        #region Splash Window

        /// <summary>
        /// Raised whenever the application enters a modal state, such as a message box, so the
        /// splash window is closed before the modal window shows; it does nothing while no splash
        /// name is set.
        /// </summary>
        private static void SplashWindow_CloseEvent(Object sender, EventArgs e)
        {
            // Close splash screen
            if (!String.IsNullOrEmpty(splashText))
            {
                SplashForm.CloseExistingWindow(splashText);
            }
        }

        #endregion
    }
}
