/*
 * Turns numbered events into localized log lines and warning dialogs, and saves the contents of a
 * RichTextBox log to a text file the user picks. The constructor reads the language setting once
 * and stacks the Japanese and English message tables in w_list, so w_list[mode][id] selects one
 * message. LogWordCheck and DegbugString add timestamped or prefixed lines to the log box. LogSave
 * writes the log out and then reports the save in the same box, and its failures come back as
 * negative codes with the stack trace left in errcode.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.IO;
using System.Text;

namespace GalneZo
{
    class LogData
    {
        /// <summary>
        /// 0 selects Japanese and 1 English; it indexes both w_list and the dialog titles, so only
        /// those two values can be looked up.
        /// </summary>
        private readonly int mode;
        /// <summary>
        /// Holds the stack trace of the most recent exception caught by LogSave; a successful save
        /// does not clear it.
        /// </summary>
        public string errcode;
        /// <summary>
        /// The outer index is the language and the inner index is the message id.
        /// </summary>
        List<String[]> w_list = new List<String[]>();
        /// <summary>
        /// Message ids run from 0 to 29 and must line up entry by entry with word_en, since both
        /// tables are read with the same id.
        /// </summary>
        private string[] word_ja = new string[]{"アプリケーションが起動しました。", "データ受信を開始します。", "データ受信を終了します。",
        "COMポートに接続できません。", "通信設定のCOMポートが設定されていません。", "CSVファイルの出力を再開しました。",
        "データ受信を再開しました。", "受信データから不正値を取得しました。", "CSVファイルの出力に失敗しました。",
        "接続先のCOMポートが見つからないため、\r\nCOMポート設定を「未設定」に変更します。\r\n",
        "接続先のCOMポートが見つかりません。DordeRel-15xx接続後、アプリケーションを起動して下さい。",
        "前回の設定を読み込めませんでした。デフォルトの設定で起動します。",
        "DordeRel-15xxからデータが受信出来ません。",
        "DordeRel-15xxとの通信が切断されました。接続を確認後、アプリケーションを再起動して下さい。",
        "ログ保存に失敗しました。",
        "内部処理中にエラーが発生しました :: A1", // 15
        "内部処理中にエラーが発生しました :: A2",
        "内部処理中にエラーが発生しました :: A3",
        "内部処理中にエラーが発生しました :: A4",
        "内部処理中にエラーが発生しました :: A5",
        "内部処理中にエラーが発生しました :: B1", //20
        "内部処理中にエラーが発生しました :: C1",
        "内部処理中にエラーが発生しました :: C2",
        "内部処理中にエラーが発生しました :: D1",
        "内部処理中にエラーが発生しました :: D2",
        "内部処理中にエラーが発生しました :: D3", //25
        "内部処理中にエラーが発生しました :: A6",
        "内部処理中にエラーが発生しました :: A7",
        "異常なデータを受信しました。",
        "受信したデータフォーマット長が一致していません。",
        };

        /// <summary>
        /// English counterpart of word_ja; a message added to one table must be added at the same
        /// index in the other.
        /// </summary>
        private string[] word_en = new string[]{"Application has started up.", "Start to data receiveng.", "Stop to data receiving.",
            "Can't connect to Com port.", "Need to setting Com port.", "Output CSV file has been restarted.",
            "Data receiving has been restarted.","Illigal data found in receiving data.", "Output CSV file has been failed.",
            "COM port setting will be cleared due to COM port has not found.\r\n",
            "The COM port to DordeRel-1500 is not found.\r\nPlease start application after connecting to DordeRel-15xx.",
            "The last time option wasn't reading.Starting default option.",
            "The data can't be received from DordeRel-15xx.",
            "Communication has disconnected DordeRel-15xx.Checking cable and connection, then exit application and restart.",
            "Log file saving has been failed.",
            "Internal error has been occurred : A1", // 15
            "Internal error has been occurred : A2",
            "Internal error has been occurred : A3",
            "Internal error has been occurred : A4",
            "Internal error has been occurred : A5",
            "Internal error has been occurred : B1", //20
            "Internal error has been occurred : C1",
            "Internal error has been occurred : C2",
            "Internal error has been occurred : D1",
            "Internal error has been occurred : D2",
            "Internal error has been occurred : D3", //25
            "Internal error has been occurred : A6",
            "Internal error has been occurred : A7",
            "Unusual data was received. ",
            "The data format length which received is not in agreement.",
            };

        /// <summary>
        /// Exception type names, with an empty string at index 0.
        /// </summary>
        private string[] d_word = new string[]{"", "IOException", "FormatException", "ArgumentException", "ArgumentOutOfRangeException", 
            "IndexOutOfRangeException", "InvalidOperationException", "UnauthorizedAccessException", "NullReferenceException",
            "OutOfMemoryException", "TimeoutException", "NotSupportedException", "OverflowException", "Exception"};

        /// <summary>
        /// Japanese error descriptions; LogSave prints three of the same texts to the console as
        /// literals rather than by looking them up here.
        /// </summary>
        private string[] e_sltword = new string[]{ "型名の書式が一致しません。", "NULLを参照しました。", "メソッドの呼び出しに失敗しました。",
            "引数に無効な値が含まれています。", "ファイル、及びディレクトリを使用して情報にアクセス際にエラーが発生しました。",
            "入出力時にエラーが発生しました。", "データ受信待機時間がタイムアウトしました。", "ファイルの生成に失敗しました。",
            "配列の境界値を超えています。", "演算結果がオーバーフローしました。", "解析データ格納中にエラーが発生しました。",
            "CSVデータ格納中にエラーが発生しました。", "GUIデータ格納中にエラーが発生しました。"};

        public LogData()
        {
            mode = Properties.Settings.Default.WordID;
            // The order of adds fixes the index: Japanese at 0, English at 1.
            w_list.Add(word_ja);
            w_list.Add(word_en);
        }

        //ログファイル保存
        public int LogSave(SaveFileDialog sfd, RichTextBox log)
        {
            // The time is taken once, so the default file name and the saved notice share the same
            // moment.
            DateTime dt = DateTime.Now;
            try
            {
                // Null arguments are raised as NullReferenceException so they reach the catch
                // below that returns -5.
                if (sfd == null)
                {
                    throw new NullReferenceException();
                }

                if (log == null)
                {
                    throw new NullReferenceException();
                }

                // The default name carries today's date, for example GalneZo_log.20240101.txt
                // from yyyyMMdd.
                sfd.FileName = "GalneZo_log." + dt.ToString("yyyyMMdd") + ".txt";
                sfd.Filter = "txtファイル(*.txt)|*.txt";
                // ダイアログを閉じる前のディレクトリに戻す
                sfd.RestoreDirectory = true;

                // ファイルが既に存在している場合に表示するメッセージ
                sfd.OverwritePrompt = true;

                // 存在しないパスが指定された場合、表示するメッセージ
                sfd.CheckPathExists = true;

                // Cancelling the dialog skips writing and still returns 0, the same code as a
                // successful save.
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    // 指定したファイルをオープンする
                    Stream st = sfd.OpenFile();

                    // エンコーディングShift_JISで保存する
                    StreamWriter sw = new StreamWriter(st, System.Text.Encoding.GetEncoding("shift_jis"));
                    try
                    {
                        // The log is written before the saved notice is appended, so the file does
                        // not contain its own notice.
                        sw.Write(log.Text);

                        // ログ出力する
                        log.Select(log.Text.Length, 0);
                        if (mode == 0) {
                            // With an empty selection at the end of the text, SelectedText is
                            // empty, so this appends one timestamped line; the two language
                            // branches differ only in wording.
                            log.SelectedText = log.SelectedText + dt.ToString("yyyy/MM/dd HH:mm:ss ") + sfd.FileName + "に保存されました。\r\n";
                        } else {
                            log.SelectedText = log.SelectedText + dt.ToString("yyyy/MM/dd HH:mm:ss ") + sfd.FileName + " has been saved.\r\n";
                        }
                        // Moves the caret to the end and scrolls so the new line is visible.
                        log.SelectionStart = log.TextLength;
                        log.ScrollToCaret();
                    }
                    finally
                    {
                        // クローズ（例外のときも閉じる）
                        sw.Close();
                    }
                }
            }
            catch (ArgumentException aex)
            {
                Console.WriteLine("引数に無効な値が含まれています。");
                errcode = aex.StackTrace;

                // Return codes are -7 for ArgumentException, -8 for IOException and -5 for
                // NullReferenceException. Any other exception leaves the method uncaught.
                return -7;
            }
            catch (IOException ex)
            {
                Console.WriteLine("ファイル、及びディレクトリを使用して情報にアクセス際にエラーが発生しました。");
                errcode = ex.StackTrace;

                return -8;
            }
            catch (NullReferenceException nrex)
            {
                Console.WriteLine("NULLを参照しました。");
                errcode = nrex.StackTrace;

                return -5;
            }

            return 0;
        }

        // ワードチェック
        public void LogWordCheck(int wordid, int slt, RichTextBox tb_log)
        {
            DateTime dt = DateTime.Now;

            // Dialog titles are indexed by mode, like the message tables.
            string[] title = new string[] { "警告", "Warning" };

            // Id 9 only shows a dialog, id 11 shows a dialog and also logs, other ids below 100
            // only log, and ids of 100 or more do nothing. For example, id 3 adds one timestamped
            // line. Any id that is looked up must fall within the 30 message entries.
            if (wordid == 9)
            {
                MessageBox.Show(w_list[mode][wordid], title[mode]);
            }
            else if (wordid == 11)
            {
                MessageBox.Show(w_list[mode][wordid], title[mode]);
                tb_log.SelectedText = dt.ToString("yyyy/MM/dd HH:mm:ss ") + w_list[mode][wordid] + "\r\n";
            }
            else if (wordid < 100)
            {
                // Inserts at the box's current selection and replaces any selected text, without
                // first moving the caret to the end.
                tb_log.SelectedText = dt.ToString("yyyy/MM/dd HH:mm:ss ") + w_list[mode][wordid] + "\r\n";
            }
        }

        public void DegbugString(string debug, RichTextBox log)
        {
            // Same append sequence as LogSave: move the caret to the end, insert, then scroll. The
            // d : prefix marks the line.
            log.Select(log.Text.Length, 0);
            log.SelectedText = "d : " + debug + "\r\n";
            log.SelectionStart = log.TextLength;
            log.ScrollToCaret();

        }
    }
}
