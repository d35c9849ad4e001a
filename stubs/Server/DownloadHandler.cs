// Stand-in for the server's Download.ashx handler, which handed out exported files over HTTP:
// "?cmd=def&ef=<file>" a file exported on request, "?cmd=daef&ef=<file>&userid=<id>" a file that
// an automatic export wrote for the user. Registered in-process with WebRequest.RegisterPrefix, so
// the client's WebClient gets the bytes of the server's exported-files table (ServerData.ExportedFiles)
// and nothing listens on a port.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Web;

using Ixrazo.Host;

namespace Ixrazo.Server.StandIn
{
    public sealed class DownloadHandler : IWebRequestCreate
    {
        public const string HANDLER_NAME = "Download.ashx";

        static readonly DownloadHandler instance = new DownloadHandler();
        static readonly object sync = new object();
        static readonly HashSet<string> prefixes = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>Serves requests to the handler's address (its query string is not part of the prefix).</summary>
        public static void Register(Uri handlerAddress)
        {
            string prefix = handlerAddress.GetLeftPart(UriPartial.Path);
            lock (sync)
            {
                prefixes.Add(prefix);
                // A prefix stays registered with WebRequest for the process; Unregister makes it answer 404.
                WebRequest.RegisterPrefix(prefix, instance);
            }
        }

        public static void Unregister(Uri handlerAddress)
        {
            lock (sync)
                prefixes.Remove(handlerAddress.GetLeftPart(UriPartial.Path));
        }

        WebRequest IWebRequestCreate.Create(Uri uri)
        {
            return new DownloadWebRequest(uri);
        }

        /// <summary>The file the request asks for, or null (the handler then answers 404).</summary>
        public static ExportedFile Find(Uri requestUri)
        {
            lock (sync)
                if (!prefixes.Contains(requestUri.GetLeftPart(UriPartial.Path)))
                    return null;
            var query = HttpUtility.ParseQueryString(requestUri.Query);
            string cmd = query["cmd"];
            string name = query["ef"];
            if (string.IsNullOrEmpty(name))
                return null;
            ServerData data = ServerStandIn.Data;
            lock (data.SyncRoot)
            {
                if (string.Equals(cmd, "def", StringComparison.OrdinalIgnoreCase))
                    return data.ExportedFiles.FirstOrDefault(f => !f.Automatic && f.FileName == name);
                Guid userID;
                if (string.Equals(cmd, "daef", StringComparison.OrdinalIgnoreCase) && Guid.TryParse(query["userid"], out userID))
                    return data.ExportedFiles.FirstOrDefault(f => f.Automatic && f.UserID == userID && f.FileName == name);
                return null;
            }
        }
    }

    /// <summary>A GET of Download.ashx, answered from the exported-files table.</summary>
    public sealed class DownloadWebRequest : WebRequest
    {
        readonly Uri uri;
        WebHeaderCollection headers = new WebHeaderCollection();

        public DownloadWebRequest(Uri uri)
        {
            this.uri = uri;
            // Any Method is answered as a GET and a request body is ignored, whereas
            // HttpWebRequest sends the verb it is given.
            Method = "GET";
            Timeout = 100000;
        }

        public override Uri RequestUri { get { return uri; } }
        public override string Method { get; set; }
        public override WebHeaderCollection Headers { get { return headers; } set { headers = value ?? new WebHeaderCollection(); } }
        public override ICredentials Credentials { get; set; }
        public override bool UseDefaultCredentials { get; set; }
        public override bool PreAuthenticate { get; set; }
        public override IWebProxy Proxy { get; set; }
        public override long ContentLength { get; set; }
        public override string ContentType { get; set; }
        /// <summary>
        /// Timeout is kept but never read, whereas HttpWebRequest ends a request that runs past it
        /// with a WebException of status Timeout.
        /// </summary>
        public override int Timeout { get; set; }
        public override string ConnectionGroupName { get; set; }

        /// <summary>
        /// Abort does nothing here, unlike HttpWebRequest, whose Abort cancels a pending request so
        /// that it ends with a WebException of status RequestCanceled.
        /// </summary>
        public override void Abort()
        {
        }

        public override WebResponse GetResponse()
        {
            ExportedFile file = DownloadHandler.Find(uri);
            if (file == null)
                throw new WebException("The remote server returned an error: (404) Not Found.", WebExceptionStatus.ProtocolError);
            return new DownloadWebResponse(uri, file.Data ?? new byte[0], file.ContentType ?? "application/octet-stream");
        }

        public override Task<WebResponse> GetResponseAsync()
        {
            return Task.Run(() => GetResponse());
        }

        public override IAsyncResult BeginGetResponse(AsyncCallback callback, object state)
        {
            var done = new TaskCompletionSource<WebResponse>(state);
            ThreadPool.QueueUserWorkItem(_ =>
            {
                try { done.SetResult(GetResponse()); }
                catch (Exception ex) { done.SetException(ex); }
                if (callback != null)
                    callback(done.Task);
            });
            return done.Task;
        }

        public override WebResponse EndGetResponse(IAsyncResult asyncResult)
        {
            return ((Task<WebResponse>)asyncResult).GetAwaiter().GetResult();
        }
    }

    /// <summary>The handler's answer: the file's bytes.</summary>
    public sealed class DownloadWebResponse : WebResponse
    {
        readonly Uri uri;
        readonly byte[] bytes;
        readonly string contentType;
        readonly WebHeaderCollection headers = new WebHeaderCollection();

        public DownloadWebResponse(Uri uri, byte[] bytes, string contentType)
        {
            this.uri = uri;
            this.bytes = bytes;
            this.contentType = contentType;
            headers[HttpResponseHeader.ContentType] = contentType;
            headers[HttpResponseHeader.ContentLength] = bytes.Length.ToString();
        }

        public override Uri ResponseUri { get { return uri; } }
        public override long ContentLength { get { return bytes.Length; } set { } }
        public override string ContentType { get { return contentType; } set { } }
        public override WebHeaderCollection Headers { get { return headers; } }

        public override Stream GetResponseStream()
        {
            return new MemoryStream(bytes, false);
        }

        public override void Close()
        {
        }
    }
}
