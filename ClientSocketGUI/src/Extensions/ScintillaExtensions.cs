/*
 * Lets callers run MainEditorHelper's editing as extension calls on the Scintilla control. Each
 * method passes its arguments unchanged to the helper method of the same name.
 */
using ClientSocketGUI.Utils;
using ScintillaNET;

namespace ClientSocketGUI.Extensions
{
    /// <summary>
    /// The template-aware editing of MainEditorHelper called on the editor itself.
    /// </summary>
    public static class ScintillaExtensions
    {
        public static void UpdateEditorText(this Scintilla editor, string newText) => MainEditorHelper.UpdateEditorText(editor, newText);

        public static void CutText(this Scintilla editor, int templateLength) => MainEditorHelper.CutText(editor, templateLength);

        public static void PasteText(this Scintilla editor, int caretPosition) => MainEditorHelper.PasteText(editor, caretPosition);

        public static void DeleteText(this Scintilla editor, int templateLength) => MainEditorHelper.DeleteText(editor, templateLength);
    }
}
