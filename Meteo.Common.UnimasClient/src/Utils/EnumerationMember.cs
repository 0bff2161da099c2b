/*
 * Pairs one enum member, boxed in Value, with its display Text.
 */
namespace Meteo.Common.UnimasClient.Utils
{
    public class EnumerationMember
    {
        public string Text { get; set; }

        public object Value { get; set; }
    }
}
