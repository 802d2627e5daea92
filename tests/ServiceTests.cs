using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GarsaLia;
using Xunit;
using Api = Upload.GalleviaExternalsAPI;

namespace Tests
{
    /// <summary>
    /// The uploader against the photo service stand-in that the test run starts.
    /// </summary>
    public class ServiceTests
    {
        static ServiceTests()
        {
            UploaderTests.UseTexts();
        }

        static string Url { get { return StandInServer.Start(); } }

        static Api.Service Service()
        {
            return new Api.Service { URL = Url + "/externalapi" };
        }

        static Api.Error Refused(Action call)
        {
            return Assert.Throws<Api.Error>(call);
        }

        static string AlbumFolder(string caption)
        {
            return Directory.GetDirectories(StandInServer.Data).Single(d => File.ReadAllText(Path.Combine(d, "caption.txt")) == caption);
        }

        [Fact]
        public void AWrongPasswordShowsTheLoginErrorAndARightOneListsTheAlbums()
        {
            var session = Api.Session.with(Service(), StandInServer.User, StandInServer.Password);
            var caption = "Listed " + Guid.NewGuid();
            session.OpenAlbum(caption, null, 1);

            bool wrong = true, right = false;
            UploadContext context = null;
            Ui.Run(() => context = new UploadContext(Service(), UploaderTests.Photos("gps.jpg"), false));
            Assert.Equal(new[] { UploadContext.Localized("ErrMsg_LoginError") },
                Ui.Run(() => wrong = context.Login(StandInServer.User, "wrong", true)));
            Assert.False(wrong);
            Assert.Empty(Ui.Run(() => right = context.Login(StandInServer.User, StandInServer.Password, true)));
            Assert.True(right);
            Assert.Equal(new[] { StandInServer.User, StandInServer.Password }, Globals.SavedCredentials());
            Assert.Contains(caption, context.Albums.Select(a => a.Name));
            Ui.Run(context.Dispose);
        }

        class Chain
        {
            public List<string> Forms = new List<string>(), Messages;
        }

        // Starts the program on the photos with saved credentials and uploads into the album named.
        static Chain Upload(string[] photos, string album, bool cancel = false)
        {
            Globals.SavedCredentials(new[] { StandInServer.User, StandInServer.Password });
            var chain = new Chain();
            chain.Messages = Ui.Run(() =>
            {
                using (var context = new UploadContext(Service(), photos, true))
                    Application.Run(context);
            }, form =>
            {
                chain.Forms.Add(form.GetType().Name);
                if (form is AlbumForm)
                {
                    Ui.Field<TextBox>(form, "AlbumName").Text = album;
                    Ui.Field<Button>(form, "AlbumOK").PerformClick();
                }
                if (form is ProgressForm && cancel)
                    Ui.Field<Button>(form, "ProgressCancel").PerformClick();
                return true;
            });
            return chain;
        }

        [Fact]
        public void SavedSignInSkipsTheSignInWindowAndPhotosGoIntoANewThenTheSameAlbum()
        {
            var album = "Trip " + Guid.NewGuid();
            var photos = UploaderTests.Photos("gps.jpg", "nogps.jpg");
            foreach (var round in new[] { 1, 2 })
            {
                var chain = Upload(photos, album);
                Assert.Equal(new[] { "SplashForm", "AlbumForm" }, chain.Forms.Take(2).ToArray());
                Assert.Equal(UploadContext.Localized("InfoMsg_UploadDone"), chain.Messages.First());
                var stored = Directory.GetFiles(AlbumFolder(album), "*.jpg").OrderBy(f => f).ToArray();
                Assert.Equal(2 * round, stored.Length);
                for (int i = 0; i < stored.Length; i++)
                    Assert.Equal(File.ReadAllBytes(photos[i % 2]), File.ReadAllBytes(stored[i]));
            }
        }

        [Fact]
        public void CancelDuringTheUploadStopsItAndEndsTheProgram()
        {
            var album = "Cancelled " + Guid.NewGuid();
            var photo = UploaderTests.Photos("gps.jpg")[0];
            var many = Enumerable.Range(0, 150).Select(i => { var p = photo.Replace("gps.jpg", i + ".jpg"); File.Copy(photo, p); return p; }).ToArray();
            var chain = Upload(many, album, true);
            Assert.Equal(new[] { "SplashForm", "AlbumForm", "ProgressForm" }, chain.Forms);
            Assert.Empty(chain.Messages);
            Assert.InRange(Directory.GetFiles(AlbumFolder(album), "*.jpg").Length, 1, 149);
        }

        [Fact]
        public void WithoutTheServiceSignInShowsTheNetworkError()
        {
            var stopped = StandInServer.StoppedUrl();
            Assert.Equal(new[] { UploadContext.Localized("ErrMsg_NetWork") }, Ui.Run(() =>
            {
                using (var context = new UploadContext(new Api.Service { URL = stopped + "/externalapi" }, UploaderTests.Photos("gps.jpg"), false))
                    context.Login(StandInServer.User, StandInServer.Password, false);
            }));
        }

        [Fact]
        public void OpenAlbumCreatesANamedAlbumOrReopensOneById()
        {
            var session = Api.Session.with(Service(), StandInServer.User, StandInServer.Password);
            var caption = "Opened " + Guid.NewGuid();
            var created = session.OpenAlbum(caption, null, 2);
            var reopened = session.OpenAlbum("ignored", created.ID.ToString(), 1);
            Assert.Equal(created.ID, reopened.ID);
            Assert.NotEqual(created.SessionId, reopened.SessionId);
            Assert.Equal(Path.GetFileName(AlbumFolder(caption)), created.ID.ToString());
            Assert.DoesNotContain("ignored", session.GetAlbums().Select(a => a.Name));
        }

        [Fact]
        public void AlbumsKeepTheServiceOrder()
        {
            var session = Api.Session.with(Service(), StandInServer.User, StandInServer.Password);
            var tag = Guid.NewGuid().ToString();
            session.OpenAlbum("Zeta " + tag, null, 1);
            session.OpenAlbum("Alpha " + tag, null, 1);
            Assert.Equal(new[] { "Zeta " + tag, "Alpha " + tag }, session.GetAlbums().Select(a => a.Name).Where(n => n.EndsWith(tag)));
        }

        [Fact]
        public void AnUploadCountsOnlyWhenTheServiceReportsAPositiveCount()
        {
            var photo = UploaderTests.Photos("gps.jpg")[0];
            var album = new Api.Album { ID = 1, SessionId = "s" };
            Func<string, Action> upload = reply => () =>
            {
                using (var server = new Reply(200, reply))
                    new Api.Session(new Api.Service { SmartHost = server.Url }, "code").UploadImage(album, 1, photo);
            };
            upload("<SessionParams><NumberImagesReceived>1</NumberImagesReceived></SessionParams>")();
            foreach (var reply in new[] { "0", "", "x" }.Select(n => "<SessionParams><NumberImagesReceived>" + n + "</NumberImagesReceived></SessionParams>")
                .Concat(new[] { "<Fault><Message>Invalid session.</Message></Fault>" }))
                Assert.Equal(UploadContext.Localized("ErrMsg_Upload"), Refused(upload(reply)).Message);

            // The stand-in itself refuses an unknown session with a fault.
            var session = Api.Session.with(Service(), StandInServer.User, StandInServer.Password);
            var opened = session.OpenAlbum("Faults " + Guid.NewGuid(), null, 1);
            opened.SessionId = "unknown";
            Assert.Equal(UploadContext.Localized("ErrMsg_Upload"), Refused(() => session.UploadImage(opened, 1, photo)).Message);
        }

        [Fact]
        public void WebErrorsMapToNetworkOrServerMessages()
        {
            var stopped = StandInServer.StoppedUrl();
            Assert.Equal(UploadContext.Localized("ErrMsg_NetWork"),
                Refused(() => new Api.Session(new Api.Service { SmartHost = stopped }, "code").OpenAlbum("a", null, 1)).Message);
            using (var server = new Reply(500, "oops"))
                Assert.Equal(UploadContext.Localized("ErrMsg_ServerResponse"),
                    Refused(() => new Api.Session(new Api.Service { SmartHost = server.Url }, "code").OpenAlbum("a", null, 1)).Message);
        }

        [Fact]
        public void AnAlbumAddressThatIsNotHttpIsRefused()
        {
            const string reply = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>" +
                "<GetAlbumURLResponse xmlns=\"http://www.gallevia.com/externalapi\"><albumUrl>file:///etc/passwd</albumUrl></GetAlbumURLResponse></soap:Body></soap:Envelope>";
            using (var server = new Reply(200, reply))
                Assert.Equal(UploadContext.Localized("ErrMsg_ServerResponse"),
                    Refused(() => new Api.Session(new Api.Service { URL = server.Url }, "code").OpenAlbumURL(1)).Message);
        }
    }
}
