// DgCapture stand-in. The real DgCapture.exe is the engine's capture tool, a renderer: NorteZo's
// design-time preview (DesignModePainter) runs it from the install folder on a settings file and
// draws the PNG it writes. The engine is not to be had, so this small program takes its place:
//   DgCapture.exe <settings.sts>
// reads the settings file as SettingsCapture/SettingsLine write it ("Name   =   value" lines:
// Width, Height, ColorBackgr as "r g b" in 0..1, RenderSolid, ShowGlobalAxes, ModelPath), and
// writes <same base name>.png beside it: that size, filled with that background colour, with the
// global axes (X red, Y green, Z blue) drawn when ShowGlobalAxes is true. It neither opens nor
// draws the model. It appends what it read to DgCapture.log beside the settings file, one line
// per run, so tests can see what the control sent. Exit code 0 on success, 1 on failure.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;

static class Program
{
    static int Main(string[] args)
    {
        if (args.Length != 1)
        {
            Console.Error.WriteLine("usage: DgCapture <settings.sts>");
            return 1;
        }
        try
        {
            string sts = Path.GetFullPath(args[0]);
            Dictionary<string, string> set = new Dictionary<string, string>();
            foreach (string line in File.ReadAllLines(sts))
            {
                // Comment-only lines have no "="; the name never holds one, so the first "=" splits.
                int eq = line.IndexOf('=');
                if (eq > 0)
                    set[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
            }
            string Get(string name) => set.TryGetValue(name, out string v) ? v : string.Empty;
            bool Bool(string name) => Get(name) is "1" or "True" or "true";

            int w = int.Parse(Get("Width"), CultureInfo.InvariantCulture);
            int h = int.Parse(Get("Height"), CultureInfo.InvariantCulture);
            Color back = ParseColor(Get("ColorBackgr"));
            bool axes = Bool("ShowGlobalAxes");
            using (Bitmap bmp = new Bitmap(w, h))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(back);
                if (axes)
                    DrawAxes(g, w, h);
                bmp.Save(Path.ChangeExtension(sts, ".png"), ImageFormat.Png);
            }
            File.AppendAllText(Path.Combine(Path.GetDirectoryName(sts), "DgCapture.log"),
                $"{Path.GetFileName(sts)}: Width={w} Height={h} ColorBackgr={back.R},{back.G},{back.B} " +
                $"RenderSolid={(Bool("RenderSolid") ? "true" : "false")} ShowGlobalAxes={(axes ? "true" : "false")} " +
                $"ModelPath={Get("ModelPath")}{Environment.NewLine}");
            return 0;
        }
        catch (Exception ex)
        {
            Console.Error.WriteLine("DgCapture: " + ex.Message);
            return 1;
        }
    }

    // SettingsFile.GetColorString writes "r g b", each with a dot decimal.
    static Color ParseColor(string text)
    {
        string[] p = text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        int C(int i) => (int)Math.Round(255 * Math.Max(0, Math.Min(1, double.Parse(p[i], CultureInfo.InvariantCulture))));
        return Color.FromArgb(C(0), C(1), C(2));
    }

    // A small axis tripod near the lower-left corner, without antialiasing so the colours are pure.
    static void DrawAxes(Graphics g, int w, int h)
    {
        g.SmoothingMode = SmoothingMode.None;
        int x = w / 5, y = h * 4 / 5, len = Math.Max(4, Math.Min(w, h) / 3);
        using (Pen red = new Pen(Color.Red, 2), green = new Pen(Color.Lime, 2), blue = new Pen(Color.Blue, 2))
        {
            g.DrawLine(red, x, y, x + len, y);
            g.DrawLine(green, x, y, x + len / 2, y - len / 2);
            g.DrawLine(blue, x, y, x, y - len);
        }
    }
}
