/*
 * Two type pointers, AP and HP, each tagged with a Russian display name.
 */
using Meteo.Common.UnimasClient.Utils;

namespace Meteo.Application
{
    public enum WarepTypePointerEnum
    {
        [EnDisplayName("Неблагоприятное явление")]
        AP,
        [EnDisplayName("Опасное явление")]
        HP
    }
}
