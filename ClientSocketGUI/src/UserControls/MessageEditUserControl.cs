using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using AbstractParser.Enums;
using AbstractParser.Extensions;
using AbstractParser.Utils;
using ClientSocketGUI.Model;
using ClientSocketGUI.Properties;
using ClientSocketGUI.UserControls.Interfaces;
using ClientSocketGUI.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Meteo.Domain.Model;
using ScintillaNET;

namespace ClientSocketGUI.UserControls
{
    /// <summary>
    /// The editor of one message tab: the text, the template it was made from and the tab's
    /// switches (template editing, validation, 69-character lines, double spaces). The switches
    /// sit on the control's own bar, which the main window merges into its tool bar.
    /// </summary>
    public class MessageEditUserControl : XtraUserControl, IBarUserControl
    {
        public BarCheckItem checkMsgValidation;
        public BarCheckItem checkLength69Validation;
        public BarCheckItem checkDoubleSpaceTrimming;
        private BarCheckItem checkAllowTemplateEdit;
        private BarManager barManager;
        private Bar barOptions;

        /// <summary>
        /// A null template gives the blank draft: an empty template, no type and empty text. The
        /// text takes the saved editor font size.
        /// </summary>
        public MessageEditUserControl(MsgTemplate template)
        {
            InitializeComponent();

            EditableObject = template ?? new MsgTemplate();
            if (Settings.Default.EditorFontSize > 0)
            {
                RichTextEdit.Styles[32].Size = Settings.Default.EditorFontSize;
            }

            if (template != null)
            {
                MeteoType = MeteoTypeFabricMethods.GetMeteoTypeByTemplate(template.Template);
                RichTextEdit.Text = template.GetText();
            }
        }

        /// <summary>
        /// True for the draft tab, which has no template.
        /// </summary>
        public bool IsBlank { get; set; }

        public Scintilla RichTextEdit { get; private set; }

        public MsgTemplate EditableObject { get; set; }

        /// <summary>
        /// The type of the template's text; None for the draft.
        /// </summary>
        public MeteoType MeteoType { get; set; } = MeteoType.None;

        /// <summary>
        /// The ZCZC line put before the text at the last send.
        /// </summary>
        public string ZczcLine { get; set; } = string.Empty;

        public Stack<string> UndoStack { get; } = new Stack<string>();

        public bool IsMessageChanged { get; set; }

        public BarManager GetBarManager() => barManager;

        public bool IsAllowTemplateEdit() => checkAllowTemplateEdit.Checked;

        public bool IsTrimDoubleSpaces() => checkDoubleSpaceTrimming.Checked;

        public bool IsLength69Validation() => checkLength69Validation.Checked;

        public bool IsMsgValidation() => checkMsgValidation.Checked;

        /// <summary>
        /// True past the end of the template, or inside a template field that may be changed.
        /// </summary>
        public bool IsEditableCaret(int caretPosition)
        {
            return caretPosition >= EditableObject.Template.Length
                   || EditableObject.TemplateOptions.Any(x => x.AllowChanges
                                                              && caretPosition >= x.Position
                                                              && caretPosition < x.Position + x.ItemLength);
        }

        public void SetStateOfCheckAllowTemplateEdit(bool isVisible, bool isChecked, bool isEnabled) =>
            SetState(checkAllowTemplateEdit, isVisible, isChecked, isEnabled);

        public void SetStateOfCheckOffMsgValidation(bool isVisible, bool isChecked, bool isEnabled) =>
            SetState(checkMsgValidation, isVisible, isChecked, isEnabled);

        public void SetStateOfCheckOff69Validation(bool isVisible, bool isChecked, bool isEnabled) =>
            SetState(checkLength69Validation, isVisible, isChecked, isEnabled);

        public void SetStateOfCheckOffDoubleSpaceTrimming(bool isVisible, bool isChecked, bool isEnabled) =>
            SetState(checkDoubleSpaceTrimming, isVisible, isChecked, isEnabled);

        /// <summary>
        /// Hides the switch that opens the template heading for editing, so the template stays
        /// protected on the tabs of standard messages.
        /// </summary>
        public void HideAllHeaderEditButtons()
        {
            SetState(checkAllowTemplateEdit, false, false, false);
        }

        /// <summary>
        /// Puts the whole text back into the default style (no field or error colours).
        /// </summary>
        public void ClearHighlighting()
        {
            if (RichTextEdit.TextLength == 0)
            {
                return;
            }

            RichTextEdit.StartStyling(0);
            RichTextEdit.SetStyling(RichTextEdit.TextLength, 0);
        }

        public void ValidFor69() => MainEditorHelper.ValidFor69(this);

        /// <summary>
        /// Writes lastMessageNumber + 1 as the number after stringToFind (e.g. "SIGMET"), in the
        /// width the template gives the number, so the fields after it keep their positions.
        /// </summary>
        public void UpdateTemplateTextWithNewNumber(string stringToFind, int lastMessageNumber)
        {
            RichTextEdit.Text = ReplaceNumber(RichTextEdit.Text, 0, stringToFind, lastMessageNumber + 1);
        }

        /// <summary>
        /// Turns the chosen stored message into this tab's COR, AMD or CNL draft. A cancellation
        /// keeps the template text and takes the cancelled message's number and validity. A
        /// correction or amendment keeps the template's heading line and takes the message's
        /// other lines, with the correction word after the type; the template's AMD mark becomes
        /// the one after the message's actual mark. A numbered type gets actualMsgNumber.
        /// </summary>
        public void UpdateTemplateText(Msg selectedMsg, string msgType, string tafAmdActualMark, int actualMsgNumber, string templateText)
        {
            var msgText = selectedMsg.Text.Replace("\r\r", "\r").Replace("\r\n", "\n").Replace("=", string.Empty).Trim('\n', ' ');
            var typeMatch = Regex.Match(msgType, "^(.+?) (COR|AMD|CNL)");
            var typeName = typeMatch.Success ? typeMatch.Groups[1].Value : msgType;
            var correctionWord = typeMatch.Success ? typeMatch.Groups[2].Value : string.Empty;
            string text;

            if (correctionWord == "CNL")
            {
                text = templateText;
                var cancelIndex = text.IndexOf("CNL", StringComparison.Ordinal);
                var cancelledNumber = Regex.Match(msgText, Regex.Escape(typeName) + @" ?(\d+)");
                if (cancelledNumber.Success)
                {
                    text = ReplaceNumber(text, cancelIndex, typeName, int.Parse(cancelledNumber.Groups[1].Value));
                }

                var validity = new Regex(@"[\d_]{6}/[\d_]{6}").Match(text, cancelIndex);
                if (validity.Success && selectedMsg.ValidFrom.HasValue && selectedMsg.ValidTo.HasValue)
                {
                    text = text.Remove(validity.Index, validity.Length)
                               .Insert(validity.Index, $"{selectedMsg.ValidFrom:ddHHmm}/{selectedMsg.ValidTo:ddHHmm}");
                }
            }
            else
            {
                var heading = templateText.Split('\n').First();
                var body = string.Join("\n", msgText.Split('\n').Skip(1));
                if (correctionWord.Length > 0 && !body.Contains($"{typeName} {correctionWord}"))
                {
                    body = body.ReplaceFirst(typeName, $"{typeName} {correctionWord}");
                }

                foreach (var marks in new[] { new[] { "AAA", "AAB", "AAC" }, new[] { "ААА", "ААБ", "ААЦ" } })
                {
                    var actualIndex = Array.IndexOf(marks, tafAmdActualMark);
                    if (actualIndex >= 0 && actualIndex + 1 < marks.Length && heading.Contains(marks[0]))
                    {
                        heading = heading.Replace(marks[0], marks[actualIndex + 1]);
                    }
                }

                text = heading + "\n" + body;
            }

            if (actualMsgNumber > 0)
            {
                text = ReplaceNumber(text, 0, typeName, actualMsgNumber);
            }

            RichTextEdit.Text = text;
        }

        /// <summary>
        /// Replaces the first number written after stringToFind, from startIndex on. The number
        /// and the spaces after it keep their width (at least one space), so "SIGMET 1  VALID"
        /// with 12 gives "SIGMET 12 VALID".
        /// </summary>
        private static string ReplaceNumber(string text, int startIndex, string stringToFind, int number)
        {
            var match = new Regex(Regex.Escape(stringToFind) + @"( ?)(\d+)( *)").Match(text, Math.Max(0, startIndex));
            if (!match.Success)
            {
                return text;
            }

            var numberText = number.ToString();
            var width = match.Groups[2].Length + match.Groups[3].Length;
            var spaces = new string(' ', Math.Max(match.Groups[3].Length > 0 ? 1 : 0, width - numberText.Length));
            return text.Substring(0, match.Groups[2].Index) + numberText + spaces + text.Substring(match.Index + match.Length);
        }

        private static void SetState(BarCheckItem item, bool isVisible, bool isChecked, bool isEnabled)
        {
            item.Visibility = isVisible ? BarItemVisibility.Always : BarItemVisibility.Never;
            item.Checked = isChecked;
            item.Enabled = isEnabled;
        }

        private void InitializeComponent()
        {
            RichTextEdit = new Scintilla();
            barManager = new BarManager();
            barOptions = new Bar();
            checkAllowTemplateEdit = new BarCheckItem();
            checkMsgValidation = new BarCheckItem();
            checkLength69Validation = new BarCheckItem();
            checkDoubleSpaceTrimming = new BarCheckItem();
            SuspendLayout();

            // RichTextEdit: a fixed-width font keeps the 69-character lines in columns.
            ((RichTextBox)RichTextEdit).Font = new Font(FontFamily.GenericMonospace, 10F);
            RichTextEdit.Dock = DockStyle.Fill;
            RichTextEdit.Name = "RichTextEdit";

            // checkAllowTemplateEdit
            checkAllowTemplateEdit.Caption = "Редактировать шаблон";
            checkAllowTemplateEdit.Name = "checkAllowTemplateEdit";
            checkAllowTemplateEdit.CheckBoxVisibility = CheckBoxVisibility.BeforeText;

            // checkMsgValidation
            checkMsgValidation.Caption = "Проверка сообщения";
            checkMsgValidation.Name = "checkMsgValidation";
            checkMsgValidation.CheckBoxVisibility = CheckBoxVisibility.BeforeText;
            checkMsgValidation.Checked = true;

            // checkLength69Validation
            checkLength69Validation.Caption = "Строки по 69 символов";
            checkLength69Validation.Name = "checkLength69Validation";
            checkLength69Validation.CheckBoxVisibility = CheckBoxVisibility.BeforeText;
            checkLength69Validation.Checked = true;

            // checkDoubleSpaceTrimming
            checkDoubleSpaceTrimming.Caption = "Удалять двойные пробелы";
            checkDoubleSpaceTrimming.Name = "checkDoubleSpaceTrimming";
            checkDoubleSpaceTrimming.CheckBoxVisibility = CheckBoxVisibility.BeforeText;
            checkDoubleSpaceTrimming.Checked = true;

            // barOptions
            barOptions.BarName = "barOptions";
            barOptions.Text = "Параметры";
            barOptions.LinksPersistInfo.AddRange(new[]
            {
                new LinkPersistInfo(checkAllowTemplateEdit),
                new LinkPersistInfo(checkMsgValidation),
                new LinkPersistInfo(checkLength69Validation),
                new LinkPersistInfo(checkDoubleSpaceTrimming)
            });

            // barManager: its bar is shown only inside the main window's tool bar.
            barManager.Bars.Add(barOptions);
            barManager.Items.AddRange(new BarItem[] { checkAllowTemplateEdit, checkMsgValidation, checkLength69Validation, checkDoubleSpaceTrimming });

            // MessageEditUserControl
            Controls.Add(RichTextEdit);
            Dock = DockStyle.Fill;
            Name = "MessageEditUserControl";
            ResumeLayout(false);
        }
    }
}
