/*
 * Loads a surface station file into the layer and finds each station's province in a table from
 * the module folder. ReadFile checks the header, reads the time line, builds one S_DM per station
 * line and looks up its province. Only after every line has parsed does it replace pNode, the
 * counts, the description, the time and the file names. Any exception is handled like a wrong
 * header: the text is shown unless GlobalRes.noMessageBox is set, written to GlobalRes.micapsLog
 * if that exists, and returned; a successful read returns an empty string.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace renvofen.micaps3
{
    public partial class C_Surface
    {
        /// <summary>
        /// Used with RemoveEmptyEntries, so a run of spaces or tabs counts as one gap. The
        /// time-series panel splits the same lines with it.
        /// </summary>
        internal static readonly char[] separators = { ' ', '\t' };

        /// <summary>
        /// Reads a surface data file: the line "diamond 1 &lt;description&gt;", the line
        /// "yy mm dd hh count", then one station a line: ID lon lat height level N DD FF PPP P3 WI1
        /// WI2 R6 CL NH H TD VV WW TT CM CH CX CS, optionally followed by T24 P24. A file that is
        /// missing or of another kind is refused with its error text, and the stations already
        /// loaded stay.
        /// </summary>
        public override string ReadFile(string filename)
        {
            string error = "";
            try
            {
                using (StreamReader fileReader = new StreamReader(filename, Encoding.Default))
                {
                    string line = this.getNextLine(fileReader);
                    // The limit of 3 keeps the rest of the first line whole in words[2], so a
                    // description with spaces in it stays one string. An empty file gives no words
                    // and fails the check below.
                    string[] words = line == null ? new string[0] : line.Split(separators, 3, StringSplitOptions.RemoveEmptyEntries);
                    if (words.Length < 2 || words[0] != "diamond" || words[1] != "1")
                    {
                        error = "不是地面填图数据文件(diamond 1)：" + filename;
                    }
                    else
                    {
                        // A missing or short time line throws here, and the catch turns that into
                        // the read error.
                        string[] head = this.getNextLine(fileReader).Split(separators, StringSplitOptions.RemoveEmptyEntries);
                        int yy = Convert.ToInt32(head[0]);
                        // A two-digit year is taken as 2000 or later: 24 becomes 2024, while 2024
                        // stays as it is. Minutes are always zero.
                        DateTime dt = new DateTime(yy < 100 ? yy + 2000 : yy, Convert.ToInt32(head[1]), Convert.ToInt32(head[2]), Convert.ToInt32(head[3]), 0, 0);
                        int count = Convert.ToInt32(head[4]);
                        // The table is read again on every call.
                        Dictionary<string, string> provinces = ReadProvinceTable();
                        List<S_DM> nodes = new List<S_DM>();
                        // Reading stops at the header's count or at the end of the file. A short
                        // file gives fewer stations with no error, and lines past the count are
                        // ignored.
                        while (nodes.Count < count && (line = this.getNextLine(fileReader)) != null)
                        {
                            string[] fields = line.Split(separators, StringSplitOptions.RemoveEmptyEntries);
                            // Invariant culture makes '.' the decimal point under any locale. A
                            // line with fewer than 24 fields or a non-numeric field throws, which
                            // fails the whole read.
                            float[] v = Array.ConvertAll(fields, s => Convert.ToSingle(s, CultureInfo.InvariantCulture));
                            S_DM node = new S_DM();
                            node.ID = (int)v[0];
                            node.JD = v[1];
                            node.WD = v[2];
                            node.HB = (int)v[3];
                            node.LEV = (int)v[4];
                            node.N = (int)v[5];
                            node.DD = (int)v[6];
                            node.FF = (int)v[7];
                            node.PPP = v[8];
                            node.P3 = v[9];
                            node.WI1 = (int)v[10];
                            node.WI2 = (int)v[11];
                            node.R6 = v[12];
                            node.CL = (int)v[13];
                            node.NH = (int)v[14];
                            node.H = (int)v[15];
                            node.TD = v[16];
                            node.VV = v[17];
                            node.WW = (int)v[18];
                            node.TT = v[19];
                            node.CM = (int)v[20];
                            node.CH = (int)v[21];
                            node.CX = (int)v[22];
                            node.CS = (int)v[23];
                            // T24 and P24 are read only when both are present, which needs 26 or
                            // more fields. A line of 25 fields sets neither.
                            if (v.Length > 25)
                            {
                                node.T24 = v[24];
                                node.P24 = v[25];
                            }
                            // The lookup uses the ID text as written in the file, so it must match
                            // the table's spelling exactly. Stations not in the table get 外国.
                            if (!provinces.TryGetValue(fields[0], out node.province))
                                node.province = "外国";
                            nodes.Add(node);
                        }
                        // Nothing on the instance changes before this point, so a throw in the
                        // loop leaves the previous file's data untouched.
                        this.pNode = nodes.ToArray();
                        // This is the number of stations actually read, which can be less than the
                        // header's count.
                        this.totalStations = this.pNode.Length;
                        this.file_description = words.Length > 2 ? words[2] : "";
                        this.dataDT = dt;
                        this.filename = filename;
                        this.cb_filename = filename;
                        this.needReTY = true;
                    }
                }
            }
            catch (Exception ex)
            {
                error = "无法读取地面数据文件：" + filename + "，" + ex.Message;
            }
            if (error != "")
            {
                if (!GlobalRes.noMessageBox)
                    MessageBox.Show(error);
                if (GlobalRes.micapsLog != null)
                    GlobalRes.micapsLog.WriteLine(error);
            }
            return error;
        }

        /// <summary>
        /// The station table of the module folder, one "stationID province" a line: station ID to
        /// province name, in the order of the file.
        /// </summary>
        internal static Dictionary<string, string> ReadProvinceTable()
        {
            Dictionary<string, string> table = new Dictionary<string, string>();
            string dir;
            // If the folder isn't registered or has no province.txt, the table is empty and every
            // station gets the foreign label.
            if (GlobalRes.DeployModual.TryGetValue("RENVOFEN_MICAPS3_SURFACE", out dir) && File.Exists(Path.Combine(dir, "province.txt")))
            {
                foreach (string line in File.ReadAllLines(Path.Combine(dir, "province.txt"), Encoding.UTF8))
                {
                    string[] words = line.Split(separators, StringSplitOptions.RemoveEmptyEntries);
                    // Blank lines and lines that don't have exactly two words are skipped. A
                    // repeated ID keeps the later line's province.
                    if (words.Length == 2)
                        table[words[0]] = words[1];
                }
            }
            return table;
        }
    }
}
