/*
 * A TextBox for numbers. With IsDigital set, KeyPress tests each typed character against the text
 * it would produce. Value reads the text back as a decimal clamped to Minimum and Maximum, which
 * are both zero until set.
 */
namespace System.Windows.Forms.Components
{
    /// <summary>
    /// 频率输入框：只收数字和一个小数点，Value 限制在 Minimum 与 Maximum 之间
    /// </summary>
    public class HTextBox : TextBox
    {
        public HTextBox(bool isDigital)
        {
            IsDigital = isDigital;
        }

        public bool IsDigital { get; set; }
        public int DecimalPlaces { get; set; }
        public decimal Minimum { get; set; }
        public decimal Maximum { get; set; }
        public bool ClearWhenDelete { get; set; }

        /// <summary>
        /// 文本的数值；不能解析时为 Minimum
        /// </summary>
        public decimal Value
        {
            get
            {
                decimal value;
                // Empty or unparsable text counts as Minimum, and the clamp then turns "480" with
                // Maximum 470 into 470.
                if (!decimal.TryParse(Text, out value))
                    value = Minimum;
                return Math.Max(Minimum, Math.Min(Maximum, value));
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (ClearWhenDelete && Keys.Delete == e.KeyCode)
            {
                Text = string.Empty;
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (IsDigital && !char.IsControl(e.KeyChar))
            {
                // 检查输入后的文本：一个小数点，小数位数不超过 DecimalPlaces
                string text = Text.Remove(SelectionStart, SelectionLength).Insert(SelectionStart, e.KeyChar.ToString());
                int dot = text.IndexOf('.');
                // Any character other than a digit or '.' is refused, '-' included. With
                // DecimalPlaces 2 and the caret after "435.12", typing '3' makes three places and
                // is refused. Backspace skips the whole check because it is a control character.
                e.Handled = !((e.KeyChar >= '0' && e.KeyChar <= '9') || '.' == e.KeyChar)
                    || (dot >= 0 && (text.IndexOf('.', dot + 1) >= 0 || text.Length - dot - 1 > DecimalPlaces));
            }
            base.OnKeyPress(e);
        }
    }
}
