/*
 * Builds an FN-type Msg from the header text alone. It is keyed by the first non-blank line and
 * valid for 24 hours from the send date.
 */
using System;
using System.Linq;
using Meteo.Common.UnimasClient.Model;
using Meteo.Domain.Model;

namespace Meteo.Application.Logic
{
	public static class SpaceParser
	{

		public static Msg ProcessSpace(string messageWithHeader, string messageWithoutHeader, Message message)
		{
			messageWithHeader = messageWithHeader.ToUpperInvariant();

			var messageWithHeaderSplitted = messageWithHeader.Split(new[] { '\n' });
			messageWithHeaderSplitted = messageWithHeaderSplitted.ToList().Select(x => x.Trim('\r', '\n', ' ')).Where(x => !string.IsNullOrEmpty(x)).ToArray();

			var messageKey = messageWithHeaderSplitted[0];
			// Address is the second word of that first line, split on spaces or slashes; a
			// one-word line throws IndexOutOfRangeException.
			var type = messageWithHeaderSplitted[0].Split(new[] { ' ', '/', '\n' })[1];

			return new Msg
			{
				Type = "FN",
				ReceiveTimeStamp = DateTime.UtcNow,
				Address = type,
				Text = messageWithHeader,
				SendTimeStamp = message.SendDate,
				ForecastTimeStamp = message.SendDate,
				MessageKey = messageKey,
				ValidFrom = message.SendDate,
				ValidTo = message.SendDate.AddHours(24)
			};
		}
	}
}
