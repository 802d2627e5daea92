/*
 * Wraps a photo service's login, album listing, album page lookup and upload session behind a
 * Session object that holds a Service and an auth token. The static with method logs in through a
 * web service proxy, stores the returned smart host on the Service and builds a Session from the
 * auth code, which every later call sends. OpenAlbum must run before UploadImage: it starts an
 * HTTP session on the smart host and returns an Album carrying the album id and session id, which
 * each upload sends back along with a sequence number. Failures are turned into message keys
 * passed to Error.ThrowException.
 */
using System;
using System.Windows.Forms;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.Collections.Specialized;
using System.Xml;
using System.Drawing.Imaging;
using System.Collections.Generic;

namespace Upload
{
	namespace GalleviaExternalsAPI
	{
		public partial class Session : IDisposable
		{
            /// <summary>
            /// Its URL is the target of the proxy calls, and its SmartHost is the base address for
            /// the session and upload requests.
            /// </summary>
            private Service _host;
            /// <summary>
            /// Auth code returned by the login and sent with every request; ReleaseToken sets it to
            /// null.
            /// </summary>
            private String _token;

           public Session(Service host, String token) { _host = host; _token = token; }

            /// <summary>
            /// Changes host.SmartHost as a side effect, so OpenAlbum and UploadImage rely on this
            /// login having run on the same Service object. Returns a Session only when a login
            /// reply was received, and null otherwise.
            /// </summary>
            public static Session with(Service host, String email, String passwd) {
                WebReference.WMLoginRequest request = null;
                WebReference.WMLoginResponse response = null;
                WebReference.GalleviaExternals externalProxy = null;

                request = new WebReference.WMLoginRequest();
                request.username = email;
                request.password = passwd;
                //Create the web service proxy
                externalProxy = new WebReference.GalleviaExternals();
                try
                {
                    externalProxy.Url = host.URL;
                    response = externalProxy.WMLogin(request);
					// The smart host is stored on the shared Service rather than on the Session,
					// so every Session built on this Service sees it.
					host.SmartHost = response.smarthost;
                }
                catch (System.Net.WebException webException)
                {
					// A WebException is mapped by its status to a network or a server error key,
					// and any other failure becomes the login error key.
					Session.CatchWebException(webException);
                }
                catch (System.Exception)
                {
					Error.ThrowException("ErrMsg_LoginError");
                }
                finally
                {
                    // Runs whether or not the call succeeded, so the proxy is released on every
                    // path.
                    if (externalProxy != null)
                    {
                        externalProxy.Dispose();
                        externalProxy = null;
                    }
                }
				// The token comes from the authcode field of the reply.
				return (response != null) ? new Session(host, response.authcode) : null  ;
			}

            private void DisposeManagedResources()
            {
                DisposeUnmanagedResources();
            }

			/// <summary>
			/// 获取所有相册
			/// </summary>
			/// <returns></returns>
            public Album[] GetAlbums()
            {
                // Fetches the album list with the stored token and copies each entry's id and name
                // into a new Album. SessionId stays unset because only OpenAlbum supplies one.
                WebReference.GetAlbumsRequest request = null;
                WebReference.GalleviaExternals externalProxy = null;
                WebReference.GetAlbumsResponse response = null;

                request = new WebReference.GetAlbumsRequest();
				request.authcode = _token;
                externalProxy = new WebReference.GalleviaExternals();
                externalProxy.Url = Host.URL;
                try
                {
                    response = externalProxy.GetAlbums(request);
                }
                catch (System.Net.WebException webException)
                {
					Session.CatchWebException(webException);
                }
                catch (System.Exception)
                {
					Error.ThrowException("ErrMsg_Unknown");
                }
                finally
                {
                    if (externalProxy != null)
                    {
                        externalProxy.Dispose();
                        externalProxy = null;
                    }
                }

				List<Album> albums = new List<Album>();
				// Albums keep the order of the server reply, and an empty albums array gives an
				// empty result.
				for (int nIdx = 0; nIdx < response.albums.Length; ++nIdx)
				{
					Album album = new Album();
					album.ID = response.albums[nIdx].id;
					album.Name = response.albums[nIdx].name;
					albums.Add(album);
				}

				return albums.ToArray();
            }
			/// <summary>
			/// 开启一个相册
			/// </summary>
			/// <param name="name"></param>
			/// <param name="id"></param>
			/// <param name="nImageCnt"></param>
			/// <returns></returns>
            public Album OpenAlbum(String name, String id, int nImageCnt)
            {
                // Query string for startsession. For example, with id "42" and three images the
                // request carries authcode, ExpectedImages=3, AlbumID=42 and Src=TST, and
                // AlbumCaption is left out.
                var requestHeaders = new NameValueCollection();
                requestHeaders.Add(Session.STR_PARAM_AUTHCODE, _token);
                requestHeaders.Add(Session.STR_PARAM_IMAGES, nImageCnt.ToString());
                // A non-empty id reopens an existing album; otherwise name is sent as the caption
                // of a new album.
                if (!String.IsNullOrEmpty(id))
                    requestHeaders.Add(Session.STR_PARAM_ALBUM_ID, id);
                else
                    requestHeaders.Add(Session.STR_PARAM_ALBUM_CAP, name);
                requestHeaders.Add(Session.STR_PARAM_SRC, "TST");
                var request = new System.Net.WebClient();
                request.QueryString = requestHeaders;
                System.IO.Stream stream = null;
                try
                {
                    stream = request.OpenRead(Host.SmartHost + Session.STR_STARTSESSION);
                }
                catch (System.Net.WebException webException)
                {
					Session.CatchWebException(webException);
                }
                catch (System.Exception)
                {
					Error.ThrowException("ErrMsg_Unknown");
                }
                finally
                {
                    // Only the client is released here; the stream it returned is read and closed
                    // below.
                    request.Dispose();
                    request = null;
                }

                XmlDocument response = null;
                String sessionId = "";
                String albumId = "";
                try
                {
                    response = new XmlDocument();
                    // The reply must contain SessionParams with both SessionId and AlbumId. If
                    // either is empty, the ErrMsg_ServerResponse key is raised.
                    response.Load(stream);

                    sessionId = XmlReply.ReadXPath(response, "SessionParams", "SessionId");
                    albumId = XmlReply.ReadXPath(response, "SessionParams", "AlbumId");

                    if (String.IsNullOrEmpty(sessionId) || String.IsNullOrEmpty(albumId))
                        Error.ThrowException("ErrMsg_ServerResponse");

                }
                finally
                {
                    stream.Close();
                }

                Album retval = new Album();
                retval.Name = name;
                // long.Parse throws FormatException if the server returns an AlbumId that is not
                // numeric.
                retval.ID = long.Parse(albumId);
                retval.SessionId = sessionId;
                return retval;
            }
			/// <summary>
			/// 上传一张图片
			/// </summary>
			/// <param name="album"></param>
			/// <param name="nCnt"></param>
			/// <param name="filename"></param>
            public void UploadImage(Album album, int nCnt, String filename)
            {
                // Posts one file to the album's open session, with nCnt sent as SequenceNumber;
                // for example, the third photo passes 3. The album must come from OpenAlbum so
                // that its ID and SessionId match the session.
                var requestHeaders = new NameValueCollection();
                requestHeaders.Add(Session.STR_PARAM_AUTHCODE, _token);
                requestHeaders.Add(Session.STR_PARAM_ALBUM_ID, album.ID.ToString());
                requestHeaders.Add(Session.STR_PARAM_SRC, "TST");
                requestHeaders.Add(Session.STR_PARAM_SEQUENCE, nCnt.ToString());
                requestHeaders.Add(Session.STR_PARAM_SESSIONID, album.SessionId);
                var request = new System.Net.WebClient();
                request.QueryString = requestHeaders;

				System.IO.Stream stream = null;
				try
				{
					// UploadFile posts the file as multipart form data and returns the reply
					// bytes, which are wrapped in a MemoryStream so XmlDocument.Load can read
					// them.
					stream = new System.IO.MemoryStream(request.UploadFile(Host.SmartHost + Session.STR_UPLOADIMAGE, filename));
				}
				catch (System.Net.WebException webException)
				{
					Session.CatchWebException(webException);
				}
				catch (System.Exception)
				{
					Error.ThrowException("ErrMsg_Upload");
				}
				finally
				{
					request.Dispose();
					request = null;
				}
                XmlDocument response = null;
                String szRcvCnt = null;
                int nRetVal;
                try
                {
                    response = new XmlDocument();
                    response.Load(stream);
                    // A reply that XmlReply.IsFault reports as a fault is rejected before the count
                    // is read.
                    if (XmlReply.IsFault(response))
                        Error.ThrowException("ErrMsg_Upload");

                    // The upload counts as accepted only when NumberImagesReceived parses to a
                    // positive integer. For example, "1" passes, while "0", "" or "x" each raise
                    // ErrMsg_Upload.
                    szRcvCnt = XmlReply.ReadXPath(response, "SessionParams", "NumberImagesReceived");
                    if (String.IsNullOrEmpty(szRcvCnt))
                        Error.ThrowException("ErrMsg_Upload");

                    nRetVal=0;
                    if (!int.TryParse(szRcvCnt, out nRetVal))
						Error.ThrowException("ErrMsg_Upload");

                    if (nRetVal <= 0)
						Error.ThrowException("ErrMsg_Upload");

                }
                finally
                {
                    // The reply stream is closed after parsing, whether or not the checks passed.
                    stream.Close();
                    stream.Dispose();
                    stream = null;
                }
            }
			/// <summary>
			/// 开启一个相册的URL
			/// </summary>
			/// <param name="albumID"></param>
			public void OpenAlbumURL(long albumID)
			{
				// Asks the service for the album's web page address and opens it with the system's
				// default handler.
				WebReference.GetAlbumURLRequest request = null;
				WebReference.GalleviaExternals externalProxy = null;
				WebReference.GetAlbumURLResponse response = null;

				request = new WebReference.GetAlbumURLRequest();
				request.authcode = _token;
				request.AlbumId = albumID;
				externalProxy = new WebReference.GalleviaExternals();
				try
				{
					externalProxy.Url = Host.URL;
					response = externalProxy.GetAlbumURL(request);
				}
				catch (System.Net.WebException webException)
				{
					Session.CatchWebException(webException);
				}
				catch (System.Exception)
				{
					Error.ThrowException("ErrMsg_Unknown");
				}
				finally
				{
					if (externalProxy != null)
					{
						externalProxy.Dispose();
						externalProxy = null;
					}
				}

				Uri albumUri;
				// Only absolute http or https addresses reach Process.Start. A relative path or a
				// "file:" address raises ErrMsg_ServerResponse, and the return stops execution
				// there.
				if (!Uri.TryCreate(response.albumUrl, UriKind.Absolute, out albumUri) ||
					(albumUri.Scheme != Uri.UriSchemeHttp && albumUri.Scheme != Uri.UriSchemeHttps))
				{
					Error.ThrowException("ErrMsg_ServerResponse");
					return;
				}

				System.Diagnostics.Process.Start(albumUri.AbsoluteUri);
			}

			/// <summary>
			/// Later calls on this Session send a null auth code.
			/// </summary>
			public void ReleaseToken()
			{
				_token = null;
			}

            public Service Host
            {
                get
                {
                    return _host;
                }
            }

            /// <summary>
            /// Name resolution, connect and proxy name failures map to ErrMsg_NetWork. Every other
            /// status, such as a timeout or an HTTP error reply, maps to ErrMsg_ServerResponse.
            /// </summary>
            private static void CatchWebException(System.Net.WebException exception)
            {
                switch (exception.Status)
                {
                    case System.Net.WebExceptionStatus.NameResolutionFailure:
                    case System.Net.WebExceptionStatus.ConnectFailure:
                    case System.Net.WebExceptionStatus.ProxyNameResolutionFailure:
                        Error.ThrowException("ErrMsg_NetWork");
                        break;
                    default:
                        Error.ThrowException("ErrMsg_ServerResponse");
                        break;
                }
            }

            /// <summary>
            /// With either flag, execution ends in DisposeUnmanagedResources; disposing only adds
            /// the managed step in front of it.
            /// </summary>
            protected virtual void Dispose(bool disposing)
            {
                if (disposing)
                {
                    DisposeManagedResources();
                }
                else
                {
                    DisposeUnmanagedResources();
                }
            }



            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }

            #region "字符串常量"

            /// <summary>
            /// Query parameter names, plus endpoint paths appended to SmartHost; they must match
            /// what the server reads.
            /// </summary>
            private static String STR_PARAM_AUTHCODE    = "authcode";
            private static String STR_PARAM_ALBUM_ID    = "AlbumID";
            private static String STR_PARAM_ALBUM_CAP   = "AlbumCaption";
            private static String STR_PARAM_IMAGES      = "ExpectedImages";
            private static String STR_PARAM_SRC         = "Src";
            private static String STR_PARAM_SEQUENCE    = "SequenceNumber";
            private static String STR_PARAM_SESSIONID   = "SessionId";
            private static String STR_STARTSESSION      = "/startsession.suup";
            private static String STR_UPLOADIMAGE       = "/uploadimage.suup";

            #endregion
        }
	}
}
