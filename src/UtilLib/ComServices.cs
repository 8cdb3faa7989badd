/*
 * Converts strings to int or double, smooths a double array with a centered moving average, and
 * copies a DataTable column into an array. The parse helpers come in pairs: the Parse-based ones
 * throw on bad input, and the TryParse-based ones fall back to 0, null or a caller default.
 * FIRFilter slides a window over a snapshot of the input and writes results back into the caller's
 * array. Each window is optionally trimmed by DelMaxMin and then averaged by CalcFIR, with
 * progress reported through the Callback delegate.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Diagnostics;
using System.Globalization;

namespace UtilLib
{
    public static class ComServices
    {
        /// <summary>
        /// 指定時間待機するawaitable delay
        /// </summary>
        public static async Task asyncDelay(int i)
        {
            await Task.Delay(i);
        }

        /// <summary>
        /// HEX文字を数値変換
        /// </summary>
        public static int StrHexToInt(string hex)
        {
            int ret = 0;
            // HexNumber takes bare hex digits with no prefix, and eight-digit values wrap as two's
            // complement, so "FFFFFFFF" gives -1. A null, malformed or too-long string returns 0,
            // which looks the same as a real "0".
            if (int.TryParse(hex, NumberStyles.HexNumber, null, out ret))
            {
                return ret;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// DEC文字を数値変換
        /// </summary>
        public static int StrDecToInt(string dec)
        {
            int ret = 0;
            // Parsing uses the current culture, and any failure returns 0, so invalid input cannot
            // be told apart from zero.
            if (int.TryParse(dec, out ret))
            {
                return ret;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// DEC文字を数値(double型)変換
        /// </summary>
        public static double StrDecToDouble(string dec)
        {
            double ret = 0;
            // The current culture decides the decimal separator, so "1.5" can fail and give 0
            // under a culture that uses a comma.
            if (double.TryParse(dec, out ret))
            {
                return ret;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 文字列s を32ビット符号付き整数に変換します。
        /// </summary>
        public static int ToInt32(this string s)
        {
            // int.Parse throws on null, malformed or out-of-range input instead of returning a
            // fallback.
            return int.Parse(s);
        }

        /// <summary>
        /// 文字列 s を 32 ビットの符号付き整数、 null に変換します。
        /// </summary>
        public static int? ToInt32OrNull(this string s)
        {
            int ret;
            // Returning null instead of 0 lets callers tell a failed parse from a parsed zero.
            if (int.TryParse(s, out ret))
            {
                return ret;
            }

            return null;
        }

        public static double? ToDoubleOrNull(this string s)
        {
            double ret;
            if (double.TryParse(s, out ret))
            {
                return ret;
            }
            return null;
        }

        /// <summary>
        /// 文字列 s を 32 ビットの符号付き整数に変換します。 変換に失敗した場合の返り値（デフォルト0）を指定する事が出来ます。
        /// </summary>
        public static int ToInt32OrDefault(this string s, int defaultValue = 0)
        {
            int ret;
            if (int.TryParse(s, out ret))
            {
                return ret;
            }

            return defaultValue;
        }

        /// <summary>
        /// 書式情報 formatProvider の影響を受ける文字列 s を 32 ビットの符号付き整数に変換します。
        /// </summary>
        public static int ToInt32(this string s, IFormatProvider formatProvider)
        {
            return int.Parse(s, formatProvider);
        }

        /// <summary>
        /// 文字列 s を 32 ビットの符号付き整数 に変換します。
        /// 数値スタイルを指定できます。
        /// </summary>
        public static int ToInt32(this string s, NumberStyles numberStyles)
        {
            return int.Parse(s, numberStyles);
        }

        public static int ToInt32(this string s, NumberStyles numberStyles, IFormatProvider formatProvider)
        {
            return int.Parse(s, numberStyles, formatProvider);
        }

        public static int? ToInt32OrNull(this string s, NumberStyles numberStyles, IFormatProvider formatProvider)
        {
            int ret;
            if (int.TryParse(s, numberStyles, formatProvider, out ret))
            {
                return ret;
            }

            return null;
        }

        public static int? ToInt32OrNull(this string s, NumberStyles numberStyles)
        {
            int ret;
            // A null provider makes TryParse use the current culture.
            if (int.TryParse(s, numberStyles, null, out ret))
            {
                return ret;
            }

            return null;
        }

        public static int ToInt32OrDefault(this string s, NumberStyles numberStyles, int defaultValue = 0)
        {
            int ret;
            if (int.TryParse(s, numberStyles, null, out ret))
            {
                return ret;
            }
            return defaultValue;
        }

        public static int ToInt32OrDefault(this string s, NumberStyles numberStyles, IFormatProvider formatProvider, int defaultValue = 0)
        {
            int ret;
            if (int.TryParse(s, numberStyles, formatProvider, out ret))
            {
                return ret;
            }

            return defaultValue;
        }

        #region フィルタ関連        

        public delegate void Callback(int i);

        /// <summary>
        /// FIR移動平均フィルタ
        /// </summary>
        /// <param name="prdata">移動平均データ配列</param>
        /// <param name="spl">サンプリング長</param>
        /// <param name="maxmin">最大/最小除外 0:なし、1:あり</param>
        public static void FIRFilter(ref double[] prdata, decimal spl, Callback oupg, int maxmin = 0)
        {
            // The snapshot in lst1 is needed because prdata is overwritten in place, and later
            // windows must read the original samples rather than values that are already smoothed.
            List<double> lst1 = new List<double>();
            lst1.AddRange(prdata);
            double[] crtarr = new double[(int)spl];

            int splm = (int)spl;
            int splp = (int)spl;

            // For spl=5, splm=ceil(2.5)-1=2 and splp=floor(2.5)=2, so the window spans i-2..i+2.
            // For spl=4, splm=1 and splp=2, so an even window leans one sample forward (i-1..i+2).
            splm = System.Convert.ToInt32(Math.Ceiling(splm / 2d)) - 1;
            splp = System.Convert.ToInt32(Math.Floor(splp / 2d));
            int len = (int)spl;

            //FIRフィルタ計算
            for (int i = 0; i < prdata.Length; i++)
            {
                // Where a full window does not fit, the element is set to 0. With 10 samples and
                // spl=5, only indexes 2..7 are averaged, and 0, 1, 8 and 9 are zeroed.
                if (i >= splm && i < (prdata.Length - splp))
                {
                    var start = i - splm;
                    lst1.CopyTo(start, crtarr, 0, len);
                    if (maxmin == 1)
                    {
                        var delarr = DelMaxMin(crtarr);
                        prdata[i] = CalcFIR(delarr);
                    }
                    else
                    {
                        prdata[i] = CalcFIR(crtarr);
                    }
                    // Integer division gives a truncated percentage, for example i=7 of 10 reports
                    // 70. Zeroed edge positions report nothing, and 100 is sent once after the
                    // loop.
                    oupg((i * 100) / prdata.Length);
                }
                else
                {
                    prdata[i] = 0;
                }
                // Debug.WriteLine only runs in builds with DEBUG defined.
                Debug.WriteLine("prdata[{0}]={1}", i, prdata[i]);
            }
            oupg(100);
        }

        /// <summary>
        /// 配列中の最大・最小値削除
        /// </summary>
        private static double[] DelMaxMin(double[] array)
        {
            var lst1 = new List<double>(array);

            var Max = lst1.Max();
            var Min = lst1.Min();

            // IndexOf removes only the first occurrence. The minimum is searched for after the
            // maximum is gone, so when all values are equal two copies are still removed and the
            // window shrinks by two.
            int maxidx = lst1.IndexOf(Max);
            lst1.RemoveAt(maxidx);

            int minidx = lst1.IndexOf(Min);
            lst1.RemoveAt(minidx);

            return lst1.ToArray();
        }

        /// <summary>
        /// フィルタ平均計算
        /// </summary>
        /// <param name="flt">平均を求める対象の配列</param>
        private static double CalcFIR(double[] flt)
        {
            var average = flt.Average();

            // The average is rounded to a whole number using banker's rounding (2.5 becomes 2) and
            // returned as a double, so every filtered output is integral.
            return Convert.ToInt32(Math.Round(average));
        }

        #endregion

        /// <summary>
        /// データテーブルを配列にコピー
        /// </summary>
        public static void DtToArray(DataTable p_dt, ref double[] array)
        {
            try
            {
                // Row i goes to array[i], so array must hold at least as many elements as there
                // are rows. Column 0 must hold a boxed double, because the unboxing cast throws
                // for int, decimal or DBNull values.
                for (int i = 0; i < p_dt.Rows.Count; i++)
                {
                    var obj = p_dt.Rows[i][0];
                    array[i] = (double)obj;
                }
            }
            catch
            {
                // A bare throw rethrows the same exception with its original stack trace.
                throw;
            }

        }
    }
}
