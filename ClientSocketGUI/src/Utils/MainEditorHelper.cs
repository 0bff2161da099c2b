namespace ClientSocketGUI.Utils
{
    using System;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using Meteo.Application.Utils;
    using ClientSocketGUI.UserControls;
    using ScintillaNET;

    /// <summary>
    /// The main editor helper.
    /// </summary>
    public static class MainEditorHelper
    {
        /// <summary>
        /// The pasting regex for reduce multiple Enters.
        /// </summary>
        private const string RegexForReduceMultipleEnters = @"\r*\n{1,}";

        /// <summary>
        /// The pasting regex for reduce multiple spaces.
        /// </summary>
        private const string RegexForReduceMultipleSpaces = @"(\S)( ){2,}";

        /// <summary>
        /// The goamt line index.
        /// </summary>
        private const int GoamtLine = 3;

        /// <summary>
        /// Вставить в текст редактора
        /// </summary>
        /// <param name="editor">
        /// The editor box.
        /// </param>
        /// <param name="caretPosition">
        /// Позиция каретки
        /// </param>
        /// <param name="textToPaste">
        /// Текст вставки
        /// </param>
        public static void PasteText(Scintilla editor, int caretPosition, string textToPaste = null)
        {
            // Pasted text is normalised first, so the caret below moves by the normalised length,
            // not by the raw clipboard length.
            string pasteText = PrepareTextForPaste(textToPaste ?? Clipboard.GetText());

            // With no selection the text goes in at caretPosition, which the caller supplies and
            // which need not be the editor's own caret.
            if (editor.SelectedText.Length == 0)
            {
                string textWithInsert = editor.Text.Insert(caretPosition, pasteText);

                UpdateEditorText(editor, textWithInsert);
            }
            else
            {
                // With a selection, the whole selected range is replaced by the pasted text.
                caretPosition = editor.SelectionStart;
                string pasteStart = editor.Text.Substring(0, editor.SelectionStart);
                string pasteEnd = editor.Text.Substring(editor.SelectionEnd);
                
                var stringBuilder = new StringBuilder();
                stringBuilder.Append(pasteStart);
                stringBuilder.Append(pasteText);
                stringBuilder.Append(pasteEnd);

                UpdateEditorText(editor, stringBuilder.ToString());
            }

            // The caret lands after the inserted text, counted from caretPosition; e.g.
            // caretPosition 10 and a 5-character paste give 15.
            editor.SelectionStart = caretPosition + pasteText.Length;
        }

        /// <summary>
        /// Подготавливает буфер к вставке в поле ввода
        /// </summary>
        /// <param name="rawText">
        /// Текст
        /// </param>
        /// <returns>
        /// Подготовленный к вставке текст.
        /// </returns>
        private static string PrepareTextForPaste(string rawText)
        {
            // Изменяем \r\n на \n
            rawText =
                Regex.Replace(
                    Regex.Replace(
                        Regex.Replace(rawText, RegexForReduceMultipleEnters, "\n"),
                        "\n+",
                        "\n"),
                    RegexForReduceMultipleSpaces,
                    "$1 ");

            // Every run of line breaks, including CRs before each LF, is now a single "\n". Two or
            // more spaces after a non-space become one space, so "A   B\r\n\r\nC" becomes "A
            // B\nC". Leading spaces and a lone "\r" are kept.
            return rawText;
        }

        /// <summary>
        /// Вырезает текст.
        /// </summary>
        /// <param name="editor">The editor.</param>
        /// <param name="templateLength">The template length.</param>
        public static void CutText(Scintilla editor, int templateLength)
        {
            var start = editor.SelectionStart;
            var end = editor.SelectionEnd;

            // The first templateLength characters are the fixed header. A start or end equal to
            // templateLength counts as inside it.
            var caretIsAfterTemplate = start > templateLength && end > templateLength;
            var caretIsInTemplate = start <= templateLength && end <= templateLength;
            var caretIsBeforeTemplateAndEndAfterTemplate = start <= templateLength && end > templateLength;

            // Only a selection lying wholly after the header is really cut.
            if (caretIsAfterTemplate)
            {
                editor.Cut();
            }
            else if (caretIsInTemplate)
            {
                // A selection inside the header is only copied, so the header text stays intact.
                editor.Copy();
            }
            else if (caretIsBeforeTemplateAndEndAfterTemplate)
            {
                // A selection that crosses the boundary is copied whole, but only the part after
                // the header is removed. With a template of 40 and a selection of 30–50, 20
                // characters are copied and positions 40–49 are removed.
                editor.Copy();

                var newText = editor.Text.Remove(templateLength, end - templateLength);
                UpdateEditorText(editor, newText);
            }
        }

        /// <summary>
        /// Removes the selected text.
        /// </summary>
        /// <param name="editor">The editor.</param>
        /// <param name="templateLength">The template length.</param>
        public static void DeleteText(Scintilla editor, int templateLength)
        {
            int selectionStart = editor.SelectionStart;
            int selectionEnd = editor.SelectionEnd;

            bool IsCaretAfterTemplate()
            {
                return selectionStart > templateLength && selectionEnd > templateLength;
            }

            // True only when the selection starts in the header and ends after it.
            bool IsCaretInTemplate()
            {
                return selectionStart <= templateLength && selectionEnd > templateLength;
            }

            // A selection wholly after the header is deleted as is.
            if (IsCaretAfterTemplate())
            {
                editor.DeleteRange(selectionStart, selectionEnd - selectionStart);
            }

            // A selection wholly inside the header matches neither check and is left alone.
            if (IsCaretInTemplate())
            {
                // Only the part after the header is deleted, so the header text is kept.
                editor.DeleteRange(templateLength, selectionEnd - templateLength);
            }
        }

        /// <summary>
        /// Обновляет текст в редакторе.
        /// </summary>
        /// <param name="editor">
        /// The editor.
        /// </param>
        /// <param name="newText">
        /// Новый текст.
        /// </param>
        /// <param name="noScroll">
        /// The no scroll.
        /// </param>
        public static void UpdateEditorText(Scintilla editor, string newText, bool noScroll = false)
        {
            // The whole document is replaced, and callers set the caret again afterwards.
            editor.Text = newText;
        }

        /// <summary>
        /// Вставляет текст в сообщение
        /// </summary>
        /// <param name="editUserControl">The edit user control.</param>
        /// <param name="text">
        /// Текст для вставки
        /// </param>
        public static void InsertIntoTextEdit(MessageEditUserControl editUserControl, string text)
        {
            // The text before insertion is saved so that this insertion can be undone.
            AddToUndoStack(editUserControl);

            var editor = editUserControl.RichTextEdit;

            // In a WRNG message this may move the caret to the end of the text before the position
            // checks below read it.
            CheckOnTypeFormatWrng(editor);

            // Вставляет пробел перед текстом, если всреди текста или в начале не пустая строка.
            string textToInsert = ShouldAddSpaceInBegin(editor.Text, editor.CurrentPosition) ? text : $" {text}";

            // Inserted text replaces the selection, so whitespace at both ends is dropped.
            if (editor.SelectedText.Length > 0)
            {
                textToInsert = textToInsert.Trim();
            }

            // If the character at the caret is already a space or a line break, trailing
            // whitespace is dropped to avoid a doubled separator.
            textToInsert = ShouldRemoveSpaceInEnd(editor.Text, editor.CurrentPosition)
                ? textToInsert.TrimEnd()
                : textToInsert;

            // Если вставляется в конце текста 2 переноса строки то удаляется одна из переносов строки
            if (HasDoubleNewLine())
            {
                // Only a whole-document selection can get here with text that does not end in
                // "\n". In that case the second-to-last character is removed; otherwise the final
                // "\n" is removed.
                textToInsert = textToInsert.Length > 1 && textToInsert[textToInsert.Length - 1].ToString() != "\n"
                    ? textToInsert.Remove(textToInsert.Length - 2, 1)
                    : textToInsert.Remove(textToInsert.Length - 1);
            }

            bool HasDoubleNewLine()
            {
                if (editor.Text.Length == 0)
                {
                    return false;
                }

                // Selecting the entire text counts as a double break whatever the inserted text
                // is.
                if (editor.SelectedText.Length == editor.Text.Length)
                {
                    return true;
                }

                // At the end of the text the index steps back one so that it stays within range.
                var editorPos = editor.Text.Length == editor.SelectionEnd
                    ? editor.SelectionEnd - 1
                    : editor.SelectionEnd;

                // This is the character just after the selection, or the last character when the
                // caret is at the end.
                char afterCursorChar = editor.Text[editorPos];
                if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(textToInsert))
                {
                    return false;
                }

                return textToInsert[textToInsert.Length - 1].Equals('\n') &&
                    (afterCursorChar.Equals('\n') || afterCursorChar.Equals('\r'));
            }

            PasteText(editor, editor.CurrentPosition, textToInsert);

            // Line-length and spacing rules run again after every insertion.
            ValidFor69(editUserControl);
        }

        public static void AddToUndoStack(MessageEditUserControl currentControl)
        {
            var editor = currentControl.RichTextEdit;
            var stackUndoCollection = currentControl.UndoStack;

            // Identical consecutive snapshots are not pushed, so each undo step changes the text.
            if (stackUndoCollection.Count > 0 && editor.Text.Equals(stackUndoCollection.Peek()))
            {
                return;
            }

            stackUndoCollection.Push(editor.Text);
        }

        /// <summary>
        /// Если строка пустая или текущая позиция курсора в начале пустой строки, используется вставка текста без пробела. 
        /// </summary>
        /// <param name="currentText">
        /// Текущий текст в richEdit
        /// </param>
        /// <param name="currentPosition">
        /// Текущая позиция курсора
        /// </param>
        /// <returns>
        /// True, если вставлять текст без пробела
        /// </returns>
        private static bool ShouldAddSpaceInBegin(string currentText, int currentPosition)
        {
            // True means the text is inserted without a leading space.
            if (currentText.Length == 0 || currentPosition == 0)
            {
                return true;
            }

            // A space or line break before the caret already separates the words.
            return currentText[currentPosition - 1].Equals(' ') ||
                currentText[currentPosition - 1].Equals('\n') || currentText[currentPosition - 1].Equals('\r');
        }

        private static bool ShouldRemoveSpaceInEnd(string currentText, int currentPosition)
        {
            if (currentText.Length == 0 || currentPosition == 0)
            {
                return true;
            }

            // Within one character of the end, and for text that is exactly " \n", trailing
            // whitespace is kept.
            if (currentPosition + 1 >= currentText.Length || currentText.Equals(" \n"))
            {
                return false;
            }

            return currentText[currentPosition].Equals(' ')
                || currentText[currentPosition].Equals('\n') || currentText[currentPosition].Equals('\r');
        }

        /// <summary>
        /// Если перед каретой стоит \n \r и( или) пробел, последние удаляется,
        /// Если длина строки не равна 69,то строка продлевается до 69 за счет удаленных символов
        /// </summary>
        /// <param name="editUserControl">
        /// The edit User Control.
        /// </param>
        public static void ValidFor69(MessageEditUserControl editUserControl)
        {
            var editor = editUserControl.RichTextEdit;
            if (editor.Text.Length == 0)
            {
                return;
            }

            // Если каретка стоит в начале текста - 0, то получение позиции каретки отличное от 0
            // Это делается для удаления символа расположенного сразу перед кареткой.
            int caretPosition = editor.SelectionStart == 0 ? editor.TextLength : editor.SelectionStart;

            // Если каретка стоит в шаблоне сохраняем позицию и не вызываем валидацию
            if (caretPosition < editUserControl.EditableObject.Template.Length)
            {
                return;
            }

            // The line length is taken before the rewrite, because the caret adjustment below
            // depends on the old line.
            var currentLineLength = editor.Lines[editor.CurrentLine].Length;
            var textForTrim = editor.Text;

            // Double spaces are collapsed before the 69-character wrapping step, so wrapping works
            // on the reduced text.
            if (editUserControl.IsTrimDoubleSpaces())
            {
                textForTrim = TrimTo69Helper.TrimDoubleSpaces(textForTrim, false);
            }

            if (editUserControl.IsLength69Validation())
            {
                textForTrim = TrimTo69Helper.RemoveTransfersAndTrimTo69(textForTrim);
            }

            // Unchanged text means no rewrite, so the caret and the scroll position stay where
            // they are.
            if (textForTrim.Equals(editor.Text))
            {
                return;
            }

            UpdateEditorText(editor, textForTrim);
            caretPosition = Math.Min(caretPosition, editor.Text.Length);

            // The caret is restored to the same offset, capped at the new text length, although
            // rewrapping may have moved characters around it.
            editor.SelectionStart = caretPosition;

            // Если длина текущей строки кратна 70 и следующий символ - перевод строки, то каретка сдвигается.
            if (caretPosition >= 1 && currentLineLength % 70 == 0 &&
                editor.Text.Substring(caretPosition - 1).StartsWith("\n"))
            {
                // After a line of 70, 140, … characters, a "\n" at caretPosition - 1 is stepped
                // over.
                editor.SelectionStart = caretPosition + 1;
            }
        }

        private static void CheckOnTypeFormatWrng(Scintilla editor)
        {
            if (editor.Text.Length == 0)
            {
                return;
            }

            // Only WRNG messages restrict where the inserted text lands.
            if (!editor.Text.Contains("WRNG"))
            {
                return;
            }

            var messageLines = editor.Text.Split('\n');

            // If there are fewer than four lines, or the fourth line is empty, insertion is sent
            // to the end of the text.
            if (messageLines.Length < 4 || messageLines[GoamtLine].Length == 0)
            {
                editor.SelectionStart = editor.Text.Length;

                return;
            }

            // This is the offset of the first occurrence of the fourth line's text, which is
            // earlier if the same text appears above it.
            var goamtLineIndex = editor.Text.IndexOf(messageLines[GoamtLine], StringComparison.Ordinal);

            // A caret in the first three lines is moved to the end, so insertion never lands
            // there.
            if (editor.CurrentPosition <= goamtLineIndex)
            {
                editor.SelectionStart = editor.Text.Length;
            }
        }
    }
}
