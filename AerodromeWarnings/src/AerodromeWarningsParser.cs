/*
 * Decodes a warning message through a chain of chunk decoders, from the header decoder along each
 * decoder's NextChunk, each one consuming its part and passing the rest on. When the chain ends,
 * message-wide rules run and error codes are adjusted. Parse resets the shared fields on each
 * call, so one instance handles one message at a time.
 */
using System.Text.RegularExpressions;
using AbstractParser;
using AbstractParser.ChunkDecoder;
using AbstractParser.Interfaces;
using AbstractParser.Utils;
using AerodromeWarnings.Base;
using AerodromeWarnings.ChunkDecoders;
using AerodromeWarnings.Rules;

// ReSharper disable once CheckNamespace
namespace AerodromeWarnings
{
	/// <summary>
	/// Influence of operations which is carried out on the main airports of Russia
	/// </summary>
	public class AerodromeWarningsParser : IParse
	{
		private AerodromeWarningsParserResult _result;

		/// <summary>
		/// Initial message chunk decoder
		/// </summary>
		private readonly AerodromeWarningsChunkDecoderBase _firstDecoder = new HeaderChunkDecoder();

		private string _remainMessage;

		/// <summary>
		/// Set when a cancel body was read in place of a phenomenon; the next watching-phenomenon
		/// step is then replaced by the finish decoder, which skips watching and intensity.
		/// </summary>
		private bool _isCnlMessage;

		/// <inheritdoc />
		public ParserResult Parse(string rawMessage)
		{
			_result = new AerodromeWarningsParserResult(rawMessage);
			_remainMessage = rawMessage;
			_isCnlMessage = false;

			IterateChunkChain(_firstDecoder, _remainMessage);

			ParserUtils.DeleteUnrecognizedZczcErrorIfExist(_result);
			PrepareGroupMessage();

			return _result;
		}

		private AerodromeWarningsParser IterateChunkChain(IChunkDecoder<AerodromeWarningsParserResult> decoder, string message)
		{
			if (decoder == null)
			{
				return ValidateParserRules();
			}

			if (decoder.GetType() != typeof(FinishChunkDecoder) && decoder.GetType() == typeof(WatchingPhenomenonChunkDecoder) && _isCnlMessage)
			{
				decoder = new FinishChunkDecoder();
			}

			return IterateChunkChain(decoder.NextChunk, HandleParsing(decoder, message));
		}

		private AerodromeWarningsParser ValidateParserRules()
		{
			ParserRules.AllRules(_result);
			return this;
		}

		private string HandleParsing(IChunkDecoder<AerodromeWarningsParserResult> decoder, string message)
		{
			try
			{
				return decoder.Parse(_result, message);
			}
			catch (ParserStopException e) when (e.ErrorInfo.Code == ErrorCode.InvalidAerodromePhenomenon)
			{
				// A phenomenon failure may mean the message is a cancellation, so the same text is
				// retried with the cancel pattern.
				try
				{
					var newMessage = new CancelChunkDecoder().Parse(_result, message);

					_isCnlMessage = true;

					return newMessage;
				}
				catch (ParserStopException)
				{
					// Keeps any last error already recorded instead of replacing it.
					_result.LastErrorInfo ??= new LastErrorInfo(ErrorCode.InvalidAerodromePhenomenon, true);
				}
			}
			catch (ParserStopException)
			{
				// ignored
			}

			// A failed chunk, including a failed cancel retry, returns the text unchanged so the
			// next decoder tries the same input.
			return message;
		}

		private void PrepareGroupMessage()
		{
			foreach (var error in _result.Errors)
			{
				// Error text that is empty or only spaces and line breaks means the chunk was
				// absent, so an invalid code with a mapping becomes its missing code.
				if (Regex.Replace(error.Text, @"(\n|\r| )+", string.Empty, RegexOptions.Compiled).Length == 0
				    && Utils.Utils.GroupsErrorsPossibleReplacement.TryGetValue(error.Code, out var newErrorCode))
				{
					error.ModifyErrorCode(newErrorCode);
				}
			}
		}
	}
}
