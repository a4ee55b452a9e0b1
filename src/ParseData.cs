using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;

namespace GalneZo
{
    /// <summary>
    /// Holds one parser's decoded record and its link to MeasurementData; the frame bytes, wind
    /// history, rain counter baseline and wind-speed sums live in static fields, so parsers created
    /// side by side feed the same buffers and totals.
    /// </summary>
    class ParseData
    {
        #region フィールド変数#
        /// <summary>
        /// Carries one converted reading. The plain fields hold values in the units noted beside
        /// them; each e_ field holds the signed distance from the configured limits, set by
        /// UsefulRangeCheck: positive above the maximum, negative below the minimum, 0 when inside
        /// or unchecked.
        /// </summary>
        public struct WeatherData
        {
            public UInt16 WindDir;        // 10分間の平均風向（°）    風向データ
            public Single tmp;            // 気温（℃）                気温データ
            public Byte hum;              // 湿度（%）                湿度データ
            public Single windspeed;      // 10分間の平均風速（m/s）  風速データ
            public Single gustspeed;      // 10分間の最大瞬間風速（m/s）  最大瞬間風速データ
            public Single rainfall;       // 10分間の降雨量（mm）     降雨データ
            public UInt16 uvi;            // UVI                    UVデータ
            public Single light;          // 照度（ｋｌｘ）            照度
            /// <summary>
            /// Incremented by DataConversion on every converted frame, including frames whose range
            /// check returns an error and are not passed on.
            /// </summary>
            public Int32 counter;

            /// <summary>
            /// Filled from the 24-bit pressure field divided by 100 for sensor types 1 and 2; set
            /// to 0 for type 0, whose frames end before the pressure bytes.
            /// </summary>
            public UInt64 pascal;         // 気圧（hPa）	            気圧

            /// <summary>
            /// Deviation fields; all of them are reset to 0 at the start of every UsefulRangeCheck
            /// call, so no value from an earlier frame survives into the next record.
            /// </summary>
            public Int16 e_WindDir;
            public Single e_tmp;
            public sbyte e_hum;
            public Single e_windspeed;
            public Single e_gustspeed;
            public Single e_rainfall;
            public Int16 e_uvi;
            public Single e_light;
            public Int64 e_pascal;

            public string direction;      // 風向（16方位）
            public byte low_battery;        // 電源状態フレーム

        }
        #endregion

        #region フィールド変数コールバック
        /// <summary>
        /// Replaced by the instance passed to the constructor; DataConversion hands each record to
        /// it through SetWeatherData.
        /// </summary>
        private MeasurementData mdata = new MeasurementData();
        private CSVFileData cfd = new CSVFileData();
        /// <summary>
        /// Cleared together with the wind and rain totals when the ResetFlg setting is set.
        /// </summary>
        private DirectionAverager dave = new DirectionAverager();
        #endregion

        #region スタティック変数#
        /// <summary>
        /// Static frame assembly buffer shared by all instances: ParseWeatherData copies each
        /// serial read in at offset wait, and the bytes stay here between calls until a full frame
        /// is taken or the buffer is zeroed.
        /// </summary>
        static private byte[] savebyte = new byte[MAXBYTE];
        /// <summary>
        /// Ring of the last MAX_ROTATE (38) wind directions as sine and cosine scaled by 100 and
        /// truncated to Int16, so each component keeps two decimals; averaged by
        /// calcAvgWindDirection.
        /// </summary>
        static private Int16[] sinbuf = new Int16[MAX_ROTATE];
        static private Int16[] cosbuf = new Int16[MAX_ROTATE];
        /// <summary>
        /// Number of filled slots in sinbuf/cosbuf, growing by one per sample up to 38 so early
        /// averages use only real samples.
        /// </summary>
        static private byte nextadd = 0;
        /// <summary>
        /// Next slot to overwrite in sinbuf/cosbuf; wraps from 37 back to 0.
        /// </summary>
        static private byte index = 0;
        /// <summary>
        /// Rain counter value from the previous frame, used to turn the sensor's running 16-bit
        /// count into an increment.
        /// </summary>
        static private UInt16 MemRainFallCount = 0x0000;
        /// <summary>
        /// Number of wind-speed samples summed into windsotre since the last reset; the mean wind
        /// speed is windsotre divided by windcount.
        /// </summary>
        static private UInt32 windcount = 0x0;
        static private Single windsotre = 0x0;
        #endregion

        private UInt16[] windComparison = new UInt16[2];
        private List<Single> windAverager = new List<Single>();

        /// <summary>
        /// Copy of the last complete '$' frame, written by ParseWeatherData just before analysis.
        /// </summary>
        public byte[] debugbyte = new byte[MAXBYTE];

        /// <summary>
        /// Row index into the SetDirection name table, read once from the WordID setting in the
        /// constructor, so a later change of that setting does not reach this instance.
        /// </summary>
        private readonly int mode;

        #region コンストラクタ
        /// <summary>
        /// Takes the MeasurementData that receives every converted record; the field initializer's
        /// own instance is discarded here.
        /// </summary>
        public ParseData(MeasurementData mdata)
        {
            mode = Properties.Settings.Default.WordID;

            this.mdata = mdata;
        }
        #endregion

        /// <summary>
        /// Times the pending frame from the first read that finds it stopped; frames taking more
        /// than 10 s to assemble are dropped, and it is stopped and reset whenever a frame is taken
        /// or dropped.
        /// </summary>
        private Stopwatch sw = new Stopwatch();

        #region クラスメソッド

        #region weatherdataのIO
        /// <summary>
        /// The record this instance keeps between frames: rainfall and gustspeed accumulate across
        /// calls until ResetFlg clears them, while the other fields are overwritten on each
        /// conversion.
        /// </summary>
        private WeatherData weatherdata = new WeatherData
        {
            WindDir = 0,            // 風向（°）    風向データ
            tmp = 0.0f,             // 気温（℃）    気温データ
            hum = 0,                // 湿度（%）    湿度データ
            windspeed = 0.0f,       // 平均風速（m/s）  風速データ
            gustspeed = 0.0f,       // 最大瞬間風速（m/s）  最大瞬間風速データ
            rainfall = 0.0f,        // 降雨量（mm）     降雨データ
            uvi = 0,                // UVI          UVデータ
            light = 0.0f,           // 照度（ｋｌｘ）  照度
            counter = 0,            // カウント
            pascal = 0,

            e_WindDir = 0,			// 風向（°）    風向データ
            e_tmp = 0,      		// 気温（℃）    気温データ
            e_hum = 0,	      		// 湿度（%）    湿度データ
            e_windspeed = 0.0f,   	// 平均風速（m/s）  風速データ
            e_gustspeed = 0.0f,   	// 最大瞬間風速（m/s）  最大瞬間風速データ
            e_rainfall = 0.0f,   	// 降雨量（mm）     降雨データ
            e_uvi = 0,       		// UVI          UVデータ
            e_light = 0.0f,       	// 照度（ｋｌｘ）  照度
            e_pascal = 0,
            direction = null,
            low_battery = 0
        };
        #endregion

        #region Serialportからの受信
        /// <summary>
        /// Reads whatever bytes are waiting on port and adds them to the shared frame buffer, so
        /// one call may see only part of a frame. Returns 0 while incomplete, 1 when a frame was
        /// analyzed and its steps returned 0, the nonzero analysis result otherwise (-1 for a
        /// checksum mismatch), -28 when more bytes than one frame have gathered, or -8, -6, -22 and
        /// -5 for IO, invalid operation, timeout and null errors.
        /// </summary>
        public int ParseWeatherData( System.IO.Ports.SerialPort port)
        {
            // Result code; stays 0 when no complete frame is ready.
            int f = 0;
            byte[] data = new byte[MAXBYTE];
            int buffercnt = 0;

            // len is public and reports the byte count of this read; cleared first so a failed
            // read leaves 0.
            len = 0;
            for (int i = 0; i < MAXBYTE; i++)   data[i] = 0;

            // Frame length and conversion table index follow the mtype setting: type 0 uses
            // 17-byte frames, types 1 and 2 use 21 bytes, and only type 2 selects entry 1 of the
            // Constants conversion tables.
            switch (Properties.Settings.Default.mtype)
            {
                case 0:
                    dlen = OLD_D_FMT;      //データ長[byte]	
                    sensuid = 0;
                    break;
                case 1:
                    dlen = NEW_D_FMT;      //データ長[byte]	
                    sensuid = 0;
                    break;
                case 2:
                    dlen = NEW_D_FMT;      //データ長[byte]	
                    sensuid = 1;
                    break;
                // An unknown mtype throws a plain Exception here, before the try block, so it
                // reaches the caller unhandled.
                default:
                    throw new Exception();
            }

            try
            {
                // A null port is turned into the NullReferenceException handled below, giving -5.
                if (port == null) throw new NullReferenceException();
                // Reads up to MAXBYTE (21) bytes into the local array; Read may return fewer,
                // which is why bytes are gathered across calls.
                len = port.Read(data, 0, MAXBYTE);

                System.Console.WriteLine(DateTime.Now);

                System.Console.WriteLine("Get Byte Count  : " + len);
                System.Console.WriteLine("Save Byte Count : " + wait);

                for (int i = 0; i < dlen; i++)
                {
                    System.Console.Write(data[i].ToString("x") + " ");
                }
                System.Console.WriteLine("");

                for (int i = 0; i < dlen; i++)
                {
                    System.Console.Write(savebyte[i].ToString("x") + " ");
                }
                System.Console.WriteLine("\r\n");

                // The timer starts on the first read after a reset, so elapsed time measures how
                // long the pending frame has been assembling.
                if (sw.IsRunning == false)
                {
                    sw.Start();
                }

                //タイム取得
                System.Console.WriteLine(sw.ElapsedMilliseconds);

                //伝文の一巡
                if (sw.ElapsedMilliseconds > 10000)
                {
                    // More than 10000 ms since assembly began: the partial frame counts as stale,
                    // the buffer is zeroed and wait reset, so this read's bytes start a new frame
                    // at offset 0.
                    for (int i = 0; i < MAXBYTE; i++)
                        savebyte[i] = 0;

                    sw.Stop();
                    sw.Reset();

                    wait = 0;
                }

                // Appends only when the bytes fit in the 21-byte buffer. Example: wait 15 and a
                // 6-byte read fill offsets 15..20 and wait becomes 21; a 7-byte read would not
                // fit, so the else branch drops both the buffered bytes and this read.
                if ((len + wait) <= MAXBYTE)
                {
                    for (int i = wait; i < len + wait; i++)
                    {
                        savebyte[i] = data[buffercnt];
                        buffercnt++;
                    }

                    wait += len;

                }
                else
                {
                    // Overflow: everything is discarded, including the bytes just read, and the
                    // next read starts a fresh frame at offset 0.
                    for (int i = 0; i < MAXBYTE; i++)
                        savebyte[i] = 0;

                    sw.Stop();
                    sw.Reset();

                    wait = 0;
                }

                // A frame is taken only when exactly the expected byte count for the sensor type
                // has gathered, and only if it starts with '$'; otherwise the bytes stay buffered
                // with wait unchanged.
                if ((wait == OLD_D_FMT && Properties.Settings.Default.mtype == 0) || ( wait == NEW_D_FMT && (Properties.Settings.Default.mtype == 1 || Properties.Settings.Default.mtype == 2)))
                {
                    //先頭が'$'のデータをセット
                    if (savebyte[0] == '$')
                    {
                        //タイム取得
                        System.Console.WriteLine(sw.ElapsedMilliseconds);

                        // Frame accepted: the assembly timer is reset so the next frame gets a
                        // full 10 s window.
                        sw.Stop();
                        sw.Reset();

                        System.Console.Write("result : ");
                        // Copies the frame into debugbyte while printing it, so the last accepted
                        // frame stays available after savebyte is reused.
                        for (int i = 0; i < dlen; i++)
                        {
                            System.Console.Write(savebyte[i].ToString("x") + " ");
                            debugbyte[i] = savebyte[i];
                        }
                        System.Console.WriteLine("\r\n");

                        for (int i = 0; i < dlen; i++)
                        {
                            System.Console.Write(debugbyte[i].ToString("x") + " ");
                        }
                        
                        //データバッファリセット
                        MainForm.push_str = null;

                        //データ構造体に解析結果をセットしていく
                        f = DataAnalysis(ref savebyte);

                        // DataAnalysis returns 0 when every step succeeded; that is reported as 1
                        // so 0 can keep meaning no frame yet. Other codes, such as -1 for a
                        // checksum mismatch, are returned as they are, and wait is cleared either
                        // way so the next read starts a new frame.
                        if (f == 0) f = 1;
                        wait = 0;

                    }
                }

                // Overrun check: if more bytes have gathered than one frame holds, -28 replaces
                // any earlier code. Only type 0 can get here, since its 17-byte frame is shorter
                // than the 21-byte buffer; e.g. wait 15 plus a 4-byte read gives 19.
                switch (Properties.Settings.Default.mtype)
                {
                    case 0:
                        if (wait > OLD_D_FMT) f = -28;
                        break;
                    case 1:
                    case 2:
                        if (wait > NEW_D_FMT) f = -28;
                        break;
                    default:
                        throw new Exception();
                }

            }
            catch (System.IO.IOException ex)
            {
                // IO errors, an invalid port state and read timeouts each map to their own code,
                // keep the stack trace in errcode and drop the partial frame.
                System.Console.WriteLine("ファイル、及びディレクトリを使用して情報にアクセス際にエラーが発生しました。");
                f = -8;
                errcode = ex.StackTrace;
                wait = 0;

            }
            catch (System.InvalidOperationException ex)
            {
                System.Console.WriteLine("メソッドの呼び出しに失敗しました。");
                f = -6;
                errcode = ex.StackTrace;
                wait = 0;
            }
            catch (System.TimeoutException ex)
            {
                System.Console.WriteLine("データ受信待機時間がタイムアウトしました。");
                f = -22;
                errcode = ex.StackTrace;
                wait = 0;
            }
            catch (System.NullReferenceException ex)
            {
                System.Console.WriteLine("NULLを参照しました。");
                // A null port or other null reference gives -5 but, unlike the handlers above,
                // keeps wait and the buffered bytes.
                f = -5;
                errcode = ex.StackTrace;
            }

            return f;
        }
        #endregion

        #region DUMPファイル解析
        /// <summary>
        /// Runs a previously captured frame through the same DataAnalysis path as serial frames,
        /// using the dlen left by the last ParseWeatherData call; a null dump is ignored and the
        /// analysis result is discarded.
        /// </summary>
        public void ParseDumpData(byte[]  dump) 
        {
            //データ構造体に解析結果をセットしていく
            if (dump != null)
            {

                //解析結果の表示
                System.Console.Write("result : ");
                // dump must hold at least dlen bytes. Before any ParseWeatherData call dlen is 0,
                // so nothing is printed and DataAnalysis goes straight to DataConversion with the
                // current raw fields.
                for (int i = 0; i < dlen; i++)
                {
                    System.Console.Write(dump[i].ToString("x") + " ");
                }
                System.Console.WriteLine("\r\n");

                DataAnalysis(ref dump);
                wait = 0;
            }

        }
        #endregion

        #region Dataの解析
        /// <summary>
        /// Number of bytes gathered in savebyte for the pending frame; it is an instance field
        /// while savebyte is static.
        /// </summary>
        public int wait = 0;
        /// <summary>
        /// Size of the read and assembly buffers, equal to the longer frame format.
        /// </summary>
        private const Int32 MAXBYTE = 21;
        private const Int32 DIRMAX = 360;
        /// <summary>
        /// Frame lengths: OLD_D_FMT (17) ends with the first checksum at [16]; NEW_D_FMT (21) adds
        /// three pressure bytes at [17]..[19] and their checksum at [20].
        /// </summary>
        private const int OLD_D_FMT = 17;
        private const int NEW_D_FMT = 21;

        /// <summary>
        /// Expected frame length, set from mtype at the start of each ParseWeatherData call and
        /// reused by ParseDumpData.
        /// </summary>
        public Int32 dlen = 0;
        /// <summary>
        /// Index into the Constants RAINFALL, WINDSPEED and GUSTSPEED tables; 1 only for mtype 2.
        /// </summary>
        private Int32 sensuid = 0;

        /// <summary>
        /// False until the first frame whose previous rain count is 0 has been handled; that frame
        /// sets the rain total to 0 instead of adding its count.
        /// </summary>
        private bool zeroflg = false;

        /// <summary>
        /// Length of the wind-direction ring used by calcAvgWindDirection.
        /// </summary>
        private const int MAX_ROTATE = 38;
        public int len = 0;
        /// <summary>
        /// Stack trace of the most recent exception handled by this class.
        /// </summary>
        public string errcode = null;

        /// <summary>
        /// Walks the frame byte by byte, adding bytes into the checksums and assembling the packed
        /// fields into the raw u* fields, then calls DataConversion. Returns -1 on a checksum
        /// mismatch, otherwise DataConversion's result. Raw fields are written as their bytes are
        /// reached, so a frame that fails its checksum still leaves decoded raw values behind
        /// without converting them.
        /// </summary>
        private int DataAnalysis(ref byte[] ptr)
        {
            // sum is a byte, so additions wrap modulo 256; it covers [0]..[15] and must equal
            // [16]. lsum covers the pressure bytes [17]..[19] and must equal [20]. Example: 0xF0
            // plus 0x20 leaves 0x10.
            byte sum = 0;
            byte lsum = 0;

            // value carries a partly built field from one case to the next, so the cases must run
            // in byte order: [3] leaves the top temperature bits for [4], and [8] and [10] leave a
            // high byte for [9] and [11].
            UInt16 value = 0;
            byte[] inptr = ptr;

            byte dir = 0;
            byte sign = 0;

            int judge = 0;
            UInt64 ulsum = 0x0;

            // 0 while the frame is valid; a failed check sets -1, and the next iteration returns
            // it at once instead of decoding further bytes.
            int loop = 0;
            for (int i = 0; i < dlen; i++)
            {

                if (loop == 0)
                {
                    
                    switch (i)
                    {
                        // The start and address bytes are only added to the sum; for serial frames
                        // ParseWeatherData has already required '$' at [0].
                        case 0:     //[0]:'$' （固定）
                            sum += inptr[i];
                            break;

                        case 1:     //[1]:センサアドレス（固定）
                            sum += inptr[i];
                            break;

                        case 2:     //[2]:風向の下位
                            value = inptr[i];
                            sum += inptr[i];
                            break;

                        case 3:     //[3]:第９ピットが風向の上位
                            // Byte [3] packs several flags. Bit 7 is bit 8 of the 9-bit wind
                            // direction, so [2] = 0x2C (44) with bit 7 set gives 300 degrees.
                            if ((inptr[i] & 0x80) != 0) value += 0x0100;

                            // Bit 3 is the battery flag that DataConversion copies into
                            // low_battery.
                            if ((inptr[i] & 0x08) != 0)
                            {
                                ubattery = 1; //電池電圧検査
                            }
                            else
                            {
                                ubattery = 0; //電池電圧検査
                            }

                            // Bit 6 set forces sign to 0 below, whatever bit 5 holds.
                            if ((inptr[i] & 0x40) != 0)    //突風評価された場合は風速表示機能を無効にする。
                            {
                                judge = 1;
                            }
                            else
                            {
                                judge = 0;

                            }


                            if (((inptr[i] & 0x20) != 0) && (judge != 1))
                            {
                                sign = 1;
                            }
                            else
                            {
                                sign = 0;
                            }

                            // Bits 4 and 5 become bits 8 and 9 of the wind-speed count built at
                            // [6].
                            if ((inptr[i] & 0x10) != 0)
                            {
                                dir = 1;
                            }
                            else
                            {
                                dir = 0;
                            }

                            // Wind direction is complete here; value is then reused for
                            // temperature, starting with bits 0..2 of [3] as its bits 8..10.
                            // Example: [3] = 0x9A gives 0x200, and [4] = 0x6E then makes utmp 622.
                            uwinddir = value;
                            value = (UInt16)(inptr[i] & 7);
                            value <<= 8;

                            sum += inptr[i];
                            break;

                        case 4:     //[4]:温度の下位
                            value |= inptr[i];   
                             
                            utmp = value;
                            sum += inptr[i];
                            break;

                        case 5:     //[5]:湿度
                            // Humidity is a single byte taken as it is.
                            value = inptr[i];
                            uhum = inptr[i];

                            sum += inptr[i];
                            break;

                        case 6:     //[6]:風速
                            value = inptr[i];

                            // Extends the speed byte with the dir and sign flags from [3].
                            // Example: [6] = 0x40 (64) with dir 1 and sign 0 gives 0x140, 320 raw
                            // counts.
                            value |= (UInt16)(dir << 8);
                            value |= (UInt16)(sign << 9);

                            uwindspeed = value;

                            sum += inptr[i];
                            break;

                        case 7:     //[7]:瞬間最大風速
                            value = inptr[i];
                            // Gust speed is one byte, with no extra bits from [3].
                            ugustspeed = inptr[i];

                            sum += inptr[i];
                            break;

                        case 8: //[8]:降雨量上位バイト
                            // The rain counter is big-endian: [8] is the high byte, so 0x01 then
                            // 0x2C gives 300.
                            value = inptr[i];
                            value <<= 8;
                            sum += inptr[i];
                            break;

                        case 9:  //[9]降雨量下位バイト
                            value |= inptr[i];
                            urainfall = value;
                            sum += inptr[i];
                            break;

                        case 10: //[10]UVI上位バイト
                            // UV index, big-endian like the rain counter.
                            value = inptr[i];
                            value <<= 8;
                            sum += inptr[i];
                            break;

                        case 11: //[11]UVI下位バイト
                            value |= inptr[i];
                            uuvi = value;

                            sum += inptr[i];
                            break;

                        case 12:  //[12]照度 上位
                            // Light is a 24-bit big-endian value built over [12]..[14]: 0x00,
                            // 0x30, 0x39 gives 12345.
                            ulight = inptr[i];
                            ulight <<= 8;

                            sum += inptr[i];
                            break;

                        case 13:  //[13]照度 中位
                            ulight |= inptr[i];
                            ulight <<= 8;

                            sum += inptr[i];
                            break;

                        case 14:  //[14]照度　下位
                            ulight |= inptr[i];

                            sum += inptr[i];
                            break;

                        // [15] carries no field here; it is only added to the sum.
                        case 15: //[15]合計チェックサム1	
                            sum += inptr[i];
                            break;

                        case 16: //[16]チェックサム（温湿度データ）
                            //// 本体が送ってきているチェックサムバイト
                            value = inptr[i];
                            System.Console.Write("tem : 0x" + value.ToString("X") + "  ");

                            System.Console.WriteLine("Check Sum : 0x" + sum.ToString("X"));

                            // A mismatch at [16] sets -1. For 17-byte frames this is the last
                            // byte, so the loop ends normally and the check after it skips
                            // DataConversion; for 21-byte frames the next iteration returns -1.
                            if (value != sum)
                            {
                                loop = -1;
                            }
                            break;

                        case 17: //[17]気圧上位
                            // Pressure is 24-bit big-endian over [17]..[19] with its own byte sum
                            // at [20]; these cases run only for 21-byte frames. Example: 0x01,
                            // 0x8B, 0xCD gives 101325, which DataConversion divides by 100 to
                            // 1013.
                            ulsum = inptr[i];
                            ulsum <<= 8;

                            lsum += inptr[i];
                            break;

                        case 18: //[18]気圧中位
                            ulsum |= inptr[i];
                            ulsum <<= 8;

                            lsum += inptr[i];
                            break;

                        case 19: //[19]気圧下位
                            ulsum |= inptr[i];
                            upascal = ulsum;

                            lsum += inptr[i];
                            break;

                        case 20: //[20]気圧チェックサム
                            // A pressure checksum mismatch at the final byte ends the loop with
                            // -1, so no conversion happens.
                            if (lsum != inptr[i]) loop = -1;
                            break;

                        // Reached only if dlen exceeds 21; the byte is not read and the frame
                        // counts as failed.
                        default:
                            loop = -1;
                            break;

                    }

                }
                else
                {
                    return loop;
                }
            }

            // Conversion runs only when every checksum matched; its code becomes the result.
            if (loop != -1)
            {
                loop = DataConversion();

            }

            return loop;
        }
        #endregion

        #region Serialportから来たデータの加工

        /// <summary>
        /// Raw values from the latest decoded frame, written by DataAnalysis and read by
        /// DataConversion, which converts whatever they hold when it runs.
        /// </summary>
        private UInt16 uwinddir = 0; //風向
        private UInt16 utmp = 0;     //温度
        private byte uhum = 0;       //湿度
        private UInt16 uwindspeed = 0; //風速
        private UInt16 ugustspeed = 0; // 最大瞬間風速
        /// <summary>
        /// urainfall is public, so the raw rain counter of the latest frame can be read from
        /// outside.
        /// </summary>
        public UInt16 urainfall = 0;   //降雨量
        private UInt16 uuvi = 0;       //UV
        private UInt64 ulight = 0;     //日射
        private byte ubattery = 0;     //電池

        private UInt64 upascal = 0;    //気圧


        /// <summary>
        /// Turns the raw u* fields into engineering units inside weatherdata, updates running
        /// aggregates (rain total, wind mean, gust max), runs range checks and passes the result to
        /// mdata. A range-check error code (a malformed limit setting) is returned instead, and
        /// the result is not passed on.
        /// </summary>
        public int DataConversion()
        {
            int ret = 0;
            Single fwindspeed = 0x0f;
            Single ftmp = 0x0f;
            Single fgust = 0x0f;

            Single ftmp_sum = 0x0f;
            Single flight = 0x0f;
            try
            {
                // A set ResetFlg setting restarts the running values: wind-speed mean, gust
                // maximum, rain total and the averager in dave. The flag is cleared here, so the
                // reset applies once. MemRainFallCount and the sinbuf/cosbuf ring keep their
                // values.
                if (Properties.Settings.Default.ResetFlg == true)
                {
                    windcount = 0;              //10分平均風速算出用カウンタクリア
                    windsotre = 0;              //10分平均風速算出用変数クリア
                    weatherdata.gustspeed = 0;  //最大風速
                    weatherdata.rainfall = 0;   //積算降雨量
                    Properties.Settings.Default.ResetFlg = false;

                    dave.clear();
                }

                // With the received setting false the direction is smoothed over up to the last 38
                // frames; otherwise the frame's own angle is used.
                if (Convert.ToBoolean(Properties.Settings.Default.received) == false)
                {
                    weatherdata.WindDir = calcAvgWindDirection(uwinddir);       // 風向角計算
                }
                else
                {
                    weatherdata.WindDir = uwinddir;                             // 風向角
                }

                // The compass name comes from the final angle, smoothed or not.
                weatherdata.direction = SetDirection(weatherdata.WindDir);			// 風向（16方位）

                // utmp - 400 is int arithmetic, so / and % split it into whole and tenth parts
                // before any float step. Example: utmp 622 gives 222, then 22 and 2, so 22.2 °C;
                // utmp 385 gives -15, then -1 and -5, so -1.5 °C, because C# keeps the sign on
                // both parts.
                ftmp = (utmp - 400) / 10;
                ftmp_sum = (utmp - 400) % 10;
                ftmp_sum /= 10;
                ftmp += ftmp_sum;
                weatherdata.tmp = ftmp;

                // 相対湿度
                weatherdata.hum = uhum;

                weatherdata.uvi = uuvi;

                //照度データ 上位+中位+下位
                flight = ulight / 10UL;
                // ulight is split the same way: 12345 gives 1234 plus 0.5, so 1234.5 klx.
                flight += (float)(ulight % 10UL) / 10;
                weatherdata.light = flight;

                //降雨量 カウンタが0のときは初回のみ積算値を0にする
                if (MemRainFallCount == 0)
                {
                    // The previous count was 0: the first such frame only sets the baseline and a
                    // total of 0; later ones add the full current count, since the previous value
                    // is 0.
                    if (zeroflg == false)
                    {
                        weatherdata.rainfall = 0;
                        zeroflg = true;
                    }
                    else
                    {
                        weatherdata.rainfall += (urainfall - MemRainFallCount) * Constants.RAINFALL[sensuid];	//降雨量
                    }
                }
                else
                {
                    // The sensor counter rises and wraps at 16 bits, so the increment is current
                    // minus previous, each count scaled by the RAINFALL factor for this sensor.
                    if (urainfall >= MemRainFallCount)
                    {
                        weatherdata.rainfall += (urainfall - MemRainFallCount) * Constants.RAINFALL[sensuid];	//降雨量
                    }
                    else
                    {
                        // Wrap case: previous 0xFFFE and current 3 give 3 + 1 + 1 = 5 counts.
                        weatherdata.rainfall += (urainfall + (0xffff - MemRainFallCount) + 1) * Constants.RAINFALL[sensuid];	//降雨量
                    }
                }
                // Baseline for the next frame.
                MemRainFallCount = urainfall;

                // Wind speed is averaged over every frame since the last reset: each speed is
                // scaled to m/s, added to windsotre, and the sum is divided by the count below.
                // Example: 2.0, 3.0 and 4.0 m/s give 3.0.
                windcount++;            //10分平均風速算出用カウンタインクリメント
                fwindspeed = (float)(uwindspeed * Constants.WINDSPEED[sensuid]);         // 有効小数位取り出し
                
                windsotre += fwindspeed;

                fgust = ugustspeed;// ここの計算で出てくる値、有効数字取り出し
                // Gust is a running maximum kept in weatherdata; only a larger scaled gust
                // replaces it, until ResetFlg clears it.
                fgust *= Constants.GUSTSPEED[sensuid];// 10分間の最大瞬間風速（m/s）算出

                if (weatherdata.gustspeed < fgust)
                {
                    weatherdata.gustspeed = fgust;
                }

                //10分間平均風速算出
                fwindspeed = windsotre / windcount;
                weatherdata.windspeed = fwindspeed;

                // 電池切れ
                if (ubattery != 0)
                {
                    weatherdata.low_battery = 1;
                }
                else
                {
                    weatherdata.low_battery = 0;
                }

                // Pressure uses integer division by 100, which truncates: 101325 and 101399 both
                // give 1013.
                switch (Properties.Settings.Default.mtype)
                {
                    case 0:
                        //気圧は強制的に0を設定
                        weatherdata.pascal = 0;
                        break;
                    case 1:
                        weatherdata.pascal = upascal / 100;
                        break;
                    case 2:
                        weatherdata.pascal = upascal / 100;
                        break;

                    default:
                        // An unknown mtype throws a plain Exception, which the FormatException
                        // handler below does not catch.
                        throw new Exception();
                }

                //データ範囲チェック
                ret = UsefulRangeCheck();


                // The counter advances even when the range check fails and the record is not
                // passed on.
                weatherdata.counter++;
                
               
                // 範囲チェックの設定が不正なときは格納せず、そのエラーを返す
                if (ret == 0) ret = mdata.SetWeatherData(weatherdata);                             // mdata.SetWeatherData(weatherdata)
            }
            catch (System.FormatException ex)
            {
                // A FormatException in the conversion steps gives -15, the same code
                // UsefulRangeCheck uses for a malformed limit.
                System.Console.WriteLine("型名の書式が一致しません。");
                errcode = ex.StackTrace;
                ret = -15;
            }

            return ret;
        }
        #endregion

        /// <summary>
        /// Averages wind direction as vectors rather than as plain numbers, so angles on both sides
        /// of north do not average to south. Example: 350 and 10 degrees store sines -17 and 17 and
        /// cosines 98, so atan2(0, 0.98) is 0, north, where the arithmetic mean would be 180. Each
        /// call adds one sample to the 38-slot ring and returns the rounded average of all filled
        /// slots, from 0 to 360.
        /// </summary>
        private UInt16 calcAvgWindDirection(UInt16 wdir)
        {
            int i;
            UInt16 wd;
            double ad = 0.0;
            double sind = 0.0;
            double cosd = 0.0;

            UInt16 uAd = 0;        //比較値用
            try
            {
                // Components are stored in hundredths truncated toward zero; e.g. cos 10° = 0.9848
                // is stored as 98.
                sinbuf[index] = (Int16)(Math.Sin(wdir * (Math.PI / 180)) * 100);
                cosbuf[index] = (Int16)(Math.Cos(wdir * (Math.PI / 180)) * 100);

                index++;
                if (index == MAX_ROTATE) index = 0;

                // nextadd stops at 38, the ring size; from then on every slot holds a real sample
                // and the oldest is overwritten on each call.
                if (nextadd <= 37) nextadd++;

                for (i = 0; i < nextadd; i++)
                {
                    sind += sinbuf[i] / 100.0;
                    cosd += cosbuf[i] / 100.0;
                }

                // Divides by the filled count; atan2 depends only on the mean vector's direction,
                // not its length.
                sind /= nextadd;
                cosd /= nextadd;

                ad = Math.Atan2(sind, cosd);
                
                ad *= 180 / Math.PI;
                // Atan2 gives -180..180 degrees; negatives are moved into 0..360, e.g. -30 becomes
                // 330.
                if (ad < 0.0) ad += 360.0;

                // Rounds to the nearest degree using the tenths digit: 123.6 gives 1236, digit 6,
                // so 124.6 truncates to 124; 123.4 gives 123. An average from 359.5 up rounds to
                // 360.
                uAd = (UInt16)(ad * 10);
                UInt16 uBd = (UInt16) (uAd % 10);
                
                //下1桁が5以上なら四捨五入してやる
                Console.WriteLine("nomuch:" + uAd);
                if (uBd >= 5) ad += 1;
            }
            catch (IndexOutOfRangeException)
            {
            }

            // The cast truncates what remains after the round-up step.
            wd = (UInt16)ad;
            Console.WriteLine("風向:" + wd);
            return wd;
        }

        /// <summary>
        /// Compares each converted value with optional min/max limits stored as strings in settings
        /// and writes the signed excess into the matching e_ field; an empty string means no limit.
        /// Each quantity checks the maximum first and the minimum only if that left 0. Returns 0,
        /// -15 when a limit is not a number, or -11 when it does not fit its type; fields after the
        /// failing one keep the 0 set at the start.
        /// </summary>
        private int UsefulRangeCheck()
        {
            int ret = 0;

            weatherdata.e_WindDir = 0;
            weatherdata.e_tmp = 0;
            weatherdata.e_hum = 0;
            weatherdata.e_windspeed = 0;
            weatherdata.e_gustspeed = 0;
            weatherdata.e_rainfall = 0;
            weatherdata.e_uvi = 0;
            weatherdata.e_light = 0;
            weatherdata.e_pascal = 0;

            try
            {
                // Simple max/min pass for direction; when both limits are set, the block below may
                // replace its result.
                if (Properties.Settings.Default.winddir_max != "")
                {
                    if (weatherdata.WindDir > Convert.ToUInt16(Properties.Settings.Default.winddir_max))
                    {
                        weatherdata.e_WindDir = (Int16)(weatherdata.WindDir - Convert.ToUInt16(Properties.Settings.Default.winddir_max));
                    }
                    else
                    {
                        weatherdata.e_WindDir = 0;
                    }
                }

                if (weatherdata.e_WindDir == 0 && Properties.Settings.Default.winddir_min != "")
                {
                    if (weatherdata.WindDir < Convert.ToUInt16(Properties.Settings.Default.winddir_min))
                    {
                        // Below the minimum gives a negative value, e.g. min 30 and direction 20
                        // give -10.
                        weatherdata.e_WindDir = (Int16)((Int16)(Convert.ToUInt16(Properties.Settings.Default.winddir_min) - weatherdata.WindDir) * -1);

                    }
                    else
                    {
                        weatherdata.e_WindDir = 0;
                    }

                }

                // With both limits set, max > min means the allowed arc is min..max; otherwise it
                // is taken to run from min through north to max, e.g. min 300 and max 60.
                if (Properties.Settings.Default.winddir_max != "" && Properties.Settings.Default.winddir_min != "")
                {
                    //between WindDir_min and WindDir_max
                    if (Convert.ToUInt16(Properties.Settings.Default.winddir_max) > Convert.ToUInt16(Properties.Settings.Default.winddir_min))
                    {


                        // Strictly inside the arc gives 0. Outside it, when half the outside arc
                        // added to max passes 360, directions between max and 360 count as above
                        // max and the rest as below min. Example: min 90, max 300: outside arc
                        // 150, half 75, 300 + 75 = 375 > 360, so 330 gives 30 and 20 gives -70.
                        // When the sum stays within 360, the simple pass result stands.
                        if (Convert.ToUInt16(Properties.Settings.Default.winddir_min) < weatherdata.WindDir && weatherdata.WindDir < Convert.ToUInt16(Properties.Settings.Default.winddir_max))
                        {
                            weatherdata.e_WindDir = 0;
                        }
                        else if (Convert.ToInt32(Math.Round((DIRMAX - (Convert.ToUInt16(Properties.Settings.Default.winddir_max) - Convert.ToUInt16(Properties.Settings.Default.winddir_min))) / 2.0, 0, MidpointRounding.AwayFromZero)) + Convert.ToUInt16(Properties.Settings.Default.winddir_max) > DIRMAX)
                        {
                            if (Convert.ToUInt16(Properties.Settings.Default.winddir_max) < weatherdata.WindDir && weatherdata.WindDir < DIRMAX)
                            {
                                weatherdata.e_WindDir = (Int16)(weatherdata.WindDir - Convert.ToUInt16(Properties.Settings.Default.winddir_max));
                            }
                            else
                            {
                                weatherdata.e_WindDir = (Int16)(Convert.ToUInt16(Properties.Settings.Default.winddir_min) - weatherdata.WindDir);
                                weatherdata.e_WindDir *= (-1);
                            }
                        }
                    }
                    //between WindDir_max and WindDir_min
                    else
                    {
                        if (Convert.ToUInt16(Properties.Settings.Default.winddir_max) < weatherdata.WindDir && weatherdata.WindDir < Convert.ToUInt16(Properties.Settings.Default.winddir_min))
                        {
                            // Wrapping arc: only directions strictly between max and min are
                            // outside, split at the midpoint of that gap rounded half away from
                            // zero. Example: min 300, max 60: border 60 + 120 = 180, so 100 gives
                            // 40 and 250 gives -50.
                            Int32 inside_border = Convert.ToInt32(Math.Round((Convert.ToUInt16(Properties.Settings.Default.winddir_min) - Convert.ToUInt16(Properties.Settings.Default.winddir_max)) / 2.0, 0, MidpointRounding.AwayFromZero)) + Convert.ToUInt16(Properties.Settings.Default.winddir_max);

                            if (Convert.ToUInt16(Properties.Settings.Default.winddir_max) < weatherdata.WindDir && weatherdata.WindDir < inside_border)
                            {
                                weatherdata.e_WindDir = (Int16)(weatherdata.WindDir - Convert.ToUInt16(Properties.Settings.Default.winddir_max));
                            }
                            else
                            {
                                weatherdata.e_WindDir = (Int16)(Convert.ToUInt16(Properties.Settings.Default.winddir_min) - weatherdata.WindDir);
                                weatherdata.e_WindDir *= (-1);
                            }
                        }
                        else
                        {
                            // Inside the wrapping arc this overrides the simple pass, which would
                            // have flagged 350 as 290 above a max of 60.
                            weatherdata.e_WindDir = 0;
                        }
                    }
                }
                
                //boader case - maxとminともに空文字のとき
                if (Properties.Settings.Default.winddir_max == "" && Properties.Settings.Default.winddir_min == "")
                {
                    // No direction limits at all means no deviation.
                    weatherdata.e_WindDir = 0;
                }

                // Float deviations are rounded to one decimal by formatting with F1 and parsing
                // back; e.g. tmp 36.7 against max 35 gives 1.7.
                if (Properties.Settings.Default.tmp_max != "")
                {
                    if (weatherdata.tmp > Convert.ToSingle(Properties.Settings.Default.tmp_max))
                    {
                        weatherdata.e_tmp = weatherdata.tmp - Convert.ToSingle(Properties.Settings.Default.tmp_max);
                        weatherdata.e_tmp = Convert.ToSingle(weatherdata.e_tmp.ToString("F1"));
                    }
                    else
                    {
                        weatherdata.e_tmp = 0;
                    }

                }

                // The minimum is tested only when the maximum left 0, so one e_ field reports
                // whichever limit was crossed.
                if (weatherdata.e_tmp == 0 && Properties.Settings.Default.tmp_min != "")
                {
                    if (weatherdata.tmp < Convert.ToSingle(Properties.Settings.Default.tmp_min))
                    {
                        // Below the minimum the difference is negated: min -5 and tmp -7.5 give
                        // -2.5.
                        weatherdata.e_tmp = (Convert.ToSingle(Properties.Settings.Default.tmp_min) - weatherdata.tmp) * (-1);
                        weatherdata.e_tmp = Convert.ToSingle(weatherdata.e_tmp.ToString("F1"));
                    }
                    else
                    {
                        weatherdata.e_tmp = 0;
                    }

                }

                //boader case - maxとminともに空文字のとき
                if (Properties.Settings.Default.tmp_max == "" && Properties.Settings.Default.tmp_min == "")
                {
                    weatherdata.e_tmp = 0;
                }

                // Humidity and UV limits are parsed as UInt16 and the difference narrowed (sbyte
                // for humidity, Int16 for UVI); a negative limit or one above 65535 raises
                // OverflowException, giving -11.
                if (Properties.Settings.Default.hum_max != "")
                {
                    if (weatherdata.hum > Convert.ToUInt16(Properties.Settings.Default.hum_max))
                    {
                        weatherdata.e_hum = (sbyte)(weatherdata.hum - Convert.ToUInt16(Properties.Settings.Default.hum_max));
                    }
                    else
                    {
                        weatherdata.e_hum = 0;
                    }
                }

                if (weatherdata.e_hum == 0 && Properties.Settings.Default.hum_min != "")
                {
                    if (weatherdata.hum < Convert.ToUInt16(Properties.Settings.Default.hum_min))
                    {
                        // Example: hum_min 30 and hum 25 give -5.
                        weatherdata.e_hum = (sbyte)((sbyte)(Convert.ToUInt16(Properties.Settings.Default.hum_min) - weatherdata.hum) * (-1));
                    }
                    else
                    {
                        weatherdata.e_hum = 0;
                    }
                }

                //boader case - maxとminともに空文字のとき
                if (Properties.Settings.Default.hum_max == "" && Properties.Settings.Default.hum_min == "")
                {
                    weatherdata.e_hum = 0;
                }

                // Wind speed is checked on the running mean, not on this frame's own speed.
                if (Properties.Settings.Default.windspeed_max != "")
                {
                    if (weatherdata.windspeed > Convert.ToSingle(Properties.Settings.Default.windspeed_max))
                    {
                        weatherdata.e_windspeed = weatherdata.windspeed - Convert.ToSingle(Properties.Settings.Default.windspeed_max);
                        weatherdata.e_windspeed = Convert.ToSingle(weatherdata.e_windspeed.ToString("F1"));
                    }
                    else
                    {
                        weatherdata.e_windspeed = 0;
                    }
                }

                if (weatherdata.e_windspeed == 0 && Properties.Settings.Default.windspeed_min != "")
                {
                    if (weatherdata.windspeed < Convert.ToSingle(Properties.Settings.Default.windspeed_min))
                    {
                        weatherdata.e_windspeed = (Convert.ToSingle(Properties.Settings.Default.windspeed_min) - weatherdata.windspeed) * (-1);
                        weatherdata.e_windspeed = Convert.ToSingle(weatherdata.e_windspeed.ToString("F1"));
                    }
                    else
                    {
                        weatherdata.e_windspeed = 0;
                    }
                }

                //boader case - maxとminともに空文字のとき
                if (Properties.Settings.Default.windspeed_max == "" && Properties.Settings.Default.windspeed_min == "")
                {
                    weatherdata.e_windspeed = 0;
                }

                // Gust is checked on the running maximum, so once above gustspeed_max it stays
                // flagged until ResetFlg clears it.
                if (Properties.Settings.Default.gustspeed_max != "")
                {
                    if (weatherdata.gustspeed > Convert.ToSingle(Properties.Settings.Default.gustspeed_max))
                    {
                        weatherdata.e_gustspeed = weatherdata.gustspeed - Convert.ToSingle(Properties.Settings.Default.gustspeed_max);
                        weatherdata.e_gustspeed = Convert.ToSingle(weatherdata.e_gustspeed.ToString("F1"));
                    }
                    else
                    {
                        weatherdata.e_gustspeed = 0;
                    }
                }

                if (weatherdata.e_gustspeed == 0 && Properties.Settings.Default.gustspeed_min != "")
                {
                    if (weatherdata.gustspeed < Convert.ToSingle(Properties.Settings.Default.gustspeed_min))
                    {
                        weatherdata.e_gustspeed = (Convert.ToSingle(Properties.Settings.Default.gustspeed_min) - weatherdata.gustspeed) * (-1);
                        weatherdata.e_gustspeed = Convert.ToSingle(weatherdata.e_gustspeed.ToString("F1"));
                    }
                    else
                    {
                        weatherdata.e_gustspeed = 0;
                    }
                }

                //boader case - maxとminともに空文字のとき
                if (Properties.Settings.Default.gustspeed_max == "" && Properties.Settings.Default.gustspeed_min == "")
                {
                    weatherdata.e_gustspeed = 0;
                }

                // Rain is checked on the total accumulated since the last reset.
                if (Properties.Settings.Default.rainfall_max != "")
                {
                    if (weatherdata.rainfall > Convert.ToSingle(Properties.Settings.Default.rainfall_max))
                    {
                        weatherdata.e_rainfall = weatherdata.rainfall - Convert.ToSingle(Properties.Settings.Default.rainfall_max);
                        weatherdata.e_rainfall = Convert.ToSingle(weatherdata.e_rainfall.ToString("F1"));
                    }
                    else
                    {
                        weatherdata.e_rainfall = 0;
                    }
                }

                if (weatherdata.e_rainfall == 0 && Properties.Settings.Default.rainfall_min != "")
                {
                    if (weatherdata.rainfall < Convert.ToSingle(Properties.Settings.Default.rainfall_min))
                    {
                        weatherdata.e_rainfall = (Convert.ToSingle(Properties.Settings.Default.rainfall_min) - weatherdata.rainfall) * (-1);
                        weatherdata.e_rainfall = Convert.ToSingle(weatherdata.e_rainfall.ToString("F1"));
                    }
                    else
                    {
                        weatherdata.e_rainfall = 0;
                    }
                }

                //boader case - maxとminともに空文字のとき
                if (Properties.Settings.Default.rainfall_max == "" && Properties.Settings.Default.rainfall_min == "")
                {
                    weatherdata.e_rainfall = 0;
                }

                if (Properties.Settings.Default.uvi_max != "")
                {
                    if (weatherdata.uvi > Convert.ToUInt16(Properties.Settings.Default.uvi_max))
                    {
                        weatherdata.e_uvi = (Int16)(weatherdata.uvi - Convert.ToUInt16(Properties.Settings.Default.uvi_max));
                    }
                    else
                    {
                        weatherdata.e_uvi = 0;
                    }
                }

                if (weatherdata.e_uvi == 0 && Properties.Settings.Default.uvi_min != "")
                {
                    if (weatherdata.uvi < Convert.ToUInt16(Properties.Settings.Default.uvi_min))
                    {
                        weatherdata.e_uvi = (Int16)((Int16)(Convert.ToUInt16(Properties.Settings.Default.uvi_min) - weatherdata.uvi) * (-1));
                    }
                    else
                    {
                        weatherdata.e_uvi = 0;
                    }
                }

                //boader case - maxとminともに空文字のとき
                if (Properties.Settings.Default.uvi_max == "" && Properties.Settings.Default.uvi_min == "")
                {
                    weatherdata.e_uvi = 0;
                }

                // Light follows the same pattern, in klx.
                if (Properties.Settings.Default.light_max != "")
                {
                    if (weatherdata.light > Convert.ToSingle(Properties.Settings.Default.light_max))
                    {
                        weatherdata.e_light = weatherdata.light - Convert.ToSingle(Properties.Settings.Default.light_max);
                        weatherdata.e_light = Convert.ToSingle(weatherdata.e_light.ToString("F1"));
                    }
                    else
                    {
                        weatherdata.e_light = 0;
                    }
                }

                if (weatherdata.e_light == 0 && Properties.Settings.Default.light_min != "")
                {
                    if (weatherdata.light < Convert.ToSingle(Properties.Settings.Default.light_min))
                    {
                        weatherdata.e_light = (Convert.ToSingle(Properties.Settings.Default.light_min) - weatherdata.light) * (-1);
                        weatherdata.e_light = Convert.ToSingle(weatherdata.e_light.ToString("F1"));
                    }
                    else
                    {
                        weatherdata.e_light = 0;
                    }
                }

                //boader case - maxとminともに空文字のとき
                if (Properties.Settings.Default.light_max == "" && Properties.Settings.Default.light_min == "")
                {
                    weatherdata.e_light = 0;
                }

                // Pressure is checked only for types 1 and 2, whose frames carry it; type 0 always
                // reports 0. Limits are compared as floats but subtracted as UInt32, so a limit
                // with decimals passes the comparison and then fails parsing with -15.
                switch (Properties.Settings.Default.mtype)
                {
                    case 0:
                        weatherdata.e_pascal = 0;
                        break;

                    case 1:

                        if (Properties.Settings.Default.pascal_max != "")
                        {
                            if (weatherdata.pascal > Convert.ToSingle(Properties.Settings.Default.pascal_max))
                            {
                                // Example: pascal 1020 with max 1013 gives 7.
                                weatherdata.e_pascal = (Int64)weatherdata.pascal - Convert.ToUInt32(Properties.Settings.Default.pascal_max);
                            }
                            else
                            {
                                weatherdata.e_pascal = 0;
                            }
                        }

                        if (weatherdata.e_pascal == 0 && Properties.Settings.Default.pascal_min != "")
                        {
                            if (weatherdata.pascal < Convert.ToSingle(Properties.Settings.Default.pascal_min))
                            {
                                weatherdata.e_pascal = (Convert.ToUInt32(Properties.Settings.Default.pascal_min) - (Int64)weatherdata.pascal) * (-1);
                            }
                            else
                            {
                                weatherdata.e_pascal = 0;
                            }
                        }

                        //boader case - maxとminともに空文字のとき
                        if (Properties.Settings.Default.pascal_max == "" && Properties.Settings.Default.pascal_min == "")
                        {
                            weatherdata.e_pascal = 0;
                        }
                        break;

                    // Type 2 applies the same pressure checks as type 1.
                    case 2:
                        if (Properties.Settings.Default.pascal_max != "")
                        {
                            if (weatherdata.pascal > Convert.ToSingle(Properties.Settings.Default.pascal_max))
                            {
                                weatherdata.e_pascal = (Int64)weatherdata.pascal - Convert.ToUInt32(Properties.Settings.Default.pascal_max);
                            }
                            else
                            {
                                weatherdata.e_pascal = 0;
                            }
                        }

                        if (weatherdata.e_pascal == 0 && Properties.Settings.Default.pascal_min != "")
                        {
                            if (weatherdata.pascal < Convert.ToSingle(Properties.Settings.Default.pascal_min))
                            {
                                weatherdata.e_pascal = (Convert.ToUInt32(Properties.Settings.Default.pascal_min) - (Int64)weatherdata.pascal) * (-1);
                            }
                            else
                            {
                                weatherdata.e_pascal = 0;
                            }
                        }

                        //boader case - maxとminともに空文字のとき
                        if (Properties.Settings.Default.pascal_max == "" && Properties.Settings.Default.pascal_min == "")
                        {
                            weatherdata.e_pascal = 0;
                        }
                        break;

                    default:
                        // An unknown mtype throws a plain Exception, which neither handler here
                        // catches.
                        throw new Exception();

                }
            }
            catch (FormatException ex)
            {
                // -15 for a limit that is not a number, -11 for one that does not fit its type;
                // the e_ fields not yet reached keep 0.
                errcode = ex.StackTrace;
                ret = -15;
            }
            catch (OverflowException ex)
            {
                errcode = ex.StackTrace;
                ret = -11;
            }

            return ret;
        }

        /// <summary>
        /// Maps degrees to one of 16 compass points. mode selects the row: 0 for Japanese, 1 for
        /// English; any other WordID is out of the array's bounds. The input is an integer, so the
        /// decimal boundaries act as whole-degree cut-offs. 360, which calcAvgWindDirection returns
        /// for averages from 359.5, is North; values above 360 match no range and return "NOT".
        /// </summary>
        private String SetDirection(UInt16 winddir)
        {
            // Starts at 20, outside the table, so only a matched range selects a name. With whole
            // degrees the cut-offs fall between integers, e.g. 11 is North and 12 North-northeast,
            // 101 East and 102 East-southeast.
            int	dir = 20;

            // Both rows list the 16 points clockwise from north in 22.5-degree steps, in the same
            // order, so one index serves either language.
            String[,] str = {
                {
				"北","北北東","北東","東北東","東","東南東","南東","南南東","南","南南西","南西","西南西",
                "西","西北西","北西","北北西"},
                {
				"North", "North-northeast", "Northeast", "East-northeast", "East", "East-southeast", "Southeast", "South-southeast", "South", "South-southwest",
                "Southwest", "West-southwest", "West", "West-northwest", "Northwest", "North-northwest"} };
			// 言語で表記を変えるとき
			// str[0] :日本語
			// str[1] :英語

            if (347.7f <= winddir && winddir <= 360 || 0 <= winddir && winddir <= 11.3f) dir = 0;
            else if (11.4f <= winddir && winddir <= 33.9f) dir = 1;
            else if (34 <= winddir && winddir <= 56.6f) dir = 2;
            else if (56.7f <= winddir && winddir <= 79.3f) dir = 3;
            else if (79.4f <= winddir && winddir <= 101) dir = 4;
            else if (101.1f <= winddir && winddir <= 123.7f) dir = 5;
            else if (123.8f <= winddir && winddir <= 146.4f) dir = 6;
            else if (146.5f <= winddir && winddir <= 169.1f) dir = 7;
            else if (169.2f <= winddir && winddir <= 191) dir = 8;
            else if (191.1f <= winddir && winddir <= 213.7f) dir = 9;
            else if (213.8f <= winddir && winddir <= 236.3f) dir = 10;
            else if (236.4f <= winddir && winddir <= 259) dir = 11;
            else if (259.1f <= winddir && winddir <= 281.7f) dir = 12;
            else if (281.8f <= winddir && winddir <= 304.4f) dir = 13;
            else if (304.5f <= winddir && winddir <= 327.1f) dir = 14;
            else if (327.2f <= winddir && winddir <= 347.6f) dir = 15;
            else dir = 20;

            return (0 <= dir && dir < 16) ? str[mode, dir] : "NOT";
        }

        #endregion
    }
}
