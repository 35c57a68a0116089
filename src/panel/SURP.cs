using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace renvofen.micaps3.panel
{
    /// <summary>
    /// The station time-series panel: the temperature, dew point and pressure of the chosen station
    /// over the data files of the folder whose names (YYMMDDHH.TTT) fall between the two pickers.
    /// Closing it raises disposePanel(true, 0).
    /// </summary>
    public partial class SURP : Form, FORM_Interface
    {
        public event UIPanel disposePanel;
        public int selectStation;
        /// <summary>When set, the panel reads the files again before it next paints.</summary>
        public bool needReReadData;
        /// <summary>
        /// The folder of the data file given last. It is kept for a panel created again, which is
        /// only told to read.
        /// </summary>
        private static string folder;
        /// <summary>TT, TD and PPP of the station for each file time.</summary>
        internal SortedList<DateTime, float[]> series = new SortedList<DateTime, float[]>();
        private static readonly Color[] colors = { Color.Red, Color.Green, Color.Blue };
        private static readonly string[] names = { "温度", "露点", "气压" };

        public SURP()
        {
            InitializeComponent();
            this.ResizeRedraw = true;
        }

        public void Initializebegin(string filename, string stationID)
        {
            folder = Path.GetDirectoryName(filename);
            this.selectStation = Convert.ToInt32(stationID);
            this.needReReadData = true;
            this.Invalidate();
        }

        private void readData()
        {
            this.needReReadData = false;
            this.series.Clear();
            C_Surface reader = new C_Surface();
            foreach (string file in Directory.GetFiles(folder))
            {
                DateTime basetime;
                int fcstminutes;
                DateTime time = reader.getDateTimeFromFilename(file, out basetime, out fcstminutes);
                if (time < this.dateTimePicker1.Value || time > this.dateTimePicker2.Value)
                    continue;
                using (StreamReader fileReader = new StreamReader(file, Encoding.Default))
                {
                    // The description and the time lines come before the stations.
                    reader.getNextLine(fileReader);
                    reader.getNextLine(fileReader);
                    string line;
                    while ((line = reader.getNextLine(fileReader)) != null)
                    {
                        string[] fields = line.Split(C_Surface.separators, StringSplitOptions.RemoveEmptyEntries);
                        if (fields[0] == this.selectStation.ToString())
                        {
                            this.series[time] = Array.ConvertAll(new string[] { fields[19], fields[16], fields[8] }, s => Convert.ToSingle(s, System.Globalization.CultureInfo.InvariantCulture));
                            break;
                        }
                    }
                }
            }
        }

        private static bool missing(float value)
        {
            return value == 9999 || value == 999999;
        }

        private void SURP_Paint(object sender, PaintEventArgs e)
        {
            if (this.needReReadData)
                this.readData();
            Graphics g = e.Graphics;
            float top = this.panel2.Bottom + 30;
            float width = this.ClientSize.Width - 100;
            float height = this.ClientSize.Height - top - 40;
            g.DrawString(this.selectStation + " 站", this.Font, Brushes.Black, 10, this.panel2.Bottom + 8);
            for (int k = 0; k < 3; k++)
            {
                using (Brush brush = new SolidBrush(colors[k]))
                    g.DrawString(names[k], this.Font, brush, 120 + k * 60, this.panel2.Bottom + 8);
            }
            if (this.series.Count == 0)
            {
                g.DrawString("无数据", this.Font, Brushes.Black, 10, top);
                return;
            }
            // Temperature and dew point share the upper band, pressure has the lower one.
            this.drawBand(g, new RectangleF(50, top, width, height * 0.55f), 0, 1);
            this.drawBand(g, new RectangleF(50, top + height * 0.7f, width, height * 0.3f), 2);
            // A time is written under its points where it does not run into the one before.
            float written = float.MinValue;
            foreach (DateTime time in this.series.Keys)
            {
                float x = this.xOf(time, 50, width);
                if (x - written < 60)
                    continue;
                g.DrawString(time.ToString("dd日HH时"), this.Font, Brushes.Black, x - 20, this.ClientSize.Height - 30);
                written = x;
            }
        }

        private float xOf(DateTime time, float left, float width)
        {
            double span = Math.Max((this.dateTimePicker2.Value - this.dateTimePicker1.Value).TotalHours, 1);
            return left + (float)((time - this.dateTimePicker1.Value).TotalHours / span) * width;
        }

        /// <summary>
        /// Draws the lines of the given elements in one band scaled to their values, each value
        /// written at its point; missing values are left out.
        /// </summary>
        private void drawBand(Graphics g, RectangleF band, params int[] elements)
        {
            float min = float.MaxValue, max = float.MinValue;
            foreach (float[] values in this.series.Values)
            {
                foreach (int k in elements)
                {
                    if (!missing(values[k]))
                    {
                        min = Math.Min(min, values[k]);
                        max = Math.Max(max, values[k]);
                    }
                }
            }
            max = Math.Max(max, min + 1);
            foreach (int k in elements)
            {
                List<PointF> points = new List<PointF>();
                using (Pen pen = new Pen(colors[k], 2))
                using (Brush brush = new SolidBrush(colors[k]))
                {
                    foreach (KeyValuePair<DateTime, float[]> item in this.series)
                    {
                        if (missing(item.Value[k]))
                            continue;
                        PointF p = new PointF(this.xOf(item.Key, band.Left, band.Width), band.Bottom - (item.Value[k] - min) / (max - min) * band.Height);
                        points.Add(p);
                        g.FillEllipse(brush, p.X - 3, p.Y - 3, 6, 6);
                        g.DrawString(item.Value[k].ToString(), this.Font, brush, p.X + 4, p.Y - 16);
                    }
                    if (points.Count > 1)
                        g.DrawLines(pen, points.ToArray());
                }
            }
        }

        private void dateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            this.needReReadData = true;
            this.Invalidate();
        }

        private void SURP_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.disposePanel != null)
                this.disposePanel(true, 0);
        }
    }
}
