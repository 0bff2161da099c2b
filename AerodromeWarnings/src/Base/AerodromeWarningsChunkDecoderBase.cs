using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using AbstractParser;
using AbstractParser.Utils;
using AbstractParser.ChunkDecoder;

// ReSharper disable once CheckNamespace
namespace AerodromeWarnings.Base
{
	/// <summary>
	/// Each decoder matches its own regex in the remaining text, applies its rules, and returns the
	/// rest to the next decoder. Text skipped before the match is reported as an error.
	/// </summary>
	public abstract class AerodromeWarningsChunkDecoderBase : IChunkDecoder<AerodromeWarningsParserResult>
	{
		private readonly ErrorCode _badBodyGroupErrorCode;

		/// <summary>
		/// Rules run after SetValues has filled the result
		/// </summary>
		protected readonly List<Action> Rules = new List<Action>();

		/// <summary>
		/// Result of the message being parsed
		/// </summary>
		protected AerodromeWarningsParserResult Result;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="nextChunk">Next decoder of the chain</param>
		/// <param name="isRequired">A required group that is not found becomes the pending last error</param>
		/// <param name="badBodyGroupErrorCode">Code of a group that is not found</param>
		protected AerodromeWarningsChunkDecoderBase(IChunkDecoder<AerodromeWarningsParserResult> nextChunk, bool isRequired,
			ErrorCode badBodyGroupErrorCode)
		{
			_badBodyGroupErrorCode = badBodyGroupErrorCode;
			NextChunk = nextChunk;
			IsRequired = isRequired;
		}

		/// <summary>
		/// Text left after the matched group
		/// </summary>
		protected string RemainMessage { get; set; }

		/// <summary>
		/// Matched text, skipped prefix included; rules locate their errors inside it
		/// </summary>
		protected string GroupMessage { get; private set; }

		/// <summary>
		/// Regex of the group; the base puts two groups in front of it, so its groups start at 3
		/// </summary>
		protected abstract string GetBodyRegexString();

		/// <summary>
		/// Stores the matched groups in the result
		/// </summary>
		protected abstract AerodromeWarningsChunkDecoderBase SetValues(IList<Group> groups);

		/// <inheritdoc />
		public IChunkDecoder<AerodromeWarningsParserResult> NextChunk { get; }

		/// <inheritdoc />
		public bool IsRequired { get; }

		/// <inheritdoc />
		public string Parse(AerodromeWarningsParserResult aerodromeWarningsParserResult, string message)
		{
			Result = aerodromeWarningsParserResult;

			RetrieveBody(message);

			Validate();

			return RemainMessage;
		}

		private void RetrieveBody(string message)
		{
			// CheckGroups throws on a failed match before SetValues reads groups that do not exist.
			RetrieveGroups(message, out IList<Group> groups).CheckGroups(groups.Count, RemainMessage).SetValues(groups);
		}

		private AerodromeWarningsChunkDecoderBase RetrieveGroups(string message, out IList<Group> groups)
		{
			// The lazy prefix takes the shortest text before the body; skipped text is reported,
			// not rejected.
			Match match = new Regex(@"^((.|\n)*?)" + GetBodyRegexString(), RegexOptions.Compiled).Match(message);
			SetLastError(match.Groups[1].Value, message);
			GroupMessage = match.Value;
			RemainMessage = message.Substring(match.Length);
			groups = match.Groups.Cast<Group>().ToList();
			return this;
		}

		private void SetLastError(string unrecognizedPart, string message)
		{
			if (unrecognizedPart.Length == 0)
			{
				return;
			}

			// The code of a pending required-group failure, if any, is reused for the skipped text.
			ErrorCode code = Result.LastErrorInfo?.Code ?? ErrorCode.IncorrectPartOfMessage;

			// The message handed on is always the end of the raw message, so the skipped text starts
			// where the message does.
			int index = Result.RawMessage.Length - message.Length;

			Result.Errors.Add(new ErrorInfo(unrecognizedPart, index, code));
		}

		private AerodromeWarningsChunkDecoderBase CheckGroups(int groupsCount, string remainMessage)
		{
			// A single group means the body pattern did not match.
			if (groupsCount != 1)
			{
				return this;
			}

			return StopParsing(remainMessage, _badBodyGroupErrorCode);
		}

		private AerodromeWarningsChunkDecoderBase StopParsing(string message, ErrorCode code)
		{
			if (IsRequired)
			{
				// Only the first failure becomes LastErrorInfo. Later ones are added to Errors.
				if (Result.LastErrorInfo == null)
				{
					Result.LastErrorInfo = new LastErrorInfo(code, IsRequired);
				}
				else
				{
					Result.Errors.Add(new ErrorInfo(string.Empty, Constants.WithoutIndex, code));
				}
			}

			// Thrown for optional groups too; the parser decides whether parsing goes on.
			throw new ParserStopException(new ErrorInfo(message, Constants.WithoutIndex, code));
		}

		/// <summary>
		/// Runs the rules of the group
		/// </summary>
		protected void Validate()
		{
			Rules.ForEach(rule => rule.Invoke());
		}
	}
}
