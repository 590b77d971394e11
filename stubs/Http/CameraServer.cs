// Stand-in for the IP camera shown by the touch program's video tile: answers the picture
// requests of the tile (/snapshot.jpg?stream=N and /cgi-bin/snapshot.cgi?channel=N) behind basic
// authentication with a JPEG picture it draws, a different one on each request.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Text;

namespace Stubs.Http
{
    public class CameraServer : Server
    {
        private readonly string username;
        private readonly string password;
        private int frame = 0;

        public CameraServer(string username, string password)
        {
            this.username = username;
            this.password = password;
        }

        /// <summary>Number of pictures served so far.</summary>
        public int Frames { get { return frame; } }

        protected override void Handle(HttpListenerContext context)
        {
            string expected = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(username + ":" + password));
            if (context.Request.Headers["Authorization"] != expected)
            {
                context.Response.AddHeader("WWW-Authenticate", "Basic realm=\"camera\"");
                Send(context, 401, "text/plain", Encoding.UTF8.GetBytes("401 Unauthorized"));
                return;
            }
            string stream;
            if (context.Request.Url.AbsolutePath == "/snapshot.jpg") stream = context.Request.QueryString["stream"];
            else if (context.Request.Url.AbsolutePath == "/cgi-bin/snapshot.cgi") stream = context.Request.QueryString["channel"];
            else
            {
                Send(context, 404, "text/plain", Encoding.UTF8.GetBytes("404 Not Found"));
                return;
            }
            Send(context, 200, "image/jpeg", Draw(System.Threading.Interlocked.Increment(ref frame), stream));
        }

        // A 320 x 240 picture: the background hue and a moving bar follow the frame number, and
        // the frame number, stream and time are written on it.
        private static byte[] Draw(int n, string stream)
        {
            using (Bitmap bitmap = new Bitmap(320, 240))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.FromArgb((n * 40) % 256, (n * 90) % 256, (n * 150) % 256));
                g.FillRectangle(Brushes.White, (n * 20) % 300, 200, 20, 40);
                g.DrawString("frame " + n + "  stream " + stream + "\n" + DateTime.Now.ToString("HH:mm:ss.fff"), SystemFonts.DefaultFont, Brushes.Black, 10, 10);
                using (MemoryStream ms = new MemoryStream())
                {
                    bitmap.Save(ms, ImageFormat.Jpeg);
                    return ms.ToArray();
                }
            }
        }
    }
}
