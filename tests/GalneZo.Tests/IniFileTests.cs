/*
 * Tests IniFile round trips through Properties.Settings. Every string setting written is read
 * back, IniFileWrite(true) stores the defaults, and an empty CSV path key does not stop other keys
 * from loading. The stored MTYPE text maps to mtype as listed. Each test uses a unique temporary
 * ini path that Dispose deletes.
 */
using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using Xunit;
using GalneZo.Properties;

namespace GalneZo.Tests
{
    public class IniFileTests : IDisposable
    {
        readonly string path = Path.Combine(Path.GetTempPath(), "galnezo-ini-" + Guid.NewGuid().ToString("N") + ".ini");

        public void Dispose()
        {
            File.Delete(path);
        }

        [Fact]
        public void WriteThenReadGivesBackEverySetting()
        {
            IniFile ini = new IniFile(path);
            foreach (SettingsProperty p in Settings.Default.Properties)
            {
                // Each string setting gets its own name plus a suffix, so a swapped or dropped key
                // would show up as a mismatch.
                if (p.PropertyType == typeof(string)) Settings.Default[p.Name] = p.Name + "-値";
            }
            // 85バイトを超える非ASCIIのパスも切れずに戻る
            string area = "/tmp/気象データ/二〇二六年十二月分/屋上の観測所/DordeRel-15xx/測定値";
            Settings.Default.CSVFileArea = area;
            Settings.Default.mtype = 2;
            ini.IniFileWrite(false);

            foreach (SettingsProperty p in Settings.Default.Properties)
            {
                // Cleared before reading, so every value asserted afterwards must come from the
                // file.
                if (p.PropertyType == typeof(string)) Settings.Default[p.Name] = "";
            }
            Settings.Default.mtype = 0;
            ini.IniFileRead();

            foreach (SettingsProperty p in Settings.Default.Properties)
            {
                if (p.PropertyType == typeof(string) && p.Name != "CSVFileArea") Assert.Equal(p.Name + "-値", Settings.Default[p.Name]);
            }
            Assert.Equal(area, Settings.Default.CSVFileArea);
            Assert.Equal(2, Settings.Default.mtype);
            // The CSV path is stored in the file as hyphen-separated hex bytes rather than as
            // plain text.
            Assert.Contains("CSVFILEAREA=2F-74-6D-70-2F-E6-B0-97", File.ReadAllText(path));
        }

        [Fact]
        public void InitialWriteStoresTheDefaults()
        {
            IniFile ini = new IniFile(path);
            // Writes the defaults rather than the current values; the settings changed afterwards
            // must all be overwritten by the read.
            ini.IniFileWrite(true);
            Settings.Default.com = "COM9";
            Settings.Default.CSVFileArea = "";
            Settings.Default.mtype = 2;
            ini.IniFileRead();

            Assert.Equal("未設定", Settings.Default.com);
            Assert.Equal("9600", Settings.Default.bps);
            Assert.Equal("None", Settings.Default.handshake);
            Assert.Equal(0, Settings.Default.mtype);
            Assert.Equal("60000", Settings.Default.Cycle);
            // The default CSV folder is the application startup path, and range limits such as
            // tmp_max default to empty.
            Assert.Equal(Application.StartupPath, Settings.Default.CSVFileArea);
            Assert.Equal("", Settings.Default.tmp_max);
        }

        [Fact]
        public void EmptyCsvPathKeyStillLoadsTheOtherSettings()
        {
            IniFile ini = new IniFile(path);
            ini.IniFileWrite(true);
            // The indexer edits one key in a named section, so a normally written file can be
            // altered before reading.
            ini["output", "CSVFILEAREA"] = "";
            ini["range", "TMP_MAX"] = "30";
            Settings.Default.tmp_max = "";
            ini.IniFileRead();

            Assert.Equal("", Settings.Default.CSVFileArea);
            Assert.Equal("30", Settings.Default.tmp_max);
        }

        [Theory]
        [InlineData("false", 0)]
        [InlineData("true", 1)]
        [InlineData("2", 2)]
        [InlineData("3", 0)]
        public void MtypeMapsAsIniFileReadSays(string stored, int expected)
        {
            IniFile ini = new IniFile(path);
            ini.IniFileWrite(true);
            // Values outside the mapped set, such as 3, fall back to 0. mtype is preset to 9 so
            // that a skipped assignment would show.
            ini["section", "MTYPE"] = stored;
            Settings.Default.mtype = 9;
            ini.IniFileRead();

            Assert.Equal(expected, Settings.Default.mtype);
        }
    }
}
