/*
 * Averages wind-direction readings over the last 15 samples so that the values do not jump at the
 * 0/360 boundary. setRotate adds a sample to the window and calls angleNormalize to recompute the
 * step between each pair of neighbouring samples, folding steps larger than 180 degrees by 360. It
 * then rebuilds an unwrapped series by adding those steps to the oldest sample. getRotate returns
 * the mean of that series, which can lie outside 0 to 360, and rounding folds an angle back into
 * that range. The sample list doubles as the lock guarding all three lists.
 */
using System;
using System.Collections.Generic;

namespace GalneZo
{
    /// <summary>
    /// 風向計の角度平均を計算する。※風向計データ専用平均化プログラム
    /// 
    /// 風向計の極論として、下記のような状況があります。
    /// この状況で平均を取ると振動を再現することになります。(「270°」と「-90°」の間を5°で振動するとき)
    /// ----------------
    /// 270, 275, 280, 275, 270, 275, 270, 265, 270, 265, 270, 265, 270, 275
    /// ----------------
    /// 
    /// そのため風向計の平均では、独自の方法で平均を求める必要があります。
    /// 
    /// </summary>
    class DirectionAverager
    {
        /// <summary>
        /// サンプリングのバッファサイズ。
        /// </summary>
        private const int BUFFER_MAX = 15;

        /// <summary>
        /// 入力された角度データ。
        /// </summary>
        private List<float> eventRotate;

        /// <summary>
        /// 内部で計算される正規化された角度の差分データ。
        /// </summary>
        private List<float> stockRotate;

        /// <summary>
        /// 差分を積み上げて連続化した角度データ。
        /// </summary>
        private List<float> resultRotate;

        /// <summary>
        /// 最後に入力された角度。
        /// </summary>
        private float nextRotate;

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public DirectionAverager()
        {
            eventRotate = new List<float>();
            stockRotate = new List<float>();
            resultRotate = new List<float>();
            nextRotate = 0;
        }

        /// <summary>
        /// 角度情報を登録する。
        /// </summary>
        /// <param name="rotate"></param>
        public void setRotate(float rotate)
        {
            // Written outside the lock; getRotate returns this raw value until at least two
            // samples exist.
            this.nextRotate = rotate;
            lock (this.eventRotate) {
                eventRotate.Add(rotate);
                // Keeps at most BUFFER_MAX (15) samples by dropping the oldest.
                if (BUFFER_MAX < eventRotate.Count) {
                    eventRotate.RemoveAt(0);
                }
                // The first step is always 0, so resultRotate[0] equals the oldest sample.
                angleNormalize(stockRotate);
                float stockAngle = eventRotate[0];
                resultRotate.Clear();
                // Example: samples 350 and 10 give steps 0 and 20, so resultRotate becomes 350,
                // 370 instead of 350, 10.
                for (int i = 0; i < stockRotate.Count; i++) {
                    stockAngle += stockRotate[i];
                    resultRotate.Add(stockAngle);
                }
            }
        }

        /// <summary>
        /// 角度平均を取得する。
        /// </summary>
        /// <returns></returns>
        public float getRotate()
        {
            float round = 0;
            // setRotate and clear rebuild resultRotate under the eventRotate lock, so the same
            // lock is taken here.
            lock (this.eventRotate) {
                // +〜0〜+ではなく、-〜0〜+で行えるように角度を差分に変更。
                // 0の場合は単体値返却。
                if (resultRotate.Count <= 1) {
                    // With zero or one sample there is nothing to average; after clear and before
                    // any input this returns 0.
                    round = nextRotate;
                } else {
                    for (int i = 0; i < resultRotate.Count; i++) {
                        round += resultRotate[i];
                    }
                    // Mean of the unwrapped values: for 350 and 370 it is 360, and rounding leaves
                    // 360 as is because only values above 360 are folded.
                    round /= resultRotate.Count;
                }
            }
            return round;
        }

        /// <summary>
        /// 値の補正をする。
        /// 
        /// @param result 補正した値を代入するリスト。
        /// </summary>
        void angleNormalize(List<float> result)
        {
            lock (this.eventRotate) {
                result.Clear();
                result.Capacity = this.eventRotate.Count;

                float baseAngle = 0;
                result.Add(baseAngle);
                // Each pass compares sample i with sample i + 1, so n samples give n - 1 steps
                // after the leading 0.
                for (int i = 0; i < eventRotate.Count - 1; i++) {
                    float stokeAngle    = eventRotate[i];

                    // +〜0〜+で算出すると0だけは算出できない状況を発生。
                    // -〜0〜+で出す必要があるのでこうする。
                    float deltaAngle    = eventRotate[i + 1] - stokeAngle; // 角度の差

                    float offsetValue   = Math.Abs(deltaAngle); // 変化量の絶対値
                    float normalized    = deltaAngle;
                    // A step larger than 180 degrees counts as crossing 0/360 the short way: 10 -
                    // 350 = -340 becomes 20, and 350 - 10 = 340 becomes -20. A step of exactly
                    // ±180 is kept.
                    if (180 < offsetValue) {
                        if (deltaAngle < 0) {
                            normalized += 360;
                        }
                        if (0 < deltaAngle) {
                            normalized -= 360;
                        }
                    }

                    // baseAngle stays 0, so each entry holds the step alone; setRotate does the
                    // summing.
                    float stockedAngle = baseAngle + normalized;

                    // 新しくリストに加算。
                    result.Add(stockedAngle);
                }
            }
        }

        /// <summary>
        /// 角度を0〜360の範囲に補正する。
        /// </summary>
        /// <param name="angle"></param>
        /// <returns></returns>
        public float rounding(float angle)
        {
            float round = angle;
            // In C#, -90 % 360 is -90, and adding 360 gives 270; an input of -360 gives 360.
            if (round < 0) {
                round = round % 360 + 360;
            }
            // 370 becomes 10, while exactly 360 is returned unchanged.
            if (360 < round) {
                round %= 360;
            }
            return round;
        }

        public void clear()
        {
            // Taken under the same lock as setRotate and getRotate. Afterwards getRotate returns
            // the next raw input until a second sample arrives.
            lock (this.eventRotate) {
                eventRotate.Clear();
                stockRotate.Clear();
                resultRotate.Clear();
                nextRotate = 0;
            }
        }

        /// <summary>
        /// デバッグ用に角度データを出力する。
        /// </summary>
        public void debug_trace()
        {
            lock (this.eventRotate) {
                Console.Write("生角度：");
                for (int i = 0; i < eventRotate.Count; i++) {
                    Console.Write("{0} ", this.eventRotate[i]);
                }
                Console.WriteLine();

                Console.Write("正規化：");
                for (int i = 0; i < resultRotate.Count; i++) {
                    Console.Write("{0} ", this.resultRotate[i]);
                }
            }
            Console.WriteLine();
        }

    }
}
