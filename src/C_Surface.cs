using System;
using System.Collections;
using System.Windows.Forms;

using System.IO;
using System.Runtime.InteropServices;

using System.Drawing;
using renvofen.micaps3.panel;
using basic.OPENGL;

namespace renvofen.micaps3
{
    public partial class C_Surface : C_ChartBase, IDataChangedBySelf
    {
        /// <summary>
        /// One station record. Draw, the timer tick, surfaceStat and ProcessMouseDown all read
        /// these fields, and a field equal to NO_DATA or NO_DATA2 is treated as missing. T24 and
        /// P24 start at NO_DATA, so they stay missing unless set. Every other field starts at zero,
        /// which is not treated as missing; for FF, a zero only means no barb or wind alert is
        /// drawn.
        /// </summary>
        private class S_DM
        {
            public float T24 = NO_DATA;
            public float P24 = NO_DATA;
            public int ID;
            public float JD;
            public float WD;
            public int HB;
            public int LEV;
            public int N;
            public int DD;
            public int FF;
            public float PPP;
            public float P3;
            public int WI1;
            public int WI2;
            public float R6;
            public int CL;
            public int NH;
            public int H;
            public float TD;
            public float VV;
            public int WW;
            public float TT;
            public int CM;
            public int CH;
            public int CX;
            public int CS;
            public float CLHEIGHT;
            public float R24;
            /// <summary>
            /// Projected position cached by Draw whenever the map centre or projection changes.
            /// Only the direct-draw path, used when ScalefX is above zero, reads it, both for
            /// placement and for the on-screen test.
            /// </summary>
            public float memtyX;
            public float memtyY;
            /// <summary>
            /// Compared with the province chosen in the statistics panel. The choice 全国 matches
            /// every station whose province is not 外国.
            /// </summary>
            public string province;
        }
        /// <summary>
        /// Static, so the value read and written through Z_Order is shared by every instance;
        /// AddLayer does not read it and passes a literal 100.
        /// </summary>
        protected static int z_order = 100;       // Micaps文件的图层在ZedGraph中的zOrder属性值
        /// <summary>
        /// Two missing-value markers are tested side by side: NO_DATA (999999) and NO_DATA2 (9999).
        /// </summary>
        protected const int NO_DATA = 999999;
        /// <summary>
        /// Integer fields such as N and WW are compared with both markers directly. In the label
        /// code, six-hour rain is first truncated to int, so a value from 9999 up to just under
        /// 10000 also counts as missing there.
        /// </summary>
        protected const int NO_DATA2 = 9999;
        /// <summary>
        /// Element bit flags with one distinct bit each; the constructor combines two of them into
        /// SelectFlag. No constant here uses bit 19 or bits 21 to 23.
        /// </summary>
        protected const int DMFILL_NO = 0;
        protected const int DMFILL_H = 1 << 0;
        protected const int DMFILL_VV = 1 << 1;
        protected const int DMFILL_N = 1 << 2;
        protected const int DMFILL_DDFF = 1 << 3;
        protected const int DMFILL_TT = 1 << 4;
        protected const int DMFILL_TD = 1 << 5;
        protected const int DMFILL_PPP = 1 << 6;
        protected const int DMFILL_P3 = 1 << 7;
        protected const int DMFILL_WW = 1 << 8;
        protected const int DMFILL_WI1 = 1 << 9;
        protected const int DMFILL_WI2 = 1 << 10;
        protected const int DMFILL_CL = 1 << 11;
        protected const int DMFILL_NH = 1 << 12;
        protected const int DMFILL_CM = 1 << 13;
        protected const int DMFILL_CH = 1 << 14;
        protected const int DMFILL_R6 = 1 << 15;    //6小时降水
        protected const int DMFILL_T24 = 1 << 16;
        protected const int DMFILL_P24 = 1 << 17;
        protected const int DMFILL_ID = 1 << 18;
        protected const int DMFILL_HIDE = 1 << 20;
        protected const int DMFILL_CLHEIGHT = 1 << 24;

        /// <summary>
        /// Raised by the timer tick after it loads a different file, with the arguments
        /// CHANGED_DATA_BY_MYSELF and null. With no subscriber, the tick shows a message box
        /// instead, unless GlobalRes.noMessageBox is set.
        /// </summary>
        public event DataChangedBySelf DataChanged;

        /// <summary>
        /// Display settings shared by all instances because the field is static. setInifile
        /// replaces the object from the ini file, and GetPropertyInstance hands out this same
        /// object for editing.
        /// </summary>
        public static C_Surface_Property property;
        /// <summary>
        /// Snapshot of earlier setting values. Draw's cached-list path compares property against
        /// it, deletes the affected list on any difference and then copies the new values in. A
        /// list is therefore rebuilt once per change rather than on every Draw.
        /// </summary>
        public static C_Surface_Property oldproperty;
        /// <summary>
        /// Three-line panel, created by initSurpThreeLine from Draw while 三线图显示 is on.
        /// ProcessMouseDown does nothing unless the panel exists, is not disposed and is visible.
        /// </summary>
        private SURP surp;
        /// <summary>
        /// Statistics panel, created or recreated by Draw while 统计 is on. surfaceStat reads its
        /// limit, province and radio buttons, and HandleMessageFromPanel writes the count back into
        /// textBox2.
        /// </summary>
        private surfaceStat sstat;

        private string filename;
        protected int c_Dmfill_ID;
        protected int c_Dmfill_HB;
        protected int c_Dmfill_LEV;
        private System.DateTime dataDT;
        protected int c_Dmfill_N;
        protected int c_Dmfill_FF;
        protected int c_Dmfill_PPP;
        protected int c_Dmfill_P3;
        protected int c_Dmfill_WI1;
        protected int c_Dmfill_WI2;
        protected int c_Dmfill_R6;
        protected int c_Dmfill_CL;
        protected int c_Dmfill_NH;
        protected int c_Dmfill_H;
        protected int c_Dmfill_TD;
        protected int c_Dmfill_VV;
        protected int c_Dmfill_WW;
        protected int c_Dmfill_TT;
        protected int c_Dmfill_CM;
        protected int c_Dmfill_CH;
        protected int c_Dmfill_CX;
        protected int c_Dmfill_CS;
        protected int c_Dmfill_T24;
        protected int c_Dmfill_P24;
        protected int c_Dmfill_U;
        /// <summary>
        /// Set true by the constructor. When false, Draw still reprojects and logs, but returns
        /// before drawing anything or touching the panels and timer.
        /// </summary>
        private bool state;
        private int SelectFlag;
        /// <summary>
        /// Station records. The drawing, statistics and click loops stop at totalStations, while
        /// the reprojection loop in Draw runs over pNode.Length, so every slot up to the array
        /// length must hold a record.
        /// </summary>
        private S_DM[] pNode;
        private int totalStations;
        /// <summary>
        /// Text appended to the fixed prefix returned by Description.
        /// </summary>
        private string file_description;
        /// <summary>
        /// Map centre seen by the previous Draw. A change in either coordinate sets needReTY, so
        /// the cached station positions are reprojected.
        /// </summary>
        private float oldCenLon;
        private float oldCenLat;

        /// <summary>
        /// Lower speed bound for each wind force level from 0 to 12, indexed by the truncated 监测值大风
        /// setting in the timer tick. A setting of 6 gives 10.8, so a station with FF 11 flashes
        /// and one with FF 10 does not. Settings above 12 use 32.6 directly instead of indexing
        /// past the thirteen entries.
        /// </summary>
        public float[] windProgressiontable = new float[13] { 0, 0.3f, 1.6f, 3.4f, 5.5f, 8f, 10.8f, 13.9f, 17.2f, 20.8f, 24.5f, 28.5f, 32.6f };
        /// <summary>
        /// Windows Forms timer, so its Tick runs monitorTimer_tick on the UI thread. The
        /// constructor leaves it disabled, and Draw starts or stops it according to the alert and
        /// auto-update settings.
        /// </summary>
        System.Windows.Forms.Timer monitorTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Colour phase for changeColor. The tick uses the values 0 to 4 and wraps to 0 once the
        /// value passes 4, so the colours repeat every five ticks, which is 2.5 seconds at the 500
        /// ms interval.
        /// </summary>
        int timerOrder = 0;
        /// <summary>
        /// Milliseconds counted toward the next auto-update check. Each tick adds the timer
        /// interval, and every Draw sets it back to zero.
        /// </summary>
        int sumRefreshTime = 0;
        GLGraphics glGraphics = null;
        /// <summary>
        /// 1000 marks that no projection has been seen yet. The first Draw stores the map's
        /// projType here, so that first call does not count as a projection change.
        /// </summary>
        int oldProjType = 1000;
        /// <summary>
        /// Set when the map centre or projection changes. Draw clears it while recomputing memtyX
        /// and memtyY for all records.
        /// </summary>
        bool needReTY = false;

       
        
        /// <summary>
        /// Native reader exported by micapsBaseA.dll and called with the stdcall convention. The
        /// file name is marshalled as an ANSI string and the result is a raw float pointer, so
        /// callers need an unsafe context.
        /// </summary>
        [DllImport("micapsBaseA.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, EntryPoint = "ReadMicapsData1")]
        public static extern unsafe float* ReadMicapsData1(string filename);

        /// <summary>
        /// Native routine from the same library that takes a float pointer back, declared with the
        /// same stdcall convention as the reader.
        /// </summary>
        [DllImport("micapsBaseA.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern unsafe void freecPointer(float* anaValue);
      
        /// <summary>
        /// Parses a 12-character file name laid out as a two-digit year, month, day and hour, then
        /// any one character, then a three-digit forecast hour, and returns the base time plus the
        /// forecast hours. basetime receives the base time and fcstminutes the forecast hour times
        /// 60. Names of any other length, or with non-digit fields, return MinValue with
        /// fcstminutes at -1, and initSurpThreeLine tests for MinValue. For an hour field of 08 and
        /// a forecast field of 024, basetime has hour 8, fcstminutes is 1440 and the result lies 24
        /// hours later.
        /// </summary>
        public override DateTime getDateTimeFromFilename(string filename, out DateTime basetime, out int fcstminutes)
        {
            // MinValue doubles as the failure result that callers check for.
            DateTime dt = DateTime.MinValue;
            // Keeps only the file name of the path.
            string fn = Path.GetFileName(filename);
            basetime = DateTime.MinValue;
            fcstminutes = -1;
            if (fn.Length == 12)
            {
                if (GlobalRes.strPureNumber(fn.Substring(0, 8)) && GlobalRes.strPureNumber(fn.Substring(9, 3)))
                {
                    // Two-digit years map to 2000 plus the value, so with digit fields the year
                    // lands between 2000 and 2099 and the year range test below passes.
                    int yy = Convert.ToInt32(fn.Substring(0, 2)) + 2000;
                    int mm = Convert.ToInt32(fn.Substring(2, 2));
                    int dd = Convert.ToInt32(fn.Substring(4, 2));
                    int hh = Convert.ToInt32(fn.Substring(6, 2));
                    // fcstminutes is set here, before the month and day checks, so a name whose
                    // date fails validation still reports its forecast minutes while the method
                    // returns MinValue.
                    int timeForecast = Convert.ToInt32(fn.Substring(9, 3));
                    fcstminutes = timeForecast * 60;
                    if (yy > 1000 && yy < 3000)
                    {
                        if (mm > 0 && mm < 13)
                        {
                            // The day must be strictly less than mondays[mm]. When this fails,
                            // basetime and dt stay MinValue.
                            if (dd > 0 && dd < mondays[mm])
                            {
                                // The base time keeps the parsed hour and has zero minutes and
                                // seconds.
                                dt = new DateTime(yy, mm, dd, hh, 0, 0);
                                basetime = dt;
                                // The forecast offset is added after basetime is captured, so
                                // basetime holds the run time and dt holds the valid time.
                                dt = dt.AddHours(timeForecast);
                            }
                        }
                    }
                }
            }
            return dt;
        }
        /// <summary>
        /// Sets this layer's defaults: no expiry time, the registry name, a data time interval of
        /// 180 and the selection mask. It also wires the tick handler but leaves the timer off
        /// until Draw decides it is needed.
        /// </summary>
        public C_Surface()
        {
            this.DeadDateTime = DateTime.MinValue;
            // DMFILL_CLHEIGHT is bit 24, and 0xFFFD sets bits 0 and 2 to 15. The mask therefore
            // holds H, N, DDFF, TT, TD, PPP, P3, WW, WI1, WI2, CL, NH, CM, CH, R6 and CLHEIGHT,
            // but not VV (bit 1), T24, P24, ID or HIDE.
            this.SelectFlag = DMFILL_CLHEIGHT + 0xFFFD;
            this.state = true;
            this.RegisteredName = "RENVOFEN_MICAPS3_SURFACE";
            this.dataTimeInterval = 180;
            monitorTimer.Enabled = false;
            // 500 ms per tick. This is both the flashing period and the step by which
            // sumRefreshTime grows.
            monitorTimer.Interval = 500;
            monitorTimer.Tick += new EventHandler(monitorTimer_tick);
        }
        
        /// <summary>
        /// Stops the timer before the layer goes away, so no further tick draws into the map view
        /// or reloads files for a layer being disposed.
        /// </summary>
        public override void beforeDispose()
        {
            if (monitorTimer.Enabled)
            {
                monitorTimer.Stop();
                monitorTimer.Enabled = false;
            }
        }


        /// <summary>
        /// Points this layer at a settings file and builds the shared property from it. It then
        /// creates a fresh oldproperty holding copies of the display toggles and colours. Draw's
        /// cached-list path compares property against this snapshot, so fields copied here do not
        /// count as changes on the first Draw. Both objects are static, so calling this on any
        /// instance resets the settings of every instance.
        /// </summary>
        public override void setInifile(string filename)
        {
            this.iniFileName = filename;
            property = new C_Surface_Property(this.iniFileName);
            oldproperty = new C_Surface_Property();
            oldproperty.低云量 = property.低云量;
            oldproperty.I六小时降水 = property.I六小时降水;
            oldproperty.站号 = property.站号;
            oldproperty.低云高 = property.低云高;
            oldproperty.能见度 = property.能见度;
            oldproperty.E温度值 = property.E温度值;
            oldproperty.C露点值 = property.C露点值;
            oldproperty.D气压值 = property.D气压值;
            oldproperty.日变压 = property.日变压;
            oldproperty.日变温 = property.日变温;
            oldproperty.低云量颜色 = property.低云量颜色;
            oldproperty.六小时降水颜色 = property.六小时降水颜色;
            oldproperty.站号颜色 = property.站号颜色;
            oldproperty.低云高颜色 = property.低云高颜色;
            oldproperty.能见度颜色 = property.能见度颜色;
            oldproperty.温度值颜色 = property.温度值颜色;
            oldproperty.露点值颜色 = property.露点值颜色;
            oldproperty.气压值颜色 = property.气压值颜色;
            oldproperty.日变压颜色 = property.日变压颜色;
            oldproperty.日变温颜色 = property.日变温颜色;
            oldproperty.强天气 = property.强天气;
            oldproperty.G总云量 = property.G总云量;
            oldproperty.F现在天气 = property.F现在天气;
            oldproperty.过去天气现象1 = property.过去天气现象1;
            oldproperty.过去天气现象2 = property.过去天气现象2;
            oldproperty.高云状 = property.高云状;
            oldproperty.中云状 = property.中云状;
            oldproperty.低云状 = property.低云状;
            oldproperty.H风 = property.H风;
            oldproperty.总云量颜色 = property.总云量颜色;
            oldproperty.现在天气颜色 = property.现在天气颜色;
            oldproperty.过去天气现象1颜色 = property.过去天气现象1颜色;
            oldproperty.过去天气现象2颜色 = property.过去天气现象2颜色;
            oldproperty.高云状颜色 = property.高云状颜色;
            oldproperty.中云状颜色 = property.中云状颜色;
            oldproperty.低云高颜色 = property.低云高颜色;
            oldproperty.风颜色 = property.风颜色;
        }

        /// <summary>
        /// Callback wired to the disposePanel event of both panels. formID 0 turns off 三线图显示 and
        /// formID 1 turns off 统计, so Draw stops recreating the matching panel. formID 2 recounts
        /// with surfaceStat and shows the count, but only while the statistics panel exists and is
        /// not disposed. Every branch runs only when disposedPanel is true; a call with false does
        /// nothing.
        /// </summary>
        public void HandleMessageFromPanel(bool disposedPanel, int formID)
        {
            if (disposedPanel)
            {
                if (formID == 0)
                {
                    property.三线图显示 = false;
                }
                if (formID == 1)
                    property.统计 = false;
                if (formID == 2)
                {
                    if (sstat != null)
                    {
                        if (!sstat.IsDisposed)
                        {
                            int result = this.surfaceStat();
                            sstat.textBox2.Text = result.ToString();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Counts stations for the statistics panel. A station is considered when its province
        /// equals the selected item, or when 全国 is selected and its province is not 外国.
        /// radioButtonG21, G22 and G23 choose greater-or-equal, equal and less-or-equal comparisons
        /// with the limit. radioButton1 to 5 choose R6, TT, FF, VV and WW. The groups and elements
        /// are tested independently, and each checked combination adds one per matching station.
        /// </summary>
        private int surfaceStat()
        {
            float limit = this.sstat.getValueLimit();
            // The province combo must have a selection, because SelectedItem is converted to text
            // without a null test.
            string provincename = this.sstat.comboBox2.SelectedItem.ToString();
            int result = 0;
            // Greater-or-equal: with limit 50 and radioButton1, any station with R6 of 50 or more
            // counts. FF and WW are integers compared with a float limit, so a limit of 17.2
            // counts FF 18 but not FF 17.
            if (this.sstat.radioButtonG21.Checked)
            {
                for (int i = 0; i < this.totalStations; i++)
                {
                    if (this.pNode[i].province == provincename || (provincename == "全国" && this.pNode[i].province != "外国"))
                    {
                        if (this.sstat.radioButton1.Checked && this.pNode[i].R6 >= limit && pNode[i].R6 != NO_DATA2)
                        {
                            result++;
                        }
                        if (this.sstat.radioButton2.Checked && this.pNode[i].TT >= limit && pNode[i].TT != NO_DATA2)
                        {
                            result++;
                        }
                        if (this.sstat.radioButton3.Checked && this.pNode[i].FF >= limit && pNode[i].FF != NO_DATA2)
                        {
                            result++;
                        }
                        if (this.sstat.radioButton4.Checked && this.pNode[i].VV >= limit && pNode[i].VV != NO_DATA2)
                        {
                            result++;
                        }
                        if (this.sstat.radioButton5.Checked && this.pNode[i].WW >= limit && pNode[i].WW != NO_DATA2)
                        {
                            result++;
                        }
                    }
                }
            }
            // Equality uses exact float comparison, so an R6 of 49.99 does not match a limit of
            // 50.
            if (this.sstat.radioButtonG22.Checked)
            {
                for (int i = 0; i < this.totalStations; i++)
                {
                    if (this.pNode[i].province == provincename || (provincename == "全国" && this.pNode[i].province != "外国"))
                    {
                        if (this.sstat.radioButton1.Checked && this.pNode[i].R6 == limit && pNode[i].R6 != NO_DATA2)
                        {
                            result++;
                        }
                        if (this.sstat.radioButton2.Checked && this.pNode[i].TT == limit && pNode[i].TT != NO_DATA2)
                        {
                            result++;
                        }
                        if (this.sstat.radioButton3.Checked && this.pNode[i].FF == limit && pNode[i].FF != NO_DATA2)
                        {
                            result++;
                        }
                        if (this.sstat.radioButton4.Checked && this.pNode[i].VV == limit && pNode[i].VV != NO_DATA2)
                        {
                            result++;
                        }
                        if (this.sstat.radioButton5.Checked && this.pNode[i].WW == limit && pNode[i].WW != NO_DATA2)
                        {
                            result++;
                        }
                    }
                }
            }
            // Less-or-equal counts every value at or below the limit other than 9999, so zero
            // values such as calm winds are included.
            if (this.sstat.radioButtonG23.Checked)
            {
                for (int i = 0; i < this.totalStations; i++)
                {
                    if (this.pNode[i].province == provincename || (provincename == "全国" && this.pNode[i].province != "外国"))
                    {
                        if (this.sstat.radioButton1.Checked && this.pNode[i].R6 <= limit && pNode[i].R6 != NO_DATA2)
                        {
                            result++;
                        }
                        if (this.sstat.radioButton2.Checked && this.pNode[i].TT <= limit && pNode[i].TT != NO_DATA2)
                        {
                            result++;
                        }
                        if (this.sstat.radioButton3.Checked && this.pNode[i].FF <= limit && pNode[i].FF != NO_DATA2)
                        {
                            result++;
                        }
                        if (this.sstat.radioButton4.Checked && this.pNode[i].VV <= limit && pNode[i].VV != NO_DATA2)
                        {
                            result++;
                        }
                        if (this.sstat.radioButton5.Checked && this.pNode[i].WW <= limit && pNode[i].WW != NO_DATA2)
                        {
                            result++;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Backed by a static field, so setting Z_Order on one instance changes the value every
        /// instance reports.
        /// </summary>
        public override int Z_Order
        {
            get { return C_Surface.z_order; }
            set { C_Surface.z_order = value; }
        }
        /// <summary>
        /// Registers this layer for z-ordering with a fixed order of 100, independent of the
        /// Z_Order property.
        /// </summary>
        public override void AddLayer(System.Collections.ArrayList list)
        {
            LayerZOrder layerZOrder = new LayerZOrder();

            layerZOrder.obj = this;
            layerZOrder.zOrder = 100;

            list.Add(layerZOrder);
        }
        /// <summary>
        /// Returns the static settings object itself, so edits made through it apply to every
        /// instance and are picked up by the next Draw.
        /// </summary>
        public override object GetPropertyInstance()
        {
            return property;
        }



        /// <summary>
        /// Returns the fixed 地面图 prefix followed by file_description.
        /// </summary>
        public override string Description()
        {
            return "地面图 " + this.file_description;
        }
        /// <summary>
        /// Picks one of five flash colours from (timerOrder + tip) mod 5: 0 red, 1 blue, 2 green, 3
        /// hot pink, 4 blue violet. Each alert kind passes its own tip, so on one tick the kinds
        /// show different colours while all of them step together. For timerOrder 3, tip 1 gives 4,
        /// blue violet, and tip 4 gives 7 mod 5 = 2, green. A tip of 5 lands on the same colour as
        /// a tip of 0, and a negative sum falls through to black.
        /// </summary>
        public Color changeColor(int timerOrder, int tip)
        {
            Color color;
            switch ((timerOrder + tip) % 5)
            {
                case 0:
                    color = Color.Red;
                    break;
                case 1:
                    color = Color.Blue;
                    break;
                case 2:
                    color = Color.Green;
                    break;
                case 3:
                    color = Color.HotPink;
                    break;
                case 4:
                    color = Color.BlueViolet;
                    break;
                default:
                    color = Color.Black;
                    break;
            }
            return color;
        }

        /// <summary>
        /// Runs on each tick while Draw keeps the timer on. It draws each station value that passes
        /// an alert threshold in the current flash colour, then advances timerOrder so the next
        /// tick changes colour. If 自动更新 is on, it counts elapsed time and loads the last file in
        /// the folder once the refresh period passes, and finally flushes the graphics. Station
        /// positions come from MemTY on every tick rather than from the memtyX cache.
        /// </summary>
        private void monitorTimer_tick(object sender, EventArgs e)
        {
            if (timerOrder > 4)
                timerOrder = 0;
            GLGraphics g = ((C_View)this.viewArea).glControl.GetGraphic();
            String str_Value;
            int densityE = 2;
            
            float fLenN = 0.12f;

            float yScreen, xScreen;

            // Base symbol length in whole pixels: (int)(0.12 × 80) = 9, and d_xLen = 4. Draw uses
            // the float values 9.6 and 4.8 for the same lengths.
            int d_yLen = (int)(fLenN * 80);
            int d_xLen = d_yLen / 2;


            // 算字体的长度
            int f_Size = property.字体字号.Height;
            int yLen2;
            // yLen2 keeps the base length of 9, while d_yLen becomes the larger of 9 and the font
            // height. For a 16-pixel font, yLen2 is 9 and d_yLen is 16.
            if (f_Size > d_yLen)
            {
                yLen2 = d_yLen;
                d_yLen = f_Size;
            }
            
            else
            { yLen2 = d_yLen; }


            float screenx = 0;
            float screeny = 0;
            int d_yLen4 = 8;
            GLGraphics dc = base.Map.ViewWidget.glControl.GetGraphic();
            for (int i = 0; i < this.totalStations; i++)//自动站
            {


                // MemTY turns the station's JD and WD into map coordinates. The pixel offsets
                // below are divided by ScalefX to express them in the same units; Draw's on-screen
                // test does the reverse and multiplies map coordinates by ScalefX.
                base.Map.MemTY(this.pNode[i].JD, this.pNode[i].WD, ref screenx, ref screeny);


                // High-temperature alert: TT at or above 监测值高温, drawn where Draw places the
                // temperature label, in the tip 1 colour.
                if (property.显示高温 && this.pNode[i].TT != NO_DATA && this.pNode[i].TT != NO_DATA2 && this.pNode[i].TT >= property.监测值高温)
                {
                    str_Value = this.pNode[i].TT.ToString();
                    // Subtracting the measured width right-aligns the text so that it ends just
                    // left of the station. With d_xLen 4 and density 2, a 20-pixel-wide string
                    // starts 22 pixels left of the station, before division by ScalefX.
                    xScreen = screenx + (-d_xLen + densityE - dc.MeasureString(str_Value, property.字体字号).Width) / base.Map.ScalefX;
                    yScreen = screeny - (-d_xLen - yLen2 + d_yLen4 - 7) / base.Map.ScalefX;
                    dc.ShowNumber(str_Value, xScreen, yScreen, property.字体字号.Size / 11f, property.字体字号.Size / 11f, this.changeColor(this.timerOrder, 1), this.changeColor(this.timerOrder, 1), 1f);

                }
                // The low-temperature alert uses the same position and colour as the high one. If
                // both thresholds are met, the same text is drawn twice in place.
                if (property.显示低温 && this.pNode[i].TT != NO_DATA && this.pNode[i].TT != NO_DATA2 && this.pNode[i].TT <= property.监测值低温)
                {
                    str_Value = this.pNode[i].TT.ToString();
                    xScreen = screenx + (-d_xLen + densityE - dc.MeasureString(str_Value, property.字体字号).Width) / base.Map.ScalefX;
                    yScreen = screeny - (-d_xLen - yLen2 + d_yLen4 - 7) / base.Map.ScalefX;
                    dc.ShowNumber(str_Value, xScreen, yScreen, property.字体字号.Size / 11f, property.字体字号.Size / 11f, this.changeColor(this.timerOrder, 1), this.changeColor(this.timerOrder, 1), 1f);
                }
                // Rain alert: R6 at or above 监测值降水. The value 0.01 is written as T instead of a
                // number.
                if (property.显示降水 && this.pNode[i].R6 != NO_DATA && this.pNode[i].R6 != NO_DATA2 && this.pNode[i].R6 >= property.监测值降水)
                {
                    if (this.pNode[i].R6 == 0.01f)
                        str_Value = "T";
                    else
                        str_Value = this.pNode[i].R6.ToString();
                    // The rain alert sits d_xLen + d_yLen + 20.5 pixels along x, which is 33.5
                    // with the base lengths of 4 and 9.
                    xScreen = screenx + (float)(d_xLen + d_yLen + 20.5) / base.Map.ScalefX;
                    yScreen = screeny - (float)(d_xLen + yLen2 + d_yLen4 + 2.5) / base.Map.ScalefX;
                    dc.ShowNumber(str_Value, xScreen, yScreen, property.字体字号.Size / 11f, property.字体字号.Size / 11f, this.changeColor(this.timerOrder, 1), this.changeColor(this.timerOrder, 1), 1f);

                }
                // Wind alert: speed and direction must both be present, the speed must not be
                // zero, and the speed must reach the lower bound of the chosen force level in
                // windProgressiontable.
                if (property.显示大风 && this.pNode[i].FF != NO_DATA && this.pNode[i].DD != NO_DATA && this.pNode[i].FF != NO_DATA2
                    && this.pNode[i].DD != NO_DATA2 && this.pNode[i].FF != 0 && this.pNode[i].FF >= (property.监测值大风 > 12 ? 32.6 : windProgressiontable[(int)property.监测值大风]))
                {

                    PointF ptSrc = new PointF();
                    ptSrc.X = this.pNode[i].JD;
                    ptSrc.Y = this.pNode[i].WD;

                    // Reverses the reported direction by adding 180 degrees, wrapping values of
                    // 360 or more, then converts to radians. A DD of 270 becomes 90 degrees, about
                    // 1.571 radians.
                    float dir = this.pNode[i].DD;
                    dir += 180;
                    if (dir >= 360)
                        dir = dir - 360;
                    dir = dir * (3.1415927f / 180.0f);

                    float a1 = 0, a2 = 0;
                    float X, Y;
                    //在画北半球图形时（默认是北半球图形），角度不用转换
                    //在画南半球图形时（一般单台画图），角度需要转换
                    map.MemTY(ptSrc.X, ptSrc.Y, ref a1, ref a2);
                    // Projects the station into a1 and a2, and a point one unit lower in WD into X
                    // and Y. When that second projection succeeds, the angle of the screen vector
                    // between the two points plus a quarter turn (1.570795) gives the local tilt
                    // of the projection. Subtracting it keeps the barb aligned with the map's
                    // meridians; if the projection fails, no correction is applied.
                    X = ptSrc.X;
                    Y = ptSrc.Y - 1;
                    if(map.MemTY(X, Y, ref X, ref Y))
                    {
                        double rotateW;
                        rotateW = Math.Atan2(a2 - Y, a1 - X) + 1.570795;
                        dir = (float)(dir - rotateW);
                    }
                    // The last ShowWind argument is true only when WD is above zero, so a station
                    // at exactly zero takes the false branch. The angle passed is 360 minus the
                    // corrected direction in degrees.
                    if(ptSrc.Y > 0)
                        dc.ShowWind(this.pNode[i].FF, a1, a2, 1f, 1f, this.changeColor(this.timerOrder, 2), 360f - dir * 180 / 3.1415927f, true);
                    else
                        dc.ShowWind(this.pNode[i].FF, a1, a2, 1f, 1f, this.changeColor(this.timerOrder, 2), 360f - dir * 180 / 3.1415927f, false);
                }
                // Severe weather draws one symbol per station, chosen by priority. A WW of 17, 27,
                // 29, or 87 and above comes first. Otherwise a WI1 of 8 or 9 is drawn, and
                // otherwise a WI2 of 8 or more. Each choice uses its own flash colour.
                if (property.显示强天气)
                {
                    if (this.pNode[i].WW != NO_DATA && this.pNode[i].WW != NO_DATA2 && (this.pNode[i].WW == 17 || this.pNode[i].WW == 27 || this.pNode[i].WW == 29 || this.pNode[i].WW >= 87))
                    {
                        xScreen = screenx + (float)(d_xLen + d_yLen + 0.5) / base.Map.ScalefX;
                        yScreen = screeny - (float)(-d_xLen - d_yLen - 0.3) / base.Map.ScalefX;
                        // The symbol size is 0.13 times 符号大小, the same factor as fSize2 in Draw's
                        // direct path.
                        dc.DrawWeather(xScreen, yScreen, this.pNode[i].WW, 0.13f * property.符号大小, this.changeColor(this.timerOrder, 3), 1);

                    }
                    else
                    {
                        if (this.pNode[i].WI1 != NO_DATA && this.pNode[i].WI1 != NO_DATA2 && (this.pNode[i].WI1 == 8 || this.pNode[i].WI1 == 9))
                        {
                            xScreen = screenx + (float)(d_xLen + d_yLen + 15.5) / base.Map.ScalefX;
                            // The past-weather alert symbol sits 28.5 pixels along x (4 + 9 +
                            // 15.5), further out than the 13.5 used for present weather.
                            yScreen = screeny + (float)(d_xLen + 1.5) / base.Map.ScalefX;
                            dc.DrawWeatherI(xScreen, yScreen, this.pNode[i].WI1, 0.13f * property.符号大小, this.changeColor(this.timerOrder, 4), 1);

                        }
                        else
                        {
                            if (this.pNode[i].WI2 != NO_DATA && this.pNode[i].WI2 != NO_DATA2 && (this.pNode[i].WI2 >= 8 || this.pNode[i].WI2 == 9))
                            {
                                xScreen = screenx + (d_xLen + d_yLen) / base.Map.ScalefX;
                                yScreen = screeny - d_xLen / base.Map.ScalefX;
                                dc.DrawWeatherI(xScreen, yScreen, this.pNode[i].WI2, 0.13f * property.符号大小, this.changeColor(this.timerOrder, 5), 1);
                            }
                        }
                    }


                }
                // Visibility-related weather: WW from 6 to 9 or from 30 to 35, drawn in the tip 3
                // colour.
                if (property.显示能见度相关天气)
                {
                    if (this.pNode[i].WW != NO_DATA && this.pNode[i].WW != NO_DATA2 && ((this.pNode[i].WW >= 6 && this.pNode[i].WW <= 9) || (this.pNode[i].WW >= 30 && this.pNode[i].WW <= 35)))
                    {

                        xScreen = screenx + (d_xLen + d_yLen - 40) / base.Map.ScalefX;
                        yScreen = screeny - (-d_xLen - d_yLen + 16) / base.Map.ScalefX;
                        dc.DrawWeather(xScreen, yScreen, this.pNode[i].WW, 0.13f * property.符号大小, this.changeColor(this.timerOrder, 3), 1);
                    }

                }

            }
            // Advanced once per tick after all stations are drawn, so every alert drawn in one
            // tick shares one colour phase.
            timerOrder++;

            // Auto-update: with 更新时间 at 10 the threshold is 60000 ms. At 500 ms per tick the check
            // first fires on the 121st tick, because the sum must exceed the threshold. Any Draw
            // in between restarts the count.
            if (property.自动更新)
            {
                this.sumRefreshTime += this.monitorTimer.Interval;
                if (this.sumRefreshTime > property.更新时间 * 6000)
                {
                    // Lists every file in the current file's folder and sorts the full paths. The
                    // last path in sorted order is taken as the file to show.
                    string str = Path.GetDirectoryName(this.cb_filename);
                    string[] dirArr;
                    try
                    {
                        dirArr = System.IO.Directory.GetFiles(str, "*.*");
                        Array.Sort(dirArr);
                    }
                    catch (Exception ex)
                    {
                        if (!GlobalRes.noMessageBox)
                            MessageBox.Show("无法获取目录信息，请检查地面数据存放目录，可能是驱动器连接故障");
                        if (GlobalRes.micapsLog != null)
                        {
                            GlobalRes.micapsLog.WriteLine(ex.ToString());
                            GlobalRes.micapsLog.WriteLine("无法获取目录信息，请检查地面数据存放目录，可能是驱动器连接故障");
                        }
                        return;
                    }
                    // An empty directory keeps the file on display.
                    str = dirArr.Length > 0 ? dirArr[dirArr.Length - 1] : cb_filename;
                    // Loads a file only when the last file differs from the one on display; the
                    // counter is reset either way.
                    if (str != cb_filename)
                    {
                        // Loads the new file, then refreshes the shared graphics so that it is
                        // redrawn before listeners are told.
                        this.ReadFile(str);
                        GlobalRes.currentGraphics.Refresh();

                        if (this.DataChanged == null)
                        {
                            if(!GlobalRes.noMessageBox)
                                MessageBox.Show("空接口函数调用");
                        }
                        else
                        {
                            // Listeners are notified only after the load and the refresh have
                            // finished.
                            this.DataChanged("CHANGED_DATA_BY_MYSELF", "null");
                        }
                    }
                    sumRefreshTime = 0;
                }
            }
            // Flushes the map view's graphics so this tick's alert drawing appears. The early
            // return above skips this step.
            map.ViewWidget.glControl.GetGraphic().Flush();
        }
        /// <summary>
        /// Creates a 740 by 504 three-line panel. With popFormDisplayAlone it becomes a top-level,
        /// topmost window; otherwise it becomes a child of the map view and is brought to the
        /// front. It then wires the panel's close event to HandleMessageFromPanel, sets the date
        /// range when the current file name parses, and selects the home station.
        /// </summary>
        private void initSurpThreeLine()
        {
            this.surp = new SURP();
            this.surp.Location = new System.Drawing.Point(0, 0);
            this.surp.Width = 740;
            this.surp.Height = 504;
            this.surp.AutoSize = false;
            if (GlobalRes.popFormDisplayAlone)
            {
                this.surp.TopLevel = true;
                this.surp.TopMost = true;
                // With more than one screen, the panel goes to the top-left of the second screen's
                // working area and is maximised. With a single screen, it is placed at the
                // working-area width minus 740 and height minus 504, for example 1180, 536 for a
                // 1920 by 1040 area.
                if (GlobalRes.screenNum > 1)
                {
                    this.surp.Location = new System.Drawing.Point(GlobalRes.screens[1].WorkingArea.Left, GlobalRes.screens[1].WorkingArea.Top);
                    surp.WindowState = FormWindowState.Maximized;
                }
                else
                    this.surp.Location = new System.Drawing.Point(GlobalRes.screens[0].WorkingArea.Width - surp.Width, GlobalRes.screens[0].WorkingArea.Height - surp.Height);
                this.surp.Show();
            }
            else
            {
                this.surp.TopLevel = false;
                this.surp.Parent = this.map.ViewWidget;
                this.surp.Visible = true;
                this.surp.BringToFront();
            }
            this.surp.disposePanel += new UIPanel(this.HandleMessageFromPanel);
            DateTime temp1DT;
            int fcst;

            // A failed parse returns MinValue, so the pickers are set only for parsable file names.
            DateTime validTime = this.getDateTimeFromFilename(this.cb_filename, out temp1DT, out fcst);
            if (validTime != DateTime.MinValue)
            {
                this.surp.dateTimePicker2.Value = validTime;
                this.surp.dateTimePicker1.Value = validTime.AddHours(-72.0);
                this.surp.dateTimePicker1.CustomFormat = "yyyy-MM-dd-HH";
                this.surp.dateTimePicker2.CustomFormat = "yyyy-MM-dd-HH";
            }
            // homeStationID must be numeric text, because it is converted with Convert.ToInt32.
            this.surp.selectStation = Convert.ToInt32(GlobalRes.homeStationID);
        }
        /// <summary>
        /// Draws the layer. It first reprojects the cached station positions if the map centre or
        /// projection moved, logs the start, and returns if state is off. It then syncs the
        /// statistics panel, the three-line panel and the timer with the current settings, and
        /// computes layout lengths and the display level limit. Finally it draws either through
        /// cached entity lists, when ScalefX is zero or less, or directly for the stations inside
        /// the view.
        /// </summary>
        public override void Draw(GLGraphics pDC)
        {
            if (this.oldProjType == 1000)
            {
                this.oldProjType = this.map.projType;
            }
            // Exact float comparison: any change in the centre, however small, triggers
            // reprojection of every station.
            if (this.oldCenLon != this.map.centerLon)
            {
                this.needReTY = true;
                this.oldCenLon = this.map.centerLon;
            }
            if (this.oldCenLat != this.map.centerLat)
            {
                this.needReTY = true;
                this.oldCenLat = this.map.centerLat;
            }
            if (this.oldProjType != this.map.projType)
            {
                this.needReTY = true;
                this.oldProjType = this.map.projType;
            }
            // Recomputes memtyX and memtyY for every record in pNode, not only the first
            // totalStations, so the direct-draw path sees positions for the current centre and
            // projection.
            if (this.needReTY)
            {
                this.needReTY = false;
                for (int i = 0; i < this.pNode.Length; i++)
                {
                    this.map.MemTY(this.pNode[i].JD, this.pNode[i].WD, ref this.pNode[i].memtyX, ref this.pNode[i].memtyY);
                }
            }

            if (GlobalRes.micapsLog != null)
            {
                GlobalRes.micapsLog.WriteLine("LOG_Draw Surface :" + DateTime.Now + ":" + DateTime.Now.Millisecond);
            }

            // Returns before any panel or timer handling, so while state is false the panels and
            // the timer keep their previous condition.
            if (!this.state)
            {
                return;
            }
            if (property.统计)
            {
                // Creates the panel when it is missing or disposed. Removing the handler and then
                // adding it again keeps exactly one subscription, even though Draw runs this code
                // on every redraw.
                if (this.sstat == null)
                    this.sstat = new surfaceStat();
                if (this.sstat.IsDisposed)
                    this.sstat = new surfaceStat();
                this.sstat.disposePanel -= new UIPanel(this.HandleMessageFromPanel);
                this.sstat.disposePanel += new UIPanel(this.HandleMessageFromPanel);
                this.sstat.Visible = true;
                if (GlobalRes.popFormDisplayAlone)
                {
                    this.sstat.TopLevel = true;
                    this.sstat.TopMost = true;
                }
                else
                {
                    // Embedded mode reparents the panel only when its parent differs from the map
                    // view, then shows it and raises it.
                    this.sstat.TopLevel = false;
                    if (this.sstat.Parent != this.map.ViewWidget)
                    {
                        this.sstat.Parent = this.map.ViewWidget;
                    }
                    this.sstat.Visible = true;
                    this.sstat.BringToFront();
                }
            }
            else
            {
                // Hides the panel when 统计 is off; the object is kept for reuse.
                if (this.sstat != null)
                    this.sstat.Visible = false;
            }
            if (property.三线图显示)
            {
                // The first creation also starts the panel on the current file and home station. A
                // disposed panel is rebuilt and flagged to reread its data, without that initial
                // start.
                if (this.surp == null)
                {
                    this.initSurpThreeLine();
                    this.surp.needReReadData = true;
                    this.surp.Initializebegin(cb_filename, GlobalRes.homeStationID);
                }
                if (this.surp.IsDisposed)
                {
                    this.initSurpThreeLine();
                    this.surp.needReReadData = true;
                }
                // A panel that became hidden is disposed and rebuilt. The else branch below hides
                // the panel whenever 三线图显示 is off, so turning the option back on always yields a
                // fresh panel.
                if (!this.surp.Visible)
                {
                    this.surp.Dispose();
                    this.initSurpThreeLine();
                    this.surp.needReReadData = true;
                }
            }
            else
            {
                if (this.surp != null)
                    this.surp.Visible = false;
            }

            // The timer runs while any flash alert or auto-update is on. sumRefreshTime is reset
            // on every Draw, so frequent redraws postpone the next reload check.
            if (property.显示大风 || property.显示高温 || property.显示强天气 || property.显示低温 || property.显示能见度相关天气
                || property.显示降水 || property.自动更新)
            {
                this.monitorTimer.Enabled = true;
                this.monitorTimer.Start();
                this.sumRefreshTime = 0;
            }
            else
            {
                this.monitorTimer.Stop();
                this.monitorTimer.Enabled = false;
                this.sumRefreshTime = 0;
            }

            float fLen;
            float fLenN = 0.12f;
            // fLen is 0.12 × 80 = 9.6 and fHalfLen is 4.8. Both serve as pixel offsets around the
            // station.
            fLen = fLenN * 80;
            float fHalfLen = fLen / 2;

            // Scale factors passed as symbol sizes: fSize1 for cloud-type symbols and fSize2 for
            // weather symbols.
            float fSize1 = 0.15f;
            float fSize2 = 0.13f;
            float yLen;
            int xLen;
            int yLen3;
            int density;
            int xyLen;
            string str_Value;
            float temp;
            int temp1;

            yLen = fLen;

            // 算字体的长度
            int f_Size = property.字体字号.Height;
            // yLen3 always ends up as (int)9.6 = 9, while yLen becomes the font height when that
            // exceeds 9. For a 16-pixel font yLen is 16; for an 8-pixel font it stays 9.6. xLen is
            // then 4.
            if (f_Size > (int)yLen)
            {
                yLen3 = (int)yLen;
                yLen = f_Size;
            }
            else
                yLen3 = (int)yLen;

            xLen = yLen3 / 2;

            density = 2;

            float xScreen = 0;
            float yScreen = 0;
            float xScreen1;
            float yScreen1;
            float xScreen3;
            float yScreen3;


            int[] clevs = new int[50];
            int[] cDisLevs = new int[50];
            // The 自动分级比例 setting is split into strings. The first string gives how many numbers
            // follow, and the rest are pairs of display level and scale threshold. For 6, 1, 10,
            // 2, 20, 3, 40 there are 3 pairs, so cDisLevs is 1, 2, 3 and clevs is 10, 20, 40. Then
            // cDisLevs[3] becomes 6 and clevs[3] becomes int.MaxValue, so the top band has no
            // upper end.
            string[] levels = GlobalRes.ToStringArray(property.自动分级比例);
            int levIntervals = Convert.ToInt32(levels[0]) / 2;
            // Fewer than 49 pairs keeps the extra sentinel entry inside the 50-element arrays;
            // with more pairs, the arrays stay all zero. The sentinel is added only when there are
            // at least two pairs.
            if (levIntervals < 49)
            {
                for (int i = 0; i < levIntervals; i++)
                {
                    clevs[i] = Convert.ToInt32(levels[i * 2 + 2]);
                    cDisLevs[i] = Convert.ToInt32(levels[i * 2 + 1]);
                }
                if (levIntervals > 1)
                {
                    cDisLevs[levIntervals] = cDisLevs[levIntervals - 1] * 2;
                    clevs[levIntervals] = int.MaxValue;
                }
            }
            // Stations whose LEV exceeds this value are skipped by every drawing loop. The value
            // is 100 without 分级显示. With 分级显示 it is 显示级别, unless 自动分级 picks a level from the scale.
            int deLevelValue = 100;
            if (property.分级显示)
            {
                deLevelValue = property.显示级别;
                if (property.自动分级)
                {
                    // With the example table: a ScalefX of 1 is at most 10 / 8 = 1 (integer
                    // division) and takes level 1. A ScalefX of 25 falls in 20 to 40 and takes 3,
                    // and 50 falls in 40 to int.MaxValue and takes 6. A ScalefX of 5 matches
                    // neither rule and keeps 显示级别.
                    if (this.map.ScalefX <= (clevs[0] / 8))
                        deLevelValue = cDisLevs[0];

                    // The loop reads clevs[i + 1]. For the last pair this is the int.MaxValue
                    // sentinel whenever there are two or more pairs.
                    for (int i = 0; i < levIntervals; i++)
                    {
                        if (this.map.ScalefX >= clevs[i] && this.map.ScalefX < clevs[i + 1])
                        {
                            deLevelValue = cDisLevs[i + 1];
                        }
                    }

                }
            }
            // A ScalefX of zero or less takes the cached-list path. Each element group is drawn
            // between AddEntity and AddEnd under its own name, and its drawing runs only when
            // AddEntity returns a non-empty string. In the symbol groups, stations whose projected
            // x or y is zero or less are skipped, and every symbol group except 强天气 also skips
            // stations whose N is missing.
            if (base.Map.ScalefX <= 0)
            {
                if (property.强天气)
                {
                    // A colour change deletes the cached 强天气 list so it is recorded again, and
                    // oldproperty then takes the new colours.
                    if (property.现在天气颜色 != oldproperty.现在天气颜色 ||
                         property.过去天气现象2颜色 != oldproperty.过去天气现象2颜色 ||
                         property.过去天气现象1颜色 != oldproperty.过去天气现象1颜色)
                    {
                        DeleteList("强天气");
                        oldproperty.现在天气颜色 = property.现在天气颜色;
                        oldproperty.过去天气现象2颜色 = property.过去天气现象2颜色;
                        oldproperty.过去天气现象1颜色 = property.过去天气现象1颜色;
                    }
                    // The 强天气 list is opened with Color.Empty. Each symbol carries its own colour
                    // from 现在天气颜色, 过去天气现象1颜色 or 过去天气现象2颜色, the three colours checked above.
                    if (this.AddEntity("强天气", Color.Empty, true, true, true) != "")
                    {
                        for (int i = 0; i < this.totalStations; i++)
                        { 
                            // Level filter first, then projection; this group does not require N.
                            if (this.pNode[i].LEV> deLevelValue)
                                continue;
                            base.Map.MemTY(this.pNode[i].JD, this.pNode[i].WD, ref xScreen, ref yScreen);
                            if (xScreen <= 0 || yScreen <= 0)
                                continue;

                            // Same priority as the flashing alert: WW of 17, 27, 29, or 87 and
                            // above first, then a WI1 of 8 or 9, then a WI2 of 8 or more. The
                            // symbol size here is 符号大小 itself, while the direct path multiplies it
                            // by fSize2.
                            if (this.pNode[i].WW != NO_DATA && this.pNode[i].WW != NO_DATA2 && (this.pNode[i].WW == 17 || this.pNode[i].WW == 27 || this.pNode[i].WW == 29 || this.pNode[i].WW >= 87))
                            {
                                xScreen3 = xScreen + (fHalfLen + yLen) / base.Map.ScalefX;
                                yScreen3 = yScreen - (-fHalfLen - yLen) / base.Map.ScalefX;
                                pDC.DrawWeather(xScreen3, yScreen3, this.pNode[i].WW, property.符号大小, property.现在天气颜色, 1);
                            }
                            else
                            {
                                if (this.pNode[i].WI1 != NO_DATA && this.pNode[i].WI1 != NO_DATA2 && (this.pNode[i].WI1 == 8 || this.pNode[i].WI1 == 9))
                                {
                                    xScreen3 = xScreen + (fHalfLen + yLen) / base.Map.ScalefX;
                                    yScreen3 = yScreen + (fHalfLen) / base.Map.ScalefX;
                                    pDC.DrawWeatherI(xScreen3, yScreen3, this.pNode[i].WI1, property.符号大小, property.过去天气现象1颜色, 1);
                                }
                                else
                                {
                                    if (this.pNode[i].WI2 != NO_DATA && this.pNode[i].WI2 != NO_DATA2 && (this.pNode[i].WI2 >= 8 || this.pNode[i].WI2 == 9))
                                    {
                                        xScreen3 = xScreen + (fHalfLen + yLen) / base.Map.ScalefX;
                                        yScreen3 = yScreen - (fHalfLen) / base.Map.ScalefX;
                                        pDC.DrawWeatherI(xScreen3, yScreen3, this.pNode[i].WI2, property.符号大小, property.过去天气现象2颜色, 1);
                                    }
                                }
                            }
                        }
                        this.AddEnd();
                    }
                }
                if (property.G总云量)
                {
                    // Only the 总云量 colour triggers a delete of this list.
                    if (property.总云量颜色 != oldproperty.总云量颜色)
                    {
                        DeleteList("总云量");
                        oldproperty.总云量颜色 = property.总云量颜色;
                    }
                    if (this.AddEntity("总云量", property.总云量颜色, false, true, true) != "")
                    {
                        for (int i = 0; i < this.totalStations; i++)
                        {
                            if (this.pNode[i].LEV > deLevelValue)
                                continue;
                            if (this.pNode[i].N != NO_DATA && this.pNode[i].N != NO_DATA2)
                            {
                                base.Map.MemTY(this.pNode[i].JD, this.pNode[i].WD, ref xScreen, ref yScreen);
                                if (xScreen <= 0 || yScreen <= 0)
                                    continue;
                                // Total cloud amount is drawn on the station point itself, with
                                // fLenN as its size.
                                pDC.DrawCloudAmount(xScreen, yScreen, this.pNode[i].N, fLenN, property.总云量颜色, 1);
                            }

                        }
                        this.AddEnd();
                    }


                }
                if (property.F现在天气)
                {
                    if (this.AddEntity("现在天气", property.现在天气颜色, false, true, true) != "")
                    {
                        for (int i = 0; i < this.totalStations; i++)
                        {
                            if (this.pNode[i].LEV > deLevelValue)
                                continue;
                            if (this.pNode[i].N != NO_DATA && this.pNode[i].N != NO_DATA2)
                            {
                                base.Map.MemTY(this.pNode[i].JD, this.pNode[i].WD, ref xScreen, ref yScreen);
                                if (xScreen <= 0 || yScreen <= 0)
                                    continue;
                                if (this.pNode[i].WW != NO_DATA && this.pNode[i].WW != NO_DATA2)
                                {
                                    // Present weather is drawn left of the station: x shifts by
                                    // -(yLen + 2) pixels, which is -11.6 with the base yLen of
                                    // 9.6, and y by fHalfLen.
                                    xScreen3 = xScreen + (-yLen - density) / base.Map.ScalefX;
                                    yScreen3 = yScreen + (fHalfLen) / base.Map.ScalefX;
                                    pDC.DrawWeather(xScreen3, yScreen3, this.pNode[i].WW, fSize2, property.现在天气颜色, 1);
                                }
                            }
                        }
                        this.AddEnd();
                    }
                }
                if (property.过去天气现象1)
                {
                    if (this.AddEntity("过去天气现象1", property.过去天气现象1颜色, true, true, true) != "")
                    {
                        for (int i = 0; i < this.totalStations; i++)
                        { 
                            if (this.pNode[i].LEV > deLevelValue)
                                continue;
                            if (this.pNode[i].N != NO_DATA && this.pNode[i].N != NO_DATA2)
                            {
                                base.Map.MemTY(this.pNode[i].JD, this.pNode[i].WD, ref xScreen, ref yScreen);
                                if (xScreen <= 0 || yScreen <= 0)
                                    continue;
                                // Past weather is drawn only for codes of 3 and above.
                                if (this.pNode[i].WI1 != NO_DATA && this.pNode[i].WI1 != NO_DATA2 && (this.pNode[i].WI1 >= 3))
                                {
                                    xScreen3 = xScreen + (fHalfLen + density) / base.Map.ScalefX;
                                    yScreen3 = yScreen - (fHalfLen) / base.Map.ScalefX;
                                    pDC.DrawWeatherI(xScreen3, yScreen3, this.pNode[i].WI1, fSize2, property.过去天气现象1颜色, 1);
                                }
                            }

                        }
                        this.AddEnd();
                    }
                }
                if (property.过去天气现象2)
                {
                    if (this.AddEntity("过去天气现象2", property.过去天气现象2颜色, true, true, true) != "")
                    {
                        for (int i = 0; i < this.totalStations; i++)
                        {
                            if (this.pNode[i].LEV > deLevelValue)
                                continue;
                            if (this.pNode[i].N != NO_DATA && this.pNode[i].N != NO_DATA2)
                            {
                                base.Map.MemTY(this.pNode[i].JD, this.pNode[i].WD, ref xScreen, ref yScreen);
                                if (xScreen <= 0 || yScreen <= 0)
                                    continue;
                                if (this.pNode[i].WI2 != NO_DATA && this.pNode[i].WI2 != NO_DATA2 && (this.pNode[i].WI2 >= 3))
                                {
                                    xScreen3 = xScreen + (fHalfLen + yLen + density) / base.Map.ScalefX;
                                    yScreen3 = yScreen - (fHalfLen) / base.Map.ScalefX;
                                    pDC.DrawWeatherI(xScreen3, yScreen3, this.pNode[i].WI2, fSize2, property.过去天气现象2颜色, 1);
                                }
                            }

                        }
                        this.AddEnd();
                    }
                }
                if (property.高云状)
                {
                    if (this.AddEntity("高云状", property.高云状颜色, true, true, true) != "")
                    {
                        for (int i = 0; i < this.totalStations; i++)
                        {
                            if (this.pNode[i].LEV > deLevelValue)
                                continue;
                            if (this.pNode[i].N != NO_DATA && this.pNode[i].N != NO_DATA2)
                            {
                                base.Map.MemTY(this.pNode[i].JD, this.pNode[i].WD, ref xScreen, ref yScreen);
                                if (xScreen <= 0 || yScreen <= 0)
                                    continue;
                                if (this.pNode[i].CH != NO_DATA && this.pNode[i].CH != NO_DATA2 && (this.pNode[i].CH != 60)) //when it means no data,it is 60
                                {
                                    xScreen3 = xScreen - xLen / base.Map.ScalefX;
                                    yScreen3 = yScreen - (-fHalfLen - yLen3 - yLen3) / base.Map.ScalefX;
                                    // Cloud-type codes are shifted before drawing: CH minus 10, CM
                                    // minus 20 and CL minus 30. CH 60, CM 61 and CL 62 are skipped
                                    // as missing.
                                    pDC.DrawHighCloud(xScreen3, yScreen3, this.pNode[i].CH - 10, fSize1, property.高云状颜色, 1);

                                }
                            }
                        }
                        this.AddEnd();
                    }
                }
                if (property.中云状)
                {
                    if (this.AddEntity("中云状", property.中云状颜色, true, true, true) != "")
                    {
                        for (int i = 0; i < this.totalStations; i++)
                        {
                            if (this.pNode[i].LEV > deLevelValue)
                                continue;
                            if (this.pNode[i].N != NO_DATA && this.pNode[i].N != NO_DATA2)
                            {
                                base.Map.MemTY(this.pNode[i].JD, this.pNode[i].WD, ref xScreen, ref yScreen);
                                if (xScreen <= 0 || yScreen <= 0)
                                    continue;
                                if (this.pNode[i].CM != NO_DATA && this.pNode[i].CM != NO_DATA2 && (this.pNode[i].CM != 61))//when it means no data,it is 61
                                {
                                    xScreen3 = xScreen - xLen / base.Map.ScalefX;
                                    yScreen3 = yScreen - (-fHalfLen - yLen3) / base.Map.ScalefX;
                                    pDC.DrawMiddeCloud(xScreen3, yScreen3, this.pNode[i].CM - 20, fSize1, property.中云状颜色, 1);
                                }
                            }

                        }
                        this.AddEnd();
                    }
                }
                if (property.低云状)
                {
                    if (this.AddEntity("低云状", property.低云状颜色, true, true, true) != "")
                    {
                        for (int i = 0; i < this.totalStations; i++)
                        {
                            if (this.pNode[i].LEV > deLevelValue)
                                continue;
                            if (this.pNode[i].N != NO_DATA && this.pNode[i].N != NO_DATA2)
                            {
                                base.Map.MemTY(this.pNode[i].JD, this.pNode[i].WD, ref xScreen, ref yScreen);
                                if (xScreen <= 0 || yScreen <= 0)
                                    continue;
                                if (this.pNode[i].CL != NO_DATA && this.pNode[i].CL != NO_DATA2 && (this.pNode[i].CL != 62))//when it means no data,it is 62
                                {
                                    xScreen3 = xScreen - xLen / base.Map.ScalefX;
                                    yScreen3 = yScreen - (fHalfLen) / base.Map.ScalefX;
                                    pDC.DrawLowCloud(xScreen3, yScreen3, this.pNode[i].CL - 30, fSize1, property.低云状颜色, 1);
                                }
                            }
                        }
                        this.AddEnd();
                    }
                }
                if (property.H风)
                {
                    if (this.AddEntity("风", property.风颜色, false, true, true) != "")
                    {
                        for (int i = 0; i < this.totalStations; i++)
                        {
                            if (this.pNode[i].LEV > deLevelValue)
                                continue;
                            if (this.pNode[i].N != NO_DATA && this.pNode[i].N != NO_DATA2)
                            {
                                base.Map.MemTY(this.pNode[i].JD, this.pNode[i].WD, ref xScreen, ref yScreen);
                                if (xScreen <= 0 || yScreen <= 0)
                                    continue;
                                // Barbs need speed and direction present and a non-zero speed. The
                                // direction reversal and tilt correction match the flashing wind
                                // alert.
                                if (this.pNode[i].FF != NO_DATA && this.pNode[i].DD != NO_DATA && this.pNode[i].FF != NO_DATA2 && this.pNode[i].DD != NO_DATA2 && this.pNode[i].FF != 0)
                                {
                                    PointF ptSrc = new PointF();
                                    ptSrc.X = this.pNode[i].JD;
                                    ptSrc.Y = this.pNode[i].WD;

                                    float dir = this.pNode[i].DD;
                                    dir += 180;
                                    if (dir >= 360)
                                        dir = dir - 360;
                                    dir = dir * (3.1415927f / 180.0f);
                                    float X1, Y1;
                                    float a1 = 0, a2 = 0;
                                    map.MemTY(ptSrc.X, ptSrc.Y, ref a1, ref a2);
                                    X1 = ptSrc.X;
                                    Y1 = ptSrc.Y - 1;
                                    if (map.MemTY(X1, Y1, ref X1, ref Y1))
                                    {
                                        double rotateW;
                                        rotateW = Math.Atan2(a2 - Y1, a1 - X1) + 1.570795;
                                        dir = (float)(dir - rotateW);
                                    }
                                    // Color.Empty is passed to ShowWind here, while the list
                                    // itself was opened with 风颜色.
                                    if (ptSrc.Y > 0)
                                        pDC.ShowWind(this.pNode[i].FF, a1, a2, 1f, 1f, Color.Empty, 360f - dir * 180 / 3.1415927f, true);
                                    else
                                        pDC.ShowWind(this.pNode[i].FF, a1, a2, 1f, 1f, Color.Empty, 360f - dir * 180 / 3.1415927f, false);
                                }

                            }
                        }
                        AddEnd();
                    }
                }

                // Extra pixel gap between the label rows and the station, shared by all the number
                // labels below.
                xyLen = 8;

                // Any change among these label toggles and colours deletes the shared Surface字
                // list and copies all of them into oldproperty, so a single change rebuilds every
                // label once.
                if (oldproperty.低云量 != property.低云量 ||
                    oldproperty.I六小时降水 != property.I六小时降水 ||
                    oldproperty.站号 != property.站号 ||
                    oldproperty.低云高 != property.低云高 ||
                    oldproperty.能见度 != property.能见度 ||
                    oldproperty.E温度值 != property.E温度值 ||
                    oldproperty.C露点值 != property.C露点值 ||
                    oldproperty.D气压值 != property.D气压值 ||
                    oldproperty.日变压 != property.日变压 ||
                    oldproperty.日变温 != property.日变温 ||
                    oldproperty.低云量颜色 != property.低云量颜色 ||
                   oldproperty.六小时降水颜色 != property.六小时降水颜色 ||
                   oldproperty.站号颜色 != property.站号颜色 ||
                   oldproperty.变压值 != property.变压值 ||
                   oldproperty.变压值颜色 != property.变压值颜色 ||
                   oldproperty.低云高颜色 != property.低云高颜色 ||
                   oldproperty.能见度颜色 != property.能见度颜色 ||
                   oldproperty.温度值颜色 != property.温度值颜色 ||
                   oldproperty.露点值颜色 != property.露点值颜色 ||
                   oldproperty.气压值颜色 != property.气压值颜色 ||
                   oldproperty.日变压颜色 != property.日变压颜色 ||
                   oldproperty.日变温颜色 != property.日变温颜色)
                {

                    DeleteList("Surface字");
                    oldproperty.低云量 = property.低云量;
                    oldproperty.I六小时降水 = property.I六小时降水;
                    oldproperty.站号 = property.站号;
                    oldproperty.低云高 = property.低云高;
                    oldproperty.能见度 = property.能见度;
                    oldproperty.E温度值 = property.E温度值;
                    oldproperty.C露点值 = property.C露点值;
                    oldproperty.D气压值 = property.D气压值;
                    oldproperty.日变压 = property.日变压;
                    oldproperty.日变温 = property.日变温;
                    oldproperty.低云量颜色 = property.低云量颜色;
                    oldproperty.六小时降水颜色 = property.六小时降水颜色;
                    oldproperty.站号颜色 = property.站号颜色;
                    oldproperty.变压值 = property.变压值;
                    oldproperty.变压值颜色 = property.变压值颜色;
                    oldproperty.低云高颜色 = property.低云高颜色;
                    oldproperty.能见度颜色 = property.能见度颜色;
                    oldproperty.温度值颜色 = property.温度值颜色;
                    oldproperty.露点值颜色 = property.露点值颜色;
                    oldproperty.气压值颜色 = property.气压值颜色;
                    oldproperty.日变压颜色 = property.日变压颜色;
                    oldproperty.日变温颜色 = property.日变温颜色;
                }
                // All numeric labels go into one list opened with Color.Empty, each label carrying
                // its own colour. Unlike the symbol groups, this loop does not skip stations with
                // a non-positive projected position or a missing N.
                if (this.AddEntity("Surface字", Color.Empty, false, true, true) != "")
                {
                    for (int i = 0; i < this.totalStations; i++)
                    {
                        if (this.pNode[i].LEV > deLevelValue)
                            continue;
                        // Labels use a freshly projected position here, not the memtyX cache.
                        base.Map.MemTY(this.pNode[i].JD, this.pNode[i].WD, ref xScreen, ref yScreen);

                        if (property.低云量 && this.pNode[i].NH != NO_DATA && this.pNode[i].NH != NO_DATA2)
                        {
                            if (this.pNode[i].NH != NO_DATA)
                            {
                                str_Value = this.pNode[i].NH.ToString();
                                xScreen1 = xScreen + (fHalfLen) / base.Map.ScalefX;
                                yScreen1 = yScreen - (fHalfLen + yLen3 + xyLen) / base.Map.ScalefX;
                                pDC.ShowNumber(str_Value, xScreen1, yScreen1, 1f, 1f, property.低云量颜色, property.低云量颜色, 1f);
                            }
                        }
                        // R6 is tested after truncation to int and drawn only when it is above
                        // zero; 0.01 prints as T.
                        if (property.I六小时降水 && (int)this.pNode[i].R6 != NO_DATA && (int)this.pNode[i].R6 != NO_DATA2 )
                        {
                            if (this.pNode[i].R6 > 0)
                            {
                                if (this.pNode[i].R6 == 0.01f)
                                    str_Value = "T";
                                else
                                    str_Value = this.pNode[i].R6.ToString();
                                xScreen1 = xScreen + (fHalfLen + yLen) / base.Map.ScalefX;
                                yScreen1 = yScreen - (fHalfLen + yLen3 + xyLen) / base.Map.ScalefX;
                                pDC.ShowNumber(str_Value, xScreen1, yScreen1, 1f, 1f, property.六小时降水颜色, property.六小时降水颜色, 1f);

                            }
                        }
                        if (property.站号 && this.pNode[i].ID != NO_DATA && this.pNode[i].ID != NO_DATA2)
                        {
                            // The station ID is offset on y by two yLen3 rows plus xyLen beyond
                            // the half length: 4.8 + 9 + 9 + 8 = 30.8 pixels before division by
                            // ScalefX.
                            xScreen1 = xScreen + (fHalfLen) / base.Map.ScalefX;
                            yScreen1 = yScreen - (fHalfLen + yLen3 + yLen3 + xyLen) / base.Map.ScalefX;
                            pDC.ShowNumber(this.pNode[i].ID.ToString("d"), xScreen1, yScreen1, 1f, 1f, property.站号颜色, property.站号颜色, 1f);
                        }
                        if (property.低云高 && this.pNode[i].H != NO_DATA && this.pNode[i].H != NO_DATA2)
                        {
                            xScreen1 = xScreen - fHalfLen / base.Map.ScalefX;
                            yScreen1 = yScreen - (fHalfLen + yLen3 + xyLen) / base.Map.ScalefX;
                            // H is divided by 100 with integer division, so 850 prints 8 and 99
                            // prints 0.
                            pDC.ShowNumber((this.pNode[i].H / 100).ToString("d"), xScreen1, yScreen1, 1f, 1f, property.低云高颜色, property.低云高颜色, 1f);
                        }
                        if (property.能见度 && this.pNode[i].VV != NO_DATA && this.pNode[i].VV != NO_DATA2)
                        {
                            // A visibility of 5 or more prints as a truncated whole number, so
                            // 12.7 prints 12. Below 5 it uses fixed-point format, so 3.5 prints
                            // 3.50 with the usual two decimals.
                            if (this.pNode[i].VV >= 5)
                                str_Value = ((Int32)this.pNode[i].VV).ToString("d");
                            else
                                str_Value = this.pNode[i].VV.ToString("f");
                            // Visibility is right-aligned to end left of the station, like
                            // temperature and dew point.
                            xScreen1 = xScreen + (-fHalfLen + density - pDC.MeasureString(str_Value, property.字体字号).Width) / base.Map.ScalefX;
                            yScreen1 = yScreen - (fHalfLen + yLen3 + xyLen) / base.Map.ScalefX;
                            pDC.ShowNumber(str_Value, xScreen1, yScreen1, 1f, 1f, property.能见度颜色, property.能见度颜色, 1f);
                        }
                        if (property.E温度值 && this.pNode[i].TT != NO_DATA && this.pNode[i].TT != NO_DATA2)
                        {
                            // Temperature is truncated toward zero: 21.8 prints 21 and -3.7 prints
                            // -3.
                            temp1 = (int)this.pNode[i].TT;
                            str_Value = temp1.ToString("d");
                            xScreen1 = xScreen + (-fHalfLen + density - pDC.MeasureString(str_Value, property.字体字号).Width) / base.Map.ScalefX;
                            yScreen1 = yScreen - (-fHalfLen - yLen3 + xyLen) / base.Map.ScalefX;
                            pDC.ShowNumber(str_Value, xScreen1, yScreen1, 1f, 1f, property.温度值颜色, property.温度值颜色, 1f);
                        }
                        if (property.C露点值 && this.pNode[i].TD != NO_DATA && this.pNode[i].TD != NO_DATA2)
                        {
                            // Dew point rounding adds 0.5 to non-negative values and subtracts 0.4
                            // from negative ones, then truncates toward zero. 12.5 gives 13, -2.7
                            // gives -3.1 and then -3, and -2.5 gives -2.9 and then -2.
                            if (this.pNode[i].TD >= 0)
                                temp = this.pNode[i].TD + 0.5f;
                            else
                                temp = this.pNode[i].TD - 0.4f;
                            temp1 = (int)temp;
                            str_Value = temp1.ToString("d");
                            xScreen1 = xScreen + (-fHalfLen + density - pDC.MeasureString(str_Value, property.字体字号).Width) / base.Map.ScalefX;
                            yScreen1 = yScreen + (-fHalfLen - xyLen) / base.Map.ScalefX;
                            pDC.ShowNumber(str_Value, xScreen1, yScreen1, 1f, 1f, property.露点值颜色, property.露点值颜色, 1f);
                        }
                        if (property.D气压值 && this.pNode[i].PPP != NO_DATA && this.pNode[i].PPP != NO_DATA2)
                        {
                            // Pressure above 1000 prints the tenths above 1000, so 1013.2 prints
                            // 132. Below 500 it prints the truncated value, and from 500 to 1000
                            // the rounded value, so 998.6 prints 999.
                            if (this.pNode[i].PPP > 1000)
                                str_Value = ((Int32)((this.pNode[i].PPP - 1000) * 10 + 0.5)).ToString("d");
                            else if (this.pNode[i].PPP < 500)
                                str_Value = ((Int32)(this.pNode[i].PPP)).ToString("d");
                            else
                                str_Value = ((Int32)(this.pNode[i].PPP + 0.5)).ToString("d");
                            // Pressure is left-aligned at fHalfLen to the right of the station,
                            // mirroring the right-aligned temperature on the left.
                            xScreen1 = xScreen + (fHalfLen) / base.Map.ScalefX;
                            yScreen1 = yScreen - (-fHalfLen - yLen3 + xyLen) / base.Map.ScalefX;
                            pDC.ShowNumber(str_Value, xScreen1, yScreen1, 1f, 1f, property.气压值颜色, property.气压值颜色, 1f);
                        }
                        if (property.变压值 && this.pNode[i].P3 != NO_DATA && this.pNode[i].P3 != NO_DATA2)
                        {
                            // P3, P24 and T24 print truncated toward zero, so -2.6 prints -2.
                            temp1 = (int)this.pNode[i].P3;
                            str_Value = temp1.ToString();
                            xScreen1 = xScreen + (fHalfLen) / base.Map.ScalefX;
                            yScreen1 = yScreen + (fHalfLen - xyLen) / base.Map.ScalefX;
                            pDC.ShowNumber(str_Value, xScreen1, yScreen1, 1f, 1f, property.变压值颜色, property.变压值颜色, 1f);
                        }
                        if (property.日变压 && this.pNode[i].P24 != NO_DATA && this.pNode[i].P24 != NO_DATA2)
                        {
                            temp1 = (int)this.pNode[i].P24;
                            str_Value = temp1.ToString();
                            xScreen1 = xScreen + (-xLen + fHalfLen) / base.Map.ScalefX;
                            yScreen1 = yScreen - (-fHalfLen - yLen3 - yLen3 + xyLen) / base.Map.ScalefX;
                            pDC.ShowNumber(str_Value, xScreen1, yScreen1, 1f, 1f, property.日变压颜色, property.日变压颜色, 1f);
                        }
                        if (property.日变温 && this.pNode[i].T24 != NO_DATA && this.pNode[i].T24 != NO_DATA2)
                        {
                            temp1 = (int)this.pNode[i].T24;
                            str_Value = temp1.ToString();
                            xScreen1 = xScreen + (-xLen - fHalfLen) / base.Map.ScalefX;
                            yScreen1 = yScreen - (-fHalfLen - yLen3 - yLen3 + xyLen) / base.Map.ScalefX;
                            pDC.ShowNumber(str_Value, xScreen1, yScreen1, 1f, 1f, property.日变温颜色, property.日变温颜色, 1f);
                        }
                    }
                    this.AddEnd();
                }
                gl.Disable(2848);
                if (GlobalRes.micapsLog != null)
                {
                    GlobalRes.micapsLog.WriteLine("LOG_Draw Surface End:" + DateTime.Now + ":" + DateTime.Now.Millisecond);
                }
            }
            else
            {
                // Direct path for ScalefX above zero: no entity lists are used, and every station
                // within the level limit is tested against the view.
                for (int i = 0; i < this.totalStations; i++)
                {
                    if (this.pNode[i].LEV > deLevelValue)
                        continue;
                    // Read from the cache that was filled when the centre or projection last
                    // changed.
                    xScreen = this.pNode[i].memtyX;
                    yScreen = this.pNode[i].memtyY;

                    // A station is drawn only if its cached position times ScalefX lies strictly
                    // between ShiftX and ShiftX plus the view width, and strictly between ShiftY
                    // and ShiftY plus the view height. For memtyX 10, ScalefX 20, ShiftX 100 and
                    // width 800, the value 200 lies inside 100 to 900.
                    if (this.pNode[i].memtyX * base.Map.ScalefX > base.Map.ShiftX && this.pNode[i].memtyX * base.Map.ScalefX < base.Map.ShiftX + base.Map.ViewWidget.Width
                        && this.pNode[i].memtyY * base.Map.ScalefX > base.Map.ShiftY && this.pNode[i].memtyY * base.Map.ScalefX < base.Map.ShiftY + base.Map.ViewWidget.Height)
                    {
                        // 恶劣天气
                        if (property.字体字号.Size >= 12)
                        {
                            // The font-size split at 12 yields two layouts that differ only in the
                            // x position of numeric six-hour rain. Symbols here scale with 符号大小,
                            // and numbers scale with the font size divided by 11, so an 11-point
                            // font draws at factor 1.
                            if (property.强天气)
                            {
                                if (this.pNode[i].WW != NO_DATA && this.pNode[i].WW != NO_DATA2 && (this.pNode[i].WW == 17 || this.pNode[i].WW == 27 || this.pNode[i].WW == 29 || this.pNode[i].WW >= 87))
                                {
                                    xScreen3 = xScreen + (fHalfLen + yLen) / base.Map.ScalefX;
                                    yScreen3 = yScreen - (-fHalfLen - yLen) / base.Map.ScalefX;
                                    pDC.DrawWeather(xScreen3, yScreen3, this.pNode[i].WW, fSize2 * property.符号大小, property.现在天气颜色, 1);
                                }
                                else
                                {
                                    if (this.pNode[i].WI1 != NO_DATA && this.pNode[i].WI1 != NO_DATA2 && (this.pNode[i].WI1 == 8 || this.pNode[i].WI1 == 9))
                                    {
                                        xScreen3 = xScreen + (fHalfLen + yLen + 15) / base.Map.ScalefX;
                                        yScreen3 = yScreen + (fHalfLen) / base.Map.ScalefX;
                                        pDC.DrawWeatherI(xScreen3, yScreen3, this.pNode[i].WI1, fSize2 * property.符号大小, property.过去天气现象1颜色, 1);
                                    }
                                    else
                                    {
                                        if (this.pNode[i].WI2 != NO_DATA && this.pNode[i].WI2 != NO_DATA2 && (this.pNode[i].WI2 >= 8 || this.pNode[i].WI2 == 9))
                                        {
                                            xScreen3 = xScreen + (fHalfLen + yLen) / base.Map.ScalefX;
                                            yScreen3 = yScreen - (fHalfLen) / base.Map.ScalefX;
                                            pDC.DrawWeatherI(xScreen3, yScreen3, this.pNode[i].WI2, fSize2 * property.符号大小, property.过去天气现象2颜色, 1);
                                        }
                                    }
                                }
                            }
                            if (property.G总云量)
                            {
                                if (this.pNode[i].N != NO_DATA && this.pNode[i].N != NO_DATA2)
                                {
                                    // Cloud amount sits on the station point, sized by fLenN times
                                    // 符号大小 × 20 / 18.
                                    pDC.DrawCloudAmount(xScreen, yScreen, this.pNode[i].N, fLenN * (property.符号大小 * 20 / 18), property.总云量颜色, 1);
                                }
                            }
                            if (property.F现在天气)
                            {
                                if (this.pNode[i].WW != NO_DATA && this.pNode[i].WW != NO_DATA2)
                                {
                                    xScreen3 = xScreen + (-yLen - density) / base.Map.ScalefX;
                                    yScreen3 = yScreen + (fHalfLen) / base.Map.ScalefX;
                                    pDC.DrawWeather(xScreen3, yScreen3, this.pNode[i].WW, fSize2 * property.符号大小, property.现在天气颜色, 1);
                                }
                            }
                            if (property.过去天气现象1)
                            {
                                if (this.pNode[i].WI1 != NO_DATA && this.pNode[i].WI1 != NO_DATA2 && (this.pNode[i].WI1 >= 3))
                                {
                                    xScreen3 = xScreen + (fHalfLen + density + 5) / base.Map.ScalefX;
                                    yScreen3 = yScreen - (fHalfLen + 3) / base.Map.ScalefX;
                                    pDC.DrawWeatherI(xScreen3, yScreen3, this.pNode[i].WI1, fSize2 * property.符号大小, property.过去天气现象1颜色, 1);
                                }
                            }
                            if (property.过去天气现象2)
                            {
                                if (this.pNode[i].WI2 != NO_DATA && this.pNode[i].WI2 != NO_DATA2 && (this.pNode[i].WI2 >= 3))
                                {
                                    xScreen3 = xScreen + (fHalfLen + yLen + density) / base.Map.ScalefX;
                                    yScreen3 = yScreen - (fHalfLen + 3) / base.Map.ScalefX;
                                    pDC.DrawWeatherI(xScreen3, yScreen3, this.pNode[i].WI2, fSize2 * property.符号大小, property.过去天气现象2颜色, 1);
                                }
                            }
                            if (property.高云状)
                            {
                                if (this.pNode[i].CH != NO_DATA && this.pNode[i].CH != NO_DATA2 && (this.pNode[i].CH != 60)) //when it means no data,it is 60
                                {
                                    xScreen3 = xScreen - xLen / base.Map.ScalefX;
                                    yScreen3 = yScreen - (-fHalfLen - yLen3 - yLen3 - 9) / base.Map.ScalefX;
                                    pDC.DrawHighCloud(xScreen3, yScreen3, this.pNode[i].CH - 10, fSize1 * property.符号大小, property.高云状颜色, 1);
                                }
                            }
                            if (property.中云状)
                            {
                                if (this.pNode[i].CM != NO_DATA && this.pNode[i].CM != NO_DATA2 && (this.pNode[i].CM != 61))//when it means no data,it is 61
                                {
                                    xScreen3 = xScreen - xLen / base.Map.ScalefX;
                                    yScreen3 = yScreen - (-fHalfLen - yLen3 - 5) / base.Map.ScalefX;
                                    pDC.DrawMiddeCloud(xScreen3, yScreen3, this.pNode[i].CM - 20, fSize1 * property.符号大小, property.中云状颜色, 1);
                                }
                            }
                            if (property.低云状)
                            {
                                if (this.pNode[i].CL != NO_DATA && this.pNode[i].CL != NO_DATA2 && (this.pNode[i].CL != 62))//when it means no data,it is 62
                                {
                                    xScreen3 = xScreen - xLen / base.Map.ScalefX;
                                    yScreen3 = yScreen - (fHalfLen + 1) / base.Map.ScalefX;
                                    pDC.DrawLowCloud(xScreen3, yScreen3, this.pNode[i].CL - 30, fSize1 * property.符号大小, property.低云状颜色, 1);
                                }
                            }
                            
                            // Reset for each station to the same 8 that the cached path uses.
                            xyLen = 8;
                            if (property.低云量 && this.pNode[i].NH != NO_DATA && this.pNode[i].NH != NO_DATA2)
                            {
                                if (this.pNode[i].NH != NO_DATA)
                                {
                                    str_Value = this.pNode[i].NH.ToString();
                                    // This layout adds fixed pixel nudges on top of the shared
                                    // lengths: the low cloud amount sits 20 pixels further along x
                                    // and 3 further along y than in the cached path.
                                    xScreen1 = xScreen + (fHalfLen + 20) / base.Map.ScalefX;
                                    yScreen1 = yScreen - (fHalfLen + yLen3 + xyLen + 3) / base.Map.ScalefX;
                                    pDC.ShowNumber(str_Value, xScreen1, yScreen1, property.字体字号.Size / 11f, property.字体字号.Size / 11f, property.低云量颜色, property.低云量颜色, 1f);
                                }
                            }
                            if (property.I六小时降水 && (int)this.pNode[i].R6 != NO_DATA && (int)this.pNode[i].R6 != NO_DATA2 )
                            {
                                if (this.pNode[i].R6 > 0)
                                {
                                    // In this layout T is placed 20 pixels further along x and 6
                                    // further along y than a numeric amount.
                                    if (this.pNode[i].R6 == 0.01f)
                                    {
                                        str_Value = "T";
                                        xScreen1 = xScreen + (fHalfLen + yLen + 20) / base.Map.ScalefX;
                                        yScreen1 = yScreen - (fHalfLen + yLen3 + xyLen + 8) / base.Map.ScalefX;
                                    }
                                    else
                                    {
                                        str_Value = this.pNode[i].R6.ToString();
                                        xScreen1 = xScreen + (fHalfLen + yLen ) / base.Map.ScalefX;
                                        yScreen1 = yScreen - (fHalfLen + yLen3 + xyLen + 2) / base.Map.ScalefX;
                                    }
                                    pDC.ShowNumber(str_Value, xScreen1, yScreen1, property.字体字号.Size / 11f, property.字体字号.Size / 11f, property.六小时降水颜色, property.六小时降水颜色, 1f);

                                }
                            }
                            if (property.站号 && this.pNode[i].ID != NO_DATA && this.pNode[i].ID != NO_DATA2)
                            {
                                xScreen1 = xScreen + fHalfLen / base.Map.ScalefX;
                                yScreen1 = yScreen - (fHalfLen + yLen3 + yLen3 + xyLen + 6) / base.Map.ScalefX;
                                pDC.ShowNumber(this.pNode[i].ID.ToString("d"), xScreen1, yScreen1, property.字体字号.Size / 11f, property.字体字号.Size / 11f, property.站号颜色, property.站号颜色, 1f);
                            }
                            if (property.低云高 && this.pNode[i].H != NO_DATA && this.pNode[i].H != NO_DATA2)
                            {
                                xScreen1 = xScreen - (fHalfLen - 8) / base.Map.ScalefX;
                                yScreen1 = yScreen - (fHalfLen + yLen3 + xyLen + 3) / base.Map.ScalefX;
                                pDC.ShowNumber((this.pNode[i].H / 100).ToString("d"), xScreen1, yScreen1, property.字体字号.Size / 11f, property.字体字号.Size / 11f, property.低云高颜色, property.低云高颜色, 1f);
                            }
                            if (property.能见度 && this.pNode[i].VV != NO_DATA && this.pNode[i].VV != NO_DATA2)
                            {
                                if (this.pNode[i].VV >= 5)
                                    str_Value = ((Int32)this.pNode[i].VV).ToString("d");
                                else
                                    str_Value = this.pNode[i].VV.ToString("f");
                                xScreen1 = xScreen + (-fHalfLen + density - pDC.MeasureString(str_Value, property.字体字号).Width) / base.Map.ScalefX;
                                yScreen1 = yScreen - (fHalfLen + yLen3 + xyLen + 4) / base.Map.ScalefX;
                                pDC.ShowNumber(str_Value, xScreen1, yScreen1, property.字体字号.Size / 11f, property.字体字号.Size / 11f, property.能见度颜色, property.能见度颜色, 1f);
                            }
                            if (property.E温度值 && this.pNode[i].TT != NO_DATA && this.pNode[i].TT != NO_DATA2)
                            {
                                temp1 = (int)this.pNode[i].TT;
                                str_Value = temp1.ToString("d");
                                xScreen1 = xScreen + (-fHalfLen + density - pDC.MeasureString(str_Value, property.字体字号).Width) / base.Map.ScalefX;
                                // yScreen moves by 4.8 + 9 - 8 + 7 = 12.8 pixels divided by
                                // ScalefX. Pressure on the right of the station uses the same y
                                // offset.
                                yScreen1 = yScreen - (-fHalfLen - yLen3 + xyLen - 7) / base.Map.ScalefX;
                                pDC.ShowNumber(str_Value, xScreen1, yScreen1, property.字体字号.Size / 11f, property.字体字号.Size / 11f, property.温度值颜色, property.温度值颜色, 1f);

                            }
                            if (property.C露点值 && this.pNode[i].TD != NO_DATA && this.pNode[i].TD != NO_DATA2)
                            {
                                if (this.pNode[i].TD >= 0)
                                    temp = this.pNode[i].TD + 0.5f;
                                else
                                    temp = this.pNode[i].TD - 0.4f;
                                temp1 = (int)temp;
                                str_Value = temp1.ToString("d");
                                xScreen1 = xScreen + (-fHalfLen + density - pDC.MeasureString(str_Value, property.字体字号).Width) / base.Map.ScalefX;
                                // Dew point moves y by -4.8 - 8 + 2 = -10.8 pixels, the opposite
                                // side from temperature.
                                yScreen1 = yScreen + (-fHalfLen - xyLen + 2) / base.Map.ScalefX;
                                pDC.ShowNumber(str_Value, xScreen1, yScreen1, property.字体字号.Size / 11f, property.字体字号.Size / 11f, property.露点值颜色, property.露点值颜色, 1f);

                            }

                            if (property.D气压值 && this.pNode[i].PPP != NO_DATA && this.pNode[i].PPP != NO_DATA2)
                            {
                                if (this.pNode[i].PPP > 1000)
                                    str_Value = ((Int32)((this.pNode[i].PPP - 1000) * 10 + 0.5)).ToString("d");
                                else if (this.pNode[i].PPP < 500)
                                    str_Value = ((Int32)(this.pNode[i].PPP)).ToString("d");
                                else
                                    str_Value = ((Int32)(this.pNode[i].PPP + 0.5)).ToString("d");
                                xScreen1 = xScreen + (fHalfLen + 8) / base.Map.ScalefX;
                                yScreen1 = yScreen - (-fHalfLen - yLen3 + xyLen - 7) / base.Map.ScalefX;
                                pDC.ShowNumber(str_Value, xScreen1, yScreen1, property.字体字号.Size / 11f, property.字体字号.Size / 11f, property.气压值颜色, property.气压值颜色, 1f);

                            }
                            if (property.变压值 && this.pNode[i].P3 != NO_DATA && this.pNode[i].P3 != NO_DATA2)
                            {
                                temp1 = (int)this.pNode[i].P3;
                                str_Value = temp1.ToString();
                                xScreen1 = xScreen + (fHalfLen + 12) / base.Map.ScalefX;
                                yScreen1 = yScreen + (fHalfLen - xyLen + 3) / base.Map.ScalefX;
                                pDC.ShowNumber(str_Value, xScreen1, yScreen1, property.字体字号.Size / 11f, property.字体字号.Size / 11f, property.变压值颜色, property.变压值颜色, 1f);
                            }

                            // Same barb rule and direction math as the cached path, but coloured
                            // with 风颜色.
                            if (property.H风 && this.pNode[i].FF != NO_DATA && this.pNode[i].DD != NO_DATA &&
                                this.pNode[i].FF != NO_DATA2 && this.pNode[i].DD != NO_DATA2 && this.pNode[i].FF != 0)
                            {
                                PointF ptSrc = new PointF();
                                ptSrc.X = this.pNode[i].JD;
                                ptSrc.Y = this.pNode[i].WD;

                                float dir = this.pNode[i].DD;
                                dir += 180;
                                if (dir >= 360)
                                    dir = dir - 360;
                                dir = dir * (3.1415927f / 180.0f);
                                float a1 = 0, a2 = 0;
                                float X, Y;
                                //在画北半球图形时（默认是北半球图形），角度不用转换
                                //在画南半球图形时（一般单台画图），角度需要转换
                                map.MemTY(ptSrc.X, ptSrc.Y, ref a1, ref a2);
                                X = ptSrc.X;
                                Y = ptSrc.Y - 1;
                                if (map.MemTY(X, Y, ref X, ref Y))
                                {
                                    double rotateW;
                                    rotateW = Math.Atan2(a2 - Y, a1 - X) + 1.570795;
                                    dir = (float)(dir - rotateW);
                                }
                                if (ptSrc.Y > 0)
                                    pDC.ShowWind(this.pNode[i].FF, a1, a2, 1f, 1f, property.风颜色, 360f - dir * 180 / 3.1415927f, true);
                                else
                                    pDC.ShowWind(this.pNode[i].FF, a1, a2, 1f, 1f, property.风颜色, 360f - dir * 180 / 3.1415927f, false);
                            }

                            if (property.日变压 && pNode[i].P24 != NO_DATA && this.pNode[i].P24 != NO_DATA2)
                            {
                                temp1 = (int)this.pNode[i].P24;
                                str_Value = temp1.ToString();
                                // P24 sits 20.8 pixels along x (-4 + 4.8 + 20) and T24 sits -9.8
                                // pixels (-4 - 4.8 - 1), both on the same row.
                                xScreen1 = xScreen + (-xLen + fHalfLen + 20) / base.Map.ScalefX;
                                yScreen1 = yScreen - (-fHalfLen - yLen3 - yLen3 + xyLen - 10) / base.Map.ScalefX;
                                pDC.ShowNumber(str_Value, xScreen1, yScreen1, property.字体字号.Size / 11f, property.字体字号.Size / 11f, property.日变压颜色, property.日变压颜色, 1f);
                            }
                            if (property.日变温 && pNode[i].T24 != NO_DATA && this.pNode[i].T24 != NO_DATA2)
                            {
                                temp1 = (int)this.pNode[i].T24;
                                str_Value = temp1.ToString();
                                xScreen1 = xScreen + (-xLen - fHalfLen - 1) / base.Map.ScalefX;
                                yScreen1 = yScreen - (-fHalfLen - yLen3 - yLen3 + xyLen - 10) / base.Map.ScalefX;
                                pDC.ShowNumber(str_Value, xScreen1, yScreen1, property.字体字号.Size / 11f, property.字体字号.Size / 11f, property.日变温颜色, property.日变温颜色, 1f);
                            }

                        }
                        // Small-font layout; it is identical to the block above except for the x
                        // position of numeric six-hour rain.
                        if (property.字体字号.Size < 12)
                        {
                            if (property.强天气)
                            {
                                if (this.pNode[i].WW != NO_DATA && this.pNode[i].WW != NO_DATA2 && (this.pNode[i].WW == 17 || this.pNode[i].WW == 27 || this.pNode[i].WW == 29 || this.pNode[i].WW >= 87))
                                {
                                    xScreen3 = xScreen + (fHalfLen + yLen) / base.Map.ScalefX;
                                    yScreen3 = yScreen - (-fHalfLen - yLen) / base.Map.ScalefX;
                                    pDC.DrawWeather(xScreen3, yScreen3, this.pNode[i].WW, fSize2 * property.符号大小, property.现在天气颜色, 1);
                                }
                                else
                                {
                                    if (this.pNode[i].WI1 != NO_DATA && this.pNode[i].WI1 != NO_DATA2 && (this.pNode[i].WI1 == 8 || this.pNode[i].WI1 == 9))
                                    {
                                        xScreen3 = xScreen + (fHalfLen + yLen + 15) / base.Map.ScalefX;
                                        yScreen3 = yScreen + (fHalfLen) / base.Map.ScalefX;
                                        pDC.DrawWeatherI(xScreen3, yScreen3, this.pNode[i].WI1, fSize2 * property.符号大小, property.过去天气现象1颜色, 1);
                                    }
                                    else
                                    {
                                        if (this.pNode[i].WI2 != NO_DATA && this.pNode[i].WI2 != NO_DATA2 && (this.pNode[i].WI2 >= 8 || this.pNode[i].WI2 == 9))
                                        {
                                            xScreen3 = xScreen + (fHalfLen + yLen) / base.Map.ScalefX;
                                            yScreen3 = yScreen - (fHalfLen) / base.Map.ScalefX;
                                            pDC.DrawWeatherI(xScreen3, yScreen3, this.pNode[i].WI2, fSize2 * property.符号大小, property.过去天气现象2颜色, 1);
                                        }
                                    }
                                }
                            }
                            if (property.G总云量)
                            {
                                if (this.pNode[i].N != NO_DATA && this.pNode[i].N != NO_DATA2)
                                {
                                    pDC.DrawCloudAmount(xScreen, yScreen, this.pNode[i].N, fLenN * (property.符号大小 * 20 / 18), property.总云量颜色, 1);
                                }
                            }
                            if (property.F现在天气)
                            {
                                if (this.pNode[i].WW != NO_DATA && this.pNode[i].WW != NO_DATA2)
                                {
                                    xScreen3 = xScreen + (-yLen - density) / base.Map.ScalefX;
                                    yScreen3 = yScreen + (fHalfLen) / base.Map.ScalefX;
                                    pDC.DrawWeather(xScreen3, yScreen3, this.pNode[i].WW, fSize2 * property.符号大小, property.现在天气颜色, 1);
                                }
                            }
                            if (property.过去天气现象1)
                            {
                                if (this.pNode[i].WI1 != NO_DATA && this.pNode[i].WI1 != NO_DATA2 && (this.pNode[i].WI1 >= 3))
                                {
                                    xScreen3 = xScreen + (fHalfLen + density + 5) / base.Map.ScalefX;
                                    yScreen3 = yScreen - (fHalfLen + 3) / base.Map.ScalefX;
                                    pDC.DrawWeatherI(xScreen3, yScreen3, this.pNode[i].WI1, fSize2 * property.符号大小, property.过去天气现象1颜色, 1);
                                }
                            }
                            if (property.过去天气现象2)
                            {
                                if (this.pNode[i].WI2 != NO_DATA && this.pNode[i].WI2 != NO_DATA2 && (this.pNode[i].WI2 >= 3))
                                {
                                    xScreen3 = xScreen + (fHalfLen + yLen + density) / base.Map.ScalefX;
                                    yScreen3 = yScreen - (fHalfLen + 3) / base.Map.ScalefX;
                                    pDC.DrawWeatherI(xScreen3, yScreen3, this.pNode[i].WI2, fSize2 * property.符号大小, property.过去天气现象2颜色, 1);
                                }
                            }
                            if (property.高云状)
                            {
                                if (this.pNode[i].CH != NO_DATA && this.pNode[i].CH != NO_DATA2 && (this.pNode[i].CH != 60)) //when it means no data,it is 60
                                {
                                    xScreen3 = xScreen - xLen / base.Map.ScalefX;
                                    yScreen3 = yScreen - (-fHalfLen - yLen3 - yLen3 - 9) / base.Map.ScalefX;
                                    pDC.DrawHighCloud(xScreen3, yScreen3, this.pNode[i].CH - 10, fSize1 * property.符号大小, property.高云状颜色, 1);
                                }
                            }
                            if (property.中云状)
                            {
                                if (this.pNode[i].CM != NO_DATA && this.pNode[i].CM != NO_DATA2 && (this.pNode[i].CM != 61))//when it means no data,it is 61
                                {
                                    xScreen3 = xScreen - xLen / base.Map.ScalefX;
                                    yScreen3 = yScreen - (-fHalfLen - yLen3 - 5) / base.Map.ScalefX;
                                    pDC.DrawMiddeCloud(xScreen3, yScreen3, this.pNode[i].CM - 20, fSize1 * property.符号大小, property.中云状颜色, 1);
                                }
                            }
                            if (property.低云状)
                            {
                                if (this.pNode[i].CL != NO_DATA && this.pNode[i].CL != NO_DATA2 && (this.pNode[i].CL != 62))//when it means no data,it is 62
                                {
                                    xScreen3 = xScreen - xLen / base.Map.ScalefX;
                                    yScreen3 = yScreen - (fHalfLen + 1) / base.Map.ScalefX;
                                    pDC.DrawLowCloud(xScreen3, yScreen3, this.pNode[i].CL - 30, fSize1 * property.符号大小, property.低云状颜色, 1);
                                }
                            }
                            
                            xyLen = 8;
                            if (property.低云量 && this.pNode[i].NH != NO_DATA && this.pNode[i].NH != NO_DATA2)
                            {
                                if (this.pNode[i].NH != NO_DATA)
                                {
                                    str_Value = this.pNode[i].NH.ToString();
                                    xScreen1 = xScreen + (fHalfLen + 20) / base.Map.ScalefX;
                                    yScreen1 = yScreen - (fHalfLen + yLen3 + xyLen + 3) / base.Map.ScalefX;
                                    pDC.ShowNumber(str_Value, xScreen1, yScreen1, property.字体字号.Size / 11f, property.字体字号.Size / 11f, property.低云量颜色, property.低云量颜色, 1f);
                                }
                            }
                            if (property.I六小时降水 && (int)this.pNode[i].R6 != NO_DATA && (int)this.pNode[i].R6 != NO_DATA2 )
                            {
                                if (this.pNode[i].R6 > 0)
                                {
                                    // Here T and numeric amounts share the +20 x offset; only
                                    // their y offsets differ, by 6 pixels.
                                    if (this.pNode[i].R6 == 0.01f)
                                    {
                                        str_Value = "T";
                                        xScreen1 = xScreen + (fHalfLen + yLen + 20) / base.Map.ScalefX;
                                        yScreen1 = yScreen - (fHalfLen + yLen3 + xyLen + 8) / base.Map.ScalefX;
                                    }
                                    else
                                    {
                                        str_Value = this.pNode[i].R6.ToString();
                                        xScreen1 = xScreen + (fHalfLen + yLen + 20) / base.Map.ScalefX;
                                        yScreen1 = yScreen - (fHalfLen + yLen3 + xyLen + 2) / base.Map.ScalefX;
                                    }
                                    pDC.ShowNumber(str_Value, xScreen1, yScreen1, property.字体字号.Size / 11f, property.字体字号.Size / 11f, property.六小时降水颜色, property.六小时降水颜色, 1f);

                                }
                            }
                            if (property.站号 && this.pNode[i].ID != NO_DATA && this.pNode[i].ID != NO_DATA2)
                            {
                                xScreen1 = xScreen + fHalfLen / base.Map.ScalefX;
                                yScreen1 = yScreen - (fHalfLen + yLen3 + yLen3 + xyLen + 6) / base.Map.ScalefX;
                                pDC.ShowNumber(this.pNode[i].ID.ToString("d"), xScreen1, yScreen1, property.字体字号.Size / 11f, property.字体字号.Size / 11f, property.站号颜色, property.站号颜色, 1f);
                            }
                            if (property.低云高 && this.pNode[i].H != NO_DATA && this.pNode[i].H != NO_DATA2)
                            {
                                xScreen1 = xScreen - (fHalfLen - 8) / base.Map.ScalefX;
                                yScreen1 = yScreen - (fHalfLen + yLen3 + xyLen + 3) / base.Map.ScalefX;
                                pDC.ShowNumber((this.pNode[i].H / 100).ToString("d"), xScreen1, yScreen1, property.字体字号.Size / 11f, property.字体字号.Size / 11f, property.低云高颜色, property.低云高颜色, 1f);
                            }
                            if (property.能见度 && this.pNode[i].VV != NO_DATA && this.pNode[i].VV != NO_DATA2)
                            {
                                if (this.pNode[i].VV >= 5)
                                    str_Value = ((Int32)this.pNode[i].VV).ToString("d");
                                else
                                    str_Value = this.pNode[i].VV.ToString("f");
                                xScreen1 = xScreen + (-fHalfLen + density - pDC.MeasureString(str_Value, property.字体字号).Width) / base.Map.ScalefX;
                                yScreen1 = yScreen - (fHalfLen + yLen3 + xyLen + 4) / base.Map.ScalefX;
                                pDC.ShowNumber(str_Value, xScreen1, yScreen1, property.字体字号.Size / 11f, property.字体字号.Size / 11f, property.能见度颜色, property.能见度颜色, 1f);
                            }
                            if (property.E温度值 && this.pNode[i].TT != NO_DATA && this.pNode[i].TT != NO_DATA2)
                            {
                                temp1 = (int)this.pNode[i].TT;
                                str_Value = temp1.ToString("d");
                                xScreen1 = xScreen + (-fHalfLen + density - pDC.MeasureString(str_Value, property.字体字号).Width) / base.Map.ScalefX;
                                yScreen1 = yScreen - (-fHalfLen - yLen3 + xyLen - 7) / base.Map.ScalefX;
                                pDC.ShowNumber(str_Value, xScreen1, yScreen1, property.字体字号.Size / 11f, property.字体字号.Size / 11f, property.温度值颜色, property.温度值颜色, 1f);

                            }
                            if (property.C露点值 && this.pNode[i].TD != NO_DATA && this.pNode[i].TD != NO_DATA2)
                            {
                                if (this.pNode[i].TD >= 0)
                                    temp = this.pNode[i].TD + 0.5f;
                                else
                                    temp = this.pNode[i].TD - 0.4f;
                                temp1 = (int)temp;
                                str_Value = temp1.ToString("d");
                                xScreen1 = xScreen + (-fHalfLen + density - pDC.MeasureString(str_Value, property.字体字号).Width) / base.Map.ScalefX;
                                yScreen1 = yScreen + (-fHalfLen - xyLen + 2) / base.Map.ScalefX;
                                pDC.ShowNumber(str_Value, xScreen1, yScreen1, property.字体字号.Size / 11f, property.字体字号.Size / 11f, property.露点值颜色, property.露点值颜色, 1f);

                            }

                            if (property.D气压值 && this.pNode[i].PPP != NO_DATA && this.pNode[i].PPP != NO_DATA2)
                            {
                                if (this.pNode[i].PPP > 1000)
                                    str_Value = ((Int32)((this.pNode[i].PPP - 1000) * 10 + 0.5)).ToString("d");
                                else if (this.pNode[i].PPP < 500)
                                    str_Value = ((Int32)(this.pNode[i].PPP)).ToString("d");
                                else
                                    str_Value = ((Int32)(this.pNode[i].PPP + 0.5)).ToString("d");
                                xScreen1 = xScreen + (fHalfLen + 8) / base.Map.ScalefX;
                                yScreen1 = yScreen - (-fHalfLen - yLen3 + xyLen - 7) / base.Map.ScalefX;
                                pDC.ShowNumber(str_Value, xScreen1, yScreen1, property.字体字号.Size / 11f, property.字体字号.Size / 11f, property.气压值颜色, property.气压值颜色, 1f);

                            }
                            if (property.变压值 && this.pNode[i].P3 != NO_DATA && this.pNode[i].P3 != NO_DATA2)
                            {
                                temp1 = (int)this.pNode[i].P3;
                                str_Value = temp1.ToString();
                                xScreen1 = xScreen + (fHalfLen + 12) / base.Map.ScalefX;
                                yScreen1 = yScreen + (fHalfLen - xyLen + 3) / base.Map.ScalefX;
                                pDC.ShowNumber(str_Value, xScreen1, yScreen1, property.字体字号.Size / 11f, property.字体字号.Size / 11f, property.变压值颜色, property.变压值颜色, 1f);
                            }

                            if (property.H风 && this.pNode[i].FF != NO_DATA && this.pNode[i].DD != NO_DATA &&
                                this.pNode[i].FF != NO_DATA2 && this.pNode[i].DD != NO_DATA2 && this.pNode[i].FF != 0)
                            {
                                PointF ptSrc = new PointF();
                                ptSrc.X = this.pNode[i].JD;
                                ptSrc.Y = this.pNode[i].WD;

                                // Direction reversal and projection tilt correction as in the
                                // flashing alert; a DD of 90 becomes 270 degrees before the tilt
                                // is subtracted.
                                float dir = this.pNode[i].DD;
                                dir += 180;
                                if (dir >= 360)
                                    dir = dir - 360;
                                dir = dir * (3.1415927f / 180.0f);
                                float X1, Y1;
                                float a1 = 0, a2 = 0;
                                map.MemTY(ptSrc.X, ptSrc.Y, ref a1, ref a2);
                                X1 = ptSrc.X;
                                Y1 = ptSrc.Y - 1;
                                if (map.MemTY(X1, Y1, ref X1, ref Y1))
                                {
                                    double rotateW;
                                    rotateW = Math.Atan2(a2 - Y1, a1 - X1) + 1.570795;
                                    dir = (float)(dir - rotateW);
                                }
                                if (ptSrc.Y > 0)
                                    pDC.ShowWind(this.pNode[i].FF, a1, a2, 1f, 1f, property.风颜色, 360f - dir * 180 / 3.1415927f, true);
                                else
                                    pDC.ShowWind(this.pNode[i].FF, a1, a2, 1f, 1f, property.风颜色, 360f - dir * 180 / 3.1415927f, false);
                            }

                            if (property.日变压 && pNode[i].P24 != NO_DATA && this.pNode[i].P24 != NO_DATA2)
                            {
                                temp1 = (int)this.pNode[i].P24;
                                str_Value = temp1.ToString();
                                xScreen1 = xScreen + (-xLen + fHalfLen + 20) / base.Map.ScalefX;
                                yScreen1 = yScreen - (-fHalfLen - yLen3 - yLen3 + xyLen - 10) / base.Map.ScalefX;
                                pDC.ShowNumber(str_Value, xScreen1, yScreen1, property.字体字号.Size / 11f, property.字体字号.Size / 11f, property.日变压颜色, property.日变压颜色, 1f);
                            }
                            if (property.日变温 && pNode[i].T24 != NO_DATA && this.pNode[i].T24 != NO_DATA2)
                            {
                                temp1 = (int)this.pNode[i].T24;
                                str_Value = temp1.ToString();
                                xScreen1 = xScreen + (-xLen - fHalfLen - 1) / base.Map.ScalefX;
                                yScreen1 = yScreen - (-fHalfLen - yLen3 - yLen3 + xyLen - 10) / base.Map.ScalefX;
                                pDC.ShowNumber(str_Value, xScreen1, yScreen1, property.字体字号.Size / 11f, property.字体字号.Size / 11f, property.日变温颜色, property.日变温颜色, 1f);
                            }
                        }
                    }
                }
            }
            // Written on both paths. The cached path also writes an end line of its own just
            // before this one.
            if (GlobalRes.micapsLog != null)
            {
                GlobalRes.micapsLog.WriteLine("LOG_Draw Surface End:" + DateTime.Now + ":" + DateTime.Now.Millisecond);
            }
        }

        /// <summary>
        /// Time stepping forward is not supported by this layer; any call throws.
        /// </summary>
        public override DateTime NextDateTime()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Time stepping backward is not supported by this layer; any call throws.
        /// </summary>
        public override DateTime PreviousDateTime()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// XML input is not supported by this layer; any call throws.
        /// </summary>
        public override string ReadXmlFile(string filename)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Returns the next non-empty line, or null at the end of the stream. Only zero-length
        /// lines are skipped; a line of spaces is returned as it is.
        /// </summary>
        public string getNextLine(StreamReader fileReader)
        {
            string dataline = fileReader.ReadLine();
            if (dataline == null)
                return null;
            while (dataline.Length < 1)
            {
                dataline = fileReader.ReadLine();
                if (dataline == null)
                    return null;
            }
            return dataline;
        }

        /// <summary>
        /// Database reading is not supported. Unlike the methods above, this returns a fixed text
        /// instead of throwing.
        /// </summary>
        public override string ReadDB(object obj)
        {
            return "not implemented";
        }
        /// <summary>
        /// Handles clicks for the three-line panel, and only while the panel exists, is not
        /// disposed and is visible. The click is converted with RevScrTY into the same units as JD
        /// and WD. The first station in array order within 站点识别精度, by straight-line distance,
        /// becomes the panel's station and is reloaded from the current file. With a tolerance of
        /// 0.5, a click at 100.0, 30.0 selects a station at 100.3, 30.3, which is about 0.42 away.
        /// A click near no station changes nothing.
        /// </summary>
        public override void ProcessMouseDown(int mouseId, int statusId, int KEYStatus, int x, int y)
        {
            if (this.surp == null)
            {
                return;
            }            
            if (this.surp.IsDisposed)
            {
                return;
            }
            if (!this.surp.Visible)
                return;
            // -9999 marks that no station was hit.
            string selectedstation = "-9999";
            float lon1 = 0, lat1 = 0;
            this.map.RevScrTY(x, y, ref lon1, ref lat1);
            if (this.surp.Visible)
            {
                for (int i = 0; i < this.totalStations; i++)
                {
                    // The first match wins, not the nearest, so where tolerances overlap the array
                    // order decides.
                    if (Math.Sqrt((lon1 - this.pNode[i].JD) * (lon1 - this.pNode[i].JD) + (lat1 - this.pNode[i].WD) * (lat1 - this.pNode[i].WD)) <= property.站点识别精度)
                    {
                        selectedstation = this.pNode[i].ID.ToString().Trim();
                        break;
                    }
                }
            }
            else
                return;
            if (selectedstation != "-9999")
            {
                // The station ID is parsed back to int for selectStation and passed as text to
                // Initializebegin together with the current file.
                this.surp.selectStation = Convert.ToInt32(selectedstation);
                this.surp.Initializebegin(this.cb_filename, selectedstation);
            }
        }
    }
}
