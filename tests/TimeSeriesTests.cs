/*
 * Drives the SURP panel that Draw opens while 三线图显示 is on. The tests check its time range, the
 * values it lists for each file time, and how map clicks change the station it follows. The shown
 * helper forces a paint first and formats the series as "HH:TT/TD/PPP", with entries joined by
 * spaces. That string is compared against the three sample times: 02, 05 and 08.
 */
using System;
using System.Linq;
using renvofen.micaps3;
using renvofen.micaps3.panel;
using Xunit;

namespace Tests
{
    public class TimeSeriesTests
    {
        /// <summary>
        /// These match the times in the sample file names, three hours apart, in the same year,
        /// month and day.
        /// </summary>
        static readonly DateTime at02 = new DateTime(2026, 4, 15, 2, 0, 0), at05 = at02.AddHours(3), at08 = at02.AddHours(6);

        /// <summary>Opens the panel as Draw does while 三线图显示 is on.</summary>
        static SURP open(TestHost host)
        {
            C_Surface.property.三线图显示 = true;
            host.Draw();
            return host.Panel<SURP>();
        }

        /// <summary>What the panel shows once it has painted: TT, TD and PPP by time.</summary>
        static string shown(SURP panel)
        {
            // Refresh paints at once, and the panel's series is only up to date after it has
            // painted.
            panel.Refresh();
            return string.Join(" ", panel.series.Select(p => p.Key.ToString("HH") + ":" + string.Join("/", p.Value)));
        }

        [Fact]
        public void ThePanelShowsTheHomeStationOverTheFilesInRange()
        {
            using (TestHost host = new TestHost())
            {
                SURP panel = open(host);
                Assert.Equal(at08, panel.dateTimePicker2.Value);
                // The end of the range is the loaded 08 file, and the start is set 72 hours
                // earlier, which covers all three samples.
                Assert.Equal(at08.AddHours(-72), panel.dateTimePicker1.Value);
                Assert.Equal("02:9.4/-4.7/1014.4 05:10.9/-4.2/1013.8 08:12.4/-3.7/1013.2", shown(panel));
                // Moving the start to 05 drops the 02 entry, so only files inside the range are
                // listed.
                panel.dateTimePicker1.Value = at05;
                Assert.Equal("05:10.9/-4.2/1013.8 08:12.4/-3.7/1013.2", shown(panel));
                panel.Close();
                Assert.False(C_Surface.property.三线图显示);
            }
        }

        [Fact]
        public void AClickOnAStationPicksItAndAClickBesideStationsDoesNot()
        {
            using (TestHost host = new TestHost())
            {
                SURP panel = open(host);
                // Starting the range at 08 narrows the listing to one entry, which is enough to
                // tell which station is selected.
                panel.dateTimePicker1.Value = at08;
                // Pixel turns the station's coordinates into the same screen point a user would
                // click on the view.
                System.Drawing.Point guangzhou = host.Pixel(113.48f, 23.17f);
                host.Layer.ProcessMouseDown(1, 0, 0, guangzhou.X, guangzhou.Y);
                Assert.Equal(59287, panel.selectStation);
                Assert.Equal("08:31.2/22.5/1008.3", shown(panel));
                System.Drawing.Point sea = host.Pixel(125f, 28f);
                // A click on open sea, away from any station, must leave the earlier selection and
                // its values unchanged.
                host.Layer.ProcessMouseDown(1, 0, 0, sea.X, sea.Y);
                Assert.Equal(59287, panel.selectStation);
                Assert.Equal("08:31.2/22.5/1008.3", shown(panel));
            }
        }
    }
}
