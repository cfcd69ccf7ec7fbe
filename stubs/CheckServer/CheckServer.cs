// STAND-IN: this program stands in for the check server and the tool's update site, which
// can't be had here. It answers on port 80 of this machine for checkserver.example,
// tool-site.example and connectivity.example (pointed at 127.0.0.1 through /etc/hosts):
//   /PRX02113/stpsuipg.php                      phpEncrypt of the caller's address
//   /PRX02113/stpsCheckerfl/stpsrdet<n>.php     phpEncrypt of the anonymity level of the request
//   /STPSUpdates/STPSRegions.zip                a gzip of the encrypted regions table
//   /documents/ok.html                          200 OK
// The regions table is STAND-IN DATA: the IPv4 space cut into 65536 equal blocks, each given
// a country code from a short list in turn. It is no real geography.
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using JALLAREN;

namespace CheckServer
{
    static class Program
    {
        static readonly string[] countries = { "US", "DE", "FR", "GB", "NL", "JP", "CA", "BR" };
        static readonly string[] forwardingHeaders = { "X-Forwarded-For", "Forwarded", "Client-IP", "X-Real-IP", "X-Client-IP", "Via", "X-Proxy-ID", "Proxy-Connection", "X-Tinyproxy" };

        static void Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0] : "http://+:80/";
            byte[] regions = regionsZip();
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("Check server stand-in listening on " + prefix);
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                try { answer(ctx, regions); }
                catch (Exception e) { Console.WriteLine(e.Message); }
                ctx.Response.Close();
            }
        }

        static void answer(HttpListenerContext ctx, byte[] regions)
        {
            string path = ctx.Request.Url.AbsolutePath;
            byte[] body;
            if (path == "/PRX02113/stpsuipg.php")
                body = Encoding.ASCII.GetBytes(CryptorEngine.phpEncrypt(ctx.Request.RemoteEndPoint.Address.ToString()));
            else if (path.StartsWith("/PRX02113/stpsCheckerfl/stpsrdet") && path.EndsWith(".php"))
                body = Encoding.ASCII.GetBytes(CryptorEngine.phpEncrypt(anonymityLevel(ctx.Request)));
            else if (path == "/STPSUpdates/STPSRegions.zip")
                body = regions;
            else if (path == "/documents/ok.html")
                body = Encoding.ASCII.GetBytes("OK");
            else
            {
                ctx.Response.StatusCode = 404;
                return;
            }
            ctx.Response.OutputStream.Write(body, 0, body.Length);
        }

        /// <summary>
        /// "HTTP" when a forwarding header carries the user's IP sent in STPSBB2, "Anonymous"
        /// when proxy headers are there without it, "High Anonymous" when there are none.
        /// </summary>
        static string anonymityLevel(HttpListenerRequest request)
        {
            string userIP = request.Headers["STPSBB2"] ?? "";
            string[] present = forwardingHeaders.Select(h => request.Headers[h]).Where(v => v != null).ToArray();
            if (present.Length == 0) return "High Anonymous";
            if (userIP != "" && present.Any(v => v.Contains(userIP))) return "HTTP";
            return "Anonymous";
        }

        static byte[] regionsZip()
        {
            const long block = 65536;
            StringBuilder table = new StringBuilder();
            for (long i = 0; i < 65536; i++)
            {
                if (i > 0) table.Append("\r\n");
                table.Append(i * block).Append('\t').Append(i * block + block - 1).Append('\t').Append(countries[i % countries.Length]);
            }
            byte[] encrypted = Encoding.UTF8.GetBytes(CryptorEngine.Encrypt(table.ToString(), true));
            MemoryStream zipped = new MemoryStream();
            using (GZipStream gzip = new GZipStream(zipped, CompressionMode.Compress))
                gzip.Write(encrypted, 0, encrypted.Length);
            return zipped.ToArray();
        }
    }
}
