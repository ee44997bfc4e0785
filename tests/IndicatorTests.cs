using Xunit;

// Module1's price-series indicators and its clock and number helpers.
public unsafe class IndicatorTests
{
    private delegate void Indicator(float* output, float* input);

    private static readonly float[] Closes = { 1, 2, 3, 4, 5 };

    private static float[] Apply(float[] input, Indicator indicator, float[] output = null)
    {
        // Output starts as zeros unless given. A pre-filled output (-1 or -9) shows which cells an
        // indicator leaves alone.
        output = output ?? new float[input.Length];
        fixed (float* o = output, i = input)
        {
            indicator(o, i);
        }

        return output;
    }

    private static void Near(float[] expected, float[] actual)
    {
        Assert.Equal(expected.Length, actual.Length);
        for (var i = 0; i < expected.Length; i++)
        {
            // Compared to three decimal places.
            Assert.Equal(expected[i], actual[i], 3);
        }
    }

    [Fact]
    public void AveragesOfTheCloses()
    {
        // Period 3 on closes 1 to 5: the first two bars stay 0, and bar 2 is (1+2+3)/3 = 2.
        Near(new[] { 0f, 0, 2, 3, 4 }, Apply(Closes, (o, b) => Module1.simavg(3, o, 0, 5, b, 0f)));
        // Weights 1, 2 and 3 with the newest heaviest: bar 2 is (1*1 + 2*2 + 3*3)/6 = 14/6.
        Near(new[] { 0f, 0, 14 / 6f, 20 / 6f, 26 / 6f }, Apply(Closes, (o, b) => Module1.wt_avg(3, o, 0, 5, b, 0f)));
        // Starts at the first close with factor 2/(3+1) = 0.5: 1, then 1 + 0.5*(2-1) = 1.5, then
        // 1.5 + 0.5*(3-1.5) = 2.25.
        Near(new[] { 1f, 1.5f, 2.25f, 3.125f, 4.0625f }, Apply(Closes, (o, b) => Module1.expo_avg(3, o, 0, 5, b, 0f)));

        var output = new float[5];
        fixed (float* o = output)
        fixed (double* b = new double[] { 1, 2, 3, 4, 5 })
        {
            Module1.expo_avg_double(3, o, 0, 5, b, 0f);
        }

        Near(new[] { 1f, 1.5f, 2.25f, 3.125f, 4.0625f }, output);
    }

    [Fact]
    public void AveragesStayZeroWhereThePeriodDoesNotFit()
    {
        var zeros = new float[5];
        Near(zeros, Apply(Closes, (o, b) => Module1.simavg(6, o, 0, 5, b, 0f)));
        // A period equal to the count fills only the last bar for simavg, (1+2+3+4+5)/5 = 3.
        // wt_avg and expo_avg leave every bar 0.
        Near(new[] { 0f, 0, 0, 0, 3 }, Apply(Closes, (o, b) => Module1.simavg(5, o, 0, 5, b, 0f)));
        Near(zeros, Apply(Closes, (o, b) => Module1.wt_avg(5, o, 0, 5, b, 0f)));
        Near(zeros, Apply(Closes, (o, b) => Module1.expo_avg(5, o, 0, 5, b, 0f)));
        // Pre-filled with 9 to show that expo_avg_double writes zeros rather than skipping the
        // cells.
        var output = new float[] { 9, 9, 9, 9, 9 };
        fixed (float* o = output)
        fixed (double* b = new double[] { 1, 2, 3, 4, 5 })
        {
            Module1.expo_avg_double(5, o, 0, 5, b, 0f);
        }

        Near(zeros, output);
    }

    [Fact]
    public void VsShiftsTheWholeLineByAPercentage()
    {
        // Vs scales each value by 1 + Vs/100: 2 * 1.1 = 2.2, 14/6 * 0.5 = 7/6, and 1 * 2 = 2.
        Near(new[] { 0f, 0, 2.2f, 3.3f, 4.4f }, Apply(Closes, (o, b) => Module1.simavg(3, o, 0, 5, b, 10f)));
        Near(new[] { 0f, 0, 7 / 6f, 10 / 6f, 13 / 6f }, Apply(Closes, (o, b) => Module1.wt_avg(3, o, 0, 5, b, -50f)));
        Near(new[] { 2f, 3f, 4.5f, 6.25f, 8.125f }, Apply(Closes, (o, b) => Module1.expo_avg(3, o, 0, 5, b, 100f)));
    }

    [Fact]
    public void ExpAvganSmoothsInpArrFromItsFirstNonZeroOrBPrFromTheStart()
    {
        var earlier = new float[] { 0, 0, 2, 4, 6 };
        // With -1, smoothing starts at the first non-zero input: bar 2 is 2, bar 3 is 2 +
        // 0.5*(4-2) = 3, and bar 4 is 3 + 0.5*(6-3) = 4.5.
        Near(new[] { 0f, 0, 2, 3, 4.5f }, Apply(earlier, (o, inp) => Module1.exp_avgan(-1, inp, o, 3, 5u, null)));
        Near(new float[5], Apply(new float[5], (o, inp) => Module1.exp_avgan(-1, inp, o, 3, 5u, null)));
        // With 0 and no inp_arr, the result matches expo_avg on b.
        Near(new[] { 1f, 1.5f, 2.25f, 3.125f, 4.0625f }, Apply(Closes, (o, b) => Module1.exp_avgan(0, null, o, 3, 5u, b)));
    }

    [Fact]
    public void StandardDeviationOfTheWindowEndingBeforeNElement()
    {
        fixed (float* b = new float[] { 9, 2, 4, 6, 9 })
        {
            // The window is elements 1 to 3, holding 2, 4 and 6. Their mean is 4, the squared
            // deviations sum to 8, dividing by 3 - 1 gives 4, and the root is 2. A period of 0
            // gives 0.
            Assert.Equal(2f, Module1.std_deviation2(3, 4, b), 4);
            Assert.Equal(0f, Module1.std_deviation2(0, 4, b));
        }
    }

    [Fact]
    public void BollingerBandsTakeTheDeviationOverTheMiddleLinesWindow()
    {
        var closes = new float[] { 1, 1, 1, 4 };
        var middle = Apply(closes, (o, b) => Module1.simavg(3, o, 0, 4, b, 0f));
        var up = new float[] { -9, -9, -9, -9 };
        var down = new float[4];
        fixed (float* c = closes, m = middle, u = up, d = down)
        {
            Module1.b_band_stddev(2f, 4, u, m, 3, c, d);
        }

        // At bar 3 the middle is (1+1+4)/3 = 2 and the deviation of 1, 1, 4 is sqrt(6/2) = sqrt 3,
        // giving bands 2 ± 2*sqrt 3. Earlier bars keep -9.
        Near(new[] { -9f, -9, -9, 2 + 2 * (float)System.Math.Sqrt(3) }, up);
        Assert.Equal(2 - 2 * System.Math.Sqrt(3), down[3], 4);
    }

    [Fact]
    public void EnvelopeRaisesTheLineFromNoDaysOn()
    {
        var line = new float[] { 100, 100, 100 };
        // From bar 1 on, 100 * (1 + 3/100) = 103. Bar 0 keeps -1.
        Near(new[] { -1f, 103, 103 }, Apply(line, (o, inp) => Module1.envelop(3f, 3, o, inp, 1), new float[] { -1, -1, -1 }));
    }

    [Fact]
    public void PivotLevelsAndTheModifiedPivotForUpAndDownBars()
    {
        var levels = new float[5][];
        for (var k = 0; k < 5; k++)
        {
            levels[k] = new float[2];
        }

        fixed (float* p = levels[0], r1 = levels[1], r2 = levels[2], s1 = levels[3], s2 = levels[4])
        fixed (float* hi = new float[] { 12, 12 }, lo = new float[] { 8, 8 }, cl = new float[] { 10, 11 }, op = new float[] { 10, 10 })
        {
            Module1.pivot(1, p, r1, r2, s1, s2, hi, lo, cl, 5);
            // With H 12, L 8 and C 10: P = 30/3 = 10, R1 = 2P - L = 12, S1 = 2P - H = 8, R2 = P +
            // (H - L) = 14, and S2 = P - (H - L) = 6.
            Near(new[] { 10f, 12, 14, 8, 6 }, new[] { p[0], r1[0], r2[0], s1[0], s2[0] });

            // Bar 0 is a down bar (close not above open), bar 1 an up bar.
            Module1.pivotmod(2, p, r1, r2, s1, s2, hi, lo, cl, op);
            // These match P = (H + 2L + C)/4 = 38/4 = 9.5, R1 = 19 - L = 11, S1 = 19 - H = 7, with
            // R2 and S2 at P ± 4.
            Near(new[] { 9.5f, 11, 13.5f, 7, 5.5f }, new[] { p[0], r1[0], r2[0], s1[0], s2[0] });
            // These match P = (2H + L + C)/4 = 43/4 = 10.75, R1 = 21.5 - 8 = 13.5, S1 = 21.5 - 12
            // = 9.5, with R2 and S2 at P ± 4.
            Near(new[] { 10.75f, 13.5f, 14.75f, 9.5f, 6.75f }, new[] { p[1], r1[1], r2[1], s1[1], s2[1] });
        }
    }

    private static int Check123(float[] highs, float[] lows, out int[] points)
    {
        int d1 = -1, d2 = -1, d3 = -1, d4 = -1;
        int result;
        fixed (float* hi = highs, lo = lows)
        {
            result = Module1.check_1_2_3(null, hi, lo, null, highs.Length, highs.Length - 2, &d1, &d2, &d3, &d4);
        }

        points = new[] { d1, d2, d3, d4 };
        return result;
    }

    [Fact]
    public void Check123FindsBullishAndBearishPatternsWithTheirPoints()
    {
        var highs = new float[] { 7, 7, 5, 7, 9, 6, 8, 10, 8 };
        var lows = new float[] { 5, 5, 3, 5, 6, 4, 5, 6, 6 };
        Assert.Equal(4, Check123(highs, lows, out var points));
        // A result of 4 means all four points were found, at bars 2, 4, 5 and 7.
        Assert.Equal(new[] { 2, 4, 5, 7 }, points);

        // The mirror image: highs become 20 - lows and lows 20 - highs.
        Assert.Equal(-4, Check123(System.Array.ConvertAll(lows, x => 20 - x), System.Array.ConvertAll(highs, x => 20 - x), out points));
        // The bearish result is negated, and its points fall on the same bars.
        Assert.Equal(new[] { 2, 4, 5, 7 }, points);
    }

    [Fact]
    public void Check123ReportsTheStageReachedOrZeroForTooFewBars()
    {
        // A result of 2 means two points were found, and the rest stay -1. Three bars give 0.
        Assert.Equal(2, Check123(new float[] { 7, 7, 5, 7, 9, 6 }, new float[] { 5, 5, 3, 5, 6, 7 }, out var points));
        Assert.Equal(new[] { 2, 4, -1, -1 }, points);
        Assert.Equal(0, Check123(new float[] { 7, 5, 7 }, new float[] { 5, 3, 5 }, out points));
    }

    [Fact]
    public void AddTimeCarriesAndClampsAtTheEndOfTheDay()
    {
        // Times are packed as hhmmss: 9:30:15 plus 3725 s (1:02:05) is 10:32:20. Results past
        // 23:59:59 are clamped to it.
        Assert.Equal(103220, Module1.AddTime(93015, 3725));
        Assert.Equal(93045, Module1.AddTime(93015, 30));
        Assert.Equal(100005, Module1.AddTime(95950, 15));
        Assert.Equal(101010, Module1.AddTime(95950, 620));
        Assert.Equal(235959, Module1.AddTime(235930, 45));
        Assert.Equal(235959, Module1.AddTime(230000, 3600));
    }

    [Fact]
    public void NumberHelpers()
    {
        // A difference of 1e-9 counts as equal (1), but one of 1e-7 does not (0).
        Assert.Equal(1, Module1.compare_double(1.0, 1.0 + 1e-9));
        Assert.Equal(0, Module1.compare_double(1.0, 1.0 + 1e-7));
        Assert.Equal(243.0, Module1.PowerInt(3.0, 5));
        Assert.Equal(0.125, Module1.PowerInt(2.0, -3));
        // A Win32 code becomes 0x8007xxxx. 0 stays 0, and a value that is already negative passes
        // through unchanged.
        Assert.Equal(unchecked((int)0x80070005), Module1.HRESULT_FROM_WIN32(5u));
        Assert.Equal(0, Module1.HRESULT_FROM_WIN32(0u));
        Assert.Equal(unchecked((int)0x80004005), Module1.HRESULT_FROM_WIN32(0x80004005u));

        var span = new ATL.CTimeSpan();
        // 90000 s is one day and one hour, so the whole days are 1, or -1 for the negative span.
        Assert.Equal(1L, Module1.TimeSpanGetDays(Module1.TimeSpanCreate(&span, 90000L)));
        Assert.Equal(-1L, Module1.TimeSpanGetDays(Module1.TimeSpanCreate(&span, -90000L)));
    }
}
