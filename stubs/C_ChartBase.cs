// A stand-in for the host program that loads this layer: the host's base class of chart layers,
// with only the members the layer uses. The host itself is not rebuilt.
using System;
using System.Collections;
using System.Drawing;
using basic.OPENGL;

namespace renvofen.micaps3
{
    public abstract class C_ChartBase
    {
        public DateTime DeadDateTime;
        public string RegisteredName;
        public int dataTimeInterval;
        public string iniFileName;
        /// <summary>The file on display.</summary>
        public string cb_filename;
        /// <summary>The view the layer draws on (a C_View).</summary>
        public object viewArea;
        public C_Map map;
        public GL gl = new GL();
        /// <summary>
        /// Indexed by month 1..12: the first day number past that month (32 for January, 30 for
        /// February), so a day is valid when strictly below its entry.
        /// </summary>
        public int[] mondays = { 0, 32, 30, 32, 31, 32, 31, 32, 32, 31, 32, 31, 32 };

        public C_Map Map
        {
            get { return map; }
        }

        /// <summary>
        /// Opens the named display list. A non-empty name means the list is to be recorded now;
        /// this stand-in keeps no lists, so it always records.
        /// </summary>
        public string AddEntity(string name, Color color, bool b1, bool b2, bool b3)
        {
            return name;
        }

        public void AddEnd()
        {
        }

        public void DeleteList(string name)
        {
        }

        public abstract DateTime getDateTimeFromFilename(string filename, out DateTime basetime, out int fcstminutes);
        public abstract void beforeDispose();
        public abstract void setInifile(string filename);
        public abstract int Z_Order { get; set; }
        public abstract void AddLayer(ArrayList list);
        public abstract object GetPropertyInstance();
        public abstract string Description();
        public abstract void Draw(GLGraphics pDC);
        public abstract DateTime NextDateTime();
        public abstract DateTime PreviousDateTime();
        public abstract string ReadXmlFile(string filename);
        public abstract string ReadDB(object obj);
        public abstract void ProcessMouseDown(int mouseId, int statusId, int KEYStatus, int x, int y);
        /// <summary>Loads a data file; returns the error text, or an empty string.</summary>
        public abstract string ReadFile(string filename);
    }

    /// <summary>Base of a layer's settings shown in the host's property grid.</summary>
    public class C_ChartBase_Property
    {
        public virtual string SetProperty(string key, string value)
        {
            return "not implemented";
        }
    }

    public delegate void DataChangedBySelf(string message, string parameter);

    /// <summary>A layer that changes its own data raises DataChanged so the host can follow.</summary>
    public interface IDataChangedBySelf
    {
        event DataChangedBySelf DataChanged;
    }

    /// <summary>One entry of the host's list of layers, drawn in zOrder.</summary>
    public class LayerZOrder
    {
        public object obj;
        public int zOrder;
    }
}
