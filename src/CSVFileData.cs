/*
 * Appends one weather reading per call as a comma-separated line to a CSV file, building that line
 * in a DataTable that is kept across calls. WriteCSVFile opens the file for appending. When the
 * file does not exist yet, it first writes a header row; it then asks DataToCSV to add a data row
 * and joins that row's cells with commas. Properties.Settings.Default.mtype decides whether the
 * table has 11 or 12 columns, and WordID, read once in the constructor, sets the header language.
 * The table, its column-built flag and the last seen mtype are shared between the methods, and a
 * new file or a change of mtype discards the table so its columns are rebuilt. Failures come back
 * as negative codes, with the stack trace left in errcode.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace GalneZo
{
    class CSVFileData
    {
        // データテーブル
        DataTable dt = new DataTable();
        /// <summary>
        /// Holds the stack trace of the last exception caught by either method; a successful call
        /// does not clear it.
        /// </summary>
        public string errcode;
        DataRow dr;
        /// <summary>
        /// 0 means the table's columns must be created before the next row is added, and DataToCSV
        /// sets it to 1 once it has added them. It is reset only together with a fresh table, so
        /// the same table never gets its columns twice.
        /// </summary>
        private int attr_flg = 0;
        /// <summary>
        /// Picks the row of the header arrays: 0 gives the Japanese names, 1 the English ones.
        /// </summary>
        private readonly int mode;  // 日本語表示モードかグローバル表示モードか
        // log class
        private LogData log = new LogData();
        // GPS
        int mflg = -1;

        // 0:日本語モード（旧表示）、1:日本語（新表示）
        readonly string[,] header_old = new string[,] 
            {{"受信時刻", "温度(℃)", "湿度(%)", "雨量(mm/α)", "風速(m/s)",
                "風向(°)", "方位", "最大瞬間風速(m/s)", "紫外線量(μW/cm2)", "照度(lux)",
                "バッテリ状態"},
             {"Receive time", "Temperature(℃)", "Humidity(%)", "Rainfall(mm/α)", "Wind speed(m/s)",
                "Wind direction(°)", "Direction", "Gust speed(m/s)", "UVI(μW/cm2)", "LIGHT(lux)", 
                "Battery Status"}};
        /// <summary>
        /// Used when mtype is 1 or 2; it matches header_old plus a pressure column before the
        /// battery column, giving 12 names per language.
        /// </summary>
        readonly string[,] header_new = new string[,] 
            {{"受信時刻", "温度(℃)", "湿度(%)", "雨量(mm/α)", "風速(m/s)", "風向(°)", "方位",
                "最大瞬間風速(m/s)", "紫外線量(μW/cm2)", "照度(lux)", "気圧(hPa)", "バッテリ状態"},
             {"Receive time", "Temperature(℃)", "Humidity(%)", "Rainfall(mm/α)", "Wind speed(m/s)",
                "Wind direction(°)", "Direction", "Gust speed(m/s)", "UVI(μW/cm2)", "LIGHT(lux)", 
                "Pascal(hPa)", "Battery Status"}};

        public CSVFileData()
        {
            // Read only here, so a later WordID change affects only new instances.
            mode = Properties.Settings.Default.WordID;
        }

        /// <summary>
        /// Returns 0 on success, otherwise the code of the caught exception, e.g. -2 for an
        /// IOException or -5 for a null argument. An unknown mtype and other exception types
        /// propagate to the caller.
        /// </summary>
        public int WriteCSVFile(System.Collections.ArrayList[] list, string dirpath, string csvname)
        {
            int erflg = 0;
            int mesnum = 0;     // 受信時刻
            string msgcur = "";  // 書き込む文字列
            bool attrflg = false;   // ヘッダー付与フラグ
            DateTime now = DateTime.Now;
            StreamWriter sw = null;
            bool mtype;

            try
            {
                // Null arguments are raised as NullReferenceException so that they map to code -5
                // in the catch below.
                if (list == null)
                {
                    throw new System.NullReferenceException();
                }

                // Only the first ten lists are checked here, but DataToCSV checks eleven and
                // throws outside its own try, so a null eleventh list also ends as -5. An array
                // shorter than ten gives -10.
                for (int i = 0; i < 10; ++i)
                {
                    if (list[i] == null)
                    {
                        throw new System.NullReferenceException();
                    }
                }

                if (csvname == null)
                {
                    throw new System.NullReferenceException();
                }

                // create new directory if doesn't exists
                Directory.CreateDirectory(dirpath);

                // 新規ファイルにヘッダーを付けるかどうかを判定（追記されるヘッダーをフィルタ）
                FileInfo fInfo = new FileInfo(dirpath + "\\" + csvname);
                // A header row is written only when the file is being created; appending to an
                // existing file adds data rows only.
                if (!fInfo.Exists)
                {
                    attrflg = true;
                }

                // ファイルを開く
                sw = new System.IO.StreamWriter(dirpath + "\\" + csvname, true, System.Text.Encoding.GetEncoding("UTF-8"));

                // 移動局フラグ
                mtype = false;
                switch (Properties.Settings.Default.mtype)
                {
                    case 0:
                        mtype = false;
                        break;
                    case 1:
                    case 2:
                        mtype = true;
                        break;
                    default:
                        // An unknown mtype escapes every catch below; the finally still closes the
                        // writer opened above.
                        throw new System.Exception();
                }

                // GPS
                if (mflg == -1)
                {
                    // The first call only records the station type and leaves the table as it is.
                    mflg = Convert.ToInt32(mtype);
                }
                else if (mflg != Convert.ToInt32(mtype))
                {
                    // The column layout switches between 11 and 12 columns with mtype, so the
                    // table is replaced and its columns are rebuilt on the next add.
                    mflg = Convert.ToInt32(mtype);
                    this.dt = new System.Data.DataTable();
                    this.attr_flg = 0;
                }

                // ファイルを新しく開くとき
                if (attrflg)
                {
                    // テーブルを作り直す
                    this.dt = new System.Data.DataTable();
                    this.attr_flg = 0;

                    // ヘッダー行の位置を取得
                    mesnum = this.dt.Rows.Count;

                    // modeでグローバルもしくは日本語モードの判定と、attr_flgでヘッダー名の付与
                    erflg = this.DataToCSV(list, true);

                    // テーブルの文字列を代入
                    for (int i = 0; i < this.dt.Columns.Count; ++i)
                    {
                        // The header row is read back at the index where it was added, which is 0
                        // in the fresh table.
                        msgcur += string.Format("{0},", this.dt.Rows[mesnum][i]);
                    }

                    // 末尾のカンマを除く
                    msgcur = msgcur.Remove(msgcur.Length - 1, 1);
                    sw.WriteLine(msgcur);
                    msgcur = "";
                }

                // GPS
                mesnum = this.dt.Rows.Count;

                // modeでグローバルもしくは日本語モードの判定、attr_flgでヘッダー名の付与
                erflg = this.DataToCSV(list, false);

                // テーブルの中身をCSVに出力
                for (int i = 0; i < this.dt.Columns.Count; ++i)
                {
                    // mesnum is the row count taken before the add, which is the new row's index:
                    // with a header and two earlier readings in the table, it is 3.
                    msgcur += string.Format("{0},", this.dt.Rows[mesnum][i]);
                }
                // Drops the trailing comma left by the loop; an 11-column line keeps 10 commas.
                msgcur = msgcur.Remove(msgcur.Length - 1, 1);
                sw.WriteLine(msgcur);
                msgcur = "";


                // Closed here so that a write error at the flush is caught below; when an
                // exception comes first, the finally closes the writer.
                sw.Close();
            }
            catch (ArgumentOutOfRangeException ae)
            {
                // ArgumentOutOfRangeException must be caught before ArgumentException because it
                // derives from it, and the reverse order does not compile.
                erflg = -24;
                System.Console.WriteLine("メソッドの許容範囲外の値が引数として渡されました。");
                this.errcode = ae.StackTrace;
            }
            catch (IOException ioe)
            {
                // Also catches IOException subclasses, such as a missing file or directory, and
                // write errors raised while the writer flushes at Close.
                erflg = -2;
                System.Console.WriteLine("ファイル、及びディレクトリを使用して情報にアクセス際にエラーが発生しました。");
                this.errcode = ioe.StackTrace;
            }
            catch (FormatException fe)
            {
                erflg = -15;
                System.Console.WriteLine("型名の書式が一致しません。");
                this.errcode = fe.StackTrace;
            }
            catch (ArgumentException ae)
            {
                erflg = -7;
                System.Console.WriteLine("引数に無効な値が含まれています。");
                this.errcode = ae.StackTrace;
            }
            catch (UnauthorizedAccessException ue)
            {
                erflg = -9;
                this.errcode = ue.StackTrace;
            }
            catch (NullReferenceException nre)
            {
                erflg = -5;
                this.errcode = nre.StackTrace;
            }
            catch (IndexOutOfRangeException ioe)
            {
                erflg = -10;
                System.Console.WriteLine("配列の境界値を超えています。");
                this.errcode = ioe.StackTrace;
            }
            finally
            {
                // 例外のときもファイルを閉じる
                if (sw != null)
                {
                    sw.Close();
                }
            }

            // Besides the codes set in the catch blocks, erflg can hold a non-zero code returned
            // by the last DataToCSV call.
            if (erflg != 0)
            {
                return erflg;
            }

            return 0;
        }

        /// <summary>
        /// Adds one row to the shared table: the header names when flg is true, otherwise the
        /// reading taken from list. It returns 0, or -10 or -5 for index or null errors inside the
        /// try; the null checks and an unknown mtype throw instead.
        /// </summary>
        public int DataToCSV(System.Collections.ArrayList[] list, bool flg)
        {
            int value = 0;
            int repnum = 0;
            string[,] header = new string[,] {{""}, {""}};

            if (list == null)
            {
                throw new NullReferenceException();
            }

            // All eleven lists must be non-null, even though mtype 0 reads only list[0] to
            // list[9].
            for (int i = 0; i < 11; ++i)
            {
                if (list[i] == null)
                {
                    throw new NullReferenceException();
                }
            }

            // value is the column count and repnum the number of lists read. The wind-direction
            // list fills two columns, so 1 + (repnum - 1) + 1 equals value: 11 for mtype 0 and 12
            // for 1 or 2.
            switch (Properties.Settings.Default.mtype)
            {
                case 0:
                    header = header_old;
                    value = 11;
                    repnum = 10;
                    break;
                case 1:
                case 2:
                    header = header_new;
                    value = 12;
                    repnum = 11;
                    break;
                default:
                    throw new System.Exception();
            }

            try
            {
                // テーブルの中身が無い際or再指定の際
                if (dt.Columns.Count == 0 || attr_flg == 0)
                {
                    // 新しく列を挿入
                    for (int i = 0; i < value; ++i)
                    {
                        // Columns are named after the current language's headers, and cells below
                        // are addressed by those names.
                        dt.Columns.Add(header[mode, i], typeof(string));
                    }
                    attr_flg = 1;   // ヘッダー追加済
                }

                if (flg)
                {
                    // ヘッダーを挿入
                    dr = dt.NewRow();
                    for (int i = 0; i < value; ++i)
                    {
                        // Each header name is stored as a cell value, because WriteCSVFile writes
                        // only row contents and never the column names.
                        dr[header[mode, i]] = header[mode, i];
                    }
                    dt.Rows.Add(dr);
                }
                else
                {
                    // メッセージ部分をテーブルに挿入
                    int tmp = 1;
                    dr = dt.NewRow();
                    // Column 0 takes the receive time as it is, and tmp tracks the next free
                    // column while i walks the lists.
                    dr[header[mode, 0]] = list[0][0];

                    for (int i = 1; i < repnum; ++i)
                    {
                        // Float values are written with one decimal, e.g. 23.456f becomes "23.5";
                        // values of other types are stored unchanged.
                        if (list[i][0].GetType().Name == "Single")
                        {
                            float float_buffer = (float)list[i][0];
                            dr[header[mode, tmp]] = float_buffer.ToString("F1");
                            ++tmp;
                        }
                        else
                        {
                            dr[header[mode, tmp]] = list[i][0];
                            ++tmp;
                            // 風向の場合は方位も追加
                            if (i == 5)
                            {
                                // list[5][1] fills the direction column right after wind
                                // direction; this happens only when list[5][0] is not a Single.
                                dr[header[mode, tmp]] = list[i][1];
                                ++tmp;
                            }
                        }
                    }

                    dt.Rows.Add(dr);

                }
            }
            catch (IndexOutOfRangeException ioe)
            {
                this.errcode = ioe.StackTrace;
                return -10;
            }
            catch (NullReferenceException nre)
            {
                this.errcode = nre.StackTrace;
                return -5;
            }

            return 0;
        }
    }
}
