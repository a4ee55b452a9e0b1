/*
 * Exercises PropertyForm through FormDriver.ShowDialog, which runs the given action on the shown
 * dialog and returns the warnings raised, so tests can count them and read their text. Before each
 * test the working directory moves to a fresh temp folder, because the form writes its ini file to
 * a relative path. Settings.Default is seeded with known serial, model, cycle and CSV values and a
 * single upper temperature limit of 30. The tests check what the controls show on load, what a
 * save writes to Settings and the ini file, and that a warning or Cancel leaves both untouched.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;
using GalneZo.Properties;

namespace GalneZo.Tests
{
    public class PropertyFormTests : IDisposable
    {
        /// <summary>
        /// The GUID keeps each test's folder apart, so an ini written by one test cannot satisfy
        /// another test's File.Exists check.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "galnezo-form-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Kept so Dispose can restore it, since the current directory applies to the whole
        /// process.
        /// </summary>
        readonly string cwd = Environment.CurrentDirectory;
        /// <summary>
        /// The field initializer runs before the settings below are seeded, yet
        /// LoadShowsTheStoredSettings sees those values, so the form reads Settings when shown
        /// rather than when built.
        /// </summary>
        readonly PropertyForm form = new PropertyForm();

        public PropertyFormTests()
        {
            // 保存先の ./DordeRel-1500.ini を一時フォルダに置く
            Directory.CreateDirectory(dir);
            Environment.CurrentDirectory = dir;
            Settings.Default.com = "COM3";
            Settings.Default.bps = "19200";
            Settings.Default.databits = "7";
            Settings.Default.parity = "Odd";
            Settings.Default.stopbits = "Two";
            Settings.Default.handshake = "XOnXOff";
            Settings.Default.mtype = 0;
            Settings.Default.received = "False";
            Settings.Default.rb_second = "False";
            Settings.Default.rb_minute = "True";
            Settings.Default.CSVCheck = "True";
            Settings.Default.CSVFileArea = dir;
            Settings.Default.Cycle = "3600000";
            foreach (System.Configuration.SettingsProperty p in Settings.Default.Properties)
            {
                if (p.Name.EndsWith("_max") || p.Name.EndsWith("_min")) Settings.Default[p.Name] = "";
            }
            // This is the only limit set, so Cancel and the other-limit checks have a known value
            // to compare against.
            Settings.Default.tmp_max = "30";
        }

        public void Dispose()
        {
            form.Dispose();
            Environment.CurrentDirectory = cwd;
            // The recursive delete also removes any ini file that a save wrote.
            Directory.Delete(dir, true);
        }

        string Ini => Path.Combine(dir, "DordeRel-1500.ini");

        [Fact]
        public void LoadShowsTheStoredSettings()
        {
            FormDriver.ShowDialog(form, () =>
            {
                Assert.Equal("19200", form.Find<ComboBox>("cb_Bps").Text);
                Assert.Equal("Odd", form.Find<ComboBox>("cb_Parity").Text);
                Assert.Equal("XOnXOff", form.Find<ComboBox>("cb_Handshake").Text);
                Assert.Equal(0, form.Find<ComboBox>("cb_selecttype").SelectedIndex);
                Assert.True(form.Find<RadioButton>("rb_Hour").Checked);
                Assert.Equal(dir, form.Find<TextBox>("tb_AreaSelect").Text);
                Assert.Equal("30", form.Find<TextBox>("tb_MaxTemperature").Text);
                // With model 0 the pressure label shows 700 to 1100, and
                // PressureBoundsFollowTheModel relies on that range when 1150 is refused.
                Assert.Equal("(700～1100)", form.Find<Label>("l_PascalLimit").Text);
            });
        }

        [Theory]
        [InlineData("rb_Receive", "16000")]
        [InlineData("rb_Minute", "60000")]
        [InlineData("rb_Hour", "3600000")]
        public void SavingWritesSettingsAndTheIniFile(string cycleButton, string cycle)
        {
            // Cycle starts at 0, so each expected value proves that the chosen radio button, and
            // not the seeded 3600000, was written.
            Settings.Default.Cycle = "0";
            var warnings = FormDriver.ShowDialog(form, () =>
            {
                form.Find<ComboBox>("cb_selecttype").SelectedIndex = 2;
                form.Find<TextBox>("tb_MiniTemperature").Text = "-5.5";
                // A blank limit is allowed and saves without a warning.
                form.Find<TextBox>("tb_MaxHumidity").Text = "";
                form.Find<TextBox>("tb_MaxRainfall").Text = "12.5";
                form.Find<RadioButton>(cycleButton).Checked = true;
                form.Find<Button>("btn_PropertySave").PerformClick();
            });

            Assert.Empty(warnings);
            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal(cycle, Settings.Default.Cycle);
            Assert.Equal("-5.5", Settings.Default.tmp_min);
            Assert.Equal("12.5", Settings.Default.rainfall_max);
            Assert.Equal(2, Settings.Default.mtype);
            string ini = File.ReadAllText(Ini);
            // The ini lines are KEY=value with upper-case keys, and COM=COM3 shows that settings
            // untouched in the dialog are written too.
            Assert.Contains("CYCLE=" + cycle, ini);
            Assert.Contains("TMP_MIN=-5.5", ini);
            Assert.Contains("MTYPE=2", ini);
            Assert.Contains("COM=COM3", ini);
        }

        [Theory]
        [InlineData("-25", "", "入力可能範囲は-20.0～60.0")]
        [InlineData("40", "30", "上限値は下限値より大きい値")]
        [InlineData("30", "30", "同じ値を設定する事は出来ません")]
        [InlineData("abc", "", "正しく入力をして下さい。")]
        public void InvalidRangeWarnsAndWritesNothing(string mini, string max, string warning)
        {
            var warnings = FormDriver.ShowDialog(form, () =>
            {
                form.Find<TextBox>("tb_MiniTemperature").Text = mini;
                form.Find<TextBox>("tb_MaxTemperature").Text = max;
                form.Find<Button>("btn_PropertySave").PerformClick();
            });

            // One warning, no OK result, a still blank tmp_min and no ini file together show that
            // a failed check stops the whole save.
            Assert.Single(warnings);
            Assert.Contains(warning, warnings[0]);
            Assert.NotEqual(DialogResult.OK, form.DialogResult);
            Assert.Equal("", Settings.Default.tmp_min);
            Assert.False(File.Exists(Ini));
        }

        [Theory]
        [InlineData(2, true)]
        [InlineData(0, false)]
        public void PressureBoundsFollowTheModel(int model, bool accepted)
        {
            var warnings = FormDriver.ShowDialog(form, () =>
            {
                form.Find<ComboBox>("cb_selecttype").SelectedIndex = model;
                form.Find<TextBox>("tb_MaxPascal").Text = "1150";
                form.Find<Button>("btn_PropertySave").PerformClick();
            });

            // 1150 is accepted for model 2 but refused for model 0, so the pressure limits follow
            // the selected model, and a refusal writes neither the setting nor the file.
            Assert.Equal(accepted, warnings.Count == 0);
            Assert.Equal(accepted ? "1150" : "", Settings.Default.pascal_max);
            Assert.Equal(accepted, File.Exists(Ini));
        }

        [Fact]
        public void CancelWritesNothing()
        {
            FormDriver.ShowDialog(form, () =>
            {
                form.Find<TextBox>("tb_MaxTemperature").Text = "50";
                form.Find<Button>("btn_Cancel").PerformClick();
            });

            Assert.NotEqual(DialogResult.OK, form.DialogResult);
            // The 50 typed before Cancel must not reach Settings, which keeps the seeded 30.
            Assert.Equal("30", Settings.Default.tmp_max);
            Assert.False(File.Exists(Ini));
        }

        [Fact]
        public void DefaultsButtonRestoresSerialDefaults()
        {
            FormDriver.ShowDialog(form, () =>
            {
                form.Find<Button>("btn_InitData").PerformClick();
                // These values replace the seeded 19200, 7, Odd, Two and XOnXOff in the controls.
                Assert.Equal("9600", form.Find<ComboBox>("cb_Bps").Text);
                Assert.Equal("8", form.Find<ComboBox>("cb_DataBits").Text);
                Assert.Equal("None", form.Find<ComboBox>("cb_Parity").Text);
                Assert.Equal("One", form.Find<ComboBox>("cb_StopBits").Text);
                Assert.Equal("None", form.Find<ComboBox>("cb_Handshake").Text);
            });
        }
    }
}
