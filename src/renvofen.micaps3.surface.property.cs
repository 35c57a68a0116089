/*
 * Holds the display settings of a surface station plot as public properties grouped by Category
 * attributes for a property browser: the font, a colour and a show/hide flag for each plotted
 * element, monitoring switches and thresholds, and level-display options. The constructor that
 * takes a file name first sets a few hard-coded defaults. It then loads the stored values from an
 * INI file in the module directory registered under "RENVOFEN_MICAPS3_SURFACE". Setting 保存 to true
 * writes those values back to surface.ini in that directory under the same sections and keys, so
 * the next instance loads what was saved. The show/hide setters keep the 显示所有 and 隐藏所有 master
 * switches consistent with the individual flags.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace renvofen.micaps3
{
	/// <summary>
	/// Overrides SetProperty from C_ChartBase_Property. The static converter and IsInitialized
	/// members at the end are shared by all instances.
	/// </summary>
	public class C_Surface_Property : C_ChartBase_Property
	{
		/// <summary>
		/// Runs no initialization, so font stays null, colours without an initializer stay
		/// Color.Empty, flags stay false and AppVersion stays null.
		/// </summary>
		public C_Surface_Property()
		{
		}
		/// <summary>
		/// Order matters here. Initialize sets hard-coded defaults first, and the INI values then
		/// overwrite them. When the module directory is not registered, the instance keeps only
		/// those defaults and the field initializers.
		/// </summary>
		public C_Surface_Property(string iniFileName)
		{
			// Initialize sets only the font and the 气压值颜色 colour. These are, apart from
			// IsInitialized and field initializers, the only values that survive the early return
			// below.
			Initialize();
			IsInitialized = true;

			// Parses "宋体, 9pt" through the shared static Font converter, giving a 9-point 宋体 font
			// like the one Initialize creates.
			this.font = (System.Drawing.Font)(converter.ConvertFromString("宋体, 9pt"));
			// When the module directory is not registered, the defaults stay.
			string dir;
			if (!GlobalRes.DeployModual.TryGetValue("RENVOFEN_MICAPS3_SURFACE", out dir))
				return;
            IniFile iniFile;
            // The file is chosen like this: a null name uses dir\surface.ini. A name whose file
            // exists in dir is used, so "a.ini" opens dir\a.ini when that file is present. A name
            // with no such file falls back to dir\surface.ini.
            if (iniFileName == null)
                iniFile = new IniFile( dir + "\\surface.ini");
            else
            {
                if (System.IO.File.Exists(dir + "\\" + iniFileName))
                {
                    iniFile = new IniFile(dir + "\\" + iniFileName);
                }
                else iniFile = new IniFile(dir + "\\surface.ini");
            }
			//隐现设置从文件获得
			font = (Font)(TypeDescriptor.GetConverter(typeof(Font)).ConvertFromString(iniFile.ReadString("字体设置", "字体字号", "")));
			// Colours go through the Color converter, which accepts either a colour name such as
			// "Red" or a comma list such as "255,0,128,0". 保存 writes one of these two forms. Every
			// value from here on is assigned to its backing field rather than its property, so
			// setter side effects, such as clearing 显示所有, do not run while loading.
			stationIDColor = (Color)(TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(iniFile.ReadString("颜色调整", "站号", "")));
			presscolor = (Color)(TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(iniFile.ReadString("颜色调整", "气压", "")));
			tempcolor = (Color)(TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(iniFile.ReadString("颜色调整", "温度", "")));
			tdcolor = (Color)(TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(iniFile.ReadString("颜色调整", "露点", "")));
			threehourpresschange = (Color)(TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(iniFile.ReadString("颜色调整", "三小时变压", "")));
			windcolor = (Color)(TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(iniFile.ReadString("颜色调整", "风", "")));
			visibilitycolor = (Color)(TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(iniFile.ReadString("颜色调整", "能见度", "")));
			totalcloudnum = (Color)(TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(iniFile.ReadString("颜色调整", "总云量", "")));
			lowcloudnum = (Color)(TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(iniFile.ReadString("颜色调整", "低云量", "")));
			lowcloudheight = (Color)(TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(iniFile.ReadString("颜色调整", "低云高", "")));
			lowcloudshape = (Color)(TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(iniFile.ReadString("颜色调整", "低云状", "")));
			middlecloudshape = (Color)(TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(iniFile.ReadString("颜色调整", "中云状", "")));
			highcloudshape = (Color)(TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(iniFile.ReadString("颜色调整", "高云状", "")));
			nowweather = (Color)(TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(iniFile.ReadString("颜色调整", "现在天气", "")));
			pastweather1 = (Color)(TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(iniFile.ReadString("颜色调整", "过去天气1", "")));
			pastweather2 = (Color)(TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(iniFile.ReadString("颜色调整", "过去天气2", "")));
			sixhourprecipitation = (Color)(TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(iniFile.ReadString("颜色调整", "六小时雨量", "")));

			// Flags are parsed by the Boolean converter, which reads "True" and "False"
			// case-insensitively, as bool.ToString writes them in 保存. Text it cannot parse throws
			// out of the constructor, and every later field keeps its earlier value.
			stationIDappear = (bool)(TypeDescriptor.GetConverter(typeof(bool)).ConvertFromString(iniFile.ReadString("隐现设置", "站号", "")));
			pressappear = (bool)(TypeDescriptor.GetConverter(typeof(bool)).ConvertFromString(iniFile.ReadString("隐现设置", "气压", "")));
			temappear = (bool)(TypeDescriptor.GetConverter(typeof(bool)).ConvertFromString(iniFile.ReadString("隐现设置", "温度", "")));
			tdappear = (bool)(TypeDescriptor.GetConverter(typeof(bool)).ConvertFromString(iniFile.ReadString("隐现设置", "露点", "")));
			threehourpresschangeappear = (bool)(TypeDescriptor.GetConverter(typeof(bool)).ConvertFromString(iniFile.ReadString("隐现设置", "三小时变压", "")));
			windappear = (bool)(TypeDescriptor.GetConverter(typeof(bool)).ConvertFromString(iniFile.ReadString("隐现设置", "风", "")));
			visibilityappear = (bool)(TypeDescriptor.GetConverter(typeof(bool)).ConvertFromString(iniFile.ReadString("隐现设置", "能见度", "")));
			totalcloudnumappear = (bool)(TypeDescriptor.GetConverter(typeof(bool)).ConvertFromString(iniFile.ReadString("隐现设置", "总云量", "")));
			lowcloudnumappear = (bool)(TypeDescriptor.GetConverter(typeof(bool)).ConvertFromString(iniFile.ReadString("隐现设置", "低云量", "")));
			lowcloudheightappear = (bool)(TypeDescriptor.GetConverter(typeof(bool)).ConvertFromString(iniFile.ReadString("隐现设置", "低云高", "")));
			lowcloudshapeappear = (bool)(TypeDescriptor.GetConverter(typeof(bool)).ConvertFromString(iniFile.ReadString("隐现设置", "低云状", "")));
			middlecloudshapeappear = (bool)(TypeDescriptor.GetConverter(typeof(bool)).ConvertFromString(iniFile.ReadString("隐现设置", "中云状", "")));
			highcloudshapeappear = (bool)(TypeDescriptor.GetConverter(typeof(bool)).ConvertFromString(iniFile.ReadString("隐现设置", "高云状", "")));
			nowweatherappear = (bool)(TypeDescriptor.GetConverter(typeof(bool)).ConvertFromString(iniFile.ReadString("隐现设置", "现在天气", "")));
			pastweather1appear = (bool)(TypeDescriptor.GetConverter(typeof(bool)).ConvertFromString(iniFile.ReadString("隐现设置", "过去天气1", "")));
			pastweather2appear = (bool)(TypeDescriptor.GetConverter(typeof(bool)).ConvertFromString(iniFile.ReadString("隐现设置", "过去天气2", "")));
			sixhourprecipitationappear = (bool)(TypeDescriptor.GetConverter(typeof(bool)).ConvertFromString(iniFile.ReadString("隐现设置", "六小时雨量", "")));
            severeDisplay = (bool)(TypeDescriptor.GetConverter(typeof(bool)).ConvertFromString(iniFile.ReadString("隐现设置", "强天气", "")));
            // 显示所有 is restored into its field only, so a stored True does not switch the other
            // flags on; each keeps its own stored value.
            displayAll = (bool)(TypeDescriptor.GetConverter(typeof(bool)).ConvertFromString(iniFile.ReadString("隐现设置", "显示所有", "")));
			displayStrongWind= (bool)(TypeDescriptor.GetConverter(typeof(bool)).ConvertFromString(iniFile.ReadString("监视设置", "显示大风", "")));
			displayHighTemperature = (bool)(TypeDescriptor.GetConverter(typeof(bool)).ConvertFromString(iniFile.ReadString("监视设置", "显示高温", "")));
			displayBadWeather = (bool)(TypeDescriptor.GetConverter(typeof(bool)).ConvertFromString(iniFile.ReadString("监视设置", "显示强天气", "")));
			// Float values are parsed with the float converter and written back in 保存 with
			// float.ToString.
			symbolSize = (float)(TypeDescriptor.GetConverter(typeof(float)).ConvertFromString(iniFile.ReadString("监视设置", "符号大小", "")));
			displaySandStorm = (bool)(TypeDescriptor.GetConverter(typeof(bool)).ConvertFromString(iniFile.ReadString("监视设置", "显示能见度相关天气", "")));
			displayLowTemperature = (bool)(TypeDescriptor.GetConverter(typeof(bool)).ConvertFromString(iniFile.ReadString("监视设置", "显示低温", "")));
			displayRain = (bool)(TypeDescriptor.GetConverter(typeof(bool)).ConvertFromString(iniFile.ReadString("监视设置", "显示降水", "")));
			highTempValue = (float)(TypeDescriptor.GetConverter(typeof(float)).ConvertFromString(iniFile.ReadString("监视设置", "高温监测值", "")));
			lowTempValue = (float)(TypeDescriptor.GetConverter(typeof(float)).ConvertFromString(iniFile.ReadString("监视设置", "低温监测值", "")));
			windValue = (float)(TypeDescriptor.GetConverter(typeof(float)).ConvertFromString(iniFile.ReadString("监视设置", "大风监测值", "")));
			precipitationValue = (float)(TypeDescriptor.GetConverter(typeof(float)).ConvertFromString(iniFile.ReadString("监视设置", "降水监测值", "")));
			autoRefreshFile = (bool)(TypeDescriptor.GetConverter(typeof(bool)).ConvertFromString(iniFile.ReadString("监视设置", "自动更新", "")));
			// The key 更新间隔 feeds the 更新时间 property. Convert.ToInt32 needs whole-number text, so
			// "30" gives 30, while "30.5" or empty text throws.
			autoRefreshFileTime = Convert.ToInt32(iniFile.ReadString("监视设置", "更新间隔", ""));
			levelDisplay = (bool)(TypeDescriptor.GetConverter(typeof(bool)).ConvertFromString(iniFile.ReadString("分级显示", "分级显示", "")));
			levelDisplayAuto = (bool)(TypeDescriptor.GetConverter(typeof(bool)).ConvertFromString(iniFile.ReadString("分级显示", "自动分级显示", "")));
			// Parsed the same way as 更新间隔; the key 指定显示级别 feeds 显示级别.
			displayLevel = Convert.ToInt32(iniFile.ReadString("分级显示", "指定显示级别", ""));
			// Kept as raw text; nothing in this class parses the ratio string.
			levelAutoMap = iniFile.ReadString("分级显示", "自动分级比例", "");
			// Reached only when the module directory was found, so an instance that returned early
			// keeps AppVersion null.
			AppVersion = "1.0";
		}

		/// <summary>
		/// Sets the hard-coded defaults used before the INI file is read: a 9-point regular 宋体
		/// font, and the 气压值颜色 colour, which passes through the property setter into presscolor.
		/// Also sets the static IsInitialized, which every instance shares.
		/// </summary>
		void Initialize()
		{
			this.font = new Font("宋体", 9, FontStyle.Regular);
			String str_color;
			str_color = "255,0,255,0";
			if (str_color.ToUpper() != "ERROR")
			{
				int a = 255;
				int r = 0;
				int g = 0;
				int b = 255;
				// Tracing the literal: "255,0,255,0" is not "ERROR" and splits into 4 parts, so
				// a=255, r=0, g=255, b=0, and the colour is opaque pure green. The starting values
				// a=255, r=0, g=0, b=255 apply only if the split does not give 4 parts.
				string[] px = str_color.Split(',');
				if (px.Length == 4)
				{
					a = Convert.ToInt32(px[0]);
					r = Convert.ToInt32(px[1]);
					g = Convert.ToInt32(px[2]);
					b = Convert.ToInt32(px[3]);
				}
				this.气压值颜色 = Color.FromArgb(a, r, g, b);
			}
			IsInitialized = true;

		}

		/// <summary>
		/// Returns the status text "implemented" when key is exactly "color" or "font" (a
		/// case-sensitive comparison), and "not implemented" for any other key, null included.
		/// </summary>
		public override string SetProperty(string key, string value)
		{
			String result = "implemented";
			if (key == "color")
			{
			}
			else if (key == "font")
			{
			}
			else
			{
				result = "not implemented";

			}

			return result;
		}

        #region --- 是否显示三线图---
        /// <summary>
        /// Starts false in every new instance; only its setter changes it.
        /// </summary>
        private bool threeLineDisplay = false;
        [Category("B-三线图")]
        public bool 三线图显示
        {
            get
            {
                return threeLineDisplay;
                
            }
            set
            {
                threeLineDisplay = value;
            }
        }
        #endregion

        #region --- 统计---

        /// <summary>
        /// Like threeLineDisplay, starts false and changes only through 统计.
        /// </summary>
        private bool displayStat = false;
        [Category("B-统计")]
        public bool 统计
        {
            get
            {
                return displayStat;

            }
            set
            {
                displayStat = value;
            }
        }
        #endregion 

        #region --- 是否分级显示---
        /// <summary>
        /// Loaded from and saved to section 分级显示, key 分级显示.
        /// </summary>
        private bool levelDisplay;
        [Category("分级显示")]
        public bool 分级显示
        {
            get
            {
                return levelDisplay;
                
            }
            set
            {
                levelDisplay = value;
            }
        }
        #endregion


        #region --- 是否自动分级显示---
        /// <summary>
        /// Loaded from and saved to section 分级显示, key 自动分级显示.
        /// </summary>
        private bool levelDisplayAuto;
        [Category("分级显示")]
        public bool 自动分级
        {
            get
            {
                return levelDisplayAuto;

            }
            set
            {
                levelDisplayAuto = value;
            }
        }
        #endregion

        #region --- 自动分级比例---
        /// <summary>
        /// May be null until loaded. 保存 appends it to "", so null is written as empty text.
        /// </summary>
        private string levelAutoMap;
        [Category("分级显示")]
        public string 自动分级比例
        {
            get
            {
                return levelAutoMap;

            }
            set
            {
                levelAutoMap = value;
            }
        }
        #endregion

        #region --- 显示级别---
        /// <summary>
        /// Loaded from key 指定显示级别 through Convert.ToInt32.
        /// </summary>
        private int displayLevel;
        [Category("分级显示")]
        public int 显示级别
        {
            get
            {
                return displayLevel;

            }
            set
            {
                displayLevel = value;
            }
        }
        #endregion


		/// <summary>
		/// Starts at 0. The DefaultValue(1) below is only metadata for the property browser and
		/// does not set the field. The INI file neither loads nor stores it.
		/// </summary>
		private int level;

		[DefaultValue(1)]
		[Category("设置")]
		public int Level
		{
			get { return level; }
			set { level = value; }
		}
		#region -- - 字体字号---

		/// <summary>
		/// Null after the parameterless constructor. 保存 reads FontFamily and Size from it, so it
		/// must be set before saving.
		/// </summary>
		private Font font;
		[Category("字体设置")]
		[Description("设置字体、字号")]
		public Font 字体字号
		{
			get { return font; }
			set { font = value; }
		}
		#endregion

		#region --站号颜色 ---

		/// <summary>
		/// Loaded from section 颜色调整, key 站号, and saved under the same key. This pattern holds for
		/// each colour field below except the two day-change colours.
		/// </summary>
		private Color stationIDColor;
		[Category("颜色调整")]
		public Color 站号颜色
		{
			get
			{
				return stationIDColor;
			}
			set
			{
				stationIDColor = value;
			}
		}
		#endregion

		#region --温度值颜色 ---

		/// <summary>
		/// Section 颜色调整, key 温度.
		/// </summary>
		private Color tempcolor;
		[Category("颜色调整")]
		public Color 温度值颜色
		{
			get
			{
				return tempcolor;
			}
			set
			{
				tempcolor = value;
			}
		}
		#endregion

		#region --风颜色 ---

		/// <summary>
		/// Section 颜色调整, key 风.
		/// </summary>
		private Color windcolor;
		[Category("颜色调整")]
		public Color 风颜色
		{
			get
			{
				return windcolor;
			}
			set
			{
				windcolor = value;
			}
		}
		#endregion

		#region --露点值颜色 ---

		/// <summary>
		/// Section 颜色调整, key 露点.
		/// </summary>
		private Color tdcolor;
		[Category("颜色调整")]
		public Color 露点值颜色
		{
			get
			{
				return tdcolor;
			}
			set
			{
				tdcolor = value;
			}
		}
		#endregion

		#region --气压值颜色 ---

		/// <summary>
		/// The only colour Initialize sets, to pure green, before key 气压 overwrites it.
		/// </summary>
		private Color presscolor;
		[Category("颜色调整")]
		public Color 气压值颜色
		{
			get
			{
				return presscolor;
			}
			set
			{
				presscolor = value;
			}
		}
		#endregion

		#region --能见度颜色 ---

		/// <summary>
		/// Section 颜色调整, key 能见度.
		/// </summary>
		private Color visibilitycolor;
		[Category("颜色调整")]
		public Color 能见度颜色
		{
			get
			{
				return visibilitycolor;
			}
			set
			{
				visibilitycolor = value;
			}
		}
		#endregion

		#region --低云高颜色 ---

		/// <summary>
		/// Section 颜色调整, key 低云高.
		/// </summary>
		private Color lowcloudheight;
		[Category("颜色调整")]
		public Color 低云高颜色
		{
			get
			{
				return lowcloudheight;
			}
			set
			{
				lowcloudheight = value;
			}
		}
		#endregion

		#region --低云状颜色 ---

		/// <summary>
		/// Section 颜色调整, key 低云状.
		/// </summary>
		private Color lowcloudshape;
		[Category("颜色调整")]
		public Color 低云状颜色
		{
			get
			{
				return lowcloudshape;
			}
			set
			{
				lowcloudshape = value;
			}
		}
		#endregion

		#region --低云量颜色 ---

		/// <summary>
		/// Section 颜色调整, key 低云量.
		/// </summary>
		private Color lowcloudnum;
		[Category("颜色调整")]
		public Color 低云量颜色
		{
			get
			{
				return lowcloudnum;
			}
			set
			{
				lowcloudnum = value;
			}
		}
		#endregion

		#region --中云颜色 ---

		/// <summary>
		/// Section 颜色调整, key 中云状.
		/// </summary>
		private Color middlecloudshape;
		[Category("颜色调整")]
		public Color 中云状颜色
		{
			get
			{
				return middlecloudshape;
			}
			set
			{
				middlecloudshape = value;
			}
		}
		#endregion

		#region --高云状颜色 ---

		/// <summary>
		/// Section 颜色调整, key 高云状.
		/// </summary>
		private Color highcloudshape;
		[Category("颜色调整")]
		public Color 高云状颜色
		{
			get
			{
				return highcloudshape;
			}
			set
			{
				highcloudshape = value;
			}
		}
		#endregion

		#region --现在天气颜色 ---

		/// <summary>
		/// Section 颜色调整, key 现在天气.
		/// </summary>
		private Color nowweather;
		[Category("颜色调整")]
		public Color 现在天气颜色
		{
			get
			{
				return nowweather;
			}
			set
			{
				nowweather = value;
			}
		}
		#endregion

		#region --过去天气颜色 ---

		/// <summary>
		/// Section 颜色调整, key 过去天气1.
		/// </summary>
		private Color pastweather1;
		[Category("颜色调整")]
		public Color 过去天气现象1颜色
		{
			get
			{
				return pastweather1;
			}
			set
			{
				pastweather1 = value;
			}
		}
		#endregion

		#region --过去天气颜色 ---

		/// <summary>
		/// Section 颜色调整, key 过去天气2.
		/// </summary>
		private Color pastweather2;
		[Category("颜色调整")]
		public Color 过去天气现象2颜色
		{
			get
			{
				return pastweather2;
			}
			set
			{
				pastweather2 = value;
			}
		}
		#endregion


		#region --总云量 ---

		/// <summary>
		/// Section 颜色调整, key 总云量.
		/// </summary>
		private Color totalcloudnum;
		[Category("颜色调整")]
		public Color 总云量颜色
		{
			get
			{
				return totalcloudnum;
			}
			set
			{
				totalcloudnum = value;
			}
		}
		#endregion

		#region --六小时雨量 ---

		/// <summary>
		/// Section 颜色调整, key 六小时雨量, exposed as 六小时降水颜色.
		/// </summary>
		private Color sixhourprecipitation;
		[Category("颜色调整")]
		public Color 六小时降水颜色
		{
			get
			{
				return sixhourprecipitation;
			}
			set
			{
				sixhourprecipitation = value;
			}
		}
		#endregion

		#region --三小时变压颜色 ---

		/// <summary>
		/// Section 颜色调整, key 三小时变压, exposed as 变压值颜色.
		/// </summary>
		private Color threehourpresschange;
		[Category("颜色调整")]
		public Color 变压值颜色
		{
			get
			{
				return threehourpresschange;
			}
			set
			{
				threehourpresschange = value;
			}
		}
		#endregion

		#region --气温日变化颜色 ---

		/// <summary>
		/// Its field initializer makes it Red even after the parameterless constructor; neither the
		/// constructor nor 保存 reads or writes it.
		/// </summary>
		private Color displayT24Color = Color.Red;
		[Category("颜色调整")]
		public Color 日变温颜色
		{
			get
			{
				return displayT24Color;
			}
			set
			{
				displayT24Color = value;
			}
		}
		#endregion

		#region --气压日变化颜色 ---

		/// <summary>
		/// Navy from its initializer; like displayT24Color, it is kept out of the INI file.
		/// </summary>
		private Color displayP24Color = Color.Navy;
		[Category("颜色调整")]
		public Color 日变压颜色
		{
			get
			{
				return displayP24Color;
			}
			set
			{
				displayP24Color = value;
			}
		}
		#endregion


		#region--填图要素设置 ---
		private bool openPlotSet = false;
		[Category("A-填图要素设置")]
		public bool 填图要素设置
		{
			get
			{
				return openPlotSet;
			}
			// Acts as a button. Setting true opens a modal PlotSet dialog, blocks until it closes,
			// then resets the flag, so the getter returns false afterwards.
			set
			{
				openPlotSet = value;
				if (openPlotSet)
				{
					new PlotSet().ShowDialog();
					openPlotSet = false;
				}
			}
		}


		#endregion

		#region--站号 ---
		/// <summary>
		/// Section 隐现设置, key 站号. This and each element flag below share one setter pattern.
		/// </summary>
		private bool stationIDappear;
		[Category("A-隐现设置")]
		public bool 站号
		{
			get
			{
				return stationIDappear;
			}
			set
			{
				stationIDappear = value;
				// Turning one element off means not everything is shown, so 显示所有 is cleared.
				// Turning one on means not everything is hidden, so 隐藏所有 is cleared. Both master
				// switches are written through their fields, so their bulk updates do not run.
				if (!value)
				{
					displayAll = false;
				}
				else
				{
					hideAll = false;
				}
			}
		}
		#endregion

		#region--气压值 ---
		/// <summary>
		/// Section 隐现设置, key 气压.
		/// </summary>
		private bool pressappear;
		[Category("A-隐现设置")]
		public bool D气压值
		{
			get
			{
				return pressappear;
			}
			set
			{
				pressappear = value;
				if (!value)
				{
					displayAll = false;
				}
				else
				{
					hideAll = false;
				}
			}
		}
		#endregion

		#region--温度 ---
		/// <summary>
		/// Section 隐现设置, key 温度.
		/// </summary>
		private bool temappear;
		[Category("A-隐现设置")]
		public bool E温度值
		{
			get
			{
				return temappear;
			}
			set
			{
				temappear = value;
				if (!value)
				{
					displayAll = false;
				}
				else
				{
					hideAll = false;
				}
			}
		}
		#endregion

		#region--露点 ---
		/// <summary>
		/// Section 隐现设置, key 露点.
		/// </summary>
		private bool tdappear;
		[Category("A-隐现设置")]
		public bool C露点值
		{
			get
			{
				return tdappear;
			}
			set
			{
				tdappear = value;
				if (!value)
				{
					displayAll = false;
				}
				else
				{
					hideAll = false;
				}
			}
		}
		#endregion

		#region--变压值 ---
		/// <summary>
		/// Section 隐现设置, key 三小时变压.
		/// </summary>
		private bool threehourpresschangeappear;
		[Category("A-隐现设置")]
		public bool 变压值
		{
			get
			{
				return threehourpresschangeappear;
			}
			set
			{
				threehourpresschangeappear = value;
				if (!value)
				{
					displayAll = false;
				}
				else
				{
					hideAll = false;
				}
			}
		}
		#endregion

		#region--风 ---
		/// <summary>
		/// Section 隐现设置, key 风.
		/// </summary>
		private bool windappear;
		[Category("A-隐现设置")]
		public bool H风
		{
			get
			{
				return windappear;
			}
			set
			{
				windappear = value;
				if (!value)
				{
					displayAll = false;
				}
				else
				{
					hideAll = false;
				}
			}
		}
		#endregion

		#region--能见度 ---
		/// <summary>
		/// Section 隐现设置, key 能见度.
		/// </summary>
		private bool visibilityappear;
		[Category("A-隐现设置")]
		public bool 能见度
		{
			get
			{
				return visibilityappear;
			}
			set
			{
				visibilityappear = value;
				if (!value)
				{
					displayAll = false;
				}
				else
				{
					hideAll = false;
				}
			}
		}
		#endregion

		#region ---总云量 ---
		/// <summary>
		/// Section 隐现设置, key 总云量.
		/// </summary>
		private bool totalcloudnumappear;
		[Category("A-隐现设置")]
		public bool G总云量
		{
			get
			{
				return totalcloudnumappear;
			}
			set
			{
				totalcloudnumappear = value;
				if (!value)
				{
					displayAll = false;
				}
				else
				{
					hideAll = false;
				}
			}
		}
		#endregion

		#region--低云量 ---
		/// <summary>
		/// Section 隐现设置, key 低云量.
		/// </summary>
		private bool lowcloudnumappear;
		[Category("A-隐现设置")]
		public bool 低云量
		{
			get
			{
				return lowcloudnumappear;
			}
			set
			{
				lowcloudnumappear = value;
				if (!value)
				{
					displayAll = false;
				}
				else
				{
					hideAll = false;
				}
			}
		}
		#endregion

		#region--低云高 ---
		/// <summary>
		/// Section 隐现设置, key 低云高.
		/// </summary>
		private bool lowcloudheightappear;
		[Category("A-隐现设置")]
		public bool 低云高
		{
			get
			{
				return lowcloudheightappear;
			}
			set
			{
				lowcloudheightappear = value;
				if (!value)
				{
					displayAll = false;
				}
				else
				{
					hideAll = false;
				}
			}
		}
		#endregion

		#region--低云状 ---
		/// <summary>
		/// Section 隐现设置, key 低云状.
		/// </summary>
		private bool lowcloudshapeappear;
		[Category("A-隐现设置")]
		public bool 低云状
		{
			get
			{
				return lowcloudshapeappear;
			}
			set
			{
				lowcloudshapeappear = value;
				if (!value)
				{
					displayAll = false;
				}
				else
				{
					hideAll = false;
				}
			}
		}
		#endregion

		#region--中云状 ---
		/// <summary>
		/// Section 隐现设置, key 中云状.
		/// </summary>
		private bool middlecloudshapeappear;
		[Category("A-隐现设置")]
		public bool 中云状
		{
			get
			{
				return middlecloudshapeappear;
			}
			set
			{
				middlecloudshapeappear = value;
				if (!value)
				{
					displayAll = false;
				}
				else
				{
					hideAll = false;
				}
			}
		}
		#endregion

		#region--高云状 ---
		/// <summary>
		/// Section 隐现设置, key 高云状.
		/// </summary>
		private bool highcloudshapeappear;
		[Category("A-隐现设置")]
		public bool 高云状
		{
			get
			{
				return highcloudshapeappear;
			}
			set
			{
				highcloudshapeappear = value;
				if (!value)
				{
					displayAll = false;
				}
				else
				{
					hideAll = false;
				}
			}
		}
		#endregion

		#region--现在天气 ---
		/// <summary>
		/// Section 隐现设置, key 现在天气.
		/// </summary>
		private bool nowweatherappear;
		[Category("A-隐现设置")]
		public bool F现在天气
		{
			get
			{
				return nowweatherappear;

			}
			set
			{
				nowweatherappear = value;
				if (!value)
				{
					displayAll = false;
				}
				else
				{
					hideAll = false;
				}
			}
		}
		#endregion

		#region--过去天气………… ---
		/// <summary>
		/// Section 隐现设置, key 过去天气1.
		/// </summary>
		private bool pastweather1appear;
		[Category("A-隐现设置")]
		public bool 过去天气现象1
		{
			get
			{
				return pastweather1appear;
			}
			set
			{
				pastweather1appear = value;
				if (!value)
				{
					displayAll = false;
				}
				else
				{
					hideAll = false;
				}
			}
		}
		#endregion

		#region--过去天气………… ---
		/// <summary>
		/// Section 隐现设置, key 过去天气2.
		/// </summary>
		private bool pastweather2appear;
		[Category("A-隐现设置")]
		public bool 过去天气现象2
		{
			get
			{
				return pastweather2appear;
			}
			set
			{
				pastweather2appear = value;
				if (!value)
				{
					displayAll = false;
				}
				else
				{
					hideAll = false;
				}
			}
		}
		#endregion

		#region--六小时雨量 ---
		/// <summary>
		/// Section 隐现设置, key 六小时雨量.
		/// </summary>
		private bool sixhourprecipitationappear;
		[Category("A-隐现设置")]
		public bool I六小时降水
		{
			get
			{
				return sixhourprecipitationappear;
			}
			set
			{
				sixhourprecipitationappear = value;
				if (!value)
				{
					displayAll = false;
				}
				else
				{
					hideAll = false;
				}
			}
		}
		#endregion


		#region--气温日变化显示 ---

		/// <summary>
		/// Starts false, since the INI file does not hold it. 显示所有 turns it on and 隐藏所有 set to true
		/// turns it off, while 隐藏所有 set to false leaves it as it is.
		/// </summary>
		private bool displayT24;
		[Category("A-隐现设置")]
		public bool 日变温
		{
			get
			{
				return displayT24;
			}
			set
			{
				displayT24 = value;
				if (!value)
				{
					displayAll = false;
				}
				else
				{
					hideAll = false;
				}
			}
		}
		#endregion


		#region--气压日变化显示 ---

		/// <summary>
		/// Handled by the master switches the same way as displayT24.
		/// </summary>
		private bool displayP24;
		[Category("A-隐现设置")]
		public bool 日变压
		{
			get
			{
				return displayP24;
			}
			set
			{
				displayP24 = value;
				if (!value)
				{
					displayAll = false;
				}
				else
				{
					hideAll = false;
				}
			}
		}
		#endregion

		#region--隐藏所有 ---
		/// <summary>
		/// Starts false and is cleared whenever any single element is turned on.
		/// </summary>
		private bool hideAll = false;

		[Category("A-隐现设置")]
		public bool B隐藏所有
		{
			get
			{
				return hideAll;
			}
			// Setting true turns every element off, clears 显示所有 and sets 保存 to false through its
			// field, so nothing is saved. Setting false turns every element back on, but leaves
			// displayP24, displayT24 and severeDisplay unchanged, unlike 显示所有. Both branches write
			// the backing fields directly, so no setter side effects run.
			set
			{
				if (value)
				{
					hideAll = value;

					stationIDappear = false;
					temappear = false;
					windappear = false;
					tdappear = false;
					pressappear = false;
					visibilityappear = false;
					lowcloudheightappear = false;
					lowcloudshapeappear = false;
					lowcloudnumappear = false;
					middlecloudshapeappear = false;
					highcloudshapeappear = false;
					nowweatherappear = false;
					pastweather1appear = false;
					pastweather2appear = false;
					totalcloudnumappear = false;
					sixhourprecipitationappear = false;
					threehourpresschangeappear = false;
					attributesave = false;

					displayAll = false;
					displayP24 = false;
					displayT24 = false;
					severeDisplay = false;

				}
				else
				{
					// displayAll takes value, which is false in this branch. After 隐藏所有 is turned
					// off, 显示所有 therefore reads false even though the listed elements are all on.
					displayAll = value;
					hideAll = false;
					stationIDappear = true;
					temappear = true;
					windappear = true;
					tdappear = true;
					pressappear = true;
					visibilityappear = true;
					lowcloudheightappear = true;
					lowcloudshapeappear = true;
					lowcloudnumappear = true;
					middlecloudshapeappear = true;
					highcloudshapeappear = true;
					nowweatherappear = true;
					pastweather1appear = true;
					pastweather2appear = true;
					totalcloudnumappear = true;
					sixhourprecipitationappear = true;
					threehourpresschangeappear = true;
					attributesave = true;
				}
			}
		}

		#endregion

		#region--显示所有 ---
		/// <summary>
		/// Cleared whenever any single element is turned off.
		/// </summary>
		private bool displayAll = false;
		[Category("A-隐现设置")]
		public bool A显示所有
		{
			get
			{
				return displayAll;

			}
			set
			{
				// Setting false changes nothing here; the switch is cleared only when an element
				// setter receives false or when 隐藏所有 runs.
				if (value == true)
				{
					displayAll = value;
					hideAll = false;
					stationIDappear = true;
					temappear = true;
					windappear = true;
					tdappear = true;
					pressappear = true;
					visibilityappear = true;
					lowcloudheightappear = true;
					lowcloudshapeappear = true;
					lowcloudnumappear = true;
					middlecloudshapeappear = true;
					highcloudshapeappear = true;
					nowweatherappear = true;
					pastweather1appear = true;
					pastweather2appear = true;
					totalcloudnumappear = true;
					sixhourprecipitationappear = true;
					threehourpresschangeappear = true;
					// Written through the field, so turning on 显示所有 does not write the INI file.
					attributesave = true;
					// These three are turned on here too, which 隐藏所有 set to false does not do.
					displayP24 = true;
					displayT24 = true;
					severeDisplay = true;
				}
			}
		}

		#endregion

		#region--强天气 ---
		/// <summary>
		/// Section 隐现设置, key 强天气, both loaded and saved.
		/// </summary>
		private bool severeDisplay = false;
		[Category("A-隐现设置")]
		public bool 强天气
		{
			get
			{
				return severeDisplay;
			}
			set
			{
				severeDisplay = value;
				if (!value)
				{
					displayAll = false;
				}
				else
				{
					hideAll = false;
				}
			}
		}
		#endregion

		#region--显示大风开关 ---
		/// <summary>
		/// Section 监视设置, key 显示大风.
		/// </summary>
		private bool displayStrongWind;
		[Category("监视设置")]
		public bool 显示大风
		{
			get
			{
				return displayStrongWind;

			}
			set
			{
				displayStrongWind = value;
			}
		}
		#endregion
		#region--显示高温开关 ---
		/// <summary>
		/// Section 监视设置, key 显示高温.
		/// </summary>
		private bool displayHighTemperature;
		[Category("监视设置")]
		public bool 显示高温
		{
			get
			{
				return displayHighTemperature;

			}
			set
			{
				displayHighTemperature = value;
			}
		}
		#endregion
		#region--显示低温开关 ---
		/// <summary>
		/// Section 监视设置, key 显示低温.
		/// </summary>
		private bool displayLowTemperature;
		[Category("监视设置")]
		public bool 显示低温
		{
			get
			{
				return displayLowTemperature;

			}
			set
			{
				displayLowTemperature = value;
			}
		}
		#endregion
		#region--显示降水开关 ---
		/// <summary>
		/// Section 监视设置, key 显示降水.
		/// </summary>
		private bool displayRain;
		[Category("监视设置")]
		public bool 显示降水
		{
			get
			{
				return displayRain;

			}
			set
			{
				displayRain = value;
			}
		}
		#endregion
		#region--显示所有强天气 ---
		/// <summary>
		/// Section 监视设置, key 显示强天气.
		/// </summary>
		private bool displayBadWeather;
		[Description("显示雷暴、冰雹、阵雨等天气")]
		[Category("监视设置")]
		public bool 显示强天气
		{
			get
			{
				return displayBadWeather;

			}
			set
			{
				displayBadWeather = value;
			}
		}
		#endregion
		#region--显示沙尘，雪等能见度相关天气 ---
		/// <summary>
		/// Section 监视设置, key 显示能见度相关天气.
		/// </summary>
		private bool displaySandStorm;
		[Description("显示沙尘,雾，雪等能见度相关天气")]
		[Category("监视设置")]
		public bool 显示能见度相关天气
		{
			get
			{
				return displaySandStorm;

			}
			set
			{
				displaySandStorm = value;
			}
		}
		#endregion

		#region--填图符号大小开关 ---
		/// <summary>
		/// Section 监视设置, key 符号大小, parsed as a float.
		/// </summary>
		private float symbolSize;
		[Category("监视设置")]
		public float 符号大小
		{
			get
			{
				return symbolSize;

			}
			set
			{
				symbolSize = value;
			}
		}
		#endregion
		#region--高温监视设置 ---
		/// <summary>
		/// Section 监视设置, key 高温监测值.
		/// </summary>
		private float highTempValue;
		[Category("监视设置")]
		public float 监测值高温
		{
			get
			{
				return highTempValue;

			}
			set
			{
				highTempValue = value;
			}
		}
		#endregion
		#region--低温监视设置 ---
		/// <summary>
		/// Section 监视设置, key 低温监测值.
		/// </summary>
		private float lowTempValue;
		[Category("监视设置")]
		public float 监测值低温
		{
			get
			{
				return lowTempValue;

			}
			set
			{
				lowTempValue = value;
			}
		}
		#endregion
		#region--大风监视设置 ---
		/// <summary>
		/// Section 监视设置, key 大风监测值.
		/// </summary>
		private float windValue;
		[Category("监视设置")]
		public float 监测值大风
		{
			get
			{
				return windValue;

			}
			set
			{
				windValue = value;
			}
		}
		#endregion
		#region--降水监视设置 ---
		/// <summary>
		/// Section 监视设置, key 降水监测值.
		/// </summary>
		private float precipitationValue;
		[Category("监视设置")]
		public float 监测值降水
		{
			get
			{
				return precipitationValue;

			}
			set
			{
				precipitationValue = value;
			}
		}
		#endregion

		#region--自动更新文件开关 ---
		/// <summary>
		/// Section 监视设置, key 自动更新.
		/// </summary>
		private bool autoRefreshFile;
		[Category("监视设置")]
		public bool 自动更新
		{
			get
			{
				return autoRefreshFile;

			}
			set
			{
				autoRefreshFile = value;
			}
		}
		#endregion



		#region--自动更新文件时间 ---
		/// <summary>
		/// Section 监视设置, key 更新间隔, held as a whole number.
		/// </summary>
		private int autoRefreshFileTime;
		[Category("监视设置")]
		public int 更新时间
		{
			get
			{
				return autoRefreshFileTime;

			}
			set
			{
				autoRefreshFileTime = value;
			}
		}
		#endregion


		#region--保存所作当前更改开关 ---
		/// <summary>
		/// Used as a one-shot switch. Setting true writes every stored setting and then resets it
		/// to false. 显示所有 and 隐藏所有 change it through the field without writing anything.
		/// </summary>
		private bool attributesave;
		[Description("保存当前修改设置以供下次使用")]
		[Category("保存当前修改设置")]
		public bool 保存
		{
			get
			{
				return attributesave;
			}
			set
			{
				// Setting false only stores false.
				attributesave = value;
				if (attributesave)
				{
					// This is the same lookup as in the constructor. If "RENVOFEN_MICAPS3_SURFACE"
					// has no entry, nothing is written, and attributesave stays true.
					string dir;
					if (!GlobalRes.DeployModual.TryGetValue("RENVOFEN_MICAPS3_SURFACE", out dir))
						return;
					// Always writes surface.ini, even when the constructor loaded another file
					// named by iniFileName.
					IniFile iniFile = new IniFile(dir + "\\surface.ini");
					// Colours equal to one of these 23 entries are written by name, and any other
					// colour is written as "A,R,G,B". The constructor reads both forms back
					// through the Color TypeConverter. The loops below test i == clrarry.Length
					// to find "not in the list".
					Color[] clrarry = {
										  Color.Black, Color.LightBlue, Color.Blue, Color.DarkBlue, Color.Brown,
										  Color.DarkGreen, Color.Green, Color.LightGreen, Color.Lime, Color.Red,
										  Color.DarkRed, Color.Yellow, Color.White, Color.Violet, Color.SkyBlue,
										  Color.SeaGreen, Color.Pink, Color.Orange, Color.OrangeRed, Color.Orchid,
										  Color.Navy, Color.MediumBlue, Color.LightYellow
									  };
					// Produces "Family,Sizept". A 9-point 宋体 font, for example, becomes "宋体,9pt",
					// which the Font converter in the constructor reads back.
					iniFile.WriteString("字体设置", "字体字号", "" + font.FontFamily.Name + "," + font.Size + "pt");
					int i;
					// Color equality also compares how a colour was made. Color.Red therefore
					// matches entry 9 and is written as "Red", while Color.FromArgb(255,255,0,0),
					// with the same channels, matches nothing and is written as "255,255,0,0".
					for (i = 0; i < clrarry.Length; i++)
					{
						if (stationIDColor == clrarry[i])
						{
							iniFile.WriteString("颜色调整", "站号", "" + stationIDColor.Name);
							break;
						}
					}
					// The loop ran to the end without break, so the colour is not in the list.
					if (i == clrarry.Length)
						iniFile.WriteString("颜色调整", "站号", "" + stationIDColor.A + "," + stationIDColor.R + "," + stationIDColor.G + "," + stationIDColor.B);
					// i is reused, and each loop restarts it at 0.
					for (i = 0; i < clrarry.Length; i++)
					{
						if (tempcolor == clrarry[i])
						{
							iniFile.WriteString("颜色调整", "温度", "" + tempcolor.Name);
							break;
						}
					}
					if (i == clrarry.Length)
						iniFile.WriteString("颜色调整", "温度", "" + tempcolor.A + "," + tempcolor.R + "," + tempcolor.G + "," + tempcolor.B);
					for (i = 0; i < clrarry.Length; i++)
					{
						if (windcolor == clrarry[i])
						{
							iniFile.WriteString("颜色调整", "风", "" + windcolor.Name);
							break;
						}
					}
					if (i == clrarry.Length)
						iniFile.WriteString("颜色调整", "风", "" + windcolor.A + "," + windcolor.R + "," + windcolor.G + "," + windcolor.B);
					for (i = 0; i < clrarry.Length; i++)
					{
						if (tdcolor == clrarry[i])
						{
							iniFile.WriteString("颜色调整", "露点", "" + tdcolor.Name);
							break;
						}
					}
					if (i == clrarry.Length)
						iniFile.WriteString("颜色调整", "露点", "" + tdcolor.A + "," + tdcolor.R + "," + tdcolor.G + "," + tdcolor.B);
					for (i = 0; i < clrarry.Length; i++)
					{
						if (presscolor == clrarry[i])
						{
							iniFile.WriteString("颜色调整", "气压", "" + presscolor.Name);
							break;
						}
					}
					if (i == clrarry.Length)
						iniFile.WriteString("颜色调整", "气压", "" + presscolor.A + "," + presscolor.R + "," + presscolor.G + "," + presscolor.B);
					for (i = 0; i < clrarry.Length; i++)
					{
						if (visibilitycolor == clrarry[i])
						{
							iniFile.WriteString("颜色调整", "能见度", "" + visibilitycolor.Name);
							break;
						}
					}
					if (i == clrarry.Length)
						iniFile.WriteString("颜色调整", "能见度", "" + visibilitycolor.A + "," + visibilitycolor.R + "," + visibilitycolor.G + "," + visibilitycolor.B);
					for (i = 0; i < clrarry.Length; i++)
					{
						if (lowcloudheight == clrarry[i])
						{
							iniFile.WriteString("颜色调整", "低云高", "" + lowcloudheight.Name);
							break;
						}
					}
					if (i == clrarry.Length)
						iniFile.WriteString("颜色调整", "低云高", "" + lowcloudheight.A + "," + lowcloudheight.R + "," + lowcloudheight.G + "," + lowcloudheight.B);
					for (i = 0; i < clrarry.Length; i++)
					{
						if (lowcloudshape == clrarry[i])
						{
							iniFile.WriteString("颜色调整", "低云状", "" + lowcloudshape.Name);
							break;
						}
					}
					if (i == clrarry.Length)
						iniFile.WriteString("颜色调整", "低云状", "" + lowcloudshape.A + "," + lowcloudshape.R + "," + lowcloudshape.G + "," + lowcloudshape.B);
					for (i = 0; i < clrarry.Length; i++)
					{
						if (lowcloudnum == clrarry[i])
						{
							iniFile.WriteString("颜色调整", "低云量", "" + lowcloudnum.Name);
							break;
						}
					}
					if (i == clrarry.Length)
						iniFile.WriteString("颜色调整", "低云量", "" + lowcloudnum.A + "," + lowcloudnum.R + "," + lowcloudnum.G + "," + lowcloudnum.B);
					for (i = 0; i < clrarry.Length; i++)
					{
						if (middlecloudshape == clrarry[i])
						{
							iniFile.WriteString("颜色调整", "中云状", "" + middlecloudshape.Name);
							break;
						}
					}
					if (i == clrarry.Length)
						iniFile.WriteString("颜色调整", "中云状", "" + middlecloudshape.A + "," + middlecloudshape.R + "," + middlecloudshape.G + "," + middlecloudshape.B);
					for (i = 0; i < clrarry.Length; i++)
					{
						if (highcloudshape == clrarry[i])
						{
							iniFile.WriteString("颜色调整", "高云状", "" + highcloudshape.Name);
							break;
						}
					}
					if (i == clrarry.Length)
						iniFile.WriteString("颜色调整", "高云状", "" + highcloudshape.A + "," + highcloudshape.R + "," + highcloudshape.G + "," + highcloudshape.B);
					for (i = 0; i < clrarry.Length; i++)
					{
						if (nowweather == clrarry[i])
						{
							iniFile.WriteString("颜色调整", "现在天气", "" + nowweather.Name);
							break;
						}
					}
					if (i == clrarry.Length)
						iniFile.WriteString("颜色调整", "现在天气", "" + nowweather.A + "," + nowweather.R + "," + nowweather.G + "," + nowweather.B);
					for (i = 0; i < clrarry.Length; i++)
					{
						if (pastweather1 == clrarry[i])
						{
							iniFile.WriteString("颜色调整", "过去天气1", "" + pastweather1.Name);
							break;
						}
					}
					if (i == clrarry.Length)
						iniFile.WriteString("颜色调整", "过去天气1", "" + pastweather1.A + "," + pastweather1.R + "," + pastweather1.G + "," + pastweather1.B);
					for (i = 0; i < clrarry.Length; i++)
					{
						if (pastweather2 == clrarry[i])
						{
							iniFile.WriteString("颜色调整", "过去天气2", "" + pastweather2.Name);
							break;
						}
					}
					if (i == clrarry.Length)
						iniFile.WriteString("颜色调整", "过去天气2", "" + pastweather2.A + "," + pastweather2.R + "," + pastweather2.G + "," + pastweather2.B);
					for (i = 0; i < clrarry.Length; i++)
					{
						if (totalcloudnum == clrarry[i])
						{
							iniFile.WriteString("颜色调整", "总云量", "" + totalcloudnum.Name);
							break;
						}
					}
					if (i == clrarry.Length)
						iniFile.WriteString("颜色调整", "总云量", "" + totalcloudnum.A + "," + totalcloudnum.R + "," + totalcloudnum.G + "," + totalcloudnum.B);
					for (i = 0; i < clrarry.Length; i++)
					{
						if (sixhourprecipitation == clrarry[i])
						{
							iniFile.WriteString("颜色调整", "六小时雨量", "" + sixhourprecipitation.Name);
							break;
						}
					}
					if (i == clrarry.Length)
						iniFile.WriteString("颜色调整", "六小时雨量", "" + sixhourprecipitation.A + "," + sixhourprecipitation.R + "," + sixhourprecipitation.G + "," + sixhourprecipitation.B);
					for (i = 0; i < clrarry.Length; i++)
					{
						if (threehourpresschange == clrarry[i])
						{
							iniFile.WriteString("颜色调整", "三小时变压", "" + threehourpresschange.Name);
							break;
						}
					}
					if (i == clrarry.Length)
						iniFile.WriteString("颜色调整", "三小时变压", "" + threehourpresschange.A + "," + threehourpresschange.R + "," + threehourpresschange.G + "," + threehourpresschange.B);

					//将状态保存
					iniFile.WriteString("隐现设置", "站号", "" + stationIDappear.ToString());
					// Flags are written through bool.ToString as "True" or "False", which the
					// Boolean converter reads back.
					iniFile.WriteString("隐现设置", "温度", "" + temappear.ToString());
					iniFile.WriteString("隐现设置", "风", "" + windappear.ToString());
					iniFile.WriteString("隐现设置", "露点", "" + tdappear.ToString());
					iniFile.WriteString("隐现设置", "气压", "" + pressappear.ToString());
					iniFile.WriteString("隐现设置", "能见度", "" + visibilityappear.ToString());
					iniFile.WriteString("隐现设置", "低云高", "" + lowcloudheightappear.ToString());
					iniFile.WriteString("隐现设置", "低云状", "" + lowcloudshapeappear.ToString());
					iniFile.WriteString("隐现设置", "低云量", "" + lowcloudnumappear.ToString());
					iniFile.WriteString("隐现设置", "中云状", "" + middlecloudshapeappear.ToString());
					iniFile.WriteString("隐现设置", "高云状", "" + highcloudshapeappear.ToString());
					iniFile.WriteString("隐现设置", "现在天气", "" + nowweatherappear.ToString());
					iniFile.WriteString("隐现设置", "过去天气1", "" + pastweather1appear.ToString());
					iniFile.WriteString("隐现设置", "过去天气2", "" + pastweather2appear.ToString());
					iniFile.WriteString("隐现设置", "总云量", "" + totalcloudnumappear.ToString());
					iniFile.WriteString("隐现设置", "六小时雨量", "" + sixhourprecipitationappear.ToString());
					iniFile.WriteString("隐现设置", "三小时变压", "" + threehourpresschangeappear.ToString());
					// Written under key 隐藏所有, next to 显示所有 and 强天气.
					iniFile.WriteString("隐现设置", "隐藏所有", "" + hideAll.ToString());
					iniFile.WriteString("隐现设置", "显示所有", "" + displayAll.ToString());
					iniFile.WriteString("隐现设置", "强天气", "" + severeDisplay.ToString());
					iniFile.WriteString("监视设置", "显示大风", "" + displayStrongWind.ToString());
					iniFile.WriteString("监视设置", "显示高温", "" + displayHighTemperature.ToString());
					iniFile.WriteString("监视设置", "显示低温", "" + displayLowTemperature.ToString());
					iniFile.WriteString("监视设置", "显示降水", "" + displayRain.ToString());
					iniFile.WriteString("监视设置", "显示能见度相关天气", "" + displaySandStorm.ToString());
					iniFile.WriteString("监视设置", "显示强天气", "" + displayBadWeather.ToString());
					// Numbers are written with their default ToString forms, which the float and
					// Convert.ToInt32 parsing in the constructor reads back.
					iniFile.WriteString("监视设置", "符号大小", "" + symbolSize.ToString());
					iniFile.WriteString("监视设置", "高温监测值", "" + highTempValue.ToString());
					iniFile.WriteString("监视设置", "低温监测值", "" + lowTempValue.ToString());
					iniFile.WriteString("监视设置", "大风监测值", "" + windValue.ToString());
					iniFile.WriteString("监视设置", "降水监测值", "" + precipitationValue.ToString());
					iniFile.WriteString("监视设置", "自动更新", "" + autoRefreshFile.ToString());
					iniFile.WriteString("监视设置", "更新间隔", "" + autoRefreshFileTime.ToString());
					//保存分级显示设定
					iniFile.WriteString("分级显示", "分级显示", "" + levelDisplay.ToString());
					iniFile.WriteString("分级显示", "自动分级显示", "" + levelDisplayAuto.ToString());
					iniFile.WriteString("分级显示", "指定显示级别", "" + displayLevel.ToString());
					// A null levelAutoMap is written as empty text.
					iniFile.WriteString("分级显示", "自动分级比例", "" + levelAutoMap);
                    // The confirmation box is skipped when GlobalRes.noMessageBox is set.
                    if (!GlobalRes.noMessageBox) MessageBox.Show("地面填图属性设置已保存!");
					// attributesave is true at this point, so this resets it to false and the next
					// true starts a new save.
					attributesave = !attributesave;
				}
			}
		}

		#endregion

		#region --- Version ---
		/// <summary>
		/// Null until the constructor gets past the module-directory check.
		/// </summary>
		private String appVersion;

		/// <summary>
		/// ReadOnly hides the setter from the property browser. DefaultValue is metadata only and
		/// does not set the field.
		/// </summary>
		[ReadOnly(true), DefaultValue("1.0")
		, Category("地面填图 版本1.0")]
		public String AppVersion
		{
			get { return appVersion; }
			set { appVersion = value; }
		}
		#endregion

        #region --- 站点识别精度
        /// <summary>
        /// Starts at 0.1 and is not loaded from or saved to the INI file.
        /// </summary>
        private float distanceIdentify = 0.1f;

        [Description("设置站点识别精度")]
        [Category("设置")]
        public float 站点识别精度
        {
            get
            {
                return distanceIdentify;
            }
            set
            {
                distanceIdentify = value;
                // Values below 0.0000001, including zero and negatives, become 0.000001. Setting
                // 0, for example, stores 0.000001, while 0.0000005 is kept as given.
                if (distanceIdentify <0.0000001f)
                    distanceIdentify = 0.000001f;
            }
        }
        #endregion

		/// <summary>
		/// One Font converter shared by all instances, used by the constructor to parse the default
		/// font text.
		/// </summary>
		public static TypeConverter converter = TypeDescriptor.GetConverter(typeof(Font));
		/// <summary>
		/// Static, so one instance's Initialize sets it for every instance; no code in this class
		/// clears it.
		/// </summary>
		public static bool IsInitialized = false;
	}
}
