// Stand-in for the meteo web archive the workstation asks through RestSharp (MeteoWebApiClient):
// serves on 127.0.0.1 over HttpListener the stored messages, the last message of a type,
// unprocessed messages, flight-rules reports and AIREP headers. Its store is what the message
// switch passed, turned into Msg records by the project's own ingest (MessageProcessor,
// MessageParser.ProcessMessage); reports and AIREP headers are kept in memory. JSON dates are
// written as yyyy-MM-ddTHH:mm:ss (UTC), which RestSharp's deserializer reads back unchanged.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Meteo.Application.DTO;
using Meteo.Application.Logic;
using Meteo.Application.Query;
using Meteo.Common.UnimasClient.Logic;
using Meteo.Common.UnimasClient.Model;
using Meteo.Domain.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace MeteoServer
{
    public class WebArchive
    {
        private static readonly string[] SigmetTypes = { "WS", "WV", "WC", "WA" };
        private static readonly string[] TafTypes = { "FC", "FT" };

        private static readonly JsonSerializerSettings JsonSettings = new JsonSerializerSettings
        {
            DateFormatString = "yyyy'-'MM'-'dd'T'HH':'mm':'ss",
            ContractResolver = new PlainContractResolver()
        };

        private readonly MessageSwitch _messageSwitch;
        private readonly HttpListener _listener = new HttpListener();
        private readonly List<RawMessage> _rawMessages = new List<RawMessage>();
        private readonly List<Msg> _messages = new List<Msg>();
        private readonly List<UnprocessedMessage> _unprocessed = new List<UnprocessedMessage>();
        private readonly SortedDictionary<long, AirepHeaderDto> _airepHeaders = new SortedDictionary<long, AirepHeaderDto>();
        private readonly SortedDictionary<int, FlightRulesReport> _reports = new SortedDictionary<int, FlightRulesReport>();
        private long _lastAirepHeaderId;
        private int _lastReportId;

        /// <param name="port">Port on 127.0.0.1; 0 takes a free one (see Port).</param>
        public WebArchive(MessageSwitch messageSwitch, int port)
        {
            _messageSwitch = messageSwitch;
            Port = port != 0 ? port : FreePort();
            _listener.Prefixes.Add($"http://127.0.0.1:{Port}/");
            // The archive is the server side of the ingest: summaries are split into one record
            // per aerodrome.
            MessageParser.DisassembleSummaries = true;
            MessageParser.IsServerMode = true;
        }

        public int Port { get; }

        public void Start()
        {
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            _listener.Close();
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// One request at a time, so the store needs no lock.
        /// </summary>
        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception ex) when (ex is HttpListenerException || ex is ObjectDisposedException || ex is InvalidOperationException)
                {
                    return;
                }

                // The stand-in map server shares the listener (MapServer.cs).
                if (MapServer.Serve(context))
                {
                    continue;
                }

                var status = 200;
                object result;
                try
                {
                    Ingest();
                    result = Handle(context.Request, ref status);
                }
                catch (Exception ex) when (ex is JsonException || ex is FormatException)
                {
                    status = 400;
                    result = ex.Message;
                }
                catch (Exception ex)
                {
                    status = 500;
                    result = ex.Message;
                }

                Console.WriteLine($"Web {context.Request.HttpMethod} {context.Request.RawUrl}: {status}");
                var bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(result, JsonSettings));
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json; charset=utf-8";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        /// <summary>
        /// Takes in what the switch passed since the last request: each frame is read as the
        /// workstation reads it (MessageProcessor) and processed by MessageParser.ProcessMessage; a
        /// frame that gives no record is kept as unprocessed with its raw text.
        /// </summary>
        private void Ingest()
        {
            foreach (var switched in _messageSwitch.Messages.Skip(_rawMessages.Count).ToList())
            {
                var koi8 = Encoding.GetEncoding("KOI8-R");
                // Whole seconds, as the program sends its query times: a message is found by a
                // query made in the second it came.
                var received = switched.Received.AddTicks(-(switched.Received.Ticks % TimeSpan.TicksPerSecond));
                var raw = new RawMessage
                {
                    Id = _rawMessages.Count + 1,
                    RawText = koi8.GetString(switched.Text),
                    UnimasKey = koi8.GetString(switched.Header.ahd).TrimEnd('\0'),
                    ReceiveTimeStamp = received,
                    Sender = switched.Source
                };
                raw.Address = raw.UnimasKey.Length > 6 ? raw.UnimasKey.Substring(6) : string.Empty;
                _rawMessages.Add(raw);

                var msgs = new List<Msg>();
                try
                {
                    var message = MessageProcessor.ProcessIncomingMsg(switched.Header, switched.Text, "127.0.0.1",
                        switched.Source == "inbox" ? MessageDirection.In : MessageDirection.Out);
                    raw.RawText = message.Text;
                    raw.SendTimeStamp = message.SendDate == DateTime.MinValue ? (DateTime?)null : message.SendDate;
                    var body = message.Text.Substring(message.Text.IndexOf('\n') + 1);
                    msgs = MessageParser.ProcessMessage(message.Text, body, message);
                }
                catch (Exception ex)
                {
                    Console.WriteLine($"Web archive: {raw.UnimasKey} not processed: {ex.Message}");
                }

                if (msgs.Count == 0)
                {
                    _unprocessed.Add(new UnprocessedMessage { Id = _unprocessed.Count + 1, RawMessageId = raw.Id });
                    continue;
                }

                foreach (var msg in msgs)
                {
                    msg.Id = _messages.Count + 1;
                    msg.RawMessageId = raw.Id;
                    msg.UnimasKey = raw.UnimasKey;
                    msg.FullType = raw.RawText.Split(' ', '\r', '\n')[0];
                    msg.ReceiveTimeStamp = received;
                    _messages.Add(msg);
                }
            }
        }

        private object Handle(HttpListenerRequest request, ref int status)
        {
            var rawUrl = request.RawUrl.Split('?');
            var path = rawUrl[0].Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries).Select(WebUtility.UrlDecode).ToArray();
            var query = new Query(rawUrl.Length > 1 ? rawUrl[1] : string.Empty);
            string body;
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
            {
                body = reader.ReadToEnd();
            }

            // An id as the last segment: "PUT Messages/State/7" is "PUT messages/state/{id}".
            var route = string.Join("/", path).ToLowerInvariant();
            long id = 0;
            if (path.Length > 1 && long.TryParse(path.Last(), out id))
            {
                route = route.Substring(0, route.LastIndexOf('/')) + "/{id}";
            }

            switch (request.HttpMethod + " " + route)
            {
                case "GET messages":
                    return FindMessages(query, true).Select(x => ToDto(x, query.Flag("IncludeFirstLine"))).ToList();
                case "GET messages/dbobjects":
                    return FindMessages(query, true).ToList();
                case "GET messages/aireps":
                    return FindMessages(query, false, "UA").Select(x => ToDto(x, true)).ToList();
                case "GET messages/sigmets":
                    return FindMessages(query, false, SigmetTypes).Select(x => ToDto(x, true)).ToList();
                case "GET messages/unprocessed":
                    return FindUnprocessed(query).Select(x => new MessageDto
                    {
                        Id = _unprocessed.First(u => u.RawMessageId == x.Id).Id,
                        RawMessageId = x.Id,
                        Type = x.UnimasKey.Substring(0, Math.Min(2, x.UnimasKey.Length)),
                        Text = x.RawText,
                        ReceiveTime = x.ReceiveTimeStamp,
                        Address = x.Address,
                        UnimasKey = x.UnimasKey
                    }).ToList();
                case "GET messages/rawunprocessed":
                    return FindUnprocessed(query).ToList();
                case "PUT messages/state/{id}":
                    // The program sends the state as form fields (MessageId, IpAddress, State); a
                    // negative answer tells it the message was not saved.
                    var state = new Query(body);
                    var stored = _messages.FirstOrDefault(x => x.Id == id);
                    if (stored == null)
                    {
                        return -1;
                    }
                    stored.IsRemoved = state.Get("State") == null ? (bool?)null : bool.Parse(state.Get("State"));
                    Console.WriteLine($"Web archive: message {id} removed = {stored.IsRemoved} by {state.Get("IpAddress")}");
                    return 1;

                case "GET airepheaders":
                    return _airepHeaders.Values.ToList();
                case "POST airepheaders":
                    var header = JsonConvert.DeserializeObject<AirepHeaderDto>(body, JsonSettings);
                    header.Id = ++_lastAirepHeaderId;
                    _airepHeaders[header.Id] = header;
                    return header.Id;
                case "PUT airepheaders/{id}" when _airepHeaders.ContainsKey(id):
                    header = JsonConvert.DeserializeObject<AirepHeaderDto>(body, JsonSettings);
                    header.Id = id;
                    _airepHeaders[header.Id] = header;
                    return header.Id;
                case "DELETE airepheaders/{id}" when _airepHeaders.Remove(id):
                    return id;

                case "GET flightrulesreports":
                    var from = query.Date("ValidFrom");
                    var to = query.Date("ValidTo");
                    return _reports.Values.Where(x => (from == null || x.DocumentDate >= from) && (to == null || x.DocumentDate <= to)).ToList();
                case "POST flightrulesreports":
                    var report = JsonConvert.DeserializeObject<FlightRulesReport>(body, JsonSettings);
                    report.Id = ++_lastReportId;
                    _reports[report.Id] = report;
                    return report.Id;
                case "PUT flightrulesreports/{id}" when _reports.ContainsKey((int)id):
                    report = JsonConvert.DeserializeObject<FlightRulesReport>(body, JsonSettings);
                    report.Id = (int)id;
                    _reports[report.Id] = report;
                    return report.Id;
                case "GET flightrulesreports/{id}" when _reports.ContainsKey((int)id):
                    // The SIGMETs and AIRMETs valid within the report's validity go with it.
                    report = _reports[(int)id];
                    report.SigmetAirmetForecasts = _messages.Where(x => SigmetTypes.Contains(x.Type) && x.IsRemoved != true &&
                                                                        Overlaps(x, report.ValidityFrom, report.ValidityTo))
                                                            .Select(x => ToDto(x, true)).ToList();
                    return report;
                case "GET flightrulesreports/pppforecasts":
                    return LastForecasts(query.List("AirportCodes"), TafTypes).ToList();
                case "GET flightrulesreports/pvpforecasts":
                    // A region is a GAMET heading ("FARA51 UNKL"), so only commas and semicolons part them.
                    return LastForecasts(query.List("GametRegions", ',', ';').Select(x => x.Replace(" ", string.Empty)), new[] { "FA" })
                        .Concat(LastForecasts(query.List("AirportCodes"), TafTypes)).ToList();
            }

            status = 404;
            return $"No {request.HttpMethod} {request.RawUrl}";
        }

        /// <summary>
        /// Newest first. GET /Messages and /Messages/DbObjects filter the receive time by the
        /// window; AIREPs and SIGMETs are taken when their validity overlaps it. Both query modes
        /// read the same store: here the main work and the global archive are the one switch.
        /// </summary>
        private IEnumerable<Msg> FindMessages(Query query, bool byReceiveTime, params string[] types)
        {
            if (!Enum.TryParse(query.Get("QueryMode") ?? nameof(QueryMode.None), true, out QueryMode _))
            {
                throw new FormatException($"Unknown QueryMode {query.Get("QueryMode")}");
            }

            types = types.Length > 0 ? types : query.List("Types");
            var addresses = query.List("Address");
            var text = query.Get("Text");
            var from = query.Date("ValidFrom");
            var to = query.Date("ValidTo");
            var includeRemoved = query.Flag("IncludeRemoved");
            var amount = query.Get("Amount") == null ? 0 : int.Parse(query.Get("Amount"));

            var result = _messages.Where(x => (types.Length == 0 || types.Contains(x.Type, StringComparer.OrdinalIgnoreCase)) &&
                                              (addresses.Length == 0 || addresses.Any(a => IsAddress(x, a))) &&
                                              (string.IsNullOrEmpty(text) || x.Text?.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0) &&
                                              (includeRemoved || x.IsRemoved != true) &&
                                              (byReceiveTime
                                                  ? (from == null || x.ReceiveTimeStamp >= from) && (to == null || x.ReceiveTimeStamp <= to)
                                                  : Overlaps(x, from, to)))
                                  .OrderByDescending(x => x.ReceiveTimeStamp).ThenByDescending(x => x.Id);
            return amount > 0 ? result.Take(amount) : result;
        }

        /// <summary>
        /// Raw texts of the unprocessed messages, newest first, by text, Unimas key and receive time.
        /// </summary>
        private IEnumerable<RawMessage> FindUnprocessed(Query query)
        {
            var text = query.Get("FilterText");
            var key = query.Get("UnimasKey");
            var from = query.Date("ValidFrom");
            var to = query.Date("ValidTo");
            return _unprocessed.Select(x => _rawMessages[x.RawMessageId - 1])
                               .Where(x => (string.IsNullOrEmpty(text) || x.RawText.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0) &&
                                           (string.IsNullOrEmpty(key) || x.UnimasKey.IndexOf(key, StringComparison.OrdinalIgnoreCase) >= 0) &&
                                           (from == null || x.ReceiveTimeStamp >= from) && (to == null || x.ReceiveTimeStamp <= to))
                               .OrderByDescending(x => x.ReceiveTimeStamp).ThenByDescending(x => x.Id);
        }

        /// <summary>
        /// The newest message of the types for each address (an aerodrome, a FIR or a GAMET heading).
        /// </summary>
        private IEnumerable<MessageDto> LastForecasts(IEnumerable<string> addresses, string[] types)
        {
            return addresses.Select(a => _messages.Where(x => types.Contains(x.Type) && x.IsRemoved != true && IsAddress(x, a))
                                                  .OrderByDescending(x => x.ReceiveTimeStamp).ThenByDescending(x => x.Id)
                                                  .FirstOrDefault())
                            .Where(x => x != null)
                            .Select(x => ToDto(x, true));
        }

        /// <summary>
        /// The aerodrome or station, the GAMET area, or the Unimas key (a GAMET is asked for by its
        /// heading, e.g. FARA51UNKL).
        /// </summary>
        private static bool IsAddress(Msg msg, string address)
        {
            return new[] { msg.Address, msg.AddressGamet, msg.UnimasKey }.Contains(address, StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Validity against a window; a message without a start is valid from its issue time.
        /// </summary>
        private static bool Overlaps(Msg msg, DateTime? from, DateTime? to)
        {
            var start = msg.ValidFrom ?? msg.SendTimeStamp ?? msg.ReceiveTimeStamp;
            var end = msg.ValidTo ?? start;
            return (to == null || start <= to) && (from == null || end >= from);
        }

        /// <summary>
        /// Without the first line, the text loses its heading. A Russian SIGMET or AIRMET is one
        /// with a Cyrillic heading.
        /// </summary>
        private static MessageDto ToDto(Msg msg, bool includeFirstLine)
        {
            var text = msg.Text ?? string.Empty;
            var newLine = text.IndexOf('\n');
            if (!includeFirstLine && newLine >= 0 && text.Substring(0, newLine).Trim() == msg.MessageKey)
            {
                text = text.Substring(newLine + 1);
            }

            return new MessageDto
            {
                Id = msg.Id,
                IsRusSigmetAirmet = SigmetTypes.Contains(msg.Type) && msg.FullType?.Any(c => c >= 'А' && c <= 'Я') == true,
                RawMessageId = msg.RawMessageId,
                Type = msg.Type,
                ReceiveTime = msg.ReceiveTimeStamp,
                Text = text,
                ValidFrom = msg.ValidFrom,
                ValidTo = msg.ValidTo,
                Address = msg.Address,
                AddressGamet = msg.AddressGamet,
                ForecastTime = msg.ForecastTimeStamp,
                MessageKey = msg.MessageKey,
                UnimasKey = msg.UnimasKey,
                IsRemoved = msg.IsRemoved
            };
        }

        /// <summary>
        /// Query string or form body, decoded as UTF-8.
        /// </summary>
        private class Query
        {
            private readonly Dictionary<string, string> _values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            public Query(string text)
            {
                foreach (var pair in text.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    var parts = pair.Split(new[] { '=' }, 2);
                    _values[WebUtility.UrlDecode(parts[0])] = parts.Length > 1 ? WebUtility.UrlDecode(parts[1]) : string.Empty;
                }
            }

            public string Get(string name) => _values.TryGetValue(name, out var value) ? value : null;

            public bool Flag(string name) => Get(name) != null && bool.Parse(Get(name));

            /// <summary>
            /// Values separated by spaces, commas or semicolons.
            /// </summary>
            public string[] List(string name, params char[] separators) =>
                (Get(name) ?? string.Empty).Split(separators.Length > 0 ? separators : new[] { ' ', ',', ';' }, StringSplitOptions.RemoveEmptyEntries);

            /// <summary>
            /// The program sends DateTime.ToString(InvariantCulture); an unset date (01/01/0001) is no bound.
            /// </summary>
            public DateTime? Date(string name)
            {
                var value = string.IsNullOrEmpty(Get(name)) ? DateTime.MinValue : DateTime.Parse(Get(name), CultureInfo.InvariantCulture);
                return value == DateTime.MinValue ? (DateTime?)null : value;
            }
        }

        /// <summary>
        /// Every settable property in and out, whatever the DataContract attributes say, and no
        /// $id references: RestSharp reads plain objects by property name.
        /// </summary>
        private class PlainContractResolver : DefaultContractResolver
        {
            protected override JsonObjectContract CreateObjectContract(Type objectType)
            {
                var contract = base.CreateObjectContract(objectType);
                contract.IsReference = false;
                return contract;
            }

            protected override IList<JsonProperty> CreateProperties(Type type, MemberSerialization memberSerialization)
            {
                return base.CreateProperties(type, MemberSerialization.OptOut).Where(x => x.Writable).ToList();
            }
        }
    }
}
