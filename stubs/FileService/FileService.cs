// Stand-in for the vendor's file service, which cannot be had (its requests are encrypted to the
// vendor's key). A small HTTP service on 127.0.0.1: GET /QCSService.svc/phonehomeurl?value=... answers
// <string>address</string> with the address of the one payload file it serves under /files/; a
// request it cannot serve gets 404 with an <ErrorData><Reason>..</Reason></ErrorData> body.
// Usage: FileService.exe PORT PAYLOAD-FILE
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace FileService
{
    public class FileService : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly string payload;
        private readonly string prefix;

        public FileService(int port, string payload)
        {
            this.payload = payload;
            prefix = string.Format("http://127.0.0.1:{0}/", port);
            listener.Prefixes.Add(prefix);
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public static void Main(string[] args)
        {
            using (new FileService(int.Parse(args[0]), Path.GetFullPath(args[1])))
            {
                Console.WriteLine("Serving {0} on port {1} until stopped.", args[1], args[0]);
                Thread.Sleep(Timeout.Infinite);
            }
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (HttpListenerException)
                {
                    return;
                }
                using (HttpListenerResponse response = context.Response)
                {
                    string path = context.Request.Url.AbsolutePath;
                    string name = Path.GetFileName(payload);
                    if (!File.Exists(payload))
                        Answer(response, 404, "<ErrorData><Reason>The file is not available.</Reason></ErrorData>");
                    else if (path == "/QCSService.svc/phonehomeurl" && !string.IsNullOrEmpty(context.Request.QueryString["value"]))
                        Answer(response, 200, "<string>" + prefix + "files/" + Uri.EscapeDataString(name) + "</string>");
                    else if (path == "/files/" + name)
                        response.OutputStream.Write(File.ReadAllBytes(payload), 0, (int)new FileInfo(payload).Length);
                    else
                        Answer(response, 404, "<ErrorData><Reason>Unknown request.</Reason></ErrorData>");
                }
            }
        }

        private static void Answer(HttpListenerResponse response, int status, string body)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            response.StatusCode = status;
            response.ContentType = "application/xml";
            response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
