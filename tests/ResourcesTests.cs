/*
 * Checks the static Resources properties, which read through one shared BravoResourceManager,
 * against compiled values, a DPI forced by reflection, and an xml/CustomResources.xml file written
 * beside the test binaries. Because the manager is static, values it has cached outlive a test, so
 * Dispose deletes the file and calls ReleaseAllResources. The tests show that an edit to the file
 * is reported by isUnchangedCustomResources at once, but lookups return it only after a release or
 * a forced initCustomResources.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Bravo.Resources;
using Xunit;

namespace Bravo.Tests
{
    /// <summary>
    /// Tests of the resource library: Resources as joined to BravoResourceManager, and the
    /// xml\CustomResources.xml override file. Each test removes the file and releases the
    /// manager afterwards, so no other test sees it.
    /// </summary>
    public class ResourcesTests : IDisposable
    {
        /// <summary>
        /// The file goes under the test binaries' folder; the tests show that the manager reads its
        /// overrides from there.
        /// </summary>
        private static readonly string customFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "xml", "CustomResources.xml");

        /// <summary>
        /// The cast throws InvalidCastException unless Resources.ResourceManager is a
        /// BravoResourceManager, which every test here needs.
        /// </summary>
        private static BravoResourceManager manager
        {
            get { return (BravoResourceManager)Resources.Resources.ResourceManager; }
        }

        /// <summary>
        /// Creates the xml folder if it is missing, then overwrites the whole file, prepending the
        /// XML declaration.
        /// </summary>
        private static void writeCustomFile(string pzXml)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(customFile));
            File.WriteAllText(customFile, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n" + pzXml);
        }

        /// <summary>
        /// Encodes a blank PNG of the given size as base64; the distinct sizes let a test tell
        /// which file a bitmap was decoded from.
        /// </summary>
        private static string pngBase64(int pnWidth, int pnHeight)
        {
            using (var bmp = new Bitmap(pnWidth, pnHeight))
            using (var stream = new MemoryStream())
            {
                bmp.Save(stream, ImageFormat.Png);
                return Convert.ToBase64String(stream.ToArray());
            }
        }

        /// <summary>
        /// xUnit builds a new instance for each test and disposes it afterwards, so this cleanup
        /// runs after every test.
        /// </summary>
        public void Dispose()
        {
            if (File.Exists(customFile)) File.Delete(customFile);
            manager.ReleaseAllResources();
        }

        [Fact]
        public void PropertiesReturnCompiledValues()
        {
            Assert.Equal("New Filter Item", Resources.Resources.lblNewFilterItem);
            Assert.Equal(new Size(16, 16), Resources.Resources.Line.Size);
            Assert.Equal(new Size(16, 16), Resources.Resources.Message.Size);
        }

        [Fact]
        public void HighDpiScreenScalesCompiledBitmapAndCachesIt()
        {
            // Mono reports 96 DPI under Xvfb, so the manager is told the screen has 192.
            FieldInfo dpi = typeof(BravoResourceManager).GetField("_currentDPI", BindingFlags.NonPublic | BindingFlags.Instance);
            // 192 is twice the 96 reported, so the compiled 16 × 16 bitmap is expected back at 32
            // × 32.
            dpi.SetValue(manager, new PointF(192, 192));
            try
            {
                Bitmap line = Resources.Resources.Line;
                Assert.Equal(new Size(32, 32), line.Size);
                // Assert.Same requires the very same instance, which shows that the scaled bitmap
                // was cached rather than scaled again.
                Assert.Same(line, Resources.Resources.Line);
            }
            finally
            {
                // Reset in finally, so that a failed assertion does not leave 192 DPI in place for
                // later tests.
                dpi.SetValue(manager, PointF.Empty);
            }
        }

        [Fact]
        public void CustomFileOverridesStringDataAndBitmap()
        {
            // Strings come from the Resources section, objects from Data, and base64 images from
            // Bitmap.
            writeCustomFile("<root><Resources><lblNewFilterItem>Custom item</lblNewFilterItem></Resources>"
                + "<Data><CustomData>custom data</CustomData></Data>"
                + "<Bitmap><Line>" + pngBase64(5, 3) + "</Line></Bitmap></root>");

            Assert.Equal("Custom item", Resources.Resources.lblNewFilterItem);
            // A string the file does not name still comes from the compiled resources.
            Assert.Equal("Number of copies", Resources.Resources.lblNumberOfCopies);
            // Data can add a name that has no compiled property; it is reached only through
            // GetObject.
            Assert.Equal("custom data", Resources.Resources.ResourceManager.GetObject("CustomData"));

            // At 96 DPI (Xvfb) the scaled bitmap keeps its size; the second lookup hits the cache.
            Bitmap line = Resources.Resources.Line;
            Assert.Equal(new Size(5, 3), line.Size);
            Assert.Same(line, Resources.Resources.Line);

            // Threads that miss the cache together each get a bitmap that is not disposed.
            writeCustomFile("<root><Bitmap><Large>" + pngBase64(600, 600) + "</Large></Bitmap></root>");
            for (int round = 0; round < 5; round++)
            {
                // Each round releases the cache and reloads the file, so all 8 threads start with
                // a cache miss.
                manager.ReleaseAllResources();
                manager.initCustomResources();
                var bitmaps = new Bitmap[8];
                // The barrier releases all 8 threads together, once each has reached it.
                var barrier = new Barrier(bitmaps.Length);
                Thread[] threads = Enumerable.Range(0, bitmaps.Length).Select(n => new Thread(() =>
                {
                    barrier.SignalAndWait();
                    bitmaps[n] = (Bitmap)manager.GetObject("Large");
                })).ToArray();
                Array.ForEach(threads, thread => thread.Start());
                Array.ForEach(threads, thread => thread.Join());
                // Reading Width from a disposed Bitmap throws, so this shows that no thread got a
                // bitmap disposed by another thread's cache update.
                Assert.All(bitmaps, bitmap => Assert.Equal(600, bitmap.Width));
            }
        }

        [Fact]
        public void EmptyOverrideGivesNullAndFileWithoutRootFallsBack()
        {
            // Empty elements override with null instead of falling back; here Line is named in
            // Data, not Bitmap, and still makes the Line bitmap property null.
            writeCustomFile("<root><Resources><lblNewFilterItem /></Resources><Data><Line></Line></Data></root>");
            Assert.Null(Resources.Resources.lblNewFilterItem);
            Assert.Null(Resources.Resources.Line);

            // A file whose root element is not root is ignored; the release drops the null cached
            // by the lookup above.
            writeCustomFile("<other><Resources><lblNewFilterItem>Custom item</lblNewFilterItem></Resources></other>");
            manager.ReleaseAllResources();
            Assert.Equal("New Filter Item", Resources.Resources.lblNewFilterItem);
        }

        [Fact]
        public void EditIsDetectedAndReleaseOrForcedReloadReloads()
        {
            writeCustomFile("<root><Resources><lblNewFilterItem>First</lblNewFilterItem></Resources></root>");
            Assert.Equal("First", Resources.Resources.lblNewFilterItem);
            // Right after a load, the file on disk matches what was loaded.
            Assert.True(manager.isUnchangedCustomResources());

            writeCustomFile("<root><Resources><lblNewFilterItem>Second</lblNewFilterItem></Resources></root>");
            // The edit is detected, but the cached "First" is still returned until a release.
            Assert.False(manager.isUnchangedCustomResources());
            Assert.Equal("First", Resources.Resources.lblNewFilterItem);

            manager.ReleaseAllResources();
            Assert.Equal("Second", Resources.Resources.lblNewFilterItem);
            Assert.True(manager.isUnchangedCustomResources());

            // A forced reload also drops the bitmaps decoded from the old file.
            writeCustomFile("<root><Bitmap><Line>" + pngBase64(5, 3) + "</Line></Bitmap></root>");
            // With 5 × 3 and then 7 × 4, each forced reload is seen in the bitmap's size.
            manager.initCustomResources(true);
            Assert.Equal(new Size(5, 3), Resources.Resources.Line.Size);
            writeCustomFile("<root><Bitmap><Line>" + pngBase64(7, 4) + "</Line></Bitmap></root>");
            manager.initCustomResources(true);
            Assert.Equal(new Size(7, 4), Resources.Resources.Line.Size);
        }
    }
}
