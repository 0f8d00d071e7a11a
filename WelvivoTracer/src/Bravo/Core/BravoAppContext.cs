using System.Diagnostics;

namespace Bravo.Core
{
    /// <summary>
    /// The running program's context.
    /// </summary>
    public class BravoAppContext
    {
        /// <summary>
        /// The context of this process.
        /// </summary>
        public static readonly BravoAppContext current = new BravoAppContext();

        /// <summary>
        /// The file name of the program that this process was started from, for example
        /// "Welvivo.exe" for the client that the launcher runs.
        /// </summary>
        public readonly string zEntryFileName;

        private BravoAppContext()
        {
            using (Process process = Process.GetCurrentProcess())
            {
                zEntryFileName = process.MainModule.ModuleName;
            }
        }
    }
}
