/*
 * Builds an anchored pattern: MOD or SEV, an optional ABV or SFC/, then FL digits and an optional
 * slash word, as in SEV FL100/FL200.
 */
namespace Gamet.Utils
{
    public static class IceTurbMtwChunkUtils
    {
        private const string FirstOption = "(MOD ((ABV )|(SFC/))?)";
        private const string SecondOption = "(SEV ((ABV )|(SFC/))?)";
        private const string Values = "FL(\\d+)(/(\\w+))?";
        public static string GetBodyRegex() => $"^({FirstOption}|{SecondOption}){Values}";
    }
}
