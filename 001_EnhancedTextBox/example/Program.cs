using System;
using System.Windows.Forms;

namespace EnhancedTextBoxExample
{
    // One form with an EnhancedTextBox for each filter in use, and a plain TextBox to move the focus to.
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            var form = new Form { Text = "EnhancedTextBox example", Width = 420, Height = 260 };
            var integerBox = new EnhancedTextBox.EnhancedTextBox { FilterType = EnhancedTextBox.FilterTypes.IntegerNumeric };
            var decimalBox = new EnhancedTextBox.EnhancedTextBox { FilterType = EnhancedTextBox.FilterTypes.DecimalNumeric, Precision = EnhancedTextBox.Precisions.TwoDecimal };
            var alphabetsBox = new EnhancedTextBox.EnhancedTextBox { FilterType = EnhancedTextBox.FilterTypes.AlphabetsOnly, EnforceCasing = EnhancedTextBox.Cases.UpperOnly };
            var codeBox = new EnhancedTextBox.EnhancedTextBox
            {
                FilterType = EnhancedTextBox.FilterTypes.Alphanumeric,
                RegularExpression = "^[A-Za-z]{2}[0-9]{3}$",
                RegularExpressionErrorMessage = "Two letters and three digits expected"
            };
            var boxes = new[] { integerBox, decimalBox, alphabetsBox, codeBox };
            var labels = new[] { "Integer", "Decimal (2 places)", "Letters (upper case)", "Code (AB123)" };
            for (var i = 0; i < boxes.Length; i++)
            {
                form.Controls.Add(new Label { Text = labels[i], Left = 10, Top = 14 + i * 36, Width = 150 });
                // Rows sit 36 pixels apart, and each label is 4 pixels lower than its box so the
                // text lines up. For example, row 2 has its label at 86 and its box at 82.
                boxes[i].SetBounds(170, 10 + i * 36, 200, 24);
                // The method group binds to the same box, so each box shows its own messages.
                boxes[i].Err += boxes[i].ShowErrorBalloon;
                form.Controls.Add(boxes[i]);
            }

            form.Controls.Add(new Label { Text = "Plain", Left = 10, Top = 14 + boxes.Length * 36, Width = 150 });
            // Leaving a box is what applies casing, checks and precision. This box has no filter
            // of its own, so focus can move off the last enhanced box.
            form.Controls.Add(new TextBox { Left = 170, Top = 10 + boxes.Length * 36, Width = 200 });
            Application.Run(form);
        }
    }
}
