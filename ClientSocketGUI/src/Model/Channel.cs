/*
 * Holds one channel as a numeric id and a name, with no behaviour of its own.
 */
namespace ClientSocketGUI.Model
{
    public class Channel
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
