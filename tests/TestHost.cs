/*
 * Stands in for the host program so the layer can be tested. It copies the module folder and the
 * sample files to fresh temp folders, sets the static GlobalRes values, and shows an 800×600
 * window holding a view and a map. It then reads the layer's settings and loads the last file.
 * Rendering goes through recording subclasses, so tests inspect drawing calls instead of pixels.
 * Parallelization is disabled for the whole assembly because GlobalRes and C_Surface.property are
 * static and shared by every host.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using basic.OPENGL;
using renvofen.micaps3;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>One drawing call the layer asked the renderer for, in map units.</summary>
    class Call
    {
        public string Method, Text;
        public float X, Y;
        public Color Color;
    }

    /// <summary>A renderer that records the calls the tests look at.</summary>
    class RecordingGraphics : GLGraphics
    {
        public readonly List<Call> Calls;

        /// <summary>
        /// The base gets a Graphics over a 1×1 bitmap only so it has something to wrap. Every
        /// overridden call records and never draws.
        /// </summary>
        public RecordingGraphics(C_Map map, List<Call> calls) : base(Graphics.FromImage(new Bitmap(1, 1)), map)
        {
            Calls = calls;
        }

        void add(string method, string text, float x, float y, Color color)
        {
            Calls.Add(new Call { Method = method, Text = text, X = x, Y = y, Color = color });
        }

        public override void ShowNumber(string text, float x, float y, float sx, float sy, Color color, Color color2, float width)
        {
            add("ShowNumber", text, x, y, color);
        }

        public override void ShowWind(float speed, float x, float y, float sx, float sy, Color color, float angle, bool north)
        {
            // The angle is stored in Text so wind calls can be compared like the other recorded
            // calls.
            add("ShowWind", angle.ToString(), x, y, color);
        }

        public override void DrawWeather(float x, float y, int code, float size, Color color, int width)
        {
            add("DrawWeather", code.ToString(), x, y, color);
        }

        public override void DrawWeatherI(float x, float y, int code, float size, Color color, int width)
        {
            add("DrawWeatherI", code.ToString(), x, y, color);
        }
    }

    /// <summary>The view's drawing surface, recording what the layer flashes on it.</summary>
    class RecordingControl : GLControl
    {
        readonly C_Map map;
        /// <summary>
        /// Every graphics object this control hands out appends to this one list, so flashes from
        /// any later tick build up here.
        /// </summary>
        public readonly List<Call> Calls = new List<Call>();

        public RecordingControl(C_View view, C_Map map) : base(view)
        {
            this.map = map;
        }

        public override GLGraphics GetGraphic()
        {
            return new RecordingGraphics(map, Calls);
        }
    }

    /// <summary>
    /// Does the host's part for a test: a copy of the module folder and of the sample files, a
    /// shown window with the view and the map (10 pixels a degree from 70°E, 12°N), and the layer
    /// with its settings read and the last of the files loaded.
    /// </summary>
    sealed class TestHost : IDisposable
    {
        public static readonly string[] Samples = { "26041502.000", "26041505.000", "26041508.000" };
        public readonly Form Form = new Form();
        public readonly C_View View = new C_View();
        public readonly C_Map Map;
        public readonly RecordingControl Flashes;
        public readonly C_Surface Layer = new C_Surface();
        /// <summary>
        /// Field initializers run before the constructor body, so the module copy exists before
        /// DeployModual points at it.
        /// </summary>
        public readonly string ModuleDir = temporaryCopy("module");
        public readonly string DataDir;

        public TestHost(params string[] files)
        {
            // With no file names, all three samples are copied and the last one, the 08 file, is
            // loaded.
            files = files.Length == 0 ? Samples : files;
            DataDir = temporaryCopy("data", files);
            // These globals must be set before the layer touches the view, the settings or the
            // files. Each new host overwrites them.
            GlobalRes.DeployModual["RENVOFEN_MICAPS3_SURFACE"] = ModuleDir;
            GlobalRes.noMessageBox = true;
            GlobalRes.homeStationID = "54511";
            GlobalRes.screens = Screen.AllScreens;
            GlobalRes.screenNum = GlobalRes.screens.Length;
            GlobalRes.currentGraphics = View;
            Form.ClientSize = new Size(800, 600);
            View.Dock = DockStyle.Fill;
            Form.Controls.Add(View);
            Map = new C_Map(View);
            Map.ScalefX = 10;
            Map.ShiftX = 700;
            Map.ShiftY = 120;
            // Installing the recording control as glControl sends the layer's flash drawing into
            // Flashes.Calls instead of onto the screen.
            Flashes = new RecordingControl(View, Map);
            View.glControl = Flashes;
            // The form is shown before the layer is attached, so the view has its docked size when
            // the layer first uses it.
            Form.Show();
            Layer.viewArea = View;
            Layer.map = Map;
            Layer.setInifile(null);
            Layer.ReadFile(Path.Combine(DataDir, files.Last()));
        }

        static string temporaryCopy(string folder, params string[] names)
        {
            string source = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder);
            // The GUID name keeps every host's folders apart, which lets Dispose delete them
            // whole.
            string copy = Path.Combine(Path.GetTempPath(), "surface-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(copy);
            // An empty name list copies every file in the source folder. Otherwise only the named
            // files are copied, and a missing one throws.
            foreach (string file in names.Length == 0 ? Directory.GetFiles(source) : names.Select(n => Path.Combine(source, n)).ToArray())
                File.Copy(file, Path.Combine(copy, Path.GetFileName(file)));
            return copy;
        }

        public List<Call> Draw()
        {
            // Each Draw records into a fresh list, so its result never includes flashes or earlier
            // draws.
            List<Call> calls = new List<Call>();
            Layer.Draw(new RecordingGraphics(Map, calls));
            return calls;
        }

        /// <summary>The texts Draw writes in the given colour, sorted.</summary>
        public string[] Texts(Color color)
        {
            return Draw().Where(c => c.Method == "ShowNumber" && c.Color == color).Select(c => c.Text).OrderBy(t => t).ToArray();
        }

        public Point Pixel(float lon, float lat)
        {
            // This inverts the map offsets with one scale for both axes. For example, 113.48°E,
            // 23.17°N gives x = 1134.8 − 700 = 434.8, rounded to 435, and y = 600 − (231.7 − 120)
            // = 488.3, rounded to 488, on a 600-pixel view.
            return new Point((int)Math.Round(lon * Map.ScalefX - Map.ShiftX), (int)Math.Round(View.Height - (lat * Map.ScalefX - Map.ShiftY)));
        }

        public T Panel<T>() where T : Form
        {
            // Single throws when the view holds none or more than one panel of that type, so a
            // duplicate opened by a redraw fails the test.
            return View.Controls.OfType<T>().Single();
        }

        /// <summary>Runs the message loop until done, for at most the given time.</summary>
        public static bool Pump(Func<bool> done, int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // Waiting 20 ms between DoEvents calls lets timers fire without spinning. The
            // condition is checked before each round, so a result that is already true returns at
            // once.
            while (!done() && watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            // The condition is checked once more, so a result that arrives during the last sleep
            // still counts.
            return done();
        }

        public void Dispose()
        {
            // The layer is released before the form that owns the view is disposed. The temp
            // folders are deleted last, once nothing holds their files.
            Layer.beforeDispose();
            Form.Dispose();
            GlobalRes.DeployModual.Clear();
            Directory.Delete(ModuleDir, true);
            Directory.Delete(DataDir, true);
        }
    }
}
