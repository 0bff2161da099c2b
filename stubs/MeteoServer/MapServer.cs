// Stand-in for the map server, a CGI renderer of weather charts the workstation asks through
// MapHelper: GET /cgi-bin/wma lists the charts, POST /cgi-bin/wmap?ID answers a page with the
// chart's image. It answers in the server's form (KOI8-R HTML rows) with a fixed list of charts of
// the last synoptic term; each chart is a blank image carrying its name. It is served by the web
// archive's listener (MapServerUrl defaults to the archive's address).
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace MeteoServer
{
    public static class MapServer
    {
        /// <summary>
        /// Id, name and description of each chart.
        /// </summary>
        private static readonly string[][] Charts =
        {
            new[] { "SWL", "SWL FL100-FL450", "Карта особых явлений погоды" },
            new[] { "WT850", "WT850 FL050", "Карта ветра и температуры" }
        };

        /// <summary>
        /// Answers a request for the map server; false when the request is not one.
        /// </summary>
        public static bool Serve(HttpListenerContext context)
        {
            var path = context.Request.Url.AbsolutePath;
            var chart = Charts.FirstOrDefault(x => x[0] == context.Request.Url.Query.TrimStart('?') ||
                                                   path == "/maps/" + x[0] + ".png");
            var term = DateTime.UtcNow.Date.AddHours(DateTime.UtcNow.Hour / 6 * 6);
            byte[] bytes;
            string contentType = "text/html; charset=koi8-r";
            var koi8 = Encoding.GetEncoding("KOI8-R");

            if (path == "/cgi-bin/wma")
            {
                var rows = Charts.Select(x => $"<tr><td nowrap><a href=\"javascript:show('{x[0]}')\"><tt>{x[1]}</a></td>" +
                                              $"<td><tt>{term:dd.MM.yyyy}</td><td><tt>{term:HH:mm}</td><td><tt>{x[2]}</td></tr>");
                bytes = koi8.GetBytes($"<html><body><table>\n{string.Join("\n", rows)}\n</table></body></html>");
            }
            else if (path == "/cgi-bin/wmap" && chart != null)
            {
                bytes = koi8.GetBytes($"<html><body><center><p><img src=\"/maps/{chart[0]}.png\" width=800 height=600></p></center></body></html>");
            }
            else if (path.StartsWith("/maps/") && chart != null)
            {
                using (var image = new Bitmap(800, 600))
                using (var graphics = Graphics.FromImage(image))
                using (var font = new Font(FontFamily.GenericSansSerif, 20f))
                using (var stream = new MemoryStream())
                {
                    graphics.Clear(Color.White);
                    graphics.DrawRectangle(Pens.Black, 0, 0, 799, 599);
                    graphics.DrawString($"{chart[2]} {chart[1]} {term:dd.MM.yyyy HH:mm} UTC", font, Brushes.Black, 20, 20);
                    image.Save(stream, ImageFormat.Png);
                    bytes = stream.ToArray();
                }
                contentType = "image/png";
            }
            else if (path.StartsWith("/cgi-bin/") || path.StartsWith("/maps/"))
            {
                bytes = koi8.GetBytes("Not found");
                context.Response.StatusCode = 404;
            }
            else
            {
                return false;
            }

            Console.WriteLine($"Map {context.Request.HttpMethod} {context.Request.RawUrl}: {context.Response.StatusCode}");
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
            return true;
        }
    }
}
