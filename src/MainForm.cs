/*
 * Runs a serial weather receiver on the UI thread. On load it reads the ini settings, or recreates
 * them, and then StartReceive opens the port from Properties.Settings and starts two WinForms
 * timers. tm_Read drains the port through ParseData, which fills the MeasurementData it shares
 * with this form, and each result of 1 stamps a time and refreshes the two grid rows. tm_Cycle
 * hands that same MeasurementData to CSVFileData and raises ResetFlg. Problems are reported as
 * LogData message codes in tb_Log, and a lost connection stops both timers and closes the port.
 */
using System;
using System.Collections;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;

namespace GalneZo
{
    /// <summary>
    /// メイン画面。受信した計測値と有効範囲からの差を表示し、出力周期ごとにCSVファイルへ書き込む。
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// 受信データバッファ（ParseDataが1フレームを解析したときに空にする）
        /// </summary>
        public static string push_str;

        /// <summary>
        /// Relative path, so the ini file is found through the current directory; the form tests
        /// rely on this by switching to a temporary folder.
        /// </summary>
        private const string IniPath = "./DordeRel-1500.ini";
        private IniFile ini = new IniFile(IniPath);
        private LogData log = new LogData();
        private MeasurementData mdata = new MeasurementData();
        /// <summary>
        /// Assigned in the constructor because a field initializer cannot use mdata. Both objects
        /// must share one MeasurementData so that parsed values reach ShowWeatherData and the CSV
        /// writer.
        /// </summary>
        private ParseData parse;
        private CSVFileData cfd = new CSVFileData();
        private SerialPort port = new SerialPort();

        public MainForm()
        {
            parse = new ParseData(mdata);
            InitializeComponent();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // 初回起動で設定ファイルがないとき、または設定を読めないときは初期値のファイルを作る
            bool read = File.Exists(IniPath);
            // A FormatException while reading an existing file is handled the same way as a
            // missing file.
            try
            {
                if (read)
                {
                    ini.IniFileRead();
                }
            }
            catch (FormatException)
            {
                read = false;
            }
            if (!read)
            {
                log.LogWordCheck(11, 0, tb_Log);
                // Writes the default values (argument true) and reads them back, so Settings
                // matches the new file; after a first start the file holds COM=未設定.
                ini.IniFileWrite(true);
                ini.IniFileRead();
            }

            // 1行目は計測値、2行目は有効範囲からの差
            dgv_Data.Rows.Add(2);
            // Column 0 of the second row is only a label. ShowWeatherData fills that row from
            // column 1 onward, so this cell keeps its text.
            dgv_Data.Rows[1].Cells[0].Value = "有効範囲との差";
            log.LogWordCheck(0, 0, tb_Log);

            // Receiving starts automatically only when AutoState converts to true; otherwise it
            // waits for the Start button.
            if (Convert.ToBoolean(Properties.Settings.Default.AutoState))
            {
                StartReceive();
            }
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (port.IsOpen)
            {
                port.Close();
            }
        }

        private void btn_Start_Click(object sender, EventArgs e)
        {
            StartReceive();
        }

        private void btn_Stop_Click(object sender, EventArgs e)
        {
            StopReceive();
        }

        private void btn_Property_Click(object sender, EventArgs e)
        {
            // 保存した設定は次の受信開始から有効になる
            using (PropertyForm property = new PropertyForm())
            {
                property.ShowDialog(this);
            }
        }

        private void btn_LogSave_Click(object sender, EventArgs e)
        {
            // LogSave returns 0 on success, and any other value is reported with message 14.
            if (log.LogSave(SaveDialog, tb_Log) != 0)
            {
                log.LogWordCheck(14, 0, tb_Log);
            }
        }

        /// <summary>
        /// 設定のCOMポートを開き、受信と出力周期のタイマーを始める。
        /// </summary>
        private void StartReceive()
        {
            string com = Properties.Settings.Default.com;
            // An empty value or either placeholder text means no port has been chosen, so nothing
            // is opened and the timers stay stopped.
            if (com == "" || com == "未設定" || com == "not yet")
            {
                log.LogWordCheck(4, 0, tb_Log);
                return;
            }

            // Any exception while applying the settings or opening the port is reported as one
            // message and returns before the timers start. This covers a non-numeric baud rate, an
            // unknown enum name, and a missing or busy port.
            try
            {
                port.PortName = com;
                port.BaudRate = int.Parse(Properties.Settings.Default.bps);
                port.DataBits = int.Parse(Properties.Settings.Default.databits);
                port.Parity = (Parity)Enum.Parse(typeof(Parity), Properties.Settings.Default.parity);
                port.StopBits = (StopBits)Enum.Parse(typeof(StopBits), Properties.Settings.Default.stopbits);
                port.Handshake = (Handshake)Enum.Parse(typeof(Handshake), Properties.Settings.Default.handshake);
                port.Open();
            }
            catch (Exception)
            {
                log.LogWordCheck(3, 0, tb_Log);
                return;
            }

            log.LogWordCheck(1, 0, tb_Log);
            btn_Start.Enabled = false;
            btn_Stop.Enabled = true;
            // The interval is in milliseconds; for example, the default 60000 gives one CSV row
            // per minute. It is set before Start so that the first tick uses it.
            tm_Cycle.Interval = int.Parse(Properties.Settings.Default.Cycle);
            tm_Read.Start();
            tm_Cycle.Start();
        }

        private void StopReceive()
        {
            tm_Read.Stop();
            tm_Cycle.Stop();
            port.Close();
            btn_Start.Enabled = true;
            btn_Stop.Enabled = false;
            log.LogWordCheck(2, 0, tb_Log);
        }

        /// <summary>
        /// 届いているデータを読む。MonoのSerialPortはDataReceivedを起こさないため、タイマーで読む。
        /// </summary>
        private void tm_Read_Tick(object sender, EventArgs e)
        {
            try
            {
                // Loops while bytes remain, so several queued frames are handled in one tick.
                // IsOpen is checked again because StopReceive can close the port inside this loop,
                // which ends it.
                while (port.IsOpen && port.BytesToRead > 0)
                {
                    // A result of 1 means a frame was parsed, and negative values are error codes.
                    // Zero or any other positive value leaves the display unchanged.
                    int ret = parse.ParseWeatherData(port);
                    if (ret == 1)
                    {
                        mdata.time = DateTime.Now;
                        ShowWeatherData();
                        if (Convert.ToBoolean(Properties.Settings.Default.Debug))
                        {
                            // Prints the first dlen bytes of the raw frame as hyphen-separated hex
                            // pairs.
                            log.DegbugString(BitConverter.ToString(parse.debugbyte, 0, parse.dlen), tb_Log);
                        }
                    }
                    else if (ret == -1)
                    {
                        log.LogWordCheck(7, 0, tb_Log);
                    }
                    else if (ret == -28)
                    {
                        log.LogWordCheck(29, 0, tb_Log);
                    }
                    else if (ret == -8 || ret == -6 || ret == -22)
                    {
                        // 通信が切れたときは受信を止める
                        StopReceive();
                        log.LogWordCheck(13, 0, tb_Log);
                    }
                    else if (ret < 0)
                    {
                        // Every other negative code shares one generic message. This branch must
                        // stay last because the codes handled above are also negative.
                        log.LogWordCheck(28, 0, tb_Log);
                    }
                }
            }
            catch (Exception ex) when (ex is IOException || ex is InvalidOperationException)
            {
                // センサーが抜かれてポートが壊れたときも、-8・-6・-22と同じく受信を止める
                StopReceive();
                log.LogWordCheck(13, 0, tb_Log);
            }
        }

        /// <summary>
        /// 出力周期ごとにCSVファイルへ書き込み、雨量・平均風速・最大瞬間風速の集計を始め直す。
        /// </summary>
        private void tm_Cycle_Tick(object sender, EventArgs e)
        {
            // まだ1件も受信していない
            if (mdata.time == DateTime.MinValue)
            {
                return;
            }

            if (Convert.ToBoolean(Properties.Settings.Default.CSVCheck))
            {
                // Eleven column lists, one per CSV field, filled by CSV_GetWeatherData.
                // WriteCSVFile returns -10 when it is given only ten.
                ArrayList[] list = new ArrayList[11];
                for (int i = 0; i < list.Length; i++)
                {
                    list[i] = new ArrayList();
                }
                mdata.CSV_GetWeatherData(list, dgv_Data, dgv_Data);
                // The name changes with the local date, so each day starts a new file that gets
                // its own header.
                string csvname = "GalneZo_" + DateTime.Now.ToString("yyyyMMdd") + ".csv";
                if (cfd.WriteCSVFile(list, Properties.Settings.Default.CSVFileArea, csvname) != 0)
                {
                    log.LogWordCheck(8, 0, tb_Log);
                }
            }
            // Raised even when CSV output is off, so the per-cycle totals restart on every tick
            // either way.
            Properties.Settings.Default.ResetFlg = true;
        }

        /// <summary>
        /// 計測値を1行目に、有効範囲からの差（風向の列は方位）を2行目に表示する。
        /// </summary>
        private void ShowWeatherData()
        {
            ArrayList[] list = new ArrayList[] { new ArrayList(), new ArrayList() };
            // On a nonzero result both rows keep the previous frame's values.
            if (mdata.GUI_GetWeatherData(list) != 0)
            {
                return;
            }
            for (int i = 0; i < list[0].Count; i++)
            {
                dgv_Data.Rows[0].Cells[i].Value = list[0][i];
            }
            for (int i = 0; i < list[1].Count; i++)
            {
                // Shifted by one past the label column. For example, list[1][4] lands in column 5,
                // the direction column, which shows a compass name.
                dgv_Data.Rows[1].Cells[i + 1].Value = list[1][i];
            }
            dgv_Data.AutoResizeColumns();
        }
    }
}
