/*
 * Drives the 填图要素设置 dialog the way a user would and checks which property flags each of its
 * buttons leaves behind. The answer helper starts a WinForms timer before setting the property and
 * disposes it once the setter returns. The dialog therefore has to be found and answered while the
 * setter is still running.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using renvofen.micaps3;
using Xunit;

namespace Tests
{
    public class PlotSetTests
    {
        /// <summary>
        /// Ticks 填图要素设置 as the property grid does, and answers the dialog it shows: unticks the
        /// named box and presses the named button.
        /// </summary>
        static void answer(string box, string button)
        {
            // A WinForms timer ticks on the UI thread, so it can reach the dialog's controls while
            // the setter's dialog pumps messages.
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.OfType<PlotSet>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                // Stopping on the first visible dialog means the dialog is answered only once.
                timer.Stop();
                // Flattens one level of nesting: each top-level control together with its direct
                // children. Single throws if a text matches none or several of them.
                Control[] controls = dialog.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>().Concat(new[] { c })).ToArray();
                ((CheckBox)controls.Single(c => c.Text == box)).Checked = false;
                ((Button)controls.Single(c => c.Text == button)).PerformClick();
            };
            timer.Start();
            C_Surface.property.填图要素设置 = true;
            timer.Dispose();
        }

        [Fact]
        public void OkSetsTheElementsAndCancelLeavesThem()
        {
            using (TestHost host = new TestHost())
            {
                C_Surface_Property property = C_Surface.property;
                property.A显示所有 = true;
                answer("站号", "确定");
                Assert.False(property.站号);
                Assert.False(property.A显示所有);
                Assert.True(property.E温度值);
                Assert.Empty(host.Texts(property.站号颜色));
                // With 取消 the unticked 温度 box must not reach the properties, so the flags set by
                // the earlier 确定 stay as they were.
                answer("温度", "取消");
                Assert.True(property.E温度值);
                Assert.False(property.站号);
                Assert.True(property.日变压);
            }
        }
    }
}
