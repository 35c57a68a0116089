/*
 * Each test builds its own TestHost with a file already loaded, then checks the layer through the
 * drawing calls that host.Draw and host.Texts record, picked out by method name or colour. The
 * layer's settings live in the static C_Surface.property, so tests reach them through the type
 * rather than the host, and the settings tests also read and save them through the module's ini
 * file.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using renvofen.micaps3;
using Xunit;

namespace Tests
{
    public class LoadingTests
    {
        /// <summary>
        /// The thirteen station numbers the loaded file plots, in the order host.Texts is expected
        /// to return them for the station number colour.
        /// </summary>
        static readonly string[] stations = { "47108", "50136", "50953", "51463", "51709", "52889", "54511", "55591", "56294", "56778", "57494", "58362", "59287" };

        [Fact]
        public void LoadingAFileShowsItsDescriptionAndPlotsEveryStation()
        {
            using (TestHost host = new TestHost())
            {
                Assert.Equal("地面图 26年04月15日08时地面填图", host.Layer.Description());
                Assert.Equal(stations, host.Texts(C_Surface.property.站号颜色));
                // Recorded into display lists (at a scale of 0), the barbs stand and point as when drawn directly.
                string[] barbs = host.Draw().Where(c => c.Method == "ShowWind").Select(c => c.X + " " + c.Y + " " + c.Text).ToArray();
                host.Map.ScalefX = 0;
                Assert.Equal(barbs, host.Draw().Where(c => c.Method == "ShowWind").Select(c => c.X + " " + c.Y + " " + c.Text));
            }
        }

        [Fact]
        public void AMissingFileOrOneOfAnotherKindIsRefusedAndTheStationsStay()
        {
            using (TestHost host = new TestHost())
            {
                // A file named like a surface file but headed diamond 4, so its kind is wrong;
                // ReadFile reports any failure as non-empty error text.
                string other = Path.Combine(host.DataDir, "26041511.000");
                File.WriteAllText(other, "diamond 4 高空\n26 04 15 11 0\n");
                Assert.NotEqual("", host.Layer.ReadFile(other));
                // This name was never written, so the file is missing.
                Assert.NotEqual("", host.Layer.ReadFile(Path.Combine(host.DataDir, "26041514.000")));
                // After both refusals the description and the stations are still those of the file
                // loaded first.
                Assert.Equal("地面图 26年04月15日08时地面填图", host.Layer.Description());
                Assert.Equal(stations, host.Texts(C_Surface.property.站号颜色));
            }
        }

        [Fact]
        public void TheStationModelCodesItsValues()
        {
            using (TestHost host = new TestHost())
            {
                C_Surface_Property property = C_Surface.property;
                // 1013.2 is coded as tenths above 1000, 987.6 and 652.3 rounded; 9999 is left out.
                string[] pressures = host.Texts(property.气压值颜色);
                // Thirteen stations give twelve pressures because the one reading 9999 is skipped.
                Assert.Equal(12, pressures.Length);
                Assert.Contains("132", pressures);
                Assert.Contains("988", pressures);
                Assert.Contains("652", pressures);
                // Dew points round half away from zero: -3.7 to -4, 12.6 to 13.
                string[] dewPoints = host.Texts(property.露点值颜色);
                Assert.Contains("-4", dewPoints);
                Assert.Contains("13", dewPoints);
                // 0.01 is a trace of rain; no rain and missing rain are not written.
                Assert.Equal(new[] { "0.5", "15", "2.3", "25.5", "8.2", "T" }, host.Texts(property.六小时降水颜色));
                // The daily changes (absent for 47108) stand by their stations, wind barb or not.
                property.日变压 = true;
                property.日变温 = true;
                property.日变压颜色 = Color.Gold;
                property.日变温颜色 = Color.Purple;
                Call[] daily = host.Draw().Where(c => c.Color == Color.Gold || c.Color == Color.Purple).ToArray();
                // Twelve stations carry daily changes (all but 47108), and each gives one pressure
                // and one temperature value: 12 × 2 = 24.
                Assert.Equal(24, daily.Length);
                // Every daily change must land between 70 and 130 on X, the span of the plotted
                // stations, barb or no barb.
                Assert.All(daily, c => Assert.InRange(c.X, 70, 130));
            }
        }

        [Fact]
        public void LevelDisplayLeavesOutTheStationsAboveTheLevel()
        {
            using (TestHost host = new TestHost())
            {
                C_Surface.property.分级显示 = true;
                C_Surface.property.自动分级 = false;
                C_Surface.property.显示级别 = 1;
                // With fixed level 1, only these seven stations are drawn; the other six are above
                // that level.
                Assert.Equal(new[] { "47108", "50953", "51463", "54511", "56294", "58362", "59287" }, host.Texts(C_Surface.property.站号颜色));
                // 自动分级比例 4,1,12,2,24: at 12 to 24 pixels a degree, level 2 and below show.
                C_Surface.property.自动分级 = true;
                // 12 pixels a degree falls in the 12 to 24 band, so level 2 applies; StartLon is
                // 840 / 12 = 70 and StartLat is 200 / 12 ≈ 16.7.
                host.Map.ScalefX = 12;
                host.Map.ShiftX = 840;
                host.Map.ShiftY = 200;
                Assert.Equal(new[] { "47108", "50953", "51463", "52889", "54511", "55591", "56294", "56778", "57494", "58362", "59287" }, host.Texts(C_Surface.property.站号颜色));
            }
        }
    }

    public class SettingsTests
    {
        [Fact]
        public void SettingsAreReadFromTheModuleAndSavedBackToIt()
        {
            using (TestHost host = new TestHost())
            {
                // These are the values read from the module's ini file when the host loads the
                // layer.
                Assert.Equal(30f, C_Surface.property.监测值高温);
                Assert.Equal(Color.Red, C_Surface.property.温度值颜色);
                C_Surface.property.监测值高温 = 28;
                // 保存 works as a trigger: setting it saves the settings, and it reads false again
                // afterwards.
                C_Surface.property.保存 = true;
                Assert.False(C_Surface.property.保存);
                // setInifile rereads the settings, so 28 here shows the save reached the file.
                host.Layer.setInifile(null);
                Assert.Equal(28f, C_Surface.property.监测值高温);
            }
        }

        [Fact]
        public void ShowAllAndHideAllSwitchEveryElement()
        {
            using (TestHost host = new TestHost())
            {
                C_Surface.property.B隐藏所有 = true;
                // With every element hidden, Draw makes no calls at all.
                Assert.Empty(host.Draw());
                C_Surface.property.A显示所有 = true;
                // Show all also turns on elements that are off by default, such as the daily
                // temperature change.
                Assert.True(C_Surface.property.日变温);
                Assert.Equal(13, host.Texts(C_Surface.property.站号颜色).Length);
            }
        }

        [Fact]
        public void WithoutTheModuleRegisteredTheDefaultsStayAndNothingIsSaved()
        {
            using (TestHost host = new TestHost())
            {
                // Once the module is unregistered, setInifile keeps the defaults (a 9 point font),
                // and saving writes no surface.ini at the root.
                GlobalRes.DeployModual.Clear();
                host.Layer.setInifile(null);
                Assert.Equal(9f, C_Surface.property.字体字号.Size);
                C_Surface.property.保存 = true;
                Assert.False(File.Exists("/surface.ini"));
            }
        }
    }
}
