/*
 * Per-model input limits and conversion factors, indexed by sensuid, so every array holds exactly
 * two entries; the two models differ only in the maximum light level and in the pressure range.
 */
namespace GalneZo
{
    /// <summary>
    /// 機種ごとの定数。添字は sensuid（0: DordeRel-150x・151x、1: DordeRel-152x）。
    /// </summary>
    static class Constants
    {
        // 照度の入力可能範囲（lux）
        public static readonly float[] LIGHTMIN = { 0, 0 };
        public static readonly float[] LIGHTMAX = { 400000, 120000 };

        // 気圧の入力可能範囲（hPa）
        public static readonly ulong[] PASCALMIN = { 700, 300 };
        /// <summary>
        /// Index 1 accepts a narrower light range but a wider pressure range than index 0.
        /// </summary>
        public static readonly ulong[] PASCALMAX = { 1100, 1200 };

        // 受信カウントの換算係数
        public static readonly float[] WINDSPEED = { 0.1f, 0.1f };    // 風速（m/s）
        public static readonly float[] GUSTSPEED = { 0.2f, 0.2f };    // 最大瞬間風速（m/s）
        public static readonly float[] RAINFALL = { 0.5f, 0.5f };     // 雨量（mm）
    }
}
