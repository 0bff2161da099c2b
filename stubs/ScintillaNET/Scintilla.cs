// Stands in for the ScintillaNET editor control (its character-position API). It is a
// RichTextBox: positions are indexes into Text, lines end at '\n', and styles are shown as
// text colours.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ScintillaNET
{
    /// <summary>
    /// Text editor with styles, lines and a caret addressed by character position.
    /// </summary>
    public class Scintilla : RichTextBox
    {
        /// <summary>
        /// Style 32 is the default style: its Size is the editor's font size.
        /// </summary>
        internal const int StyleDefault = 32;

        private readonly List<StyledRange> _styled = new List<StyledRange>();
        private int _styleStart;

        public Scintilla()
        {
            AcceptsTab = true;
            WordWrap = false;
            DetectUrls = false;
            HideSelection = false;
            Styles = new StyleCollection(this);
            Lines = new LineCollection(this);
        }

        /// <summary>
        /// The font the program reads and sets; the text is drawn with the font of style 32.
        /// </summary>
        public new Font Font { get; set; } = Control.DefaultFont;

        public StyleCollection Styles { get; }

        public new LineCollection Lines { get; }

        /// <summary>
        /// Shows or hides the horizontal scroll bar.
        /// </summary>
        public bool HScrollBar
        {
            get => ScrollBars == RichTextBoxScrollBars.Both || ScrollBars == RichTextBoxScrollBars.ForcedBoth;
            set => ScrollBars = value ? RichTextBoxScrollBars.Both : RichTextBoxScrollBars.Vertical;
        }

        /// <summary>
        /// The caret: the start of the selection. Setting it clears the selection.
        /// </summary>
        public int CurrentPosition
        {
            get => SelectionStart;
            set => Select(Math.Max(0, Math.Min(value, TextLength)), 0);
        }

        /// <summary>
        /// The position after the selection. Setting it keeps the start and moves the end.
        /// </summary>
        public int SelectionEnd
        {
            get => SelectionStart + SelectionLength;
            set
            {
                var end = Math.Max(0, Math.Min(value, TextLength));
                var start = Math.Min(SelectionStart, end);
                Select(start, end - start);
            }
        }

        /// <summary>
        /// Index of the line holding the caret.
        /// </summary>
        public int CurrentLine => LineFromPosition(CurrentPosition);

        /// <summary>
        /// Column of a position: its distance from the start of its line.
        /// </summary>
        public int GetColumn(int position) => position - Lines[LineFromPosition(position)].Position;

        /// <summary>
        /// Removes length characters from position.
        /// </summary>
        public void DeleteRange(int position, int length)
        {
            Select(position, length);
            SelectedText = string.Empty;
        }

        /// <summary>
        /// Sets where the next SetStyling starts.
        /// </summary>
        public void StartStyling(int position)
        {
            _styleStart = position;
        }

        /// <summary>
        /// Gives length characters from the styling position the style's colours and moves the
        /// styling position past them. A range outside the text throws ArgumentOutOfRangeException.
        /// </summary>
        public void SetStyling(int length, int style)
        {
            if (_styleStart < 0 || length < 0 || _styleStart + length > TextLength)
            {
                throw new ArgumentOutOfRangeException(nameof(length));
            }

            _styled.RemoveAll(x => x.Start >= _styleStart && x.Start + x.Length <= _styleStart + length);
            _styled.Add(new StyledRange { Start = _styleStart, Length = length, Style = style });
            ApplyStyle(_styleStart, length, style);
            _styleStart += length;
        }

        private void ApplyStyle(int start, int length, int style)
        {
            var selectionStart = SelectionStart;
            var selectionLength = SelectionLength;
            Select(start, length);
            SelectionColor = Styles[style].ForeColor;
            SelectionBackColor = Styles[style].BackColor;
            Select(selectionStart, selectionLength);
        }

        /// <summary>
        /// Puts the styles of the current text back (the text box drops them when its window is
        /// made or its font changes).
        /// </summary>
        private void ReapplyStyles()
        {
            foreach (var range in _styled.Where(x => x.Start + x.Length <= TextLength).ToList())
            {
                ApplyStyle(range.Start, range.Length, range.Style);
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            _styled.Clear();
            base.OnTextChanged(e);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            ReapplyStyles();
        }

        private int LineFromPosition(int position)
        {
            var text = Text;
            var line = 0;
            for (var i = 0; i < position && i < text.Length; i++)
            {
                if (text[i] == '\n')
                {
                    line++;
                }
            }

            return line;
        }

        /// <summary>
        /// Applies the default style's size to the whole text.
        /// </summary>
        internal void ApplyDefaultStyle()
        {
            base.Font = new Font(base.Font.FontFamily, Styles[StyleDefault].Size);
            ReapplyStyles();
        }

        private struct StyledRange
        {
            public int Start;
            public int Length;
            public int Style;
        }
    }

    /// <summary>
    /// How a style looks. Styles other than 32 take their size from style 32.
    /// </summary>
    public class Style
    {
        private readonly Scintilla _owner;
        private readonly int _index;
        private int _size = 10;

        internal Style(Scintilla owner, int index)
        {
            _owner = owner;
            _index = index;
        }

        /// <summary>
        /// Font size in points; setting it on style 32 resizes the editor's text.
        /// </summary>
        public int Size
        {
            get => _size;
            set
            {
                _size = value;
                if (_index == Scintilla.StyleDefault && value > 0)
                {
                    _owner.ApplyDefaultStyle();
                }
            }
        }

        public Color ForeColor { get; set; } = SystemColors.WindowText;

        public Color BackColor { get; set; } = SystemColors.Window;
    }

    /// <summary>
    /// The 256 styles of an editor. Style 1 (template fields) and style 2 (errors) start with
    /// their own colours.
    /// </summary>
    public class StyleCollection
    {
        private readonly Style[] _styles = new Style[256];

        internal StyleCollection(Scintilla owner)
        {
            for (var i = 0; i < _styles.Length; i++)
            {
                _styles[i] = new Style(owner, i);
            }

            _styles[1].ForeColor = Color.Blue;
            _styles[2].ForeColor = Color.Red;
            _styles[2].BackColor = Color.MistyRose;
        }

        public Style this[int index] => _styles[index];
    }

    /// <summary>
    /// One line of the text, with its line end.
    /// </summary>
    public class Line
    {
        internal Line(int position, string text)
        {
            Position = position;
            Text = text;
        }

        /// <summary>
        /// Position of the line's first character.
        /// </summary>
        public int Position { get; }

        /// <summary>
        /// The line's text including its '\n'.
        /// </summary>
        public string Text { get; }

        /// <summary>
        /// Length including the '\n', so a full 69-character line is 70 long.
        /// </summary>
        public int Length => Text.Length;
    }

    /// <summary>
    /// The lines of the editor's current text; there is always at least one.
    /// </summary>
    public class LineCollection : IEnumerable<Line>
    {
        private readonly Scintilla _owner;

        internal LineCollection(Scintilla owner)
        {
            _owner = owner;
        }

        public Line this[int index] => Build()[index];

        public IEnumerator<Line> GetEnumerator() => Build().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        private List<Line> Build()
        {
            var text = _owner.Text;
            var lines = new List<Line>();
            var start = 0;
            for (var i = 0; i < text.Length; i++)
            {
                if (text[i] == '\n')
                {
                    lines.Add(new Line(start, text.Substring(start, i + 1 - start)));
                    start = i + 1;
                }
            }

            lines.Add(new Line(start, text.Substring(start)));
            return lines;
        }
    }
}
