namespace Bravo.Program
{
    partial class Program
    {
        private static readonly string mainEntryFileName;
        private static readonly string pmsEntryFileName;
        private static readonly string manEntryFileName;
        private static System.IntPtr closeWindowHandle;
        private static readonly System.Collections.Generic.Dictionary<string, string> tracedAssemblies;
        private static C1.C1Zip.C1ZipFile firstZipFile;
        private static C1.C1Zip.C1ZipFile secondZipFile;
        private static C1.C1Zip.C1ZipFile thirdZipFile;
        private static bool stateFlag;
    }
}
