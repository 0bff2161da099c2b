/*
 * Lists the three kinds of editor the main window can report.
 */
namespace ClientSocketGUI.Enums
{
    public enum EditorType
    {
        Blank,
        TemplateMessage,
        Constructor,
    }
}
