/*
 * Holds one weather reading (raw values, installation offsets and a battery flag) and copies it
 * out for display and for CSV output. SetWeatherData fills the fields from a parsed
 * ParseData.WeatherData record; the public time field is assigned separately by the caller.
 * GUI_GetWeatherData appends the values row-wise into two lists. CSV_GetWeatherData appends them
 * column-wise into eleven lists, and its last two columns depend on the mtype setting. Both output
 * methods return 0 or a negative code, and they store the stack trace in errcode. ResetData zeroes
 * the reading so the object can be reused.
 */
using System.Data.Odbc;
using System.Collections;
using System.Windows.Forms;
using System;

namespace GalneZo
{
    /// <summary>
    /// The output methods append to lists the caller owns, so calling one twice for the same
    /// reading adds every value twice.
    /// </summary>
    class MeasurementData
    {
        public DateTime time;  // 計測時刻

        //計測記録
        private UInt16 WindDir;
        private float tmp;
        private Byte hum;
        private float windspeed;
        private float gustspeed;
        private float rainfall;
        private UInt16 uvi;
        private float light;
        private UInt64 pascal;


        //設置環境オフセット記録
        private float e_tmp;
        /// <summary>
        /// Offsets use signed types so they can be negative: e_hum is an sbyte (-128 to 127) while
        /// hum is a Byte (0 to 255), e_uvi is a short beside the unsigned uvi, and e_pascal is an
        /// Int64 beside the UInt64 pascal.
        /// </summary>
        private sbyte e_hum;
        private float e_windspeed;
        private float e_gustspeed;
        private float e_rainfall;
        private short e_uvi;
        private float e_light;
        private Int64 e_pascal;

        //設置環境記録... e_dir_min,e_dir_maxは省略してdirectionに統合
        private string direction;
        /// <summary>
        /// Copied by SetWeatherData outside its loop, and written to CSV column 9 or 10 depending
        /// on mtype; the display output never includes it.
        /// </summary>
        public Byte low_battery;


        //エラーハンドリング記録
        public string errcode;


        //ログコード
        LogData log = new LogData();

        /// <summary>
        /// コンストラクター
        /// </summary>
        public MeasurementData()
        {
        }

        /// <summary>
        /// 自分自身に格納されている計測データを表示用のデータに格納する。
        /// </summary>
        /// <param name="list">格納先</param>
        /// <returns></returns>
        public int GUI_GetWeatherData(ArrayList[] list)
        {
            // ret doubles as the loop index that selects the target list.
            int ret = 0;

            // These checks sit outside the try, so their exceptions reach the caller instead of
            // becoming -5; an array with fewer than two elements throws IndexOutOfRangeException
            // in the loop below.
            if (list == null)
            {
                throw new NullReferenceException();
            }

            for (int i = 0; i < 2; i++)
            {
                if (list[i] == null)
                {
                    throw new NullReferenceException();
                }
            }

            try
            {
                // The timestamp goes into list[0] before the loop; for empty lists, list[0]
                // becomes [time, tmp, hum, …] and list[1] becomes [e_tmp, e_hum, …], so offset k
                // pairs with base entry k+1. The '/' in the format is the current culture's date
                // separator.
                list[0].Add(time.ToString("yyyy/MM/dd HH:mm:ss"));
                for (ret = 0; ret < 2; ret++)
                {
                    switch (ret)
                    {
                        // Both cases add values in the same order (temperature, humidity,
                        // rainfall, wind speed, direction, gust, UV, light, pressure), so
                        // reordering one case requires reordering the other.
                        case 0:
                            {//基情報
                                list[ret].Add(tmp);
                                list[ret].Add(hum);
                                list[ret].Add(rainfall);

                                list[ret].Add(windspeed);
                                list[ret].Add(WindDir);
                                list[ret].Add(gustspeed);
                                list[ret].Add(uvi);
                                list[ret].Add(light);
                                list[ret].Add(pascal);
                                break;
                            }
                        case 1:
                            {//補正オフセット情報
                                list[ret].Add(e_tmp);
                                list[ret].Add(e_hum);
                                list[ret].Add(e_rainfall);

                                list[ret].Add(e_windspeed);
                                // After ResetData this is null, and a null entry is added.
                                list[ret].Add(direction);
                                list[ret].Add(e_gustspeed);
                                list[ret].Add(e_uvi);
                                list[ret].Add(e_light);
                                list[ret].Add(e_pascal);
                                break;
                            }
                        // Unreachable while the loop stops at 1; it fires only if the bound grows
                        // without a matching case.
                        default:
                            {
                                throw new NotSupportedException();
                            }
                    }
                }
            }
            catch (NotSupportedException nse)
            {
                this.errcode = nse.StackTrace;
                // -14 marks this method's unsupported-case failure, while -5 is shared with
                // CSV_GetWeatherData for null references.
                return -14;
            }
            catch (NullReferenceException nre)
            {
                System.Console.WriteLine("NULLを参照しました。");
                this.errcode = nre.StackTrace;

                return -5;
            }

            return 0;
        }

        /// <summary>
        /// 自分自身に格納されている計測データをCSVようの構造体に格納する。
        /// </summary>
        /// <param name="list">格納先</param>
        /// <returns></returns>
        public int CSV_GetWeatherData(ArrayList[] list, DataGridView dgv_max, DataGridView dgv_mini)
        {
            // ret doubles as the CSV column index.
            int ret = 0;
            if (list == null)
                throw new NullReferenceException();

            for (int i = 0; i < 10; i++)
            {
                if (list[i] == null)
                    throw new NullReferenceException();
            }

            // Both grids are only checked for null; nothing else in this method reads them.
            if (dgv_max == null)
                throw new NullReferenceException();

            if (dgv_mini == null)
                throw new NullReferenceException();

            try
            {
                // Each ret is one CSV column: 0 time, 1 temperature, 2 humidity, 3 rainfall, 4
                // wind speed, 5 direction, 6 gust, 7 UV, 8 light, 9 and 10 set by mtype. Most
                // columns grow by one entry per reading.
                for (ret = 0; ret < 11; ret++)
                {
                    switch (ret)
                    {
                        case 0:
                            {
                                list[ret].Add(time.ToString("yyyy/MM/dd HH:mm:ss"));
                                break;
                            }
                        case 1:
                            {
                                list[ret].Add(tmp);
                                break;
                            }
                        case 2:
                            {
                                list[ret].Add(hum);
                                break;
                            }
                        case 3:
                            {
                                list[ret].Add(rainfall);
                                break;
                            }
                        case 4:
                            {
                                list[ret].Add(windspeed);
                                break;
                            }
                        case 5:
                            {
                                // The direction column gets the numeric WindDir followed by the
                                // direction string, so this list grows by two per reading.
                                list[ret].Add(WindDir);
                                list[ret].Add(direction);
                                break;
                            }
                        case 6:
                            {
                                list[ret].Add(gustspeed);
                                break;
                            }
                        case 7:
                            {
                                // The UV column likewise gets the raw value and then its offset,
                                // two entries per reading.
                                list[ret].Add(uvi);
                                list[ret].Add(e_uvi);
                                break;
                            }
                        case 8:
                            {
                                list[ret].Add(light);
                                break;
                            }
                        case 9:
                            {
                                // mtype chooses the last two columns. With 0, list[9] gets
                                // low_battery and list[10] is untouched. With 1 or 2, list[9] gets
                                // pascal and list[10] gets low_battery. For example, with mtype 2,
                                // pascal 101325 and low_battery 0, list[9] gets 101325 and
                                // list[10] gets 0.
                                switch (GalneZo.Properties.Settings.Default.mtype)
                                {
                                    case 0:
                                        {
                                            list[ret].Add(low_battery);
                                            break;
                                        }
                                    case 1:
                                    case 2:
                                        {
                                            list[ret].Add(pascal);
                                            break;
                                        }
                                    default:
                                        {
                                            // A plain Exception matches neither catch below, so
                                            // any other mtype value escapes to the caller after
                                            // list[0] through list[8] have already been appended.
                                            throw new Exception();
                                        }
                                }
                                break;
                            }
                        case 10:
                            {
                                switch (GalneZo.Properties.Settings.Default.mtype)
                                {
                                    case 0:
                                        {
                                            break;
                                        }
                                    case 1:
                                    case 2:
                                        {
                                            list[ret].Add(low_battery);
                                            break;
                                        }
                                    default:
                                        {
                                            throw new Exception();
                                        }
                                }
                                break;
                            }
                        // Unreachable while the loop ends at 10.
                        default:
                            {
                                throw new NotSupportedException();
                            }
                    }
                }
            }
            catch (NotSupportedException nse)
            {
                this.errcode = nse.StackTrace;

                // -13 distinguishes this method's unsupported-case failure from the -14 of
                // GUI_GetWeatherData.
                return -13;
            }
            catch (NullReferenceException nre)
            {
                this.errcode = nre.StackTrace;

                return -5;
            }

            return 0;
        }

        /// <summary>
        /// localの気象データに渡されてきたデータを格納する。
        /// </summary>
        /// <param name="weatherdata">格納元</param>
        /// <returns></returns>
        public int SetWeatherData(ParseData.WeatherData weatherdata)
        {
            // Copies in two passes, base values first and offsets second; a -12 return leaves
            // values copied by earlier passes in place and skips the low_battery copy.
            for (int i = 0; i < 2; i++)
            {
                try
                {
                    switch (i)
                    {
                        case 0:
                            {//基データ
                                this.WindDir = weatherdata.WindDir;
                                this.tmp = weatherdata.tmp;
                                this.hum = weatherdata.hum;
                                this.windspeed = weatherdata.windspeed;
                                this.gustspeed = weatherdata.gustspeed;
                                this.rainfall = weatherdata.rainfall;
                                this.uvi = weatherdata.uvi;
                                this.light = weatherdata.light;
                                this.pascal = weatherdata.pascal;
                                break;
                            }
                        case 1:
                            {//オフセットデータ
                                this.direction = weatherdata.direction;
                                this.e_tmp = weatherdata.e_tmp;
                                this.e_hum = weatherdata.e_hum;
                                this.e_windspeed = weatherdata.e_windspeed;
                                this.e_gustspeed = weatherdata.e_gustspeed;
                                this.e_rainfall = weatherdata.e_rainfall;
                                this.e_uvi = weatherdata.e_uvi;
                                this.e_light = weatherdata.e_light;
                                this.e_pascal = weatherdata.e_pascal;
                                break;
                            }
                    }
                }
                catch (NotSupportedException nse)
                {
                    this.errcode = nse.StackTrace;
                    return -12;
                }
            }
            // Only reached when both passes complete; time is not set by this method.
            this.low_battery = weatherdata.low_battery;
            return 0;
        }

        /// <summary>
        /// MeasurementDataのデータを初期化する。
        /// </summary>
        public void ResetData()
        {
            // Every reading field returns to zero and direction to null, while time and errcode
            // keep their values; both output methods then add the null direction as an entry.
            WindDir = 0;
            tmp = 0;
            hum = 0;
            windspeed = 0;
            gustspeed = 0;
            rainfall = 0;
            uvi = 0;
            light = 0;
            pascal = 0;
            e_tmp = 0;
            e_hum = 0;
            e_windspeed = 0;
            e_gustspeed = 0;
            e_rainfall = 0;
            e_uvi = 0;
            e_light = 0;
            e_pascal = 0;
            direction = null;
            low_battery = 0;
        }
    }
}
