/*
 * Keeps the application's settings in a Windows INI file through the kernel32 profile-string
 * functions, and copies them to and from Properties.Settings.Default. The two-key indexer is the
 * only path to the file: each get reads one key and each set writes one key at once. IniFileWrite
 * writes either fixed defaults or the current settings into the sections section, output and
 * range. IniFileRead pulls the same keys back into the settings object. The CSV output folder is
 * stored as UTF-8 bytes in hyphenated hex and decoded on read, and neither method calls Save on
 * the settings object.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace GalneZo
{
    public class IniFile
    {
        /// <summary>
        /// Path passed to every profile call; only the constructor sets it, so one instance always
        /// works on one file.
        /// </summary>
        string filePath;

        /// <summary>
        /// Reads one key into the caller's buffer; the indexer ignores the returned count and uses
        /// the buffer contents alone as the result.
        /// </summary>
        [DllImport("kernel32.dll")]
        static extern int GetPrivateProfileString(string lpApplicationName, string lpKeyName, string lpDefault, StringBuilder lpReturnedstring, int nSize, string lpFileName);

        /// <summary>
        /// Writes one key under a section; the indexer does not check its return value.
        /// </summary>
        [DllImport("kernel32.dll")]
        static extern int WritePrivateProfileString(string lpApplicationName, string lpKeyName,string lpstring, string lpFileName);

        /// <summary>
        /// Language switch read once when the instance is built: 0 selects the Japanese COM
        /// placeholder in the default branch, and any other value selects the English one. A later
        /// change to WordID does not reach an instance that already exists.
        /// </summary>
        private readonly int mode = Properties.Settings.Default.WordID;

        //まずこのクラスにどうのようなIniファイルがあるかを教える
        public IniFile(string filePath)
        {
            // No file access happens here; the file is first touched when the indexer is used.
            this.filePath = filePath;
        }

        //指定したセクションのキーの値を設定・取得するインデクサ
        public String this[string section, string key]
        {
            get
            {
                // The buffer holds the hex form of CSVFILEAREA (3 chars a byte) for a path of up to
                // 4096 UTF-8 bytes; a missing key or file yields an empty string because the default
                // passed is String.Empty.
                StringBuilder sb = new StringBuilder(12288);
                // Every get goes to the file with no caching, so a value just stored through the
                // setter is what the next read returns.
                GetPrivateProfileString(section, key, String.Empty, sb, sb.Capacity, filePath);

                return sb.ToString();
            }

            set
            {
                if (value.GetType() == typeof(string))
                {
                    // Each assignment goes straight to the file, so IniFileWrite performs one file
                    // write per key. A key assigned an empty string is still written, with an
                    // empty value.
                    WritePrivateProfileString(section, key, value, filePath);
                }
            }
        }

        /*------------------------------------------------------------
         * ファイル書込
         * 引数 ： initflg = true (trueで初期値のファイル作成)
         * 引数 ： initflg = false (falseで現在の設定を書込)
         * ---------------------------------------------------------*/
        //iniファイルを設定
        public void IniFileWrite(bool initflg) 
        {
            // Holds the UTF-8 bytes of the CSV folder before they are turned into hex text.
            byte[] bbOut;   // ASCII文字列配列

            // true writes fixed defaults; false copies from Properties.Settings.Default. Both
            // branches write the same key list, and that list must match what IniFileRead reads
            // back.
            if (initflg)
            {
                DateTime dt = DateTime.Now;
                //section情報
                if (mode == 0)
                {
                    this["section", "COM"] = "未設定";
                } else
                {
                    this["section", "COM"] = "not yet";
                }
                // Serial defaults: 9600 baud, 8 data bits, no parity, one stop bit, no
                // handshaking.
                this["section", "BPS"] = "9600";
                this["section", "DATABITS"] = "8";
                this["section", "PARITY"] = "None";
                this["section", "STOPBITS"] = "One";
                this["section", "HANDSHAKE"] = "None";
                // MTYPE 0 is one of the digits IniFileRead accepts and keeps as it is.
                this["section", "MTYPE"] = "0";

                //output情報
                this["output", "RECEIVED"] = "true";
                this["output", "RB_SECOND"] = "false";
                this["output", "SECOND"] = "20";
                this["output", "RB_MINUTE"] = "false";
                this["output", "MINUTE"] = "1";
                this["output", "CYCLE"] = "60000";
                // The default CSV folder is the application's startup directory, encoded in the
                // same way as the saved setting in the other branch.
                bbOut = System.Text.Encoding.GetEncoding("utf-8").GetBytes(Application.StartupPath);
                // BitConverter.ToString renders each byte as two uppercase hex digits joined by
                // hyphens, so a folder C:\ becomes 43-3A-5C; IniFileRead reverses this.
                this["output", "CSVFILEAREA"] = System.BitConverter.ToString(bbOut);
                this["output", "MAKECSV"] = "true";
                this["output", "AUTODATA"] = "false";
                this["output", "DEBUG"] = "false";

                //range情報
                this["range", "WINDDIR_MAX"] = "";
                this["range", "WINDDIR_MIN"] = "";
                this["range", "TMP_MAX"] = "";
                this["range", "TMP_MIN"] = "";
                this["range", "HUM_MAX"] = "";
                this["range", "HUM_MIN"] = "";
                this["range", "WINDSPEED_MAX"] = "";
                this["range", "WINDSPEED_MIN"] = "";
                this["range", "GUSTSPEED_MAX"] = "";
                this["range", "GUSTSPEED_MIN"] = "";
                this["range", "RAINFALL_MAX"] = "";
                this["range", "RAINFALL_MIN"] = "";
                this["range", "UVI_MAX"] = "";
                this["range", "UVI_MIN"] = "";

                // 照度
                this["range", "LIGHT_MAX"] = "";
                this["range", "LIGHT_MIN"] = "";
                // 気圧
                this["range", "PASCAL_MAX"] = "";
                this["range", "PASCAL_MIN"] = "";
            } else
            {
                //section情報
                this["section", "COM"] = Properties.Settings.Default.com;
                this["section", "BPS"] = Properties.Settings.Default.bps;
                this["section", "DATABITS"] = Properties.Settings.Default.databits;
                this["section", "PARITY"] = Properties.Settings.Default.parity.ToString();
                this["section", "STOPBITS"] = Properties.Settings.Default.stopbits.ToString();
                this["section", "HANDSHAKE"] = Properties.Settings.Default.handshake.ToString();
                // mtype is numeric, so it is written as decimal text, which IniFileRead maps back
                // for 0, 1 and 2.
                this["section", "MTYPE"] = Properties.Settings.Default.mtype.ToString();

                //output情報
                this["output", "RECEIVED"] = Properties.Settings.Default.received;
                this["output", "RB_SECOND"] = Properties.Settings.Default.rb_second;
                this["output", "SECOND"] = Properties.Settings.Default.second;
                this["output", "RB_MINUTE"] = Properties.Settings.Default.rb_minute;
                this["output", "MINUTE"] = Properties.Settings.Default.minute;
                this["output", "CYCLE"] = Properties.Settings.Default.Cycle.ToString();
                // Uses the same UTF-8 hex encoding as the default branch, so IniFileRead decodes
                // both forms in one way.
                bbOut = System.Text.Encoding.GetEncoding("utf-8").GetBytes(Properties.Settings.Default.CSVFileArea);                
                this["output", "CSVFILEAREA"] = System.BitConverter.ToString(bbOut);
                this["output", "MAKECSV"] = Properties.Settings.Default.CSVCheck;
                this["output", "AUTODATA"] = Properties.Settings.Default.AutoState;
                this["output", "DEBUG"] = Properties.Settings.Default.Debug.ToString();

                //range情報
                this["range", "WINDDIR_MAX"] = Properties.Settings.Default.winddir_max;
                this["range", "WINDDIR_MIN"] = Properties.Settings.Default.winddir_min;
                this["range", "TMP_MAX"] = Properties.Settings.Default.tmp_max;
                this["range", "TMP_MIN"] = Properties.Settings.Default.tmp_min;
                this["range", "HUM_MAX"] = Properties.Settings.Default.hum_max;
                this["range", "HUM_MIN"] = Properties.Settings.Default.hum_min;
                this["range", "WINDSPEED_MAX"] = Properties.Settings.Default.windspeed_max;
                this["range", "WINDSPEED_MIN"] = Properties.Settings.Default.windspeed_min;
                this["range", "GUSTSPEED_MAX"] = Properties.Settings.Default.gustspeed_max;
                this["range", "GUSTSPEED_MIN"] = Properties.Settings.Default.gustspeed_min;
                this["range", "RAINFALL_MAX"] = Properties.Settings.Default.rainfall_max;
                this["range", "RAINFALL_MIN"] = Properties.Settings.Default.rainfall_min;
                this["range", "UVI_MAX"] = Properties.Settings.Default.uvi_max;
                this["range", "UVI_MIN"] = Properties.Settings.Default.uvi_min;
                this["range", "LIGHT_MAX"] = Properties.Settings.Default.light_max;
                this["range", "LIGHT_MIN"] = Properties.Settings.Default.light_min;
                this["range", "PASCAL_MAX"] = Properties.Settings.Default.pascal_max;
                this["range", "PASCAL_MIN"] = Properties.Settings.Default.pascal_min;
            }
        }

        //ファイル読込
        public bool IniFileRead()
        {
            // iniファイルから各情報を呼出し、Properties.Settingsクラスに保存する
            try
            {
                // COM設定
                Properties.Settings.Default.com = this["section", "COM"];
                Properties.Settings.Default.bps = this["section", "BPS"];
                Properties.Settings.Default.databits = this["section", "DATABITS"];
                Properties.Settings.Default.parity = this["section", "PARITY"];
                Properties.Settings.Default.stopbits = this["section", "STOPBITS"];
                Properties.Settings.Default.handshake = this["section", "HANDSHAKE"];
                // MTYPE is read as text and mapped: false becomes 0, true becomes 1, and the
                // digits 0, 1 and 2 keep their value. Any other text, including the empty result
                // for a missing key, becomes 0; for example, a file holding true gives mtype 1.
                string sltMtype = this["section", "MTYPE"];

                switch (sltMtype)
                {
                    case "false":
                        Properties.Settings.Default.mtype = 0;
                        break;
                    case "true":
                        Properties.Settings.Default.mtype = 1;
                        break;
                    case "0":
                    case "1":
                    case "2":
                        // Reads the key a second time instead of reusing sltMtype; the switch has
                        // already matched one of the three digits.
                        Properties.Settings.Default.mtype = int.Parse(this["section", "MTYPE"]);
                        break;
                    default:
                        Properties.Settings.Default.mtype = 0;
                        break;
                }

                // 出力設定
                Properties.Settings.Default.received = this["output", "RECEIVED"];
                Properties.Settings.Default.rb_second = this["output", "RB_SECOND"];
                Properties.Settings.Default.second = this["output", "SECOND"];
                Properties.Settings.Default.rb_minute = this["output", "RB_MINUTE"];
                Properties.Settings.Default.minute = this["output", "MINUTE"];
                // CYCLE is copied as raw text with no numeric check.
                Properties.Settings.Default.Cycle = this["output", "CYCLE"];
                // バイト配列をエンコーディング制御を行い文字列に戻して格納する
                // 空のキーは空のパスとして読む
                string[] sArrays = this["output", "CSVFILEAREA"].Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                int i;
                for (i = 0; i < sArrays.Length; i++)
                {
                    // Each token is parsed as hex and stored back as decimal text, so 3A becomes
                    // 58. A token that is not hex throws FormatException, which is not among the
                    // exceptions caught below and reaches the caller.
                    int val = int.Parse(sArrays[i], System.Globalization.NumberStyles.HexNumber);
                    sArrays[i] = val.ToString();
                }
                // A second pass turns the decimal text into bytes, so the strings 67 and 58 become
                // those byte values.
                byte[] bbOut = new byte[sArrays.Length];
                for (i = 0; i < sArrays.Length; i++)
                {
                    bbOut[i] = byte.Parse(sArrays[i]);

                }
                // Decodes the bytes as UTF-8, the encoding IniFileWrite used; 67 and 58 give C:.
                string sOut = Encoding.GetEncoding("utf-8").GetString(bbOut);
                Properties.Settings.Default.CSVFileArea = sOut;
                Properties.Settings.Default.CSVCheck = this["output", "MAKECSV"];
                Properties.Settings.Default.AutoState = this["output", "AUTODATA"];
                Properties.Settings.Default.Debug = this["output", "DEBUG"];

                // 閾値設定
                Properties.Settings.Default.winddir_max = this["range", "WINDDIR_MAX"];
                Properties.Settings.Default.winddir_min = this["range", "WINDDIR_MIN"];
                Properties.Settings.Default.tmp_max = this["range", "TMP_MAX"];
                Properties.Settings.Default.tmp_min = this["range", "TMP_MIN"];
                Properties.Settings.Default.hum_max = this["range", "HUM_MAX"];
                Properties.Settings.Default.hum_min = this["range", "HUM_MIN"];
                Properties.Settings.Default.windspeed_max = this["range", "WINDSPEED_MAX"];
                Properties.Settings.Default.windspeed_min = this["range", "WINDSPEED_MIN"];
                Properties.Settings.Default.gustspeed_max = this["range", "GUSTSPEED_MAX"];
                Properties.Settings.Default.gustspeed_min = this["range", "GUSTSPEED_MIN"];
                Properties.Settings.Default.rainfall_max = this["range", "RAINFALL_MAX"];
                Properties.Settings.Default.rainfall_min = this["range", "RAINFALL_MIN"];
                Properties.Settings.Default.uvi_max = this["range", "UVI_MAX"];
                Properties.Settings.Default.uvi_min = this["range", "UVI_MIN"];
                Properties.Settings.Default.light_max = this["range", "LIGHT_MAX"];
                Properties.Settings.Default.light_min = this["range", "LIGHT_MIN"];
                Properties.Settings.Default.pascal_max = this["range", "PASCAL_MAX"];
                Properties.Settings.Default.pascal_min = this["range", "PASCAL_MIN"];

            }
            catch (ArgumentOutOfRangeException)
            {
            }

            // Autoが設定されていない場合の対策処理
            if (Properties.Settings.Default.AutoState == "")
            {
                // Runs even after the catch above, so AutoState is non-empty whenever this point
                // is reached. A missing AUTODATA key reads as empty and becomes false.
                Properties.Settings.Default.AutoState = "false";
            }

            // Returns true whenever it returns at all. Other exceptions leave the method with the
            // settings assigned so far still changed.
            return true;
        }
    }

}
