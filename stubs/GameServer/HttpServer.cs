// Stand-in for the game's update server: serves the files of a folder at http://<UpdateUrl>/<file>.
using System;
using System.IO;
using System.Net;
using System.Threading;

namespace GameServer
{
    public class HttpServer
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly string root;
        private readonly string prefixPath;

        // updateUrl = "host:port/path" (ServerConfig UpdateUrl)
        public HttpServer(string updateUrl, string folder)
        {
            root = Path.GetFullPath(folder);
            int slash = updateUrl.IndexOf('/');
            string hostPort = slash < 0 ? updateUrl : updateUrl.Substring(0, slash);
            prefixPath = slash < 0 ? "/" : updateUrl.Substring(slash).TrimEnd('/') + "/";
            listener.Prefixes.Add("http://" + hostPort + prefixPath);
        }

        public HttpServer Start()
        {
            listener.Start();
            new Thread(Loop) { IsBackground = true, Name = "http" }.Start();
            Console.WriteLine("[http] serving " + root + " at " + string.Join(" ", listener.Prefixes));
            return this;
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Loop()
        {
            while (true)
            {
                HttpListenerContext ctx;
                try
                {
                    ctx = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    Serve(ctx);
                }
                catch (Exception e)
                {
                    Console.WriteLine("[http] " + e.Message);
                }
                finally
                {
                    ctx.Response.Close();
                }
            }
        }

        private void Serve(HttpListenerContext ctx)
        {
            string path = Uri.UnescapeDataString(ctx.Request.Url.AbsolutePath);
            string rel = path.StartsWith(prefixPath) ? path.Substring(prefixPath.Length) : "";
            string file = Path.GetFullPath(Path.Combine(root, rel));
            if (rel == "" || !file.StartsWith(root + Path.DirectorySeparatorChar) || !File.Exists(file))
            {
                ctx.Response.StatusCode = 404;
                Console.WriteLine("[http] 404 " + path);
                return;
            }
            byte[] bytes = File.ReadAllBytes(file);
            ctx.Response.ContentType = "application/octet-stream";
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }
    }
}
