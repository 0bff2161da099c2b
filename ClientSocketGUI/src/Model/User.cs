/*
 * Holds a user's name and work position, both set only through the constructor; Json.NET writes
 * the position as its enum name.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ClientSocketGUI.Model
{
    public class User
    {
        public User(string name, Position workPosition)
        {
            Name = name;
            WorkPosition = workPosition;
        }

        public string Name { get; private set; }

        [JsonConverter(typeof(StringEnumConverter))]
        public Position WorkPosition { get; private set; }
    }
}
