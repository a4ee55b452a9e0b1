/*
 * Tests CSVFileData.WriteCSVFile on the column lists that MeasurementData.CSV_GetWeatherData
 * builds from one fixed reading. They check that a new file gets a header before its first row and
 * that later writes only append. They also check that the pressure column appears for mtype 1 and
 * 2 but not for 0, and that a malformed input returns a negative code and still leaves the file
 * writable. The WordID setting switches the header language. Each test writes into its own
 * temporary directory, which Dispose deletes.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;
using GalneZo.Properties;

namespace GalneZo.Tests
{
    public class CSVFileDataTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "galnezo-csv-" + Guid.NewGuid().ToString("N"));
        readonly DataGridView grid = new DataGridView();

        public void Dispose()
        {
            // Settings.Default is shared by the whole process, so WordID is set back to 0 to keep
            // the English-header test from affecting later tests.
            Settings.Default["WordID"] = 0;
            grid.Dispose();
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
        }

        // 受信した1件を MeasurementData に入れ、CSV_GetWeatherData で列リストを作る
        ArrayList[] Reading()
        {
            MeasurementData mdata = new MeasurementData();
            mdata.time = new DateTime(2026, 12, 13, 9, 30, 0);
            mdata.SetWeatherData(new ParseData.WeatherData
            {
                tmp = 25.3f, hum = 55, rainfall = 1.5f, windspeed = 3.2f, WindDir = 90, direction = "東",
                gustspeed = 6.4f, uvi = 120, light = 5000.5f, pascal = 1013, low_battery = 1
            });
            ArrayList[] list = new ArrayList[11];
            for (int i = 0; i < list.Length; i++) list[i] = new ArrayList();
            // The fixed reading must convert without error before any write is tried; the same
            // grid is passed for both grid arguments.
            Assert.Equal(0, mdata.CSV_GetWeatherData(list, grid, grid));
            return list;
        }

        string[] Write(CSVFileData cfd, string name)
        {
            Assert.Equal(0, cfd.WriteCSVFile(Reading(), dir, name));
            // Read back as UTF-8 so that the Japanese header text compares exactly.
            return File.ReadAllLines(dir + "\\" + name, Encoding.UTF8);
        }

        [Fact]
        public void NewFileGetsHeaderThenReadingsFollow()
        {
            Settings.Default.mtype = 0;
            CSVFileData cfd = new CSVFileData();

            string[] lines = Write(cfd, "a.csv");
            Assert.Equal(2, lines.Length);
            Assert.Equal("受信時刻,温度(℃),湿度(%),雨量(mm/α),風速(m/s),風向(°),方位,最大瞬間風速(m/s),紫外線量(μW/cm2),照度(lux),バッテリ状態", lines[0]);
            Assert.Equal("2026/12/13 09:30:00,25.3,55,1.5,3.2,90,東,6.4,120,5000.5,1", lines[1]);

            // A second write to the same file adds one identical row and no second header.
            lines = Write(cfd, "a.csv");
            Assert.Equal(3, lines.Length);
            Assert.Equal(lines[1], lines[2]);
        }

        [Theory]
        [InlineData(1)]
        [InlineData(2)]
        public void PressureModelsWriteTwelveColumns(int mtype)
        {
            Settings.Default.mtype = mtype;
            string[] lines = Write(new CSVFileData(), "b.csv");

            // Twelve fields: the eleven of mtype 0 plus pressure in hPa, placed just before the
            // battery column.
            Assert.Equal(12, lines[0].Split(',').Length);
            Assert.EndsWith("照度(lux),気圧(hPa),バッテリ状態", lines[0]);
            Assert.EndsWith(",5000.5,1013,1", lines[1]);
        }

        [Fact]
        public void FailedWritesReturnTheirCodeAndCloseTheFile()
        {
            Settings.Default.mtype = 0;
            CSVFileData cfd = new CSVFileData();
            ArrayList[] bad = Reading();
            // An empty first column makes the write fail with -24, and passing only ten lists
            // fails with -10.
            bad[0].Clear();
            Assert.Equal(-24, cfd.WriteCSVFile(bad, dir, "d.csv"));
            Assert.Equal(-10, cfd.WriteCSVFile(Reading().Take(10).ToArray(), dir, "d.csv"));

            // ヘッダーは閉じたときに書かれ、次の書込みは開ける
            string[] lines = Write(cfd, "d.csv");
            Assert.Equal(2, lines.Length);
            Assert.StartsWith("受信時刻,", lines[0]);
        }

        [Fact]
        public void EnglishHeaderForWordIdOne()
        {
            Settings.Default.mtype = 0;
            Settings.Default["WordID"] = 1;
            string[] lines = Write(new CSVFileData(), "c.csv");

            Assert.StartsWith("Receive time,Temperature(℃),Humidity(%)", lines[0]);
            Assert.EndsWith("LIGHT(lux),Battery Status", lines[0]);
        }
    }
}
