// Stand-in for C1.C1Zip.C1ZipFile, a commercial zip library that can't be had here. It holds only
// the member that the program calls: Close, which releases the zip file. The stand-in never opens
// one, so there is nothing to release.

namespace C1.C1Zip
{
    public class C1ZipFile
    {
        /// <summary>
        /// Closes the zip file and releases what it holds.
        /// </summary>
        public void Close()
        {
        }
    }
}
