// The start: a short WinForms program that does the host program's part for the surface layer.
// It registers the module folder, makes the view and the map, loads the data file named on the
// command line, draws the layer and shows its settings beside the map.
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using basic.OPENGL;

namespace renvofen.micaps3.example
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            GlobalRes.DeployModual["RENVOFEN_MICAPS3_SURFACE"] = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "module");
            GlobalRes.homeStationID = "54511";
            GlobalRes.screens = Screen.AllScreens;
            GlobalRes.screenNum = GlobalRes.screens.Length;
            Application.Run(new MainForm(Path.GetFullPath(args[0])));
        }
    }

    class MainForm : Form
    {
        private readonly C_View view = new C_View();
        private readonly PropertyGrid grid = new PropertyGrid();
        private readonly ArrayList layers = new ArrayList();
        private readonly C_Surface surface = new C_Surface();
        private readonly C_Map map;

        public MainForm(string filename)
        {
            ClientSize = new Size(1300, 800);
            view.Dock = DockStyle.Fill;
            view.BackColor = Color.White;
            grid.Dock = DockStyle.Right;
            grid.Width = 300;
            Controls.Add(view);
            Controls.Add(grid);
            // 10 pixels a degree, from 50°E and 5°N at the lower left corner.
            map = new C_Map(view);
            map.ScalefX = 10;
            map.ShiftX = 500;
            map.ShiftY = 50;
            GlobalRes.currentGraphics = view;

            surface.viewArea = view;
            surface.map = map;
            surface.setInifile(null);
            surface.ReadFile(filename);
            surface.AddLayer(layers);
            surface.DataChanged += delegate { Text = surface.Description(); };
            Text = surface.Description();
            grid.SelectedObject = surface.GetPropertyInstance();
            grid.PropertyValueChanged += delegate { view.Invalidate(); };

            view.Paint += delegate(object sender, PaintEventArgs e)
            {
                foreach (LayerZOrder layer in layers)
                    ((C_ChartBase)layer.obj).Draw(new GLGraphics(e.Graphics, map));
            };
            view.MouseEnter += delegate { view.Focus(); };
            view.MouseDown += delegate(object sender, MouseEventArgs e)
            {
                view.Focus();
                foreach (LayerZOrder layer in layers)
                    ((C_ChartBase)layer.obj).ProcessMouseDown((int)e.Button, 0, (int)Control.ModifierKeys, e.X, e.Y);
            };
            // The wheel zooms about the point under the mouse.
            view.MouseWheel += delegate(object sender, MouseEventArgs e)
            {
                float lon = (e.X + map.ShiftX) / map.ScalefX;
                float lat = (view.Height - e.Y + map.ShiftY) / map.ScalefX;
                map.ScalefX *= e.Delta > 0 ? 1.25f : 0.8f;
                map.ShiftX = lon * map.ScalefX - e.X;
                map.ShiftY = lat * map.ScalefX - (view.Height - e.Y);
                view.Invalidate();
            };
            // A tool panel that the layer closes turns its setting off: show that in the grid.
            view.ControlRemoved += delegate { grid.Refresh(); };
            FormClosing += delegate { surface.beforeDispose(); };
        }
    }
}
