// A stand-in for the host program that loads this layer: the host's map, a plain plate carree
// (x = lon, y = lat) seen through a scale and a shift. Pixel x = x * ScalefX - ShiftX, and pixel
// y grows upward from the view's bottom edge: y * ScalefX - ShiftY.
using System.Windows.Forms;
using basic.OPENGL;

namespace renvofen.micaps3
{
    public class C_Map
    {
        /// <summary>Pixels per map unit.</summary>
        public float ScalefX = 1;
        public float ShiftX;
        public float ShiftY;
        public int projType;
        public float centerLon;
        public float centerLat;
        public C_View ViewWidget;

        public C_Map(C_View view)
        {
            ViewWidget = view;
            view.map = this;
        }

        public float StartLon
        {
            get { return ShiftX / ScalefX; }
        }

        public float EndLon
        {
            get { return (ShiftX + ViewWidget.Width) / ScalefX; }
        }

        public float StartLat
        {
            get { return ShiftY / ScalefX; }
        }

        public float EndLat
        {
            get { return (ShiftY + ViewWidget.Height) / ScalefX; }
        }

        /// <summary>Projects lon/lat to map units.</summary>
        public bool MemTY(float lon, float lat, ref float x, ref float y)
        {
            x = lon;
            y = lat;
            return true;
        }

        /// <summary>Turns a mouse pixel of the view into lon/lat.</summary>
        public void RevScrTY(float px, float py, ref float lon, ref float lat)
        {
            lon = (px + ShiftX) / ScalefX;
            lat = (ViewWidget.Height - py + ShiftY) / ScalefX;
        }
    }

    /// <summary>The map view.</summary>
    public class C_View : Control
    {
        public GLControl glControl;
        public C_Map map;

        public C_View()
        {
            glControl = new GLControl(this);
            DoubleBuffered = true;
            SetStyle(ControlStyles.Selectable, true);
        }
    }
}
