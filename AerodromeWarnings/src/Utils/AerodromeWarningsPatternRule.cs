using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

// ReSharper disable once CheckNamespace
namespace AerodromeWarnings
{
	/// <summary>
	/// A further name type (Key) under which a warning whose text matches Pattern is filed
	/// </summary>
	public class AerodromeWarningsPatternRule
	{
		/// <summary>
		/// Name type
		/// </summary>
		public string Key { get; }

		/// <summary>
		/// Pattern the raw message must match
		/// </summary>
		public Regex Pattern { get; }

		/// <summary>
		/// Constructor
		/// </summary>
		public AerodromeWarningsPatternRule(string key, Regex pattern)
		{
			Key = key;
			Pattern = pattern;
		}
	}

	/// <summary>
	/// Looks up the pattern rules of aerodrome warnings
	/// </summary>
	public static class AerodromeWarningsPatternRuleExtensions
	{
		/// <summary>
		/// Pattern rules besides the "WB" name type; none are configured
		/// </summary>
		private static readonly IList<AerodromeWarningsPatternRule> PatternRules = new List<AerodromeWarningsPatternRule>();

		/// <summary>
		/// The first pattern rule the raw message matches, or null
		/// </summary>
		public static AerodromeWarningsPatternRule TryGetAerodromeWarningsPatternRule(this AerodromeWarningsParserResult result)
		{
			return PatternRules.FirstOrDefault(rule => rule.Pattern.IsMatch(result.RawMessage ?? string.Empty));
		}
	}
}
