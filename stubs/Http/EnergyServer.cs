// Stand-in for the energy (Smappee) service asked by the touch program's energy tile. It answers
// the tile's calls: POST /oauth2/token (password login, gives a bearer token),
// GET /servicelocation (the account's one location) and
// GET /servicelocation/{id}/consumption?aggregation=1&from=ms&to=ms (five-minute consumption in Wh),
// with figures it computes from the time of day.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;

namespace Stubs.Http
{
    public class EnergyServer : Server
    {
        private const long slot = 5 * 60 * 1000; // five minutes in ms
        private readonly string username;
        private readonly string password;
        private readonly HashSet<string> tokens = new HashSet<string>();

        public EnergyServer(string username, string password)
        {
            this.username = username;
            this.password = password;
        }

        /// <summary>The power in W of the last five-minute value served.</summary>
        public double LastPower { get; private set; }

        /// <summary>
        /// Mean power in W of the five minutes starting at ms (since 1970 UTC): a base load, more by
        /// day than by night, and a varying part that differs from slot to slot.
        /// </summary>
        public static double Power(long ms)
        {
            long n = ms / slot;
            double hour = (ms / 3600000.0) % 24;
            return Math.Round(250 + 400 * Math.Max(0, Math.Sin((hour - 6) * Math.PI / 14)) + (n * 7919 % 301));
        }

        protected override void Handle(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            string path = request.Url.AbsolutePath;
            if (request.HttpMethod == "POST" && path == "/oauth2/token")
            {
                Dictionary<string, string> form = ReadForm(request);
                string user, pass, grant;
                form.TryGetValue("grant_type", out grant);
                form.TryGetValue("username", out user);
                form.TryGetValue("password", out pass);
                if (grant != "password" || user != username || pass != password)
                {
                    Json(context, 401, "{\"error\":\"invalid_grant\"}");
                    return;
                }
                string token = Guid.NewGuid().ToString("N");
                lock (tokens) tokens.Add(token);
                Json(context, 200, "{\"access_token\":\"" + token + "\",\"token_type\":\"bearer\",\"expires_in\":7200}");
                return;
            }
            string auth = request.Headers["Authorization"] ?? "";
            bool known;
            lock (tokens) known = auth.StartsWith("Bearer ") && tokens.Contains(auth.Substring(7));
            if (!known)
            {
                Json(context, 401, "{\"error\":\"invalid_token\"}");
                return;
            }
            if (request.HttpMethod == "GET" && path == "/servicelocation")
            {
                Json(context, 200, "{\"appName\":\"stub\",\"serviceLocations\":[{\"serviceLocationId\":1,\"name\":\"Home\"}]}");
                return;
            }
            if (request.HttpMethod == "GET" && path == "/servicelocation/1/consumption" && request.QueryString["aggregation"] == "1")
            {
                long from = long.Parse(request.QueryString["from"]);
                long to = long.Parse(request.QueryString["to"]);
                StringBuilder json = new StringBuilder("{\"serviceLocationId\":1,\"consumptions\":[");
                bool first = true;
                // Every whole five-minute slot that starts in [from, to).
                for (long t = (from + slot - 1) / slot * slot; t < to; t += slot)
                {
                    double watt = Power(t);
                    LastPower = watt;
                    json.Append(first ? "" : ",").Append("{\"timestamp\":").Append(t)
                        .Append(",\"consumption\":").Append((watt / 12).ToString("R", CultureInfo.InvariantCulture)).Append("}");
                    first = false;
                }
                Json(context, 200, json.Append("]}").ToString());
                return;
            }
            Json(context, 404, "{\"error\":\"not found\"}");
        }

        private static Dictionary<string, string> ReadForm(HttpListenerRequest request)
        {
            Dictionary<string, string> form = new Dictionary<string, string>();
            string body = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
            foreach (string pair in body.Split('&'))
            {
                int eq = pair.IndexOf('=');
                if (eq < 0) continue;
                form[Unescape(pair.Substring(0, eq))] = Unescape(pair.Substring(eq + 1));
            }
            return form;
        }

        private static string Unescape(string s)
        {
            return Uri.UnescapeDataString(s.Replace('+', ' '));
        }

        private static void Json(HttpListenerContext context, int status, string json)
        {
            Send(context, status, "application/json", Encoding.UTF8.GetBytes(json));
        }
    }
}
