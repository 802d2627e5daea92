/*
 * Serves files from a root folder over HTTP on localhost. Start claims the first port from 50000
 * up that accepts a listener and records its prefix in Url, which stays empty if none works. Each
 * accepted request re-arms the listener for the next, and Start and Stop lock the instance so they
 * do not overlap.
 */
using System;
using System.Net;
using System.IO;

namespace MapViewer
{
    public class SimpleWebServer
    {
        private const int MIN_SCAN_PORT_NUMBER = 50000;
        private const int MAX_SCAN_PORT_NUMBER = 65535;
        private const int CONTEXT_CLOSE_WAIT_TIME = 1000;
        private const string SUPPORT_PREFIX_FORMAT = "http://localhost:{0}/";

        private string root = "";
        private string url = "";
        public string Url { get { return url; } }

        private HttpListener listener = null;

        public SimpleWebServer(string root)
        {
            this.root = root;
        }

        public void Start()
        {
            lock (this)
            {
                url = "";
                for (int i = MIN_SCAN_PORT_NUMBER; i <= MAX_SCAN_PORT_NUMBER; ++i)
                {
                    Uri prefix = new Uri(string.Format(SUPPORT_PREFIX_FORMAT, i));
                    try
                    {
                        listener = new HttpListener();
                        listener.Prefixes.Add(prefix.AbsoluteUri);
                        listener.Start();
                        listener.BeginGetContext(OnRequested, listener);
                        url = prefix.AbsoluteUri;
                        break;
                    }
                    catch (Exception)
                    {
                        // The listener that failed on this port is closed and the loop moves to
                        // the next port.
                        listener.Close();
                    }
                }
            }
        }

        public void Stop()
        {
            lock (this)
            {
                if (listener != null)
                {
                    listener.Stop();
                    listener = null;
                }
            }
        }

        private void OnRequested(IAsyncResult ar)
        {
            HttpListenerContext context = null;
            try
            {
                // The next accept begins right after this one ends, before the file is read, so
                // serving a file does not block new requests. After Stop, ending the accept throws
                // and the catch runs with no context.
                context = ((HttpListener)ar.AsyncState).EndGetContext(ar);
                ((HttpListener)ar.AsyncState).BeginGetContext(OnRequested, ar.AsyncState);

                // The raw URL, query string included, is appended to root with slashes turned into
                // backslashes; anything not an existing file under root gets a response closed
                // with no body.
                string path = root + context.Request.RawUrl.Replace("/", "\\");
                if (IsUnderRoot(path) && File.Exists(path))
                {
                    byte[] buff = File.ReadAllBytes(path);
                    context.Response.OutputStream.Write(buff, 0, buff.Length);
                    context.Response.OutputStream.Close();
                }
            }
            catch (Exception)
            {
                if (context != null)
                {
                    context.Response.Abort();
                }
            }
            finally
            {
                if (context != null)
                {
                    context.Response.Close();
                }
            }
        }

        private bool IsListening()
        {
            return listener != null;
        }

        /// <summary>
        /// Resolves both paths and requires the target to start with root plus a separator,
        /// ignoring case, which refuses ".." escapes and sibling folders sharing root's prefix.
        /// Example: root C:\web and URL /../x.txt resolve to C:\x.txt, which lacks the C:\web\
        /// prefix, so false.
        /// </summary>
        private bool IsUnderRoot(string path)
        {
            try
            {
                string basePath = Path.GetFullPath(root + "\\");
                string fullPath = Path.GetFullPath(path);
                return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
