/*
 * Helpers that reload a saved or unsent message into the editor and adapt it to the current
 * template. They also forward number and correction updates to the editing control. A chosen saved
 * message is normalised, stripped of correction words, and given the template's САРА header code
 * and current date options. It then passes through MessageInfo.ProcessSpecificCases. For aerodrome
 * warnings, date options are shifted by the parsed identifier length.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AbstractParser;
using AbstractParser.Enums;
using AbstractParser.Extensions;
using AbstractParser.Interfaces;
using AbstractParser.Utils;
using AerodromeWarnings;
using ClientSocketGUI.MainForm.Presenter;
using ClientSocketGUI.Model;
using ClientSocketGUI.UserControls;
using ClientSocketGUI.Windows;
using DevExpress.XtraBars.Docking;
using Meteo.Domain.Model;

namespace ClientSocketGUI.MainForm.View
{
    public static class MainFormUtils
    {
        public static void ChangePanel(DockPanel panel, bool isChecked)
        {
            if (isChecked)
            {
                panel.Show();
            }
            else
            {
                panel.Close();
            }
        }

        public static void HandleSavedMessage(MessageEditUserControl messageEditControl, List<Msg> activeMessages,
            string unsentMsgText, MsgTemplate msgTemplate)
        {
            // Yes loads the selected saved message and No keeps the unsent text. Any other dialog
            // result leaves the editor unchanged.
            var form = new LoadSavedMsgWindow(activeMessages, unsentMsgText);
            var showDialog = form.ShowDialog();

            switch (showDialog)
            {
                case System.Windows.Forms.DialogResult.Yes:
                    // "\r\r" becomes "\r" first, so "A\r\r\nB=" turns into "A\r\nB" and then
                    // "A\nB". Every "=" is removed, not only a trailing one.
                    var msgText = form.SelectedMsg.Text.Replace("\r\r", "\r").Replace("\r\n", "\n")
                        .Replace("=", string.Empty);

                    msgText = RemoveCorrectionWordsInMessage(msgText);

                    // The saved text's САРА10 or САРА40 code is switched to whichever of the two
                    // the current template contains. Only its first occurrence changes.
                    if (msgTemplate.Template.Contains("САРА10") && msgText.Contains("САРА40"))
                    {
                        msgText = msgText.ReplaceFirst("САРА40", "САРА10");
                    }
                    else if (msgTemplate.Template.Contains("САРА40") && msgText.Contains("САРА10"))
                    {
                        msgText = msgText.ReplaceFirst("САРА10", "САРА40");
                    }

                    messageEditControl.RichTextEdit.Text = AddDateOptionsInMessage(msgText, messageEditControl);
                    break;
                case System.Windows.Forms.DialogResult.No:
                    // The unsent text gets fresh date options only when the dialog reports that a
                    // time update is required.
                    messageEditControl.RichTextEdit.Text = form.IsTimeUpdateRequired
                        ? AddDateOptionsInMessage(unsentMsgText, messageEditControl)
                        : unsentMsgText;
                    break;
            }
        }

        private static string RemoveCorrectionWordsInMessage(string text)
        {
            var result = text;
            // The type is guessed from the text itself. Text that yields an EmptyParserResult is
            // returned unchanged, keeping its original line endings.
            var type = MeteoTypeFabricMethods.GetMeteoTypeByTemplate(text);
            var parser = MainWindowPresenter.GetParserByMeteoType(type);
            var msgResult = parser.Parse(text);

            if (msgResult is AbstractParser.EmptyParser.EmptyParserResult)
            {
                return text;
            }

            result = result.Replace("\r\n", "\n");

            // METAR and AIREP results carry no correction mark.
            var correctionMark = msgResult as IHaveCorrectionMark;
            if (correctionMark != null && correctionMark.HeaderCorrectionMark != null &&
                correctionMark.HeaderCorrectionMark.Length > 0)
            {
                // The header correction mark is removed together with its leading space, at every
                // occurrence.
                result = result.Replace(" " + correctionMark.HeaderCorrectionMark, string.Empty);
            }

            string[] words = { "COR", "AMD", "CNL" };
            foreach (var correctionWord in words)
            {
                // A correction word is removed only between spaces, so "ABC COR DEF" becomes "ABC
                // DEF". A word followed by a line break stays.
                result = result.Replace(" " + correctionWord + " ", " ");
            }

            // The cast assumes SIGMET and AIRMET results implement IHaveMessageNumber.
            if (type == MeteoType.Sigmet || type == MeteoType.Airmet)
            {
                result = AddSpaceAfterMsgNumber((IHaveMessageNumber)msgResult, result);
            }

            return result;
        }

        private static string AddSpaceAfterMsgNumber(IHaveMessageNumber result, string msgText)
        {
            if (result == null || result.MessageNumber == null || result.MessageNumber.Length != 1)
            {
                return msgText;
            }

            // A one-character number gets a second space before VALID, so " 5 VALID " becomes " 5
            // VALID ". Longer numbers are left alone.
            return msgText.Replace(" " + result.MessageNumber + " VALID ", " " + result.MessageNumber + "  VALID ");
        }

        /// <summary>
        /// For an aerodrome warning option after the identifier, the position grows by IdLength -
        /// 1. For example, IdPosition 10, IdLength 4 and option 20 give 23. Any other case keeps
        /// the position.
        /// </summary>
        public static int GetMsgOptionPosition(ParserResult result, MeteoType type, int optionPosition)
        {
            int index = 0;
            if (result != null)
            {
                if (type == MeteoType.AerodromeWarning)
                {
                    if (optionPosition > result.Returns.IdPosition)
                    {
                        index = (int)result.Returns.IdLength - 1;
                    }
                }
            }

            return optionPosition + index;
        }

        private static string AddDateOptionsInMessage(string savedMsgText, MessageEditUserControl messageEditControl)
        {
            // Date options are written in template order, and each replaces ItemLength characters
            // with its first option value. Remove throws when a position runs past the end of the
            // saved text.
            var dateOptions = messageEditControl.EditableObject.TemplateOptions.Where(x => x.IsDate);
            var actualMsg = messageEditControl.EditableObject.Template;

            // Without a control type, the type comes from the editor's current text, not from the
            // saved text.
            var msgType = messageEditControl.MeteoType == MeteoType.Undefined
                ? MeteoTypeFabricMethods.GetMeteoTypeByTemplate(messageEditControl.RichTextEdit.Text)
                : messageEditControl.MeteoType;

            ParserResult result = null;

            if (msgType == MeteoType.AerodromeWarning)
            {
                // Only aerodrome warnings are parsed here, to get the identifier position and
                // length used for shifting.
                result = new AerodromeWarningsParser().Parse(savedMsgText);
            }

            foreach (TemplateOption option in dateOptions)
            {
                var optionIndex = GetMsgOptionPosition(result, msgType, option.Position);

                savedMsgText = savedMsgText.Remove(optionIndex, option.ItemLength);
                savedMsgText = savedMsgText.Insert(optionIndex, option.Options.First());
            }

            if (savedMsgText.TrimStart().StartsWith("САРА"))
            {
                // For a САРА message, the first "00\n" and "00Z" change to "30\n" and "30Z" when
                // the template has "30\n", and the reverse when it has "00\n".
                if (savedMsgText.Contains($"00\n") && actualMsg.Contains($"30\n"))
                {
                    savedMsgText = savedMsgText.ReplaceFirst($"00\n", $"30\n").ReplaceFirst($"00Z", $"30Z");
                }
                else if (savedMsgText.Contains($"30\n") && actualMsg.Contains($"00\n"))
                {
                    savedMsgText = savedMsgText.ReplaceFirst($"30\n", $"00\n").ReplaceFirst($"30Z", $"00Z");
                }
            }

            savedMsgText = MessageInfo.ProcessSpecificCases(savedMsgText);

            return savedMsgText;
        }

        /// <summary>
        /// Passes the prefix and the last number straight to the control, which rewrites its
        /// template text.
        /// </summary>
        public static void UpdateMessageNumber(string stringToFind, int lastMessageNumber,
            MessageEditUserControl control)
        {
            control.UpdateTemplateTextWithNewNumber(stringToFind, lastMessageNumber);
        }

        public static void UpdateCorrectionMsg(MessageEditUserControl control, Msg selectedMsg, string msgType,
            string tafAmdActualMark,
            int actualMsgNumber, string templateText)
        {
            control.UpdateTemplateText(selectedMsg, msgType, tafAmdActualMark, actualMsgNumber, templateText);
        }

        public static bool IsCorrectionMessage(string text)
        {
            // A plain case-sensitive substring test, so "COR" inside a longer word also counts.
            var words = new List<string>() { "COR", "AMD", "CNL" };
            return words.Any(text.Contains);
        }
    }
}
