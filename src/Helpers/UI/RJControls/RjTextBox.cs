/*
 * Wraps a borderless TextBox that fills a UserControl, and the UserControl paints the border
 * itself. A placeholder is shown by writing its text into the inner box in PlaceholderColor with
 * masking off, and _isPlaceholder records when that is so. SembunyikanPlaceholder undoes this on
 * Enter, and TampilkanPlaceholder restores it on Leave if the box is empty. Texts and _TextChanged
 * both check _isPlaceholder, so callers don't get the placeholder as a value. Focus changes
 * invalidate the control so that OnPaint redraws the border in the focus colour.
 */
#region

using System;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace id.go.torlator.siranboh.Helpers.UI.RJControls
{
    /// <summary>
    /// Text box with a drawn border (all round, or underlined) that changes colour on focus, and a
    /// placeholder shown while it is empty. Texts is its value; _TextChanged is raised when the
    /// user changes it.
    /// </summary>
    public class RjTextBox : UserControl
    {
        /// <summary>
        /// Because it fills the control, the control's Padding sets the gap left around the text
        /// for the painted border (Login uses 10 by 7).
        /// </summary>
        private readonly TextBox _textBox = new TextBox { BorderStyle = BorderStyle.None, Dock = DockStyle.Fill };
        private Color _borderColor = Color.Silver;
        private int _borderSize = 1;
        private bool _underlinedStyle;
        private bool _passwordChar;
        private string _placeholderText = "";
        private Color _placeholderColor = Color.DarkGray;
        /// <summary>
        /// True while the inner box holds the placeholder rather than the user's text.
        /// </summary>
        private bool _isPlaceholder;

        public event EventHandler _TextChanged;

        public RjTextBox()
        {
            Controls.Add(_textBox);
            _textBox.TextChanged += (s, e) =>
            {
                // Placeholder swaps don't reach listeners. TampilkanPlaceholder sets the flag
                // before writing its text, and SembunyikanPlaceholder clears the text before
                // clearing the flag, so both writes happen while the flag is true.
                if (!_isPlaceholder) _TextChanged?.Invoke(this, e);
            };
            _textBox.Enter += (s, e) =>
            {
                SembunyikanPlaceholder();
                // Repaint so that the border switches to BorderFocusColor.
                Invalidate();
            };
            _textBox.Leave += (s, e) =>
            {
                TampilkanPlaceholder();
                Invalidate();
            };
        }

        public Color BorderColor
        {
            get => _borderColor;
            set { _borderColor = value; Invalidate(); }
        }

        public Color BorderFocusColor { get; set; } = Color.DarkOrange;

        public int BorderSize
        {
            get => _borderSize;
            set { _borderSize = value; Invalidate(); }
        }

        public int BorderRadius { get; set; }

        public bool UnderlinedStyle
        {
            get => _underlinedStyle;
            set { _underlinedStyle = value; Invalidate(); }
        }

        public bool PasswordChar
        {
            get => _passwordChar;
            set
            {
                _passwordChar = value;
                // Masking stays off while the placeholder shows so that it stays readable.
                // SembunyikanPlaceholder applies _passwordChar when the placeholder goes.
                if (!_isPlaceholder) _textBox.UseSystemPasswordChar = value;
            }
        }

        public bool Multiline
        {
            get => _textBox.Multiline;
            set => _textBox.Multiline = value;
        }

        public Color PlaceholderColor
        {
            get => _placeholderColor;
            set { _placeholderColor = value; if (_isPlaceholder) _textBox.ForeColor = value; }
        }

        public string PlaceholderText
        {
            get => _placeholderText;
            set
            {
                _placeholderText = value;
                // Hiding first lets the new text replace a placeholder that is already shown. The
                // show step does nothing if the user has text or the new placeholder is empty.
                SembunyikanPlaceholder();
                TampilkanPlaceholder();
            }
        }

        public string Texts
        {
            // A shown placeholder reads as an empty value.
            get => _isPlaceholder ? "" : _textBox.Text;
            set
            {
                // Clearing the placeholder first lets the new value's TextChanged reach listeners.
                // Then, for example, setting "" on an unfocused box brings the placeholder back.
                SembunyikanPlaceholder();
                _textBox.Text = value;
                // While the box has focus, the placeholder waits for Leave.
                if (!_textBox.Focused) TampilkanPlaceholder();
            }
        }

        public override Font Font
        {
            get => base.Font;
            set { base.Font = value; _textBox.Font = value; }
        }

        public override Color ForeColor
        {
            get => base.ForeColor;
            // The placeholder keeps its own colour. SembunyikanPlaceholder copies ForeColor back
            // when it hides it.
            set { base.ForeColor = value; if (!_isPlaceholder) _textBox.ForeColor = value; }
        }

        public override Color BackColor
        {
            get => base.BackColor;
            set { base.BackColor = value; _textBox.BackColor = value; }
        }

        private void TampilkanPlaceholder()
        {
            // User text, or an empty placeholder, leaves the box as it is.
            if (_textBox.Text.Length > 0 || _placeholderText.Length == 0) return;
            _isPlaceholder = true;
            _textBox.Text = _placeholderText;
            _textBox.ForeColor = _placeholderColor;
            _textBox.UseSystemPasswordChar = false;
        }

        private void SembunyikanPlaceholder()
        {
            if (!_isPlaceholder) return;
            _textBox.Text = "";
            _isPlaceholder = false;
            _textBox.ForeColor = ForeColor;
            _textBox.UseSystemPasswordChar = _passwordChar;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The border colour follows the inner box's focus, because that box, not this control,
            // takes the keyboard.
            using var pen = new Pen(_textBox.Focused ? BorderFocusColor : _borderColor, _borderSize);
            // Width - 1 and Height - 1 keep the right and bottom edges inside the client area; the
            // underline uses the bottom pixel row.
            if (_underlinedStyle)
                e.Graphics.DrawLine(pen, 0, Height - 1, Width, Height - 1);
            else
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
        }
    }
}
