/*
 * Enumerates two positions, with members named in Russian.
 */
namespace ClientSocketGUI.Model
{
    public enum Position
    {
        Синоптик,
        Техник,
    }
}
