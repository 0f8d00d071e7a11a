/*
 * Extends ResourceManager so that strings and objects are first looked up in
 * xml\CustomResources.xml under the application base directory, and only then in the embedded
 * resources. The XML's root element holds Resources (strings), Data (text values) and Bitmap
 * (base64 images) sections. Bitmaps are scaled by the ratio of the screen DPI to 96; above 96 DPI
 * on both axes a "192" variant is preferred as the scaling source, and scaled copies go into a
 * process-wide cache keyed "name@suffix". initCustomResources loads the XML lazily and records an
 * MD5 hash that isUnchangedCustomResources compares against, and ReleaseAllResources drops the
 * XML, the high-DPI manager and every cached bitmap.
 */
using System;
using System.IO;
using System.Xml;
using System.Drawing;
using System.Resources;
using System.Globalization;
using System.Reflection;
using System.Security.Cryptography;
using System.Collections.Concurrent;

namespace Bravo.Resources
{
    public class BravoResourceManager : ResourceManager
    {
        // 缓存已加载的图片
        private static readonly ConcurrentDictionary<string, Bitmap> imageCollection = new ConcurrentDictionary<string, Bitmap>();
        /// <summary>
        /// Created on first read of hidpiResources and set back to null by ReleaseAllResources.
        /// </summary>
        private ResourceManager _hidpiResources;
        /// <summary>
        /// Base64 MD5 of the custom XML bytes at the last load; stays null when the file was absent
        /// at that load.
        /// </summary>
        private string _zCustomResourcesHash;

        /// <summary>
        /// A null entry in the cache counts as a miss, so the caller builds and stores a new
        /// bitmap.
        /// </summary>
        static private bool readCacheImage(string pzKey, out Bitmap pImage)
        {
            if (imageCollection.TryGetValue(pzKey, out var img) && img != null)
            {
                pImage = img;
                return true;
            }
            pImage = null;
            return false;
        }

        /// <summary>
        /// Callers must use the returned bitmap rather than the one they passed in, since the
        /// passed one may already be disposed.
        /// </summary>
        static private Bitmap writeCacheImage(string pzKey, Bitmap pImage)
        {
            // A bitmap that another thread cached under the key first may already be in use, so
            // it is kept and returned, and the new bitmap is disposed.
            Bitmap img = imageCollection.GetOrAdd(pzKey, pImage);
            if (img != pImage)
            {
                pImage.Dispose();
            }
            return img;
        }

        /// <summary>
        /// Produces a new bitmap in every case, never the source itself, so the caller may dispose
        /// the source afterwards.
        /// </summary>
        static private Bitmap changeImageSize(Bitmap sourceImage, int pnNewWidth, int pnNewHeight, bool pbLockAspectRatio)
        {
            int sourceWidth = sourceImage.Width;
            int sourceHeight = sourceImage.Height;
            int newWidth = pnNewWidth;
            int newHeight = pnNewHeight;

            if (pbLockAspectRatio)
            {
                if (newWidth != sourceWidth || newHeight != sourceHeight)
                {
                    float newAspectRatio = (float)newWidth / newHeight;
                    float sourceAspectRatio = (float)sourceWidth / sourceHeight;

                    // The axis with the tighter ratio keeps its requested size and the other is
                    // derived from it and truncated. Example: source 32x16, requested 48x48: 1.0 <
                    // 2.0, so height becomes (48/32)*16 = 24, giving 48x24.
                    if (newAspectRatio < sourceAspectRatio)
                    {
                        newHeight = (int)(((double)newWidth / sourceWidth) * sourceHeight);
                    }
                    else
                    {
                        newWidth = (int)(((double)newHeight / sourceHeight) * sourceWidth);
                    }
                }
            }

            // When the size is unchanged, including after aspect correction, a plain copy is made
            // without resampling.
            if (newWidth == sourceWidth && newHeight == sourceHeight)
            {
                return new Bitmap(sourceImage);
            }

            Bitmap result = new Bitmap(newWidth, newHeight);
            using (Graphics g = Graphics.FromImage(result))
            {
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.DrawImage(sourceImage, new Rectangle(0, 0, result.Width, result.Height), new Rectangle(0, 0, sourceWidth, sourceHeight), GraphicsUnit.Pixel);
            }

            return result;
        }

        public BravoResourceManager() { }

        internal BravoResourceManager(Type resourceSource) : base(resourceSource) { }

        internal BravoResourceManager(string baseName, Assembly assembly) : base(baseName, assembly) { }

        internal BravoResourceManager(string baseName, Assembly assembly, Type usingResourceSet) : base(baseName, assembly, usingResourceSet) { }

        /// <summary>
        /// A separate embedded resource set, HiDpiResources, in the same assembly; GetObject asks
        /// it for name plus the "192" suffix.
        /// </summary>
        public ResourceManager hidpiResources
        {
            get
            {
                if (_hidpiResources == null)
                {
                    _hidpiResources = new ResourceManager("Bravo.Resources.HiDpiResources", typeof(Resources).Assembly);
                }
                return _hidpiResources;
            }
        }

        /// <summary>
        /// Matches on node type, and on name case-insensitively only when pzName is given; returns
        /// the first match, or null for a null parent or no match. Callers look for Text nodes,
        /// whose Name is "#text", so they pass no name.
        /// </summary>
        static public XmlNode getXmlChildNode(XmlNode pParentNode, XmlNodeType pType, string pzName = null)
        {
            if (pParentNode == null) return null;

            foreach (XmlNode c in pParentNode.ChildNodes)
            {
                if (c.NodeType == pType)
                {
                    if (pzName == null || string.Compare(pzName, c.Name, true) == 0)
                    {
                        return c;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// 检查CustomResources.xml是否已经修改。
        /// </summary>
        /// <returns>true：没有修改；false：已修改。</returns>
        public bool isUnchangedCustomResources()
        {
            string filePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "xml\\CustomResources.xml");
            // A missing file reports true whatever hash is stored.
            if (!File.Exists(filePath)) return true;

            string hash = null;
            using (var md5 = MD5.Create())
            {
                hash = Convert.ToBase64String(md5.ComputeHash(File.ReadAllBytes(filePath)));
            }

            // Compares case-sensitively with the hash from the last load; if the file was absent
            // then, the stored hash is null, so a file created since reports false.
            return string.Compare(hash, _zCustomResourcesHash, false) == 0;
        }
        /// <summary>
        /// 加载自定义的图片及字符串资源
        /// </summary>
        public XmlDocument initCustomResources(bool pbForceReload = false)
        {
            // Loads once unless forced; when the file is missing an empty document is kept, so
            // later calls do not check the disk again.
            if (customResources == null || pbForceReload)
            {
                _zCustomResourcesHash = null;
                // Bitmaps decoded from the old file are dropped. Callers may still hold them, so
                // they are not disposed.
                if (pbForceReload) imageCollection.Clear();
                customResources = new XmlDocument();

                string filePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "xml\\CustomResources.xml");

                if (File.Exists(filePath))
                {
                    customResources.Load(filePath);
                    using (var md5 = MD5.Create())
                    {
                        // The hash covers the raw bytes, so any byte change, whitespace included,
                        // makes isUnchangedCustomResources report false.
                        _zCustomResourcesHash = Convert.ToBase64String(md5.ComputeHash(File.ReadAllBytes(filePath)));
                    }
                }
            }

            // Null unless the document has a "root" element; GetString and GetObject read null as
            // "skip the custom lookup".
            return customResources == null || customResources["root"] == null ? null : customResources;
        }

        /// <summary>
        /// A custom Resources/&lt;name&gt; element wins over the embedded string, whatever the
        /// culture; when it exists but has no text the result is null, with no fallback.
        /// </summary>
        public override string GetString(string name, CultureInfo culture)
        {
            if (initCustomResources() != null)
            {
                // XmlNode indexers return the first child element with that name, or null.
                XmlElement nResources = customResources["root"]["Resources"];
                if (nResources != null)
                {
                    XmlElement node = nResources[name];
                    if (node != null)
                    {
                        XmlNode txt = getXmlChildNode(node, XmlNodeType.Text);
                        if (txt == null || string.IsNullOrEmpty(txt.Value)) return null;
                        return txt.Value;
                    }
                }
            }
            return base.GetString(name, culture);
        }

        /// <summary>
        /// Read once from the desktop device context and then reused; PointF.Empty means not read
        /// yet.
        /// </summary>
        private PointF _currentDPI = PointF.Empty;

        /// <summary>
        /// The suffix is "192" only when both axes exceed 96 DPI. Example: 120x120 gives "192",
        /// while 96x96 or 144x96 gives "". It names the high-DPI resources and forms part of the
        /// cache keys.
        /// </summary>
        private string getImageDpiSuffix()
        {
            // 获取当前DPI
            if (_currentDPI == PointF.Empty)
            {
                using (var g = Graphics.FromHwnd(IntPtr.Zero))
                {
                    _currentDPI = new PointF(g.DpiX, g.DpiY);
                }
            }

            if (_currentDPI.X > 96 && _currentDPI.Y > 96) return "192";
            return "";
        }

        /// <summary>
        /// Scales each dimension by DPI/96 and floors it, raising a positive result under 1 to 1; a
        /// zero size stays 0. Example: 16x16 at 120 DPI gives 16*1.25 = 20, so 20x20; at 144 DPI it
        /// gives 24x24.
        /// </summary>
        private void calcCurrentDpiSize(Image pOriginalImage, out int pnWidth, out int pnHeight)
        {
            if (_currentDPI.IsEmpty)
            {
                using (var g = Graphics.FromHwnd(IntPtr.Zero))
                {
                    _currentDPI = new PointF(g.DpiX, g.DpiY);
                }
            }

            pnHeight = pOriginalImage.Height;
            if (pnHeight > 0)
            {
                float height = pnHeight * (_currentDPI.Y / 96);
                if (height > 0 && height < 1.0)
                {
                    pnHeight = 1;
                }
                else
                {
                    pnHeight = (int)Math.Floor(height);
                }
            }

            pnWidth = pOriginalImage.Width;
            if (pnWidth > 0)
            {
                float width = pnWidth * (_currentDPI.X / 96);
                if (width > 0 && width < 1.0)
                {
                    pnWidth = 1;
                }
                else
                {
                    pnWidth = (int)Math.Floor(width);
                }
            }
        }

        public override object GetObject(string name)
        {
            // A null culture makes the base manager use the current UI culture.
            return GetObject(name, null);
        }

        /// <summary>
        /// Lookup order: custom Data text, then custom Bitmap scaled and cached, then embedded
        /// resources. Custom Data values come back as strings, and an empty one as null.
        /// </summary>
        public override object GetObject(string name, CultureInfo culture)
        {
            if (initCustomResources() != null)
            {
                XmlElement nData = customResources["root"]["Data"];
                if (nData != null)
                {
                    XmlElement node = nData[name];
                    if (node != null)
                    {
                        XmlNode txt = getXmlChildNode(node, XmlNodeType.Text);
                        if (txt == null || string.IsNullOrEmpty(txt.Value)) return null;
                        return txt.Value;
                    }
                }

                XmlElement images = customResources["root"]["Bitmap"];
                if (images != null)
                {
                    XmlElement node = images[name];
                    if (node != null)
                    {
                        string dpiKey = getImageDpiSuffix();
                        // Key example "Open@192" or "Open@"; the "@" keeps it apart from hiKey
                        // "Open192", which names the high-DPI XML element.
                        string key = $"{name}@{dpiKey}";
                        if (readCacheImage(key, out var highImage)) return highImage;

                        XmlNode txt = getXmlChildNode(node, XmlNodeType.Text);
                        if (txt != null && !string.IsNullOrEmpty(txt.Value))
                        {
                            using (MemoryStream mStream = new MemoryStream(Convert.FromBase64String(txt.Value)))
                            {
                                using (Bitmap bmp = new Bitmap(mStream))
                                {
                                    int nHeight = 0;
                                    int nWidth = 0;
                                    // The target box comes from the base image, so a variant of
                                    // any pixel size is fitted to it. Example: base 16x16 at 144
                                    // DPI gives 24x24, and a 32x32 "192" variant is then scaled
                                    // down to 24x24.
                                    calcCurrentDpiSize(bmp, out nWidth, out nHeight);

                                    string hiKey = name + dpiKey;
                                    Bitmap hiImage = null;
                                    // The variant is consulted only when the display is above 96
                                    // DPI, since the suffix is otherwise empty.
                                    if (!string.IsNullOrEmpty(dpiKey) && images[hiKey] != null)
                                    {
                                        XmlNode node2 = getXmlChildNode(images[hiKey], XmlNodeType.Text);
                                        if (node2 != null && !string.IsNullOrEmpty(node2.Value))
                                        {
                                            using (MemoryStream mStream2 = new MemoryStream(Convert.FromBase64String(node2.Value)))
                                            {
                                                using (Bitmap bmp2 = new Bitmap(mStream2))
                                                {
                                                    hiImage = changeImageSize(bmp2, nWidth, nHeight, true);
                                                }
                                            }
                                        }
                                    }

                                    // With no usable variant, the base image itself is resized to
                                    // the target.
                                    if (hiImage == null)
                                    {
                                        hiImage = changeImageSize(bmp, nWidth, nHeight, true);
                                    }

                                    // The returned bitmap is the cached instance, shared with
                                    // later callers and disposed by ReleaseAllResources.
                                    return writeCacheImage(key, hiImage);
                                }
                            }
                        }
                    }
                }
            }

            // Non-bitmap objects, and bitmaps on displays at or below 96 DPI on either axis, are
            // returned as the base manager gives them.
            object newObject = base.GetObject(name, culture);

            if (newObject is Bitmap oldObject)
            {
                int nHeight = 0;
                int nWidth = 0;
                calcCurrentDpiSize(oldObject, out nWidth, out nHeight);

                // 支持高DPI的显示器
                if(_currentDPI.X > 96 && _currentDPI.Y > 96)
                {
                    string dpiKey = getImageDpiSuffix();
                    string key = name + dpiKey;
                    Bitmap hiImage = hidpiResources.GetObject(key, culture) as Bitmap;

                    if (hiImage != null)
                    {
                        // A variant already at the target size is returned directly without
                        // caching, and the base bitmap is disposed.
                        if (hiImage.Height == nHeight && hiImage.Width == nWidth)
                        {
                            oldObject.Dispose();
                            return hiImage;
                        }
                        // Otherwise the variant becomes the source to scale instead of the base
                        // bitmap.
                        oldObject = hiImage;
                    }

                    key = $"{name}@{dpiKey}";
                    // A copy already cached under name@192 skips the resize; if another thread
                    // stores one first, writeCacheImage returns that one.
                    if (!readCacheImage(key, out var image))
                    {
                        image = writeCacheImage(key, changeImageSize(oldObject, nWidth, nHeight, true));
                    }

                    // The bitmaps read above were only sources for the cached copy.
                    oldObject.Dispose();
                    // When a variant replaced oldObject, newObject still holds the base bitmap and
                    // is disposed here; without a variant both names refer to one bitmap, disposed
                    // once above.
                    if (hiImage != null) ((Bitmap)newObject).Dispose();
                    return image;
                }
            }

            return newObject;
        }

        /// <summary>
        /// Parsed custom XML; null until the first initCustomResources call and again after
        /// ReleaseAllResources.
        /// </summary>
        private XmlDocument customResources { get; set; } = null;

        public override void ReleaseAllResources()
        {
            // The next lookup reloads the XML file and recomputes its hash.
            customResources = null;

            if(_hidpiResources != null)
            {
                _hidpiResources.ReleaseAllResources();
                _hidpiResources = null;
            }

            base.ReleaseAllResources();

            // 释放图片资源所占内存
            foreach (var image in imageCollection)
            {
                // The cache is static, so this disposes bitmaps handed out by the GetObject calls
                // of every instance.
                if(image.Value != null) image.Value.Dispose();
            }
            imageCollection.Clear();
        }
    }
}
