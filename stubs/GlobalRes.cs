// A stand-in for the host program that loads this layer: the host's shared settings and helpers,
// with only the members the layer uses.
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace renvofen.micaps3
{
    public static class GlobalRes
    {
        /// <summary>Module name to its folder.</summary>
        public static Dictionary<string, string> DeployModual = new Dictionary<string, string>();
        public static string homeStationID;
        public static bool popFormDisplayAlone;
        public static bool noMessageBox;
        public static Screen[] screens;
        public static int screenNum;
        public static TextWriter micapsLog;
        /// <summary>The map view control.</summary>
        public static Control currentGraphics;

        public static bool strPureNumber(string str)
        {
            foreach (char c in str)
            {
                if (c < '0' || c > '9')
                    return false;
            }
            return str.Length > 0;
        }

        public static string[] ToStringArray(string str)
        {
            return str.Split(',');
        }
    }
}
