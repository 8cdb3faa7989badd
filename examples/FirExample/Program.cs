/*
 * Reads a window length, a max/min setting and a list of numbers from the command line, collects
 * the numbers in a one-column DataTable, copies that column into an array and filters it in place
 * with ComServices.FIRFilter, printing progress and then the filtered values.
 */
using System;
using System.Data;
using UtilLib;

namespace FirExample
{
    /// <summary>
    /// 移動平均フィルタの使用例: FirExample spl maxmin 値...
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.WriteLine("使い方: FirExample spl maxmin 値...");
                return;
            }
            // ToInt32 throws FormatException on non-numeric text, while StrDecToInt on the next
            // line gives 0 for such text instead.
            int spl = args[0].ToInt32();
            int maxmin = ComServices.StrDecToInt(args[1]);

            var dt = new DataTable();
            dt.Columns.Add("値", typeof(double));
            for (int i = 2; i < args.Length; i++)
            {
                double? value = args[i].ToDoubleOrNull();
                if (value == null)
                {
                    Console.WriteLine("数値ではありません: {0}", args[i]);
                    continue;
                }
                dt.Rows.Add(value.Value);
            }

            var data = new double[dt.Rows.Count];
            ComServices.DtToArray(dt, ref data);
            ComServices.FIRFilter(ref data, spl, p => Console.WriteLine("進捗 {0}%", p), maxmin);
            Console.WriteLine(string.Join(" ", data));
        }
    }
}
