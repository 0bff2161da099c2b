/*
 * Serializable message template: a text plus options that each mark a span of it to be filled in.
 * GetText puts each option's first value into its span, and AddShiftToText trims the start of the
 * text while keeping the spans aligned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ClientSocketGUI.Model
{
    [Serializable]
    public class MsgTemplate
    {
        public string Name { get; set; }

        private string _filenameToSaveMsg = string.Empty;
        public string FilenameToSaveMsg
        {
            // An empty stored file name falls back to Name.
            get => _filenameToSaveMsg.Length > 0 ? _filenameToSaveMsg : Name;
            set => _filenameToSaveMsg = value;
        }
        public string Template { get; set; } = string.Empty;

        public List<TemplateOption> TemplateOptions { get; set; } = new List<TemplateOption>();

        public string GetText()
        {
            var result = new StringBuilder(Template);

            // Options are applied in list order to the already edited text, so a value longer or
            // shorter than ItemLength moves everything after it; Options is read afresh here,
            // which for date options recomputes the value from the clock.
            foreach (var templateOption in TemplateOptions)
            {
                result.Remove(templateOption.Position, templateOption.ItemLength);
                result.Insert(templateOption.Position, templateOption.Options.First());
            }

            return result.ToString();
        }

        /// <summary>
        /// Dropping the first shift characters and lowering each Position by the same amount keeps
        /// every span on the same text; e.g. shift 3 turns Position 10 into 7.
        /// </summary>
        public void AddShiftToText(int shift)
        {
            Template = Template.Substring(shift);
            foreach (var templateOption in TemplateOptions)
            {
                templateOption.Position -= shift;
            }
        }
    }
}
