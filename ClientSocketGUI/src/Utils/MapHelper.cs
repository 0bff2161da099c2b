/*
 * Loads the list of maps from the map server named in the application settings and turns the
 * server's HTML into MapObject items using regular expressions. The same settings supply the login
 * and password for both requests. LoadMapList sends a GET with the credentials in the query
 * string, decodes the KOI8-R reply and builds one map per table row, including a ShortLink.
 * GetFullUrl later posts the credentials to that ShortLink and pulls the image address out of the
 * returned page. ConvertToMapObject maps database Map entities to the same type without any
 * network access.
 */
namespace ClientSocketGUI.Utils
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Text;
    using System.Text.RegularExpressions;
    using ClientSocketGUI.Model;
    using ClientSocketGUI.Properties;
    using Meteo.Domain.Model;

    /// <summary>
    /// The map helper.
    /// </summary>
    public static class MapHelper
    {
        /// <summary>
        /// Загрузка списка карт
        /// </summary>
        /// <returns>
        /// List of LinkInfo.
        /// </returns>
        public static List<MapObject> LoadMapList()
        {
            List<MapObject> maps = new List<MapObject>();

            string serverAddress = Settings.Default.MapServerUrl;
            string login = Settings.Default.MapUser;
            string password = Settings.Default.MapPassword;

            // Login and password are put into the query string as they are, with no URL encoding.
            string data = $"/cgi-bin/wma?user={login}&pass={password}";

            WebRequest request = WebRequest.Create(serverAddress + data);
            request.Method = "GET";
            string responseFromServer;

            // A missing or empty response stream is turned into a WebException with a readable
            // message, so callers handle it the same way as a failed request.
            using (var stream = request.GetResponse().GetResponseStream())
            {
                if (stream == null || stream == Stream.Null)
                {
                    throw new WebException("Нет ответа от сервера карт. Список карт не может быть загружен.");
                }

                using (var sr = new StreamReader(stream, Encoding.GetEncoding("KOI8-R")))
                {
                    responseFromServer = sr.ReadToEnd();
                    stream.Close();
                    stream.Flush();
                }
            }

            List<string> lines = new List<string>();

            // Without RegexOptions.Singleline the lazy group cannot cross a line break, so a row
            // is captured only when its opening `<tr><td nowrap>` and its `</tr>` are on the same
            // line. Group 1 holds the row without those tags.
            foreach (Match match in Regex.Matches(responseFromServer, @"<tr><td nowrap>(.*?)</tr>"))
            {
                lines.Add(match.Groups[1].Value);
            }

            foreach (string line in lines)
            {
                // After the javascript prefix is removed, the text up to the next single quote
                // becomes the query. For example, a row starting `<a
                // href="javascript:show('id=7')">` yields "id=7" and the link serverAddress +
                // "/cgi-bin/wmap?id=7". If no quote is left, IndexOf returns -1 and Substring
                // throws ArgumentOutOfRangeException.
                string textShortLink = line.Replace("<a href=\"javascript:show('", "");
                textShortLink = textShortLink.Substring(0, textShortLink.IndexOf('\''));
                textShortLink = serverAddress + "/cgi-bin/wmap?" + textShortLink;

                // Парсинг мастер-ссылки
                Match titleMatch = Regex.Match(line, @"<tt>(.*?)</a>");
                // If the row has no `<tt>…</a>`, the match fails and the name is an empty string.
                string nameLink = titleMatch.Groups[1].Value;

                string date = string.Empty;
                string time = string.Empty;
                string description = string.Empty;

                // Парсинг остальных полей
                string parseLine = line.Substring(titleMatch.Groups[1].Index + titleMatch.Groups[1].Length);
                int columnNumber = 0;
                // Cells are assigned by position: the first is the date, the second the time and
                // the third the description. Extra cells are skipped, and any missing ones stay
                // empty.
                foreach (Match match in Regex.Matches(parseLine, @"<td><tt>(.*?)</td>"))
                {
                    var itemValue = match.Groups[1].Value;
                    switch (columnNumber)
                    {
                        case 0:
                            {
                                date = itemValue;
                                break;
                            }

                        case 1:
                            {
                                time = itemValue;
                                break;
                            }

                        case 2:
                            {
                                description = itemValue;
                                break;
                            }
                    }

                    columnNumber++;
                }

                // Maps loaded from the server always get an empty Validity.
                var validity = string.Empty;
                var map = new MapObject
                {
                    ShortLink = textShortLink,
                    Name = nameLink,
                    Date = date,
                    Time = time,
                    Description = description,
                    Validity = validity
                };

                maps.Add(map);
            }

            return maps;
        }

        /// <summary>
        /// Получение ссылки напрямую к карте.
        /// </summary>
        /// <param name="map">
        /// Информация о ссылке.
        /// </param>
        /// <returns>
        /// Ссылка на карту.
        /// </returns>
        public static string GetFullUrl(MapObject map)
        {
            string serverAddress = Settings.Default.MapServerUrl;

            // The request goes to the ShortLink built by LoadMapList, so the map must come from
            // that list or carry a link of the same form.
            WebRequest request = WebRequest.Create(map.ShortLink);

            var data = new StringBuilder();
            data.Append("user=" + Settings.Default.MapUser + "&");
            data.Append("pass=" + Settings.Default.MapPassword);
            // The form body is "user=…&pass=…", encoded as ASCII, and ContentLength is set to that
            // byte count before the request stream is opened.
            var dataBytes = new ASCIIEncoding().GetBytes(data.ToString());

            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            request.ContentLength = dataBytes.Length;

            using (var stream = request.GetRequestStream())
            {
                stream.Write(dataBytes, 0, dataBytes.Length);
                stream.Flush();
                stream.Close();
            }

            string responseFromServer;
            using (var stream = request.GetResponse().GetResponseStream())
            {
                if (stream == null || stream == Stream.Null)
                {
                    throw new WebException($"Не удалось получить адрес карты {map.Name}");
                }

                using (var sr = new StreamReader(stream, Encoding.GetEncoding("KOI8-R")))
                {
                    responseFromServer = sr.ReadToEnd();
                }

                stream.Close();
                stream.Flush();
            }

            // The address is taken from the first `<center><p>…</p></center>` block on one line,
            // then from between `<img src=` and `width`, with spaces, slashes and quotes trimmed.
            // For example, `<img src="/img/m1.gif" width=…` gives "img/m1.gif" and the result
            // serverAddress + "/img/m1.gif". If nothing matches, the result is serverAddress +
            // "/".
            var startPart = Regex.Match(responseFromServer, @"<center><p>(.*?)</p></center>");
            string shortMapLink = Regex.Match(startPart.Groups[1].Value, @"<img src=(.*?)width").Groups[1].Value.Trim(' ', '/', '"');

            string fullmapLink = serverAddress + "/" + shortMapLink;
            return fullmapLink;
        }

        /// <summary>
        /// A null collection gives an empty list. Ids of zero or less become -1. Link goes to
        /// FullLink and MapLocalPath to LocalLink, while ShortLink, Date and Time are left unset.
        /// </summary>
        public static List<MapObject> ConvertToMapObject(this ICollection<Map> dbMaps)
        {
            if (dbMaps == null)
            {
                return new List<MapObject>();
            }

            return dbMaps.Select(x => new MapObject
            {
                Id = x.Id <= 0 ? -1 : x.Id, Description = x.Description,
                Name = x.Name, FullLink = x.Link, LocalLink = x.MapLocalPath,
                Validity = x.Validity
            }).ToList();
        }
    }
}
