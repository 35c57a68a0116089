/*
 * Runs two timed behaviours of the layer on a TestHost: flashing stations that pass the alert
 * limits, and loading a newer file during auto-update. Each test switches settings on the static
 * C_Surface.property, calls Draw once, and then waits with TestHost.Pump, because both results
 * arrive only while window messages are processed. Flashes are read from host.Flashes, and reloads
 * are seen through DataChanged and Description().
 */
using System.IO;
using System.Linq;
using renvofen.micaps3;
using Xunit;

namespace Tests
{
    public class MonitorTests
    {
        [Fact]
        public void AnAlertTickFlashesThePassingStationsInTheCycleColour()
        {
            using (TestHost host = new TestHost())
            {
                C_Surface_Property property = C_Surface.property;
                property.显示高温 = true;
                property.显示大风 = true;
                property.显示强天气 = true;
                property.显示能见度相关天气 = true;
                host.Draw();
                // Draw records into its own list, so the flash has to show up in Flashes while
                // Pump runs the loop, within 5 s.
                Assert.True(TestHost.Pump(() => host.Flashes.Calls.Count > 0, 5000));
                // Only 59287 passes 监测值高温 30.
                Call hot = host.Flashes.Calls.Single(c => c.Method == "ShowNumber");
                Assert.Equal("31.2", hot.Text);
                // The expected colour comes from the layer's own changeColor(0, 1), so the test
                // checks that colour call instead of a fixed colour.
                Assert.Equal(host.Layer.changeColor(0, 1), hot.Color);
                // The weather of stations with a strong wind, 50953 (past weather 8) and 52889
                // (present weather 34), stands by them too.
                Assert.InRange(host.Flashes.Calls.Single(c => c.Method == "DrawWeatherI" && c.Text == "8").X, 120, 135);
                // Single also requires each of these two weather codes to appear exactly once
                // among the calls recorded so far.
                Assert.InRange(host.Flashes.Calls.Single(c => c.Method == "DrawWeather" && c.Text == "34").X, 95, 110);
            }
        }

        [Fact]
        public void AutoUpdateLoadsANewerFileOnlyOnce()
        {
            // Only the 05 file is loaded, so the 08 file copied in below is newer than the one on
            // display.
            using (TestHost host = new TestHost("26041505.000"))
            {
                string[] changed = null;
                host.Layer.DataChanged += delegate(string message, string parameter) { changed = new[] { message, parameter }; };
                C_Surface.property.自动更新 = true;
                C_Surface.property.更新时间 = 0;
                host.Draw();
                File.Copy(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "data", "26041508.000"), Path.Combine(host.DataDir, "26041508.000"));
                Assert.True(TestHost.Pump(() => changed != null, 5000));
                // Both event arguments are plain strings, and the second one is the text "null",
                // not a null reference.
                Assert.Equal(new[] { "CHANGED_DATA_BY_MYSELF", "null" }, changed);
                Assert.Equal("地面图 26年04月15日08时地面填图", host.Layer.Description());
                // Resetting the capture and waiting another 1.5 s checks that the same newer file
                // does not fire a second load.
                changed = null;
                Assert.False(TestHost.Pump(() => changed != null, 1500));
                // An emptied data folder keeps the file on display.
                foreach (string file in Directory.GetFiles(host.DataDir))
                    File.Delete(file);
                Assert.False(TestHost.Pump(() => changed != null, 1500));
                Assert.Equal("地面图 26年04月15日08时地面填图", host.Layer.Description());
            }
        }
    }
}
