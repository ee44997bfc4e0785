using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EnhancedTextBox;
using Xunit;

public class EnhancedTextBoxTests
{
    // Drives the control through the KeyPress and LostFocus handlers its constructor hooks up.
    private class Box : EnhancedTextBox.EnhancedTextBox
    {
        public readonly List<string> Errors = new List<string>();

        public Box(FilterTypes filter, string text = "")
        {
            FilterType = filter;
            Text = text;
            Err += Errors.Add;
        }

        // The characters that get through, after any casing.
        public string Type(string keys)
        {
            var passed = "";
            foreach (var key in keys)
            {
                var e = new KeyPressEventArgs(key);
                // Calling OnKeyPress raises KeyPress, so the control's handlers run without a
                // window or real focus.
                OnKeyPress(e);
                if (!e.Handled)
                {
                    // Uses KeyChar rather than key, since casing can replace the character.
                    passed += e.KeyChar;
                }
            }

            return passed;
        }

        public Box LoseFocus()
        {
            OnLostFocus(EventArgs.Empty);
            return this;
        }
    }

    /// <summary>
    /// Type never changes Text, so every key is judged against the starting "1": the decimal point
    /// is not leading, and minus passes because the text holds none. Backspace passes every filter.
    /// </summary>
    [Theory]
    [InlineData(FilterTypes.None, "a1 -.!\b", "a1 -.!\b")]
    [InlineData(FilterTypes.IntegerNumeric, "a1 -.!\b", "1\b")]
    [InlineData(FilterTypes.DecimalNumeric, "a1 -.!\b", "1-.\b")]
    [InlineData(FilterTypes.AlphabetsOnly, "a1 -.!\b", "a \b")]
    [InlineData(FilterTypes.Alphanumeric, "a1 -.!\b", "a1 \b")]
    public void KeyFilterLetsThroughOnlyItsCharacters(FilterTypes filter, string keys, string expected)
    {
        Assert.Equal(expected, new Box(filter, "1").Type(keys));
    }

    [Fact]
    public void CasingConvertsKeysAndTextOnlyUnderAFilter()
    {
        Assert.Equal("AB", new Box(FilterTypes.AlphabetsOnly) { EnforceCasing = Cases.UpperOnly }.Type("aB"));
        Assert.Equal("ab1", new Box(FilterTypes.Alphanumeric) { EnforceCasing = Cases.LowerOnly }.Type("aB1"));
        // With no filter, casing is not applied.
        Assert.Equal("aB", new Box(FilterTypes.None) { EnforceCasing = Cases.UpperOnly }.Type("aB"));

        // On leaving, casing is applied to the text already held, and the space survives
        // AlphabetsOnly.
        Assert.Equal("AB C", new Box(FilterTypes.AlphabetsOnly, "ab c") { EnforceCasing = Cases.UpperOnly }.LoseFocus().Text);
        Assert.Equal("ab1", new Box(FilterTypes.Alphanumeric, "AB1") { EnforceCasing = Cases.LowerOnly }.LoseFocus().Text);
    }

    [Theory]
    [InlineData(FilterTypes.IntegerNumeric, "12a", "Integers expected")]
    [InlineData(FilterTypes.IntegerNumeric, "", "Integers expected")]
    [InlineData(FilterTypes.DecimalNumeric, "1.x", "Numeric value expected")]
    [InlineData(FilterTypes.AlphabetsOnly, "ab1", "Alphabets expected")]
    [InlineData(FilterTypes.Alphanumeric, "a-b", "Alpha-numeric expected")]
    public void LeavingWithBadTextRaisesErr(FilterTypes filter, string text, string message)
    {
        var box = new Box(filter, text).LoseFocus();

        Assert.Equal(new[] { message }, box.Errors);
        // A failed check leaves the text as it was.
        Assert.Equal(text, box.Text);
    }

    [Theory]
    [InlineData(FilterTypes.IntegerNumeric, "-12")]
    [InlineData(FilterTypes.DecimalNumeric, "-")]
    [InlineData(FilterTypes.AlphabetsOnly, "ab c")]
    [InlineData(FilterTypes.Alphanumeric, "a1 b")]
    public void LeavingWithGoodTextRaisesNothing(FilterTypes filter, string text)
    {
        Assert.Empty(new Box(filter, text).LoseFocus().Errors);
    }

    [Fact]
    public void RegularExpressionSeesTheCasedTextAndRaisesItsMessage()
    {
        Box Code(string text) => new Box(FilterTypes.Alphanumeric, text)
        {
            EnforceCasing = Cases.UpperOnly,
            RegularExpression = "^[A-Z]{2}[0-9]{3}$",
            RegularExpressionErrorMessage = "Code expected"
        }.LoseFocus();

        // The pattern allows only upper case, so "ab123" passing shows the check runs after
        // casing.
        Assert.Empty(Code("ab123").Errors);
        Assert.Equal(new[] { "Code expected" }, Code("ab12").Errors);
    }

    [Theory]
    [InlineData(Precisions.None, "2.5")]
    [InlineData(Precisions.OneDecimal, "2.5")]
    [InlineData(Precisions.TwoDecimal, "2.50")]
    [InlineData(Precisions.ThreeDecimal, "2.500")]
    [InlineData(Precisions.FourDecimal, "2.5000")]
    [InlineData(Precisions.FiveDecimal, "2.50000")]
    [InlineData(Precisions.SixDecimal, "2.500000")]
    public void PrecisionFormatsADecimalBoxOnLeaving(Precisions precision, string expected)
    {
        Assert.Equal(expected, new Box(FilterTypes.DecimalNumeric, "2.5") { Precision = precision }.LoseFocus().Text);
    }

    [Fact]
    public void PrecisionIsSkippedOutsideDecimalBoxesAndAppliedAfterAMatchingRegularExpression()
    {
        Assert.Equal("25", new Box(FilterTypes.IntegerNumeric, "25") { Precision = Precisions.TwoDecimal }.LoseFocus().Text);
        // "5$" matches "2.5" but not "2.50", so the pattern is checked before formatting.
        Assert.Equal("2.50", new Box(FilterTypes.DecimalNumeric, "2.5") { Precision = Precisions.TwoDecimal, RegularExpression = "5$" }.LoseFocus().Text);
    }

    [Fact]
    public void DecimalBoxRefusesASecondPointOrMinusAndALeadingPoint()
    {
        Assert.Equal("", new Box(FilterTypes.DecimalNumeric).Type("."));
        Assert.Equal("-", new Box(FilterTypes.DecimalNumeric, "1.5").Type(".-"));
        Assert.Equal(".", new Box(FilterTypes.DecimalNumeric, "-1").Type(".-"));
    }

    [Fact]
    public void DecimalBoxHoldingOnlyMinusWithAPrecisionRaisesTheConversionError()
    {
        var box = new Box(FilterTypes.DecimalNumeric, "-") { Precision = Precisions.TwoDecimal }.LoseFocus();

        var message = Assert.Single(box.Errors);
        // The message comes from the failed conversion, so only its presence is checked, not its
        // wording.
        Assert.NotEqual("Numeric value expected", message);
        Assert.False(string.IsNullOrEmpty(message));
        Assert.Equal("-", box.Text);
    }
}
