/*
 * Edits the serial link, sensor model, CSV output and per-quantity valid ranges kept in
 * Properties.Settings.Default. Property_Load copies the stored strings into the controls.
 * btn_PropertySave_Click runs DataRangeCheck and, only when it passes, copies the controls back,
 * derives Cycle and CSVCheck, writes the INI file and closes with DialogResult.OK. The
 * sensor-model combo drives sensuid, which picks both the row of warning text and the light and
 * pressure limits. mode picks the language table, and the KeyPress handlers filter what can be
 * typed into each box before validation sees it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.IO.Ports;

namespace GalneZo
{
    public partial class PropertyForm : Form
    {
        /// <summary>
        /// Language index read once in the constructor and used for both m_list and the dialog
        /// titles in MessageWordCheck. Only 0 and 1 have a table, so any other stored WordID makes
        /// the first warning throw instead of showing.
        /// </summary>
        private readonly int mode;
        /// <summary>
        /// Row of the message tables and index into Constants.LIGHTMIN, LIGHTMAX, PASCALMIN and
        /// PASCALMAX. Only cb_selecttype_SelectedIndexChanged sets it: 0 for DordeRel-150x and
        /// DordeRel-151x, 1 for DordeRel-152x. Until that handler runs it stays 0.
        /// </summary>
        private int sensuid = 0;
        /// <summary>
        /// Used only once, at the end of a save that passed validation; Load reads nothing from it
        /// and takes every value from Properties.Settings.Default.
        /// </summary>
        private IniFile ini = new IniFile("./DordeRel-1500.ini");

        /// <summary>
        /// Indexed by mode and filled in the constructor, Japanese first and English second. Each
        /// table is [sensuid, wordid] with 2 rows of 25 texts. Ids 0 to 23 come in threes (out of
        /// range, lower above upper, lower equals upper) for temperature, humidity, wind, gust,
        /// rainfall, UVI, light and pressure in that order. Id 24 is the generic bad-format text.
        /// </summary>
        private List<string[,]> m_list = new List<string[,]>();
        /// <summary>
        /// 警告文（日本語版）の格納
        /// </summary>
        private readonly string[,] msg_ja = {
            {
                "温度を正しく入力してください。(入力可能範囲は-20.0～60.0です)",
                "温度を正しく入力してください。\r\n(上限値は下限値より大きい値を設定してください)",
                "温度を正しく入力してください。\r\n(下限値・上限値は同じ値を設定する事は出来ません。",
                "湿度を正しく入力してください。(入力可能範囲は1～99です)",
                "湿度を正しく入力してください。\r\n(上限値は下限値より大きい値を設定してください)",
                "湿度を正しく入力してください。\r\n(下限値・上限値は同じ値を設定する事は出来ません。",
                "風速を正しく入力してください。(入力可能範囲は0.0～50.0です)",
                "風速を正しく入力してください。\r\n(上限値は下限値より大きい値を設定してください)",
                "風速を正しく入力してください。\r\n(下限値・上限値は同じ値を設定する事は出来ません。",
                "最大瞬間風速を正しく入力してください。(入力可能範囲は0.0～50.0です)",
                "最大瞬間風速を正しく入力してください。\r\n(上限値は下限値より大きい値を設定してください)",
                "最大瞬間風速を正しく入力してください。\r\n(下限値・上限値は同じ値を設定する事は出来ません。)",
                "雨量を正しく入力してください。(入力可能範囲は0.0～1000.0です)",
                "雨量を正しく入力してください。\r\n(上限値は下限値より大きい値を設定してください)",
                "雨量を正しく入力してください。\r\n(下限値・上限値は同じ値を設定する事は出来ません。)",
                "紫外線量を正しく入力してください。(入力可能範囲は0～20000です)",
                "紫外線量を正しく入力してください。\r\n(上限値は下限値より大きい値を設定してください)",
                "紫外線量を正しく入力してください。\r\n(下限値・上限値は同じ値を設定する事は出来ません。)",
                "照度を正しく入力してください。(入力可能範囲は0.0～400000.0です)",
                "照度を正しく入力してください。\r\n(上限値は下限値より大きい値を設定してください)",
                "照度を正しく入力してください。\r\n(下限値・上限値は同じ値を設定する事は出来ません。)",
                "気圧を正しく入力してください。(入力可能範囲は700～1100です)",
                "気圧を正しく入力してください。\r\n(上限値は下限値より大きい値を設定してください)",
                "気圧を正しく入力してください。\r\n(下限値・上限値は同じ値を設定する事は出来ません。)",
                "正しく入力をして下さい。"
            },
            {
                "温度を正しく入力してください。(入力可能範囲は-20.0～60.0です)",
                "温度を正しく入力してください。\r\n(上限値は下限値より大きい値を設定してください)",
                "温度を正しく入力してください。\r\n(下限値・上限値は同じ値を設定する事は出来ません。",
                "湿度を正しく入力してください。(入力可能範囲は1～99です)",
                "湿度を正しく入力してください。\r\n(上限値は下限値より大きい値を設定してください)",
                "湿度を正しく入力してください。\r\n(下限値・上限値は同じ値を設定する事は出来ません。",
                "風速を正しく入力してください。(入力可能範囲は0.0～50.0です)",
                "風速を正しく入力してください。\r\n(上限値は下限値より大きい値を設定してください)",
                "風速を正しく入力してください。\r\n(下限値・上限値は同じ値を設定する事は出来ません。",
                "最大瞬間風速を正しく入力してください。(入力可能範囲は0.0～50.0です)",
                "最大瞬間風速を正しく入力してください。\r\n(上限値は下限値より大きい値を設定してください)",
                "最大瞬間風速を正しく入力してください。\r\n(下限値・上限値は同じ値を設定する事は出来ません。)",
                "雨量を正しく入力してください。(入力可能範囲は0.0～1000.0です)",
                "雨量を正しく入力してください。\r\n(上限値は下限値より大きい値を設定してください)",
                "雨量を正しく入力してください。\r\n(下限値・上限値は同じ値を設定する事は出来ません。)",
                "紫外線量を正しく入力してください。(入力可能範囲は0～20000です)",
                "紫外線量を正しく入力してください。\r\n(上限値は下限値より大きい値を設定してください)",
                "紫外線量を正しく入力してください。\r\n(下限値・上限値は同じ値を設定する事は出来ません。)",
                "照度を正しく入力してください。(入力可能範囲は0.0～120000.0です)",
                "照度を正しく入力してください。\r\n(上限値は下限値より大きい値を設定してください)",
                "照度を正しく入力してください。\r\n(下限値・上限値は同じ値を設定する事は出来ません。)",
                "気圧を正しく入力してください。(入力可能範囲は300～1200です)",
                "気圧を正しく入力してください。\r\n(上限値は下限値より大きい値を設定してください)",
                "気圧を正しく入力してください。\r\n(下限値・上限値は同じ値を設定する事は出来ません。)",
                "正しく入力をして下さい。"
            }
        };
        /// <summary>
        /// 警告文（English版）の格納
        /// </summary>
        private readonly string[,] msg_en = {
            {
                "Please input temperature correctly.\r\n(Input range is allowed -20.0 ～ 60.0)  ",
                "Please input temperature correctly.\r\n(upper limit should set up a larger value than a lower limit)",
                "Please input temperature correctly.\r\n(A lower limit and the upper limit cannot set up the same value.)",
                "Please input humidity correctly.\r\n(Input range is allowed 1 ～ 99)  ",
                "Please input humidity correctly.\r\n(upper limit should set up a larger value than a lower limit)",
                "Please input humidity correctly.\r\n(A lower limit and the upper limit cannot set up the same value.)",
                "Please input wind speed correctly.\r\n(Input range is allowed 0.0 ～ 50.0)  ",
                "Please input wind speed correctly.\r\n(upper limit should set up a larger value than a lower limit)",
                "Please input wind speed correctly.\r\n(A lower limit and the upper limit cannot set up the same value.)",
                "Please input gust speed correctly.\r\n(Input range is allowed 0.0 ～ 50.0)  ",
                "Please input gust speed correctly.\r\n(upper limit should set up a larger value than a lower limit)",
                "Please input gust speed correctly.\r\n(A lower limit and the upper limit cannot set up the same value.)",
                "Please input rainfall correctly.\r\n(Input range is allowed 0.0 ～ 1000.0)  ",
                "Please input rainfall correctly.\r\n(upper limit should set up a larger value than a lower limit)",
                "Please input rainfall correctly.\r\n(A lower limit and the upper limit cannot set up the same value.)",
                "Please input UVI correctly.\r\n(Input range is allowed 0 ～ 20000)  ",
                "Please input UVI correctly.\r\n(upper limit should set up a larger value than a lower limit)",
                "Please input UVI correctly.\r\n(A lower limit and the upper limit cannot set up the same value.)",
                "Please input LIGHT correctly.\r\n(Input range is allowed 0.0 ～ 400000.0)  ",
                "Please input LIGHT correctly.\r\n(upper limit should set up a larger value than a lower limit)",
                "Please input LIGHT correctly.\r\n(A lower limit and the upper limit cannot set up the same value.)",
                "Please input pascal correctly.\r\n(Input range is allowed 700 ～ 1100)  ",
                "Please input pascal correctly.\r\n(upper limit should set up a larger value than a lower limit)",
                "Please input pascal correctly.\r\n(A lower limit and the upper limit cannot set up the same value.)",
                "Please input correctly."
            },
            {
                "Please input temperature correctly.\r\n(Input range is allowed -20.0 ～ 60.0)  ",
                "Please input temperature correctly.\r\n(upper limit should set up a larger value than a lower limit)",
                "Please input temperature correctly.\r\n(A lower limit and the upper limit cannot set up the same value.)",
                "Please input humidity correctly.\r\n(Input range is allowed 1 ～ 99)  ",
                "Please input humidity correctly.\r\n(upper limit should set up a larger value than a lower limit)",
                "Please input humidity correctly.\r\n(A lower limit and the upper limit cannot set up the same value.)",
                "Please input wind speed correctly.\r\n(Input range is allowed 0.0 ～ 50.0)  ",
                "Please input wind speed correctly.\r\n(upper limit should set up a larger value than a lower limit)",
                "Please input wind speed correctly.\r\n(A lower limit and the upper limit cannot set up the same value.)",
                "Please input gust speed correctly.\r\n(Input range is allowed 0.0 ～ 50.0)  ",
                "Please input gust speed correctly.\r\n(upper limit should set up a larger value than a lower limit)",
                "Please input gust speed correctly.\r\n(A lower limit and the upper limit cannot set up the same value.)",
                "Please input rainfall correctly.\r\n(Input range is allowed 0.0 ～ 1000.0)  ",
                "Please input rainfall correctly.\r\n(upper limit should set up a larger value than a lower limit)",
                "Please input rainfall correctly.\r\n(A lower limit and the upper limit cannot set up the same value.)",
                "Please input UVI correctly.\r\n(Input range is allowed 0 ～ 20000)  ",
                "Please input UVI correctly.\r\n(upper limit should set up a larger value than a lower limit)",
                "Please input UVI correctly.\r\n(A lower limit and the upper limit cannot set up the same value.)",
                "Please input LIGHT correctly.\r\n(Input range is allowed 0.0 ～ 120000.0)  ",
                "Please input LIGHT correctly.\r\n(upper limit should set up a larger value than a lower limit)",
                "Please input LIGHT correctly.\r\n(A lower limit and the upper limit cannot set up the same value.)",
                "Please input pascal correctly.\r\n(Input range is allowed 300 ～ 1200)  ",
                "Please input pascal correctly.\r\n(upper limit should set up a larger value than a lower limit)",
                "Please input pascal correctly.\r\n(A lower limit and the upper limit cannot set up the same value.)",
                "Please input correctly."
            }
        };

        /// <summary>
        /// PropertyFormのコンストラクタです．
        /// </summary>
        public PropertyForm()
        {
            // Read before the tables are added, but it is only used later, when a warning is
            // shown.
            this.mode = GalneZo.Properties.Settings.Default.WordID;
            // The order of these two Adds fixes the language index: 0 selects msg_ja and 1 selects
            // msg_en.
            m_list.Add(msg_ja);
            m_list.Add(msg_en);

            // Builds the controls and wires Load, FormClosing and all the click, key and selection
            // handlers. The resource-based item lists for every combo exist only after this call.
            InitializeComponent();
        }
        
        /// <summary>
        /// プロパティフォームを開いた時の処理(通信設定・CSVファイルエリア・有効取得データ範囲)
        /// </summary>
        /// <param name="sender">親フォーム</param>
        /// <param name="e">プロパティフォームのロード</param>
        private void Property_Load(object sender, EventArgs e)
        {
            // Ports are listed fresh on each open, so the list follows the machine. Array.Sort
            // compares strings, not numbers, so for example "COM10" sorts before "COM2".
            string[] myPort = SerialPort.GetPortNames();
            Array.Sort(myPort);
            cb_ComPort.Items.Clear();
            for (int i = 0; i < myPort.Length; i++)
            {
                cb_ComPort.Items.Add(myPort[i]);
            }
            // These combos are DropDownList, so a stored value is shown only if it matches an
            // item. A saved port that GetPortNames no longer reports ends up with no matching
            // selection.
            cb_ComPort.Text = GalneZo.Properties.Settings.Default.com;
            cb_Bps.Text = GalneZo.Properties.Settings.Default.bps;
            cb_DataBits.Text = GalneZo.Properties.Settings.Default.databits;
            cb_Parity.Text = GalneZo.Properties.Settings.Default.parity;
            cb_StopBits.Text = GalneZo.Properties.Settings.Default.stopbits;
            cb_Handshake.Text = GalneZo.Properties.Settings.Default.handshake;
            // Setting cb_selecttype.Text to a name that matches an item changes the selection,
            // which runs cb_selecttype_SelectedIndexChanged and sets sensuid and the limit labels.
            // Any mtype outside the three cases throws out of Load.
            switch (GalneZo.Properties.Settings.Default.mtype)
            {
                case (int)Sentype.t150:
                    cb_selecttype.Text = "DordeRel-150x"; break;
                case (int)Sentype.t151:
                    cb_selecttype.Text = "DordeRel-151x"; break;
                case (int)Sentype.t152:
                    cb_selecttype.Text = "DordeRel-152x"; break;
                default:
                    throw new Exception();
            }
            // tb_AreaSelect is read-only, so after this the path changes only through
            // btn_ChangeArea_Click or btn_PathDefault_Click.
            tb_AreaSelect.Text = GalneZo.Properties.Settings.Default.CSVFileArea;

            // With this off, the folder dialog can choose only folders that already exist.
            SelectDialog.ShowNewFolderButton = false;

            // The setting is stored as text like "True" or "False". Convert.ToBoolean throws
            // FormatException for any other text, which would abort Load.
            cb_MakeCSV.Checked = Convert.ToBoolean(GalneZo.Properties.Settings.Default.CSVCheck.ToString());
            // The stored flags received, rb_second and rb_minute map to rb_Receive, rb_Minute and
            // rb_Hour in that order. Checking one radio button unchecks its siblings. If all three
            // stored values are "False", the designer's checked rb_Hour is cleared by the last
            // line and none stays checked.
            rb_Receive.Checked = Convert.ToBoolean(GalneZo.Properties.Settings.Default.received);
            rb_Minute.Checked = Convert.ToBoolean(GalneZo.Properties.Settings.Default.rb_second);
            rb_Hour.Checked = Convert.ToBoolean(GalneZo.Properties.Settings.Default.rb_minute);

            // Values are shown as stored, with no parsing. A bad stored value only surfaces as a
            // warning when Save is pressed.
            tb_MaxTemperature.Text = GalneZo.Properties.Settings.Default.tmp_max;
            tb_MiniTemperature.Text = GalneZo.Properties.Settings.Default.tmp_min;
            tb_MaxHumidity.Text = GalneZo.Properties.Settings.Default.hum_max;
            tb_MiniHumidity.Text = GalneZo.Properties.Settings.Default.hum_min;
            tb_MaxWindSpeed.Text = GalneZo.Properties.Settings.Default.windspeed_max;
            tb_MiniWindSpeed.Text = GalneZo.Properties.Settings.Default.windspeed_min;
            tb_MaxGust.Text = GalneZo.Properties.Settings.Default.gustspeed_max;
            tb_MiniGust.Text = GalneZo.Properties.Settings.Default.gustspeed_min;
            tb_MaxRainfall.Text = GalneZo.Properties.Settings.Default.rainfall_max;
            tb_MiniRainfall.Text = GalneZo.Properties.Settings.Default.rainfall_min;
            tb_MaxUVI.Text = GalneZo.Properties.Settings.Default.uvi_max;
            tb_MiniUVI.Text = GalneZo.Properties.Settings.Default.uvi_min;
            tb_MaxLight.Text = GalneZo.Properties.Settings.Default.light_max;
            tb_MiniLight.Text = GalneZo.Properties.Settings.Default.light_min;
            tb_MaxPascal.Text = GalneZo.Properties.Settings.Default.pascal_max;
            tb_MiniPascal.Text = GalneZo.Properties.Settings.Default.pascal_min;

            // These fixed positions override the layout from resources for the rainfall, wind
            // speed and gust boxes. The Max box goes at x 206 and the Mini box at x 124, on rows
            // 108, 144 and 179.
            tb_MaxRainfall.Location = new Point(206, 108);
            tb_MiniRainfall.Location = new Point(124, 108);
            tb_MaxWindSpeed.Location = new Point(206, 144);
            tb_MiniWindSpeed.Location = new Point(124, 144);
            tb_MaxGust.Location = new Point(206, 179);
            tb_MiniGust.Location = new Point(124, 179);
            // Repeats cb_MakeCSV_CheckedChanged because the assignment above raises CheckedChanged
            // only when the value changes. When the stored value equals the designer default of
            // checked, that handler never runs.
            if (cb_MakeCSV.Checked)
            {
                tb_AreaSelect.Enabled = true;
                btn_ChangeArea.Enabled = true;
                btn_PathDefault.Enabled = true;
            }
            else
            {
                tb_AreaSelect.Enabled = false;
                btn_ChangeArea.Enabled = false;
                btn_PathDefault.Enabled = false;
            }
        }
        //保存ボタンがクリックされた時の処理
        private void btn_PropertySave_Click(object sender, EventArgs e)
        {
            // Validation runs before anything is written, so a failed check leaves every setting
            // untouched and the form stays open.
            if (!DataRangeCheck()) { return; }      // 有効データ取得範囲のチェック
            //以下，プロパティフォームの値を更新する
            if (cb_ComPort.Text != "")
            {
                // An empty combo text, for example when no port is present or the stored one was
                // not matched, keeps the previous port instead of saving an empty one.
                GalneZo.Properties.Settings.Default.com = cb_ComPort.Text;
            }         // COMポート
            // Unlike the port, these are copied even when empty.
            GalneZo.Properties.Settings.Default.bps = cb_Bps.Text;               // 通信速度
            GalneZo.Properties.Settings.Default.parity = cb_Parity.Text;         // パリティビット
            GalneZo.Properties.Settings.Default.databits = cb_DataBits.Text;    // データビット
            GalneZo.Properties.Settings.Default.stopbits = cb_StopBits.Text;   // ストップビット
            GalneZo.Properties.Settings.Default.handshake = cb_Handshake.Text;   // FLOW制御
            // The mapping goes by position in the item list: index 0, 1, 2 become t150, t151,
            // t152. With nothing selected the index is -1 and the throw skips the INI write and
            // Close. The values assigned above are already in Settings.Default by then.
            switch (cb_selecttype.SelectedIndex)
            {
                case 0:
                    GalneZo.Properties.Settings.Default.mtype = (int)Sentype.t150;
                    break;
                case 1:
                    GalneZo.Properties.Settings.Default.mtype = (int)Sentype.t151;
                    break;
                case 2:
                    GalneZo.Properties.Settings.Default.mtype = (int)Sentype.t152;
                    break;
                default:
                    throw new Exception();
            }
            // Stored as "True"/"False" strings, the same form Load converts back with
            // Convert.ToBoolean.
            GalneZo.Properties.Settings.Default.received = rb_Receive.Checked.ToString();
            GalneZo.Properties.Settings.Default.rb_second = rb_Minute.Checked.ToString();
            GalneZo.Properties.Settings.Default.rb_minute = rb_Hour.Checked.ToString();

            GalneZo.Properties.Settings.Default.CSVFileArea = tb_AreaSelect.Text;

            GalneZo.Properties.Settings.Default.tmp_max = tb_MaxTemperature.Text;
            GalneZo.Properties.Settings.Default.tmp_min = tb_MiniTemperature.Text;
            GalneZo.Properties.Settings.Default.hum_max = tb_MaxHumidity.Text;
            GalneZo.Properties.Settings.Default.hum_min = tb_MiniHumidity.Text;
            GalneZo.Properties.Settings.Default.windspeed_max = tb_MaxWindSpeed.Text;
            GalneZo.Properties.Settings.Default.windspeed_min = tb_MiniWindSpeed.Text;
            GalneZo.Properties.Settings.Default.gustspeed_max = tb_MaxGust.Text;
            GalneZo.Properties.Settings.Default.gustspeed_min = tb_MiniGust.Text;
            GalneZo.Properties.Settings.Default.rainfall_max = tb_MaxRainfall.Text;
            GalneZo.Properties.Settings.Default.rainfall_min = tb_MiniRainfall.Text;

            GalneZo.Properties.Settings.Default.uvi_max = tb_MaxUVI.Text;
            GalneZo.Properties.Settings.Default.uvi_min = tb_MiniUVI.Text;
            GalneZo.Properties.Settings.Default.light_max = tb_MaxLight.Text;
            GalneZo.Properties.Settings.Default.light_min = tb_MiniLight.Text;
            GalneZo.Properties.Settings.Default.pascal_max = tb_MaxPascal.Text;
            GalneZo.Properties.Settings.Default.pascal_min = tb_MiniPascal.Text;

            //DataCycle
            if (Convert.ToBoolean(GalneZo.Properties.Settings.Default.received))
            {
                // Cycle is derived from the strings just written, so the radio state decides it.
                // For example, rb_Minute checked gives received "False" and rb_second "True", so
                // Cycle becomes "60000". When neither of the first two flags is true, including
                // when no radio is checked, Cycle falls to "3600000".
                GalneZo.Properties.Settings.Default.Cycle = "16000";
            }
            else if (Convert.ToBoolean(GalneZo.Properties.Settings.Default.rb_second))
            {
                GalneZo.Properties.Settings.Default.Cycle = "60000";
            }
            else
            {
                GalneZo.Properties.Settings.Default.Cycle = "3600000";
            }
            //CSV出力チェックボックスチェック
            if (cb_MakeCSV.Checked)
            {
                // Written as text so Load can read it back through Convert.ToBoolean.
                GalneZo.Properties.Settings.Default.CSVCheck = true.ToString();
            }
            else
            {
                GalneZo.Properties.Settings.Default.CSVCheck = false.ToString();
            }
            // 次回起動時にも残るよう、INIファイルへ書き込む
            ini.IniFileWrite(false);

            // Lets the caller tell a save from a cancel. btn_Cancel_Click only calls Close, so the
            // caller never sees OK on that path.
            DialogResult = DialogResult.OK;     // ボタンチェック
            Close();
        }

        /// <summary>
        /// 誤入力時に表示される警告文を出力します。
        /// </summary>
        /// <param name="mode">表示する文章の言語を指定します</param>
        /// <param name="wordid">警告文の種類を指定します</param>
        /// <param name="sensuid">DordeRel-のバージョンを指定します</param>
        private void MessageWordCheck(int mode, int wordid, int sensuid)
        {
            // Dialog titles share the language index with the message tables.
            string[] JorE = { "警告", "Warning" };
            // Picks the text by language, model row and message id. For example, mode 1, sensuid
            // 1, wordid 21 shows the English pressure range text giving 300 ～ 1200.
            MessageBox.Show(m_list[mode][sensuid, wordid], JorE[mode]);
        }
        /// <summary>
        /// 有効取得データ範囲の入力をチェックします。
        /// </summary>
        /// <returns>正しく入力された場合にはtrue,間違った場合はfalseを返します</returns>
        private bool DataRangeCheck()
        {
            // Checks run quantity by quantity, each as lower bound range, upper bound range, then
            // the pair. The first failure shows one message and returns false. A blank box skips
            // every check that involves it, so either bound may be left empty. Only
            // FormatException is caught here, so an OverflowException from a Parse call propagates
            // to the caller.
            try
            {
                //温度の下限値チェック
                if (tb_MiniTemperature.Text != "")
                {
                    // Bounds are inclusive: -20 and 60 pass, 60.1 fails with message 0. A lone "-"
                    // or "." cannot be parsed and ends in the catch below with message 24.
                    if ((-20 > float.Parse(tb_MiniTemperature.Text)) || (float.Parse(tb_MiniTemperature.Text) > 60))
                    {
                        MessageWordCheck(this.mode, 0, this.sensuid);
                        return false;
                    }
                }
                //温度の上限値チェック
                if (tb_MaxTemperature.Text != "")
                {
                    if ((-20 > float.Parse(tb_MaxTemperature.Text)) || (float.Parse(tb_MaxTemperature.Text) > 60))
                    {
                        MessageWordCheck(this.mode, 0, this.sensuid);
                        return false;
                    }
                }
                //温度の上限値と下限値の大小比較
                if (tb_MiniTemperature.Text != "" && tb_MaxTemperature.Text != "")
                {
                    // Only a strictly smaller lower bound passes. For example, min 10 and max 10
                    // fails the first test, then the second, and shows message 2.
                    if (float.Parse(tb_MiniTemperature.Text) > float.Parse(tb_MaxTemperature.Text))
                    {
                        MessageWordCheck(this.mode, 1, this.sensuid);
                        return false;
                    }
                    if (float.Parse(tb_MiniTemperature.Text) == float.Parse(tb_MaxTemperature.Text))
                    {
                        MessageWordCheck(this.mode, 2, this.sensuid);
                        return false;
                    }
                }
                //湿度の下限値チェック
                if (tb_MiniHumidity.Text != "")
                {
                    // Parsed as int, so a stored value such as "50.5" throws FormatException and
                    // shows the generic message. Valid range is 1 to 99 inclusive.
                    if ((1 > int.Parse(tb_MiniHumidity.Text)) || (int.Parse(tb_MiniHumidity.Text) > 99))
                    {
                        MessageWordCheck(this.mode, 3, this.sensuid);
                        return false;
                    }
                }
                //湿度の上限値チェック
                if (tb_MaxHumidity.Text != "")
                {
                    if ((1 > int.Parse(tb_MaxHumidity.Text)) || (int.Parse(tb_MaxHumidity.Text) > 99))
                    {
                        MessageWordCheck(this.mode, 3, this.sensuid);
                        return false;
                    }
                }
                // Same ordering rule as temperature, using messages 4 and 5.
                if (tb_MiniHumidity.Text != "" && tb_MaxHumidity.Text != "")
                {
                    if (int.Parse(tb_MiniHumidity.Text) > int.Parse(tb_MaxHumidity.Text))
                    {
                        MessageWordCheck(this.mode, 4, this.sensuid);
                        return false;
                    }
                    if (int.Parse(tb_MiniHumidity.Text) == int.Parse(tb_MaxHumidity.Text))
                    {
                        MessageWordCheck(this.mode, 5, this.sensuid);
                        return false;
                    }
                }
                //風速の下限値チェック
                if (tb_MiniWindSpeed.Text != "")
                {
                    // Wind speed accepts 0 to 50 inclusive. Its key filter never lets a minus sign
                    // be typed.
                    if ((0 > float.Parse(tb_MiniWindSpeed.Text)) || (float.Parse(tb_MiniWindSpeed.Text) > 50))
                    {
                        MessageWordCheck(this.mode, 6, this.sensuid);
                        return false;
                    }
                }
                //風速の上限値チェック
                if (tb_MaxWindSpeed.Text != "")
                {
                    if ((0 > float.Parse(tb_MaxWindSpeed.Text)) || (float.Parse(tb_MaxWindSpeed.Text) > 50))
                    {
                        MessageWordCheck(this.mode, 6, this.sensuid);
                        return false;
                    }
                }
                // Messages 7 and 8 cover a reversed pair and an equal pair.
                if (tb_MiniWindSpeed.Text != "" && tb_MaxWindSpeed.Text != "")
                {
                    if (float.Parse(tb_MiniWindSpeed.Text) > float.Parse(tb_MaxWindSpeed.Text))
                    {
                        MessageWordCheck(this.mode, 7, this.sensuid);
                        return false;
                    }
                    if (float.Parse(tb_MiniWindSpeed.Text) == float.Parse(tb_MaxWindSpeed.Text))
                    {
                        MessageWordCheck(this.mode, 8, this.sensuid);
                        return false;
                    }
                }
                //最大瞬間風速の下限値チェック
                if (tb_MiniGust.Text != "")
                {
                    // Gust uses the same 0 to 50 bounds as wind speed, but with messages 9 to 11.
                    if ((0 > float.Parse(tb_MiniGust.Text)) || (float.Parse(tb_MiniGust.Text) > 50))
                    {
                        MessageWordCheck(this.mode, 9, this.sensuid);
                        return false;
                    }
                }
                //最大瞬間風速の上限値チェック
                if (tb_MaxGust.Text != "")
                {
                    if ((0 > float.Parse(tb_MaxGust.Text)) || (float.Parse(tb_MaxGust.Text) > 50))
                    {
                        MessageWordCheck(this.mode, 9, this.sensuid);
                        return false;
                    }
                }
                // Messages 10 and 11 cover a reversed pair and an equal pair.
                if (tb_MiniGust.Text != "" && tb_MaxGust.Text != "")
                {
                    if (float.Parse(tb_MiniGust.Text) > float.Parse(tb_MaxGust.Text))
                    {
                        MessageWordCheck(this.mode, 10, this.sensuid);
                        return false;
                    }
                    if (float.Parse(tb_MiniGust.Text) == float.Parse(tb_MaxGust.Text))
                    {
                        MessageWordCheck(this.mode, 11, this.sensuid);
                        return false;
                    }
                }
                //雨量の下限値チェック
                if (tb_MiniRainfall.Text != "")
                {
                    // Rainfall accepts 0 to 1000 inclusive, with message 12 for out-of-range.
                    if ((0 > float.Parse(tb_MiniRainfall.Text)) || (float.Parse(tb_MiniRainfall.Text) > 1000))
                    {
                        MessageWordCheck(this.mode, 12, this.sensuid);
                        return false;
                    }
                }
                //雨量の上限値チェック
                if (tb_MaxRainfall.Text != "")
                {
                    if ((0 > float.Parse(tb_MaxRainfall.Text)) || (float.Parse(tb_MaxRainfall.Text) > 1000))
                    {
                        MessageWordCheck(this.mode, 12, this.sensuid);
                        return false;
                    }
                }
                // Messages 13 and 14 cover a reversed pair and an equal pair.
                if (tb_MiniRainfall.Text != "" && tb_MaxRainfall.Text != "")
                {
                    if (float.Parse(tb_MiniRainfall.Text) > float.Parse(tb_MaxRainfall.Text))
                    {
                        MessageWordCheck(this.mode, 13, this.sensuid);
                        return false;
                    }
                    if (float.Parse(tb_MiniRainfall.Text) == float.Parse(tb_MaxRainfall.Text))
                    {
                        MessageWordCheck(this.mode, 14, this.sensuid);
                        return false;
                    }
                }
                //紫外線の下限値チェック
                if (tb_MiniUVI.Text != "")
                {
                    // UVI is parsed as int, 0 to 20000 inclusive.
                    if ((0 > int.Parse(tb_MiniUVI.Text)) || (int.Parse(tb_MiniUVI.Text) > 20000))
                    {
                        MessageWordCheck(this.mode, 15, sensuid);
                        return false;
                    }
                }
                //紫外線の上限値チェック
                if (tb_MaxUVI.Text != "")
                {
                    if ((0 > int.Parse(tb_MaxUVI.Text)) || (int.Parse(tb_MaxUVI.Text) > 20000))
                    {
                        MessageWordCheck(this.mode, 15, sensuid);
                        return false;
                    }
                }
                // Messages 16 and 17 cover a reversed pair and an equal pair.
                if (tb_MiniUVI.Text != "" && tb_MaxUVI.Text != "")
                {
                    if (int.Parse(tb_MiniUVI.Text) > int.Parse(tb_MaxUVI.Text))
                    {
                        MessageWordCheck(this.mode, 16, sensuid);
                        return false;
                    }
                    if (int.Parse(tb_MiniUVI.Text) == int.Parse(tb_MaxUVI.Text))
                    {
                        MessageWordCheck(this.mode, 17, sensuid);
                        return false;
                    }
                }
                //照度の下限値チェック
                if (tb_MiniLight.Text != "")
                {
                    // Unlike the fixed limits above, the light limits come from Constants at index
                    // sensuid, so they follow the model chosen in cb_selecttype. The message is
                    // taken from the same row.
                    if ((Constants.LIGHTMIN[sensuid] > float.Parse(tb_MiniLight.Text)) || (float.Parse(tb_MiniLight.Text) > Constants.LIGHTMAX[sensuid]))
                    {
                        MessageWordCheck(this.mode, 18, this.sensuid);
                        return false;
                    }
                }
                //照度の上限値チェック
                if (tb_MaxLight.Text != "")
                {
                    if ((Constants.LIGHTMIN[sensuid] > float.Parse(tb_MaxLight.Text)) || (float.Parse(tb_MaxLight.Text) > Constants.LIGHTMAX[sensuid]))
                    {
                        MessageWordCheck(this.mode, 18, this.sensuid);
                        return false;
                    }
                }
                // Messages 19 and 20 cover a reversed pair and an equal pair.
                if (tb_MiniLight.Text != "" && tb_MaxLight.Text != "")
                {
                    if (float.Parse(tb_MiniLight.Text) > float.Parse(tb_MaxLight.Text))
                    {
                        MessageWordCheck(this.mode, 19, this.sensuid);
                        return false;
                    }
                    if (float.Parse(tb_MiniLight.Text) == float.Parse(tb_MaxLight.Text))
                    {
                        MessageWordCheck(this.mode, 20, this.sensuid);
                        return false;
                    }
                }
                //気圧の下限値チェック
                if (tb_MiniPascal.Text != "")
                {
                    // Pressure is range-checked as ulong against Constants at index sensuid. The
                    // pair comparison below reparses the same text as float.
                    if ((Constants.PASCALMIN[sensuid] > ulong.Parse(tb_MiniPascal.Text)) || (ulong.Parse(tb_MiniPascal.Text) > Constants.PASCALMAX[sensuid]))
                    {
                        MessageWordCheck(this.mode, 21, this.sensuid);
                        return false;
                    }
                }
                //気圧の上限値チェック
                if (tb_MaxPascal.Text != "")
                {
                    if ((Constants.PASCALMIN[sensuid] > ulong.Parse(tb_MaxPascal.Text)) || (ulong.Parse(tb_MaxPascal.Text) > Constants.PASCALMAX[sensuid]))
                    {
                        MessageWordCheck(this.mode, 21, this.sensuid);
                        return false;
                    }
                }
                // Messages 22 and 23 cover a reversed pair and an equal pair.
                if (tb_MiniPascal.Text != "" && tb_MaxPascal.Text != "")
                {
                    if (float.Parse(tb_MiniPascal.Text) > float.Parse(tb_MaxPascal.Text))
                    {
                        MessageWordCheck(this.mode, 22, this.sensuid);
                        return false;
                    }
                    if (float.Parse(tb_MiniPascal.Text) == float.Parse(tb_MaxPascal.Text))
                    {
                        MessageWordCheck(this.mode, 23, sensuid);
                        return false;
                    }
                }

                // Reached only when every non-empty box parsed and passed its checks.
                return true;
            }
            catch (System.FormatException)
            {
                // Any text that cannot be parsed ends here, whichever box it came from. The user
                // gets the generic message 24 without being told which field failed.
                Console.WriteLine("型名の書式が一致しません。");
                MessageWordCheck(this.mode, 24, sensuid);
                return false;
            }
        }

        //CSV編集「する」チェックボックスがチェックされたとき、パス編集ボタンの有効化
        private void cb_MakeCSV_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the folder path box and both path buttons usable only while CSV output is on.
            // The stored path itself is kept either way.
            if (cb_MakeCSV.Checked)
            {
                tb_AreaSelect.Enabled = true;
                btn_ChangeArea.Enabled = true;
                btn_PathDefault.Enabled = true;
            }
            else
            {
                tb_AreaSelect.Enabled = false;
                btn_ChangeArea.Enabled = false;
                btn_PathDefault.Enabled = false;
            }
        }
        private void cb_AutoGetData_CheckedChanged(object sender, EventArgs e)
        {
        }
        // デフォルト値に戻すボタンが押されたときの処理
        private void btn_InitData_Click(object sender, EventArgs e)
        {
            // Defaults are chosen by item position, and the items come from resources. Reordering
            // those lists changes what is restored. Port, model, CSV and range settings are left
            // as they are, and nothing is saved until Save is pressed.
            cb_Bps.SelectedItem = cb_Bps.Items[1];
            cb_DataBits.SelectedItem = cb_DataBits.Items[1];
            cb_Parity.SelectedItem = cb_Parity.Items[1];
            cb_StopBits.SelectedItem = cb_StopBits.Items[0];
            cb_Handshake.SelectedItem = cb_Handshake.Items[0];
        }

        /// <summary>
        /// Wired to FormClosing but empty, so closing is never cancelled here.
        /// </summary>
        private void PropertyForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// キャンセルボタンが押されたときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            // Settings are written only by the save handler, so every edit made in this form is
            // dropped and no validation runs.
            Close();
        }
        /// <summary>
        /// 実行ファイルのあるパスを表示させる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_PathDefault_Click(object sender, EventArgs e)
        {
            // Application.StartupPath is the folder of the running executable.
            tb_AreaSelect.Text = Application.StartupPath;
        }
        /// <summary>
        /// パス編集ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ChangeArea_Click(object sender, EventArgs e)
        {
            // A cancelled dialog leaves the current path in place.
            if (SelectDialog.ShowDialog() == DialogResult.OK)
            {
                tb_AreaSelect.Text = SelectDialog.SelectedPath;
            }
        }
        //数値入力のみ
        private void tb_MiniDirection_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsControl(e.KeyChar))
                e.Handled = false;
            else if (Char.IsDigit(e.KeyChar))
                e.Handled = false;
            else
                e.Handled = true;
        }
        private void tb_MaxDirection_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsControl(e.KeyChar))
                e.Handled = false;
            else if (Char.IsDigit(e.KeyChar))
                e.Handled = false;
            else
                e.Handled = true;
        }
        private void tb_MiniTemperature_KeyPress(object sender, KeyPressEventArgs e)
        {
            //数値($0-9$)制御
            TextBox objTxt = sender as TextBox;
            // Recomputes the length limit before the key is applied. With "5." in the box, the '.'
            // is at index 1, so MaxLength becomes 3 and only one more character fits. Otherwise
            // the limit is 5, as for "-12.5".
            if (objTxt.Text.IndexOf(".") == 1)
                objTxt.MaxLength = objTxt.TextLength + 1;
            else
                objTxt.MaxLength = 5;
            // Control characters stay allowed so Backspace works. '.' and '-' are each let in
            // once, but the '-' may land anywhere. For example, "5-" can be typed and then fails
            // parsing on save with message 24.
            if (Char.IsControl(e.KeyChar))
                e.Handled = false;
            else if (Char.IsDigit(e.KeyChar))
                e.Handled = false;
            //小数点($.$)の制御
            else if (e.KeyChar == '.' && objTxt.Text.IndexOf('.') < 0)
                e.Handled = false;
            //マイナス制御
            else if (e.KeyChar == '-' && objTxt.Text.IndexOf('-') < 0)
                e.Handled = false;
            else
                e.Handled = true;
        }
        /// <summary>
        /// Same character rules as the lower temperature box, but without the MaxLength adjustment.
        /// </summary>
        private void tb_MaxTemperature_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsControl(e.KeyChar))
                e.Handled = false;
            else if (Char.IsDigit(e.KeyChar))
                e.Handled = false;
            else if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') < 0)
                e.Handled = false;
            else if (e.KeyChar == '-' && (sender as TextBox).Text.IndexOf('-') < 0)
                e.Handled = false;
            else
                e.Handled = true;
        }
        /// <summary>
        /// Digits only, matching the int.Parse in DataRangeCheck. ShortcutsEnabled is off, so text
        /// cannot be pasted in through shortcuts or the context menu.
        /// </summary>
        private void tb_MiniHumidity_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsControl(e.KeyChar))
                e.Handled = false;
            else if (Char.IsDigit(e.KeyChar))
                e.Handled = false;
            else
                e.Handled = true;
        }
        /// <summary>
        /// Digits only, matching the int.Parse used for humidity.
        /// </summary>
        private void tb_MaxHumidity_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsControl(e.KeyChar))
                e.Handled = false;
            else if (Char.IsDigit(e.KeyChar))
                e.Handled = false;
            else
                e.Handled = true;
        }
        /// <summary>
        /// Digits and a single '.', with no minus sign, since the lower bound is 0. The '.' test
        /// looks at the whole current text, so a new '.' is refused even when the selected text
        /// being replaced holds the old one.
        /// </summary>
        private void tb_MiniWindSpeed_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsControl(e.KeyChar))
                e.Handled = false;
            else if (Char.IsDigit(e.KeyChar))
                e.Handled = false;
            else if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') < 0)
                e.Handled = false;
            else
                e.Handled = true;
        }
        /// <summary>
        /// Same rules as the lower wind speed box: digits and one '.'.
        /// </summary>
        private void tb_MaxWindSpeed_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsControl(e.KeyChar))
                e.Handled = false;
            else if (Char.IsDigit(e.KeyChar))
                e.Handled = false;
            else if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') < 0)
                e.Handled = false;
            else
                e.Handled = true;
        }
        /// <summary>
        /// Gust lower bound accepts digits and one '.'.
        /// </summary>
        private void tb_MiniGust_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsControl(e.KeyChar))
                e.Handled = false;
            else if (Char.IsDigit(e.KeyChar))
                e.Handled = false;
            else if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') < 0)
                e.Handled = false;
            else
                e.Handled = true;
        }
        /// <summary>
        /// Gust upper bound, same rules.
        /// </summary>
        private void tb_MaxGust_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsControl(e.KeyChar))
                e.Handled = false;
            else if (Char.IsDigit(e.KeyChar))
                e.Handled = false;
            else if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') < 0)
                e.Handled = false;
            else
                e.Handled = true;
        }
        /// <summary>
        /// Rainfall lower bound accepts digits and one '.'.
        /// </summary>
        private void tb_MiniRainfall_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsControl(e.KeyChar))
                e.Handled = false;
            else if (Char.IsDigit(e.KeyChar))
                e.Handled = false;
            else if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') < 0)
                e.Handled = false;
            else
                e.Handled = true;
        }
        /// <summary>
        /// Rainfall upper bound, same rules.
        /// </summary>
        private void tb_MaxRainfall_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsControl(e.KeyChar))
                e.Handled = false;
            else if (Char.IsDigit(e.KeyChar))
                e.Handled = false;
            else if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') < 0)
                e.Handled = false;
            else
                e.Handled = true;
        }
        /// <summary>
        /// Digits only, matching int.Parse for UVI.
        /// </summary>
        private void tb_MiniUVI_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsControl(e.KeyChar))
                e.Handled = false;
            else if (Char.IsDigit(e.KeyChar))
                e.Handled = false;
            else
                e.Handled = true;
        }
        /// <summary>
        /// Digits only, matching int.Parse for UVI.
        /// </summary>
        private void tb_MaxUVI_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsControl(e.KeyChar))
                e.Handled = false;
            else if (Char.IsDigit(e.KeyChar))
                e.Handled = false;
            else
                e.Handled = true;
        }
        /// <summary>
        /// Light lower bound accepts digits and one '.', which float.Parse accepts.
        /// </summary>
        private void tb_MiniLight_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsControl(e.KeyChar))
                e.Handled = false;
            else if (Char.IsDigit(e.KeyChar))
                e.Handled = false;
            else if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') < 0)
                e.Handled = false;
            else
                e.Handled = true;
        }
        /// <summary>
        /// Light upper bound, same rules.
        /// </summary>
        private void tb_MaxLight_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsControl(e.KeyChar))
                e.Handled = false;
            else if (Char.IsDigit(e.KeyChar))
                e.Handled = false;
            else if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') < 0)
                e.Handled = false;
            else
                e.Handled = true;
        }
        /// <summary>
        /// Digits only, which keeps typed input within what ulong.Parse accepts in the range check.
        /// </summary>
        private void tb_MiniPascal_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsControl(e.KeyChar))
                e.Handled = false;
            else if (Char.IsDigit(e.KeyChar))
                e.Handled = false;
            else
                e.Handled = true;
        }
        /// <summary>
        /// Digits only, matching ulong.Parse for the pressure upper bound.
        /// </summary>
        private void tb_MaxPascal_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsControl(e.KeyChar))
                e.Handled = false;
            else if (Char.IsDigit(e.KeyChar))
                e.Handled = false;
            else
                e.Handled = true;
        }

        /// <summary>
        /// Swallows every printable key, so typed letters or digits do not move the DropDownList
        /// selection. Only the mouse or arrow keys change it.
        /// </summary>
        private void cb_ComPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsControl(e.KeyChar))
                e.Handled = false;
            else
                e.Handled = true;
        }

        /// <summary>
        /// Same key filter as the port combo.
        /// </summary>
        private void cb_Bps_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsControl(e.KeyChar))
                e.Handled = false;
            else
                e.Handled = true;
        }

        private void num_DataBits_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsControl(e.KeyChar))
                e.Handled = false;
            else if (Char.IsDigit(e.KeyChar))
                e.Handled = false;
            else
                e.Handled = true;
        }

        /// <summary>
        /// Same key filter as the port combo.
        /// </summary>
        private void cb_Parity_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsControl(e.KeyChar))
                e.Handled = false;
            else
                e.Handled = true;
        }

        /// <summary>
        /// Same key filter as the port combo.
        /// </summary>
        private void cb_StopBits_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsControl(e.KeyChar))
                e.Handled = false;
            else
                e.Handled = true;
        }

        /// <summary>
        /// Same key filter as the port combo.
        /// </summary>
        private void cb_Handshake_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsControl(e.KeyChar))
                e.Handled = false;
            else
                e.Handled = true;
        }

        private void num_sReceive_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsControl(e.KeyChar))
                e.Handled = false;
            else
                e.Handled = true;
        }

        private void num_mReceive_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsControl(e.KeyChar))
                e.Handled = false;
            else
                e.Handled = true;
        }

        /// <summary>
        /// The selected index is matched against Sentype values. t150 and t151 share row 0 and the
        /// same limit labels, while t152 uses row 1. The label texts set here replace those from
        /// resources. Any other index, including -1 when the selection is cleared, throws.
        /// </summary>
        private void cb_selecttype_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (cb_selecttype.SelectedIndex)
            {
                case (int)Sentype.t150:
                case (int)Sentype.t151:
                    this.sensuid = 0;
                    this.l_LightLimit.Text = "(0.0～400000.0)";
                    this.l_PascalLimit.Text = "(700～1100)";
                    break;
                case (int)Sentype.t152:
                    this.sensuid = 1;
                    this.l_LightLimit.Text = "(0.0～120000.0)";
                    this.l_PascalLimit.Text = "(300～1200)";
                    break;
                default:
                    throw new Exception();
            }
        }
    }
}
