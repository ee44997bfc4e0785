using System;
using System.Globalization;
using System.IO;

namespace PartExample
{
    // Reads price bars (open high low close per line) and prints Module1's indicators for them.
    internal static class Program
    {
        private static unsafe int Main(string[] args)
        {
            if (args.Length < 1 || !File.Exists(args[0]))
            {
                Console.Error.WriteLine("Bars file not found: " + (args.Length < 1 ? "(none given)" : args[0]));
                return 1;
            }

            // The period defaults to 3. A non-numeric second argument throws instead of falling
            // back.
            var period = args.Length > 1 ? int.Parse(args[1], CultureInfo.InvariantCulture) : 3;
            var lines = File.ReadAllLines(args[0]);
            var count = lines.Length;
            // Indexed [column][bar] so open, high, low and close are each one contiguous array
            // that can be pinned as a float pointer.
            var bars = new float[4][];
            for (var k = 0; k < 4; k++)
            {
                bars[k] = new float[count];
            }

            for (var i = 0; i < count; i++)
            {
                var fields = lines[i].Split(new[] { ' ', ',', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                for (var k = 0; k < 4; k++)
                {
                    // A line with other than four fields fails on its first field. A blank line
                    // splits into no fields and is rejected too.
                    if (fields.Length != 4 || !float.TryParse(fields[k], NumberStyles.Float, CultureInfo.InvariantCulture, out bars[k][i]))
                    {
                        Console.Error.WriteLine($"Line {i + 1} does not hold four numbers (open high low close): {lines[i]}");
                        return 1;
                    }
                }
            }

            // The column order matches the values index used in the fixed blocks below. values[0]
            // is filled afterwards from the closes.
            var columns = new[] { "close", "typical", "simavg", "wt_avg", "expo_avg", "band_up", "band_down", "envelop", "P", "R1", "R2", "S1", "S2", "Pmod", "R1mod", "R2mod", "S1mod", "S2mod" };
            var values = new float[columns.Length][];
            for (var k = 0; k < columns.Length; k++)
            {
                values[k] = new float[count];
            }

            int result, d1 = -1, d2 = -1, d3 = -1, d4 = -1;
            // Pinning keeps the arrays from moving while Module1 works through the pointers. The
            // pointers are valid only inside this block.
            fixed (float* op = bars[0], hi = bars[1], lo = bars[2], cl = bars[3])
            fixed (float* typical = values[1], sma = values[2], wma = values[3], ema = values[4], up = values[5], down = values[6], envelope = values[7])
            fixed (float* p = values[8], r1 = values[9], r2 = values[10], s1 = values[11], s2 = values[12])
            fixed (float* pm = values[13], r1m = values[14], r2m = values[15], s1m = values[16], s2m = values[17])
            {
                Module1.xbar_avg(typical, count, op, hi, lo, cl);
                Module1.simavg(period, sma, 0, count, cl, 0f);
                Module1.wt_avg(period, wma, 0, count, cl, 0f);
                Module1.expo_avg(period, ema, 0, count, cl, 0f);
                Module1.b_band_stddev(2f, count, up, sma, period, cl, down);
                Module1.envelop(3f, count, envelope, sma, period);
                Module1.pivot(count, p, r1, r2, s1, s2, hi, lo, cl, period);
                Module1.pivotmod(count, pm, r1m, r2m, s1m, s2m, hi, lo, cl, op);
                // d1 to d4 start at -1 and keep that value for points the check does not reach.
                result = Module1.check_1_2_3(op, hi, lo, cl, count, count - 2, &d1, &d2, &d3, &d4);
            }

            Array.Copy(bars[3], values[0], count);
            Console.WriteLine("bar\t" + string.Join("\t", columns));
            for (var i = 0; i < count; i++)
            {
                Console.Write(i);
                foreach (var column in values)
                {
                    // Invariant culture keeps the decimal separator a point whatever the machine's
                    // locale.
                    Console.Write("\t" + column[i].ToString("0.00", CultureInfo.InvariantCulture));
                }

                Console.WriteLine();
            }

            Console.WriteLine($"check_1_2_3: {result} (d1 {d1}, d2 {d2}, d3 {d3}, d4 {d4})");
            return 0;
        }
    }
}
