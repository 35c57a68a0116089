using System;
using System.Windows.Forms;

namespace renvofen.micaps3.panel
{
    /// <summary>
    /// The statistics panel: counts the stations of a province whose chosen element passes a limit.
    /// The layer does the counting when the 统计 button raises disposePanel(true, 2) and writes the
    /// count into textBox2; closing the panel raises disposePanel(true, 1).
    /// </summary>
    public partial class surfaceStat : Form, FORM_Interface
    {
        public event UIPanel disposePanel;

        public surfaceStat()
        {
            InitializeComponent();
            this.comboBox2.Items.Add("全国");
            foreach (string province in C_Surface.ReadProvinceTable().Values)
            {
                if (!this.comboBox2.Items.Contains(province))
                    this.comboBox2.Items.Add(province);
            }
            this.comboBox2.SelectedIndex = 0;
        }

        /// <summary>
        /// Draw sets TopLevel on every pass. Under Mono, setting it hides the form even when the
        /// value stays the same, and the view then repaints without end; here, as under .NET, an
        /// unchanged value does nothing.
        /// </summary>
        public new bool TopLevel
        {
            get { return base.TopLevel; }
            set
            {
                if (base.TopLevel != value)
                    base.TopLevel = value;
            }
        }

        /// <summary>
        /// The limit typed in the panel; text that is no number reads as 0.
        /// </summary>
        public float getValueLimit()
        {
            float limit;
            float.TryParse(this.textBox1.Text, out limit);
            return limit;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (this.disposePanel != null)
                this.disposePanel(true, 2);
        }

        private void surfaceStat_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.disposePanel != null)
                this.disposePanel(true, 1);
        }
    }
}
