/*
 * Runs MainForm end to end, feeding its serial port through a PseudoTerminal. One test covers a
 * first start with no ini file, which writes the defaults and shows a warning box, then a received
 * frame in the grid and a CSV file after one cycle. The other closes the terminal while receiving
 * and expects the form to stop receiving and log the disconnect. Each test runs in a temporary
 * current directory so that the relative ini path lands there.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;
using GalneZo.Properties;

namespace GalneZo.Tests
{
    public class MainFormTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "galnezo-main-" + Guid.NewGuid().ToString("N"));
        readonly string cwd = Environment.CurrentDirectory;

        public MainFormTests()
        {
            Directory.CreateDirectory(dir);
            // MainForm opens its ini file relative to the current directory, so each run starts
            // with no settings file.
            Environment.CurrentDirectory = dir;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = cwd;
            Directory.Delete(dir, true);
        }

        [Fact]
        public void FirstStartThenReceiveShowAndWriteCsv()
        {
            string csv = Path.Combine(dir, "GalneZo_" + DateTime.Now.ToString("yyyyMMdd") + ".csv");
            using (PseudoTerminal pty = new PseudoTerminal())
            using (MainForm form = new MainForm())
            {
                var warnings = FormDriver.ShowDialog(form, () =>
                {
                    Assert.Contains("COM=未設定", File.ReadAllText(Path.Combine(dir, "DordeRel-1500.ini")));
                    Assert.Contains("アプリケーションが起動しました。", form.Find<RichTextBox>("tb_Log").Text);

                    Settings.Default.com = pty.SlavePath;
                    // A 300 ms cycle makes the CSV file appear quickly, and the done check waits
                    // for it before closing the form.
                    Settings.Default.Cycle = "300";
                    Settings.Default.CSVFileArea = dir;
                    form.Find<Button>("btn_Start").PerformClick();
                    pty.Write(PseudoTerminal.Frame(false, temp: 21.5, hum: 48));
                }, () => File.Exists(csv));

                // The only message box is the first-start warning that the previous settings could
                // not be read.
                Assert.Equal(new[] { "前回の設定を読み込めませんでした。デフォルトの設定で起動します。" }, warnings);
                DataGridView grid = form.Find<DataGridView>("dgv_Data");
                Assert.Equal(21.5f, grid.Rows[0].Cells[1].Value);
                // Humidity is stored as a byte, so the cell equals only (byte)48.
                Assert.Equal((byte)48, grid.Rows[0].Cells[2].Value);
                // The second row's direction cell holds the compass name for the frame's wind
                // direction.
                Assert.Equal("東", grid.Rows[1].Cells[5].Value);
                string[] lines = File.ReadAllLines(csv);
                Assert.Equal(2, lines.Length);
                Assert.Contains(",21.5,48,", lines[1]);
            }
        }

        [Fact]
        public void UnpluggedSensorStopsReceivingAndKeepsRunning()
        {
            // Not in a using block, because the action disposes it while the form is receiving.
            PseudoTerminal pty = new PseudoTerminal();
            using (MainForm form = new MainForm())
            {
                Button start = form.Find<Button>("btn_Start");
                FormDriver.ShowDialog(form, () =>
                {
                    Settings.Default.com = pty.SlavePath;
                    start.PerformClick();
                    Assert.False(start.Enabled);
                    // Closing the terminal sends tm_Read into the disconnect path, which enables
                    // Start again; the done check waits for that.
                    pty.Dispose();
                }, () => start.Enabled);

                Assert.EndsWith("DordeRel-15xxとの通信が切断されました。接続を確認後、アプリケーションを再起動して下さい。",
                    form.Find<RichTextBox>("tb_Log").Text.TrimEnd());
                Assert.False(form.Find<Button>("btn_Stop").Enabled);
            }
        }
    }
}
