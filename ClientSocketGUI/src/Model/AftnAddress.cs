/*
 * Holds one address entry as a numeric id, a key string and a display name.
 */
namespace ClientSocketGUI.Model
{
    public class AftnAddress
    {
        public int Id { get; set; }
        public string Key { get; set; }
        public string Name { get; set; }
    }
}
