/*
 * Holds immutable event data: a message's text, its meteo type and a parse mode, which defaults to
 * Immediately.
 */
using System;
using AbstractParser.Enums;

namespace ClientSocketGUI.MainForm.View
{
    public class MessageEventArgs : EventArgs
    {
        public MessageEventArgs(string text, MeteoType meteoType, ParseMode mode = ParseMode.Immediately)
        {
            Text = text;
            MeteoType = meteoType;
            Mode = mode;
        }

        public string Text { get; }
        public MeteoType MeteoType { get; }
        public ParseMode Mode { get; }
    }
}
