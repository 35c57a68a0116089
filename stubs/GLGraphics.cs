// A stand-in for the host program that loads this layer: the host's OpenGL renderer, drawing with
// GDI+ through the map's transform instead. The host's weather and cloud glyphs are not rebuilt:
// their codes are written as short text.
using System;
using System.Drawing;
using renvofen.micaps3;

namespace basic.OPENGL
{
    /// <summary>The OpenGL switches; nothing to switch here.</summary>
    public class GL
    {
        public void Disable(int cap)
        {
        }
    }

    /// <summary>The drawing surface of a view.</summary>
    public class GLControl
    {
        private readonly C_View view;

        public GLControl(C_View view)
        {
            this.view = view;
        }

        public virtual GLGraphics GetGraphic()
        {
            return new GLGraphics(view.CreateGraphics(), view.map);
        }
    }

    public class GLGraphics
    {
        private readonly Graphics graphics;
        private readonly C_Map map;

        public GLGraphics(Graphics graphics, C_Map map)
        {
            this.graphics = graphics;
            this.map = map;
        }

        private PointF toPixel(float x, float y)
        {
            return new PointF(x * map.ScalefX - map.ShiftX, map.ViewWidget.Height - (y * map.ScalefX - map.ShiftY));
        }

        // The renderer draws without blending, so a colour's alpha is not used.
        private static Color opaque(Color color)
        {
            return Color.FromArgb(255, color);
        }

        public virtual SizeF MeasureString(string text, Font font)
        {
            return graphics.MeasureString(text, font);
        }

        /// <summary>Writes text from its lower left corner; sx and sy scale an 11 point font.</summary>
        public virtual void ShowNumber(string text, float x, float y, float sx, float sy, Color color, Color color2, float width)
        {
            PointF p = toPixel(x, y);
            using (Font font = new Font(FontFamily.GenericSansSerif, 11f * sy))
            using (Brush brush = new SolidBrush(opaque(color)))
            {
                graphics.DrawString(text, font, brush, p.X, p.Y - font.GetHeight(graphics));
            }
        }

        /// <summary>
        /// A wind barb: a shaft from the station toward angle (degrees counterclockwise from north),
        /// with a pennant for each 20 m/s, a full barb for each 4 m/s and a half barb for 2 m/s, on
        /// the clockwise side of the shaft in the north and the other side in the south.
        /// </summary>
        public virtual void ShowWind(float speed, float x, float y, float sx, float sy, Color color, float angle, bool north)
        {
            PointF p = toPixel(x, y);
            double a = angle * Math.PI / 180;
            float dx = (float)-Math.Sin(a), dy = (float)-Math.Cos(a);
            float side = north ? 1 : -1;
            float len = 24 * sx;
            using (Pen pen = new Pen(opaque(color)))
            using (Brush brush = new SolidBrush(opaque(color)))
            {
                graphics.DrawLine(pen, p.X, p.Y, p.X + dx * len, p.Y + dy * len);
                int rest = (int)Math.Round(speed / 2) * 2;
                float pos = len;
                for (; rest >= 20; rest -= 20, pos -= 7)
                {
                    PointF tip = new PointF(p.X + dx * pos - dy * side * 8, p.Y + dy * pos + dx * side * 8);
                    graphics.FillPolygon(brush, new[] { new PointF(p.X + dx * pos, p.Y + dy * pos), tip, new PointF(p.X + dx * (pos - 6), p.Y + dy * (pos - 6)) });
                }
                for (; rest >= 2; rest -= 4, pos -= 4)
                {
                    float barb = rest >= 4 ? 9 : 5;
                    graphics.DrawLine(pen, p.X + dx * pos, p.Y + dy * pos, p.X + dx * (pos + barb / 3) - dy * side * barb, p.Y + dy * (pos + barb / 3) + dx * side * barb);
                }
            }
        }

        /// <summary>The station circle, filled by n tenths.</summary>
        public virtual void DrawCloudAmount(float x, float y, int n, float size, Color color, int width)
        {
            PointF p = toPixel(x, y);
            float r = size * 25;
            using (Pen pen = new Pen(opaque(color)))
            using (Brush brush = new SolidBrush(opaque(color)))
            {
                if (n > 0)
                    graphics.FillPie(brush, p.X - r, p.Y - r, 2 * r, 2 * r, -90, Math.Min(n, 10) * 36);
                graphics.DrawEllipse(pen, p.X - r, p.Y - r, 2 * r, 2 * r);
            }
        }

        private void drawCode(float x, float y, string code, float size, Color color)
        {
            PointF p = toPixel(x, y);
            using (Font font = new Font(FontFamily.GenericSansSerif, Math.Max(size * 30, 6), GraphicsUnit.Pixel))
            using (Brush brush = new SolidBrush(opaque(color)))
            {
                SizeF extent = graphics.MeasureString(code, font);
                graphics.DrawString(code, font, brush, p.X - extent.Width / 2, p.Y - extent.Height / 2);
            }
        }

        public virtual void DrawWeather(float x, float y, int code, float size, Color color, int width)
        {
            drawCode(x, y, "w" + code, size, color);
        }

        public virtual void DrawWeatherI(float x, float y, int code, float size, Color color, int width)
        {
            drawCode(x, y, "W" + code, size, color);
        }

        public virtual void DrawHighCloud(float x, float y, int code, float size, Color color, int width)
        {
            drawCode(x, y, "H" + code, size, color);
        }

        public virtual void DrawMiddeCloud(float x, float y, int code, float size, Color color, int width)
        {
            drawCode(x, y, "M" + code, size, color);
        }

        public virtual void DrawLowCloud(float x, float y, int code, float size, Color color, int width)
        {
            drawCode(x, y, "L" + code, size, color);
        }

        public virtual void Flush()
        {
            graphics.Flush();
        }
    }
}
