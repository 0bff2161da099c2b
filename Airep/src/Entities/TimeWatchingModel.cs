/*
 * Immutable holder for the two words, the trailing letters and the digits of the observation-time
 * group, all kept as raw text.
 */
namespace Airep.Entities
{
    public class TimeWatchingModel
    {
        public string ObsWord { get;  }
        public string AtWord { get; }
        public string ZChar { get; }
        public string Time { get; }

        public TimeWatchingModel(string obsWord, string atWord, string zChar, string time)
        {
            ObsWord = obsWord;
            AtWord = atWord;
            ZChar = zChar;
            Time = time;
        }
    }
}
