/*
 * Drives the surfaceStat panel that Draw opens while 统计 is on and reads each result from textBox2.
 * The count helper sets the province, the comparison, the element and the limit. It then sends the
 * layer the same message the 统计 button sends, HandleMessageFromPanel(true, 2), and reads the
 * result synchronously. The tests compare counts across provinces, comparisons and limits against
 * the sample files.
 */
using System.Windows.Forms;
using renvofen.micaps3;
using renvofen.micaps3.panel;
using Xunit;

namespace Tests
{
    public class StatisticsTests
    {
        /// <summary>Opens the panel as Draw does while 统计 is on.</summary>
        static surfaceStat open(TestHost host)
        {
            C_Surface.property.统计 = true;
            host.Draw();
            return host.Panel<surfaceStat>();
        }

        /// <summary>Sets the panel's controls and has the layer count, as the 统计 button asks.</summary>
        static string count(TestHost host, surfaceStat panel, string province, RadioButton comparison, RadioButton element, string limit)
        {
            panel.comboBox2.SelectedItem = province;
            comparison.Checked = true;
            element.Checked = true;
            panel.Controls["textBox1"].Text = limit;
            // This is the same message the 统计 button sends, so each count is produced without
            // clicking, and textBox2 already holds the result when the call returns.
            host.Layer.HandleMessageFromPanel(true, 2);
            return panel.textBox2.Text;
        }

        [Fact]
        public void ThePanelCountsOnItsButtonAndClosingItTurnsStatisticsOff()
        {
            using (TestHost host = new TestHost())
            {
                surfaceStat panel = open(host);
                // Drawing again while the panel is open, as a paint of the view does, settles.
                int paints = 0;
                // Every paint calls Draw again while the panel is open. A Draw that reopened or
                // re-invalidated the panel would keep repainting.
                host.View.Paint += delegate { paints++; host.Draw(); };
                host.View.Invalidate();
                TestHost.Pump(() => false, 500);
                // At least one paint proves the invalidation was handled. A limit of five in 500
                // ms shows the redraws do not feed themselves.
                Assert.InRange(paints, 1, 5);
                Assert.Equal("全国", panel.comboBox2.SelectedItem);
                Assert.Equal(new object[] { "全国", "北京", "黑龙江", "新疆", "上海", "广东", "四川", "西藏", "甘肃", "湖北", "云南" }, System.Linq.Enumerable.Cast<object>(panel.comboBox2.Items));
                panel.radioButtonG21.Checked = true;
                panel.radioButton2.Checked = true;
                panel.Controls["textBox1"].Text = "10";
                ((Button)panel.Controls["button1"]).PerformClick();
                // This reaches the same count through the real button1 click handler instead of
                // the count helper.
                Assert.Equal("8", panel.textBox2.Text);
                panel.Close();
                // Closing the panel writes back to the shared property, so the next Draw does not
                // reopen it.
                Assert.False(C_Surface.property.统计);
            }
        }

        [Fact]
        public void TheWholeCountryLeavesOutForeignStationsAndAProvinceCountsItsOwn()
        {
            using (TestHost host = new TestHost())
            {
                surfaceStat panel = open(host);
                // A limit of -100 is meant to include every non-missing value, so 12 is the
                // whole-country total. Per the test name, that total leaves out stations outside
                // the country.
                Assert.Equal("12", count(host, panel, "全国", panel.radioButtonG21, panel.radioButton2, "-100"));
                Assert.Equal("2", count(host, panel, "新疆", panel.radioButtonG21, panel.radioButton2, "-100"));
                Assert.Equal("1", count(host, panel, "黑龙江", panel.radioButtonG21, panel.radioButton2, "-5"));
            }
        }

        [Fact]
        public void EachComparisonCountsItsOwnSide()
        {
            using (TestHost host = new TestHost())
            {
                surfaceStat panel = open(host);
                Assert.Equal("6", count(host, panel, "全国", panel.radioButtonG21, panel.radioButton2, "12.4"));
                Assert.Equal("1", count(host, panel, "全国", panel.radioButtonG22, panel.radioButton2, "12.4"));
                // At limit 12.4 the counts are 6, 1 and 7, so here the third comparison equals the
                // sum of the first two.
                Assert.Equal("7", count(host, panel, "全国", panel.radioButtonG23, panel.radioButton2, "12.4"));
            }
        }

        [Fact]
        public void MissingValuesAreNeverCounted()
        {
            using (TestHost host = new TestHost())
            {
                surfaceStat panel = open(host);
                // A limit of 10000 and the third comparison give 11 for two other elements, one
                // fewer than the 12 seen above. The test name reads this gap as missing values
                // being skipped.
                Assert.Equal("11", count(host, panel, "全国", panel.radioButtonG23, panel.radioButton1, "10000"));
                Assert.Equal("11", count(host, panel, "全国", panel.radioButtonG23, panel.radioButton3, "10000"));
            }
        }
    }
}
