using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;

namespace ELBEZO.Tests
{
    /// <summary>
    /// NorteZo in a forms designer: the preview DesignModePainter gets from DgCapture.exe (the
    /// stand-in in stubs/DgCapture, copied beside these tests), its safe-mode fallback, and the model
    /// path it sends. The installer's registry key is written into the registry folder tests/run
    /// gives Mono (MONO_REGISTRY_PATH); each test sets its own key state and resets the bin path
    /// DynaModuleNorteZo caches, and Dispose removes the key again.
    /// </summary>
    public class DesignPreviewTests : IDisposable
    {
        const string ClsidKey = @"SOFTWARE\Classes\CLSID\{1BF74BAF-DAB3-4A68-A6EC-409E7AAA24BB}\InprocServer32";
        static readonly string OutputFolder = Path.GetDirectoryName(typeof(DesignPreviewTests).Assembly.Location);
        static readonly string CaptureLog = Path.Combine(Path.GetTempPath(), "DgCapture.log");
        static readonly string PainterLog = Path.Combine(Path.GetTempPath(), "DMP.log");

        readonly Form m_form = new Form();

        public DesignPreviewTests()
        {
            // Without it Mono's LocalMachine is /etc/mono/registry, which is not the tests' to write.
            Assert.True(Type.GetType("Mono.Runtime") == null || Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") != null,
                "run through tests/run, which gives Mono a registry folder of its own (MONO_REGISTRY_PATH)");
        }

        public void Dispose()
        {
            m_form.Dispose();
            UseInstallFolder(null);
        }

        [Fact]
        public void SitedControlPaintsTheToolsPreviewAndRegeneratesItWhenAPropertyChanges()
        {
            UseInstallFolder(OutputFolder);
            NorteZo ctl = SitedControl(240, 160, Color.FromArgb(100, 150, 200));
            ctl.RenderSolid = false;
            ctl.ShowGlobalAxes = true;
            ctl.ModelPath = "/models/part.mdg";

            // The .sts colour reads back whole, also where ',' separates decimals; the settings
            // and the temporary file named for them are gone after the paint.
            Bitmap first = null;
            string sent;
            int temporaries = Temporaries();
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try { sent = Appended(CaptureLog, () => first = PaintPreview(ctl)); }
            finally { Thread.CurrentThread.CurrentCulture = culture; }
            Assert.Contains("Width=240 Height=160 ColorBackgr=100,150,200 RenderSolid=false ShowGlobalAxes=true ModelPath=/models/part.mdg", sent);
            Assert.Equal(Color.FromArgb(100, 150, 200), first.GetPixel(230, 10));
            Assert.True(Count(first, Color.Red) > 0);
            Assert.Equal(temporaries, Temporaries());

            // Unchanged properties: the next paint reuses the image and the tool is not run again.
            Assert.Equal(string.Empty, Appended(CaptureLog, () => PaintPreview(ctl).Dispose()));

            ctl.ShowGlobalAxes = false;
            ctl.BackColor = Color.FromArgb(255, 255, 0);
            Bitmap second = null;
            sent = Appended(CaptureLog, () => second = PaintPreview(ctl));
            Assert.Contains("ColorBackgr=255,255,0 RenderSolid=false ShowGlobalAxes=false", sent);
            Assert.Equal(Color.FromArgb(255, 255, 0), second.GetPixel(230, 10));
            Assert.Equal(0, Count(second, Color.Red));
            first.Dispose();
            second.Dispose();
        }

        [Fact]
        public void WithoutInstallFolderThePreviewIsTheSafeModeTextAndTheLogSaysWhy()
        {
            UseInstallFolder(null);
            // With no install folder the painter starts plain "DgCapture.exe", which Mono would
            // also look for in the current folder.
            string cwd = Environment.CurrentDirectory;
            Environment.CurrentDirectory = Path.GetTempPath();
            try
            {
                NorteZo ctl = SitedControl(400, 200, Color.White);
                Bitmap bmp = null;
                string logged = Appended(PainterLog, () => bmp = PaintPreview(ctl));
                Assert.Contains("Process.Start(DgCapture.exe,", logged);
                Assert.Contains("exception", logged);
                Assert.True(Count(bmp, Color.DarkRed) > 50);
                bmp.Dispose();
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
            }
        }

        [Fact]
        public void DesignerModelPathResolvesRootedAgainstTheBinFolderOrTheFolderAboveBin()
        {
            UseInstallFolder(OutputFolder);
            NorteZo ctl = SitedControl(120, 90, Color.White);
            DirectoryInfo bin = new DirectoryInfo(OutputFolder);
            while (!bin.Name.Equals("bin", StringComparison.OrdinalIgnoreCase))
                bin = bin.Parent;

            Assert.Equal("/data/part.mdg", SentModelPath(ctl, "/data/part.mdg"));
            Assert.Equal(Path.Combine(OutputFolder, "part.mdg"), SentModelPath(ctl, "<OCXPATH>part.mdg"));
            Assert.Equal(Path.Combine(bin.Parent.FullName, "models/part.mdg"), SentModelPath(ctl, @"models\part.mdg"));
        }

        /// <summary>
        /// Sets ModelPath, paints, and returns the model path the .sts carried, with backslashes read
        /// as separators (MONO_IOMAP=all opens it that way).
        /// </summary>
        static string SentModelPath(NorteZo ctl, string modelPath)
        {
            ctl.ModelPath = modelPath;
            string sent = Appended(CaptureLog, () => PaintPreview(ctl).Dispose());
            int at = sent.LastIndexOf("ModelPath=", StringComparison.Ordinal);
            Assert.True(at >= 0, "DgCapture did not run: " + sent);
            return sent.Substring(at + "ModelPath=".Length).Trim().Replace('\\', '/');
        }

        /// <summary>
        /// The designer's part: a NorteZo on a form, sited with DesignMode true before its handle or
        /// Load exist, so IsDesignModeDg answers true.
        /// </summary>
        NorteZo SitedControl(int width, int height, Color back)
        {
            NorteZo ctl = new NorteZo();
            ctl.Site = new DesignSite(ctl);
            ctl.Bounds = new Rectangle(0, 0, width, height);
            ctl.BackColor = back;
            m_form.ClientSize = new Size(width + 20, height + 20);
            m_form.Controls.Add(ctl);
            return ctl;
        }

        static Bitmap PaintPreview(NorteZo ctl)
        {
            Bitmap bmp = new Bitmap(ctl.Width, ctl.Height);
            ctl.DrawToBitmap(bmp, new Rectangle(0, 0, ctl.Width, ctl.Height));
            return bmp;
        }

        /// <summary>Writes (or, for null, deletes) the installer's key and drops the cached bin path.</summary>
        static void UseInstallFolder(string folder)
        {
            if (folder == null)
                Registry.LocalMachine.DeleteSubKeyTree(ClsidKey, false);
            else
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(ClsidKey))
                    key.SetValue(string.Empty, Path.Combine(folder, "TELTALIACn8.dll"));
            typeof(DynaModuleNorteZo).GetField("m_strBinPathDM", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, string.Empty);
        }

        /// <summary>Runs the action and returns what it appended to the file.</summary>
        static string Appended(string file, Action action)
        {
            long before = File.Exists(file) ? new FileInfo(file).Length : 0;
            action();
            if (!File.Exists(file))
                return string.Empty;
            using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (StreamReader reader = new StreamReader(fs))
            {
                fs.Seek(Math.Min(before, fs.Length), SeekOrigin.Begin);
                return reader.ReadToEnd();
            }
        }

        static int Temporaries() => new[] { "tmp*.tmp", "*.sts" }.Sum(p => Directory.GetFiles(Path.GetTempPath(), p).Length);

        static int Count(Bitmap bmp, Color color)
        {
            int n = 0;
            for (int y = 0; y < bmp.Height; y++)
                for (int x = 0; x < bmp.Width; x++)
                    if (bmp.GetPixel(x, y).ToArgb() == color.ToArgb())
                        n++;
            return n;
        }

        sealed class DesignSite : ISite
        {
            public DesignSite(IComponent component) { Component = component; }
            public IComponent Component { get; }
            public IContainer Container => null;
            public bool DesignMode => true;
            public string Name { get; set; } = "norteZo1";
            public object GetService(Type serviceType) => null;
        }
    }
}
