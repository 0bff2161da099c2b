/*
 * Holds a single mutable string in its Text property.
 */
namespace ClientSocketGUI.Model.Dto
{
    public class StringWrapper
    {
        public string Text { get; set; }
    }
}
