/*
 * Lets the user choose which station elements the surface layer plots. The flags live in the
 * static C_Surface.property, so every surface layer shares them. The constructor copies them into
 * the boxes, and OK writes them back in the same order and repaints; checkBoxN must stay paired
 * with the same property in both lists and in the designer labels.
 */
using System;
using System.Windows.Forms;

namespace renvofen.micaps3
{
    /// <summary>
    /// The plot-elements dialog: a check box for each element the layer shows or hides, ticked as
    /// they stand. OK sets them through the property's own setters; Cancel leaves them.
    /// </summary>
    public partial class PlotSet : Form
    {
        public PlotSet()
        {
            InitializeComponent();
            // The boxes show the settings as they are when the dialog is built. Changes made while
            // the dialog is open are not picked up.
            C_Surface_Property property = C_Surface.property;
            this.checkBox1.Checked = property.站号;
            this.checkBox2.Checked = property.D气压值;
            this.checkBox3.Checked = property.E温度值;
            this.checkBox4.Checked = property.C露点值;
            this.checkBox5.Checked = property.变压值;
            this.checkBox6.Checked = property.H风;
            this.checkBox7.Checked = property.能见度;
            this.checkBox8.Checked = property.G总云量;
            this.checkBox9.Checked = property.低云量;
            this.checkBox10.Checked = property.低云高;
            this.checkBox11.Checked = property.低云状;
            this.checkBox12.Checked = property.中云状;
            this.checkBox13.Checked = property.高云状;
            this.checkBox14.Checked = property.F现在天气;
            this.checkBox15.Checked = property.过去天气现象1;
            this.checkBox16.Checked = property.过去天气现象2;
            this.checkBox17.Checked = property.I六小时降水;
            this.checkBox18.Checked = property.日变温;
            this.checkBox19.Checked = property.日变压;
            this.checkBox20.Checked = property.强天气;
        }

        /// <summary>
        /// button1 has DialogResult OK, so the dialog closes after this handler runs. Cancel or
        /// Escape closes it without writing anything.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            C_Surface_Property property = C_Surface.property;
            property.站号 = this.checkBox1.Checked;
            property.D气压值 = this.checkBox2.Checked;
            property.E温度值 = this.checkBox3.Checked;
            property.C露点值 = this.checkBox4.Checked;
            property.变压值 = this.checkBox5.Checked;
            property.H风 = this.checkBox6.Checked;
            property.能见度 = this.checkBox7.Checked;
            property.G总云量 = this.checkBox8.Checked;
            property.低云量 = this.checkBox9.Checked;
            property.低云高 = this.checkBox10.Checked;
            property.低云状 = this.checkBox11.Checked;
            property.中云状 = this.checkBox12.Checked;
            property.高云状 = this.checkBox13.Checked;
            property.F现在天气 = this.checkBox14.Checked;
            property.过去天气现象1 = this.checkBox15.Checked;
            property.过去天气现象2 = this.checkBox16.Checked;
            property.I六小时降水 = this.checkBox17.Checked;
            property.日变温 = this.checkBox18.Checked;
            property.日变压 = this.checkBox19.Checked;
            property.强天气 = this.checkBox20.Checked;
            // currentGraphics is the view the host registered; the example sets it to its map
            // view.
            GlobalRes.currentGraphics.Refresh();
        }
    }
}
