using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

/// <summary>
/// One owner per name among the processes of this machine. The owner holds a lock on a file in the
/// temp folder, because a named Mutex is not shared between processes under Mono while a file lock
/// is. The lock is released when the owner is disposed or its process ends.
/// </summary>
sealed class SingleInstance : IDisposable
{
    #region Windows API

    [DllImport("user32.dll")]
    [return: MarshalAs(UnmanagedType.Bool)]
    private static extern bool SetForegroundWindow(IntPtr hWnd);

    [DllImport("user32.dll")]
    [return: MarshalAs(UnmanagedType.Bool)]
    private static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);

    [DllImport("user32.dll", CharSet = CharSet.Auto)]
    private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

    #endregion

    private FileStream lockFile;

    public bool IsOwner
    {
        get { return lockFile != null; }
    }

    /// <summary>
    /// Waits up to timeout milliseconds for ownership of the name; IsOwner tells whether it was
    /// had. With perUser the name is owned once per user, as a session's Mutex is on Windows. The
    /// name may hold any character: the lock file is named after its hash.
    /// </summary>
    public static SingleInstance Create(string name, bool perUser, int timeout)
    {
        string key = perUser ? name + "|" + Environment.UserName : name;
        string hash;
        using (SHA1 sha = SHA1.Create())
        {
            hash = BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(key))).Replace("-", "");
        }
        string path = Path.Combine(Path.GetTempPath(), "SingleInstance_" + hash + ".lock");

        SingleInstance instance = new SingleInstance();
        Stopwatch watch = Stopwatch.StartNew();
        while (true)
        {
            FileStream stream = null;
            try
            {
                stream = new FileStream(path, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
                stream.Lock(0, 1);
                instance.lockFile = stream;
                return instance;
            }
            catch (IOException)
            {
                if (stream != null)
                    stream.Dispose();
            }
            if (watch.ElapsedMilliseconds >= timeout)
                return instance;
            Thread.Sleep(50);
        }
    }

    /// <summary>
    /// Brings the window with the given title, or else the main window of another process with the
    /// given name, to the front, looking for it up to attempts times half a second apart. Returns
    /// false when no window is found or Windows' user32 is not there.
    /// </summary>
    public bool TryActivateWindow(out IntPtr hWnd, bool restore, string windowTitle, string processName, int attempts)
    {
        hWnd = IntPtr.Zero;
        try
        {
            int currentId = Process.GetCurrentProcess().Id;
            for (int n = 0; n < attempts && hWnd == IntPtr.Zero; n++)
            {
                if (n > 0)
                    Thread.Sleep(500);

                if (!String.IsNullOrEmpty(windowTitle))
                    hWnd = FindWindow(null, windowTitle);
                else
                {
                    foreach (Process process in Process.GetProcessesByName(processName))
                    {
                        using (process)
                        {
                            if (hWnd == IntPtr.Zero && process.Id != currentId)
                                hWnd = process.MainWindowHandle;
                        }
                    }
                }
            }
            if (hWnd == IntPtr.Zero)
                return false;

            // 9 is SW_RESTORE: a minimized window is shown at its former size.
            if (restore)
                ShowWindowAsync(hWnd, 9);
            return SetForegroundWindow(hWnd);
        }
        catch (EntryPointNotFoundException) { return false; }
        catch (DllNotFoundException) { return false; }
    }

    /// <summary>
    /// Brings the main window of the other process of this program to the front.
    /// </summary>
    public bool ActivateFirstInstance(bool restore)
    {
        IntPtr hWnd;
        return TryActivateWindow(out hWnd, restore, null, Process.GetCurrentProcess().ProcessName, 1);
    }

    public void Dispose()
    {
        if (lockFile != null)
        {
            // Closing the file releases the lock.
            lockFile.Dispose();
            lockFile = null;
        }
    }
}
