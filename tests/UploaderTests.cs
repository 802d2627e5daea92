using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GarsaLia;
using Upload;
using Xunit;
using Size = System.Drawing.Size;
using Api = Upload.GalleviaExternalsAPI;

namespace Tests
{
    public class UploaderTests
    {
        static readonly Assembly Program = typeof(UploadContext).Assembly;

        // The texts live beside the program; under the test host they are read from the copy
        // in this folder.
        static object Texts(string folder, string file)
        {
            var type = Program.GetType("WelsaTor.WelsaTorManager");
            var manager = type.GetMethod("GetInstance").Invoke(null, null);
            type.GetField("resourceDirectory", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(manager, folder);
            type.GetMethod("Initialize").Invoke(manager, new object[] { file });
            return manager;
        }

        internal static void UseTexts()
        {
            Texts(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "System"), "GarsaLia.frs");
        }

        static UploaderTests()
        {
            UseTexts();
        }

        static Api.Service Service(string url = null)
        {
            return new Api.Service { URL = url ?? StandInServer.Start() + "/externalapi" };
        }

        internal static string[] Photos(params string[] names)
        {
            var dir = Files.TempFolder();
            return names.Select(n => { var p = Path.Combine(dir, n); if (File.Exists(Files.Data(n))) File.Copy(Files.Data(n), p); return p; }).ToArray();
        }

        [Fact]
        public void StartShowsSplashThenEverySignInTextAndCancelEndsAndCleansUp()
        {
            var seen = new List<string>();
            var texts = new Dictionary<string, string>();
            string tmp = null;
            var messages = Ui.Run(() =>
            {
                using (var context = new UploadContext(Service(), Photos("gps.jpg", "nogps.jpg", "x.png", "missing.jpg"), false))
                {
                    Assert.Equal(2, context.Photos.Count);
                    tmp = Ui.Field<DirectoryInfo>(context, "_tmpdir").FullName;
                    Application.Run(context);
                }
            }, form =>
            {
                seen.Add(form.GetType().Name);
                if (!(form is SigninForm)) return true;
                foreach (var c in Ui.Controls(form).Where(c => c is Label || c is CheckBox || c is Button))
                    texts[c.Name] = c.Text;
                texts["links"] = string.Join(" ", Ui.Controls(form).OfType<LinkLabel>().Select(l => (string)l.Links[0].LinkData));
                Ui.Field<Button>(form, "SignInFormCancel").PerformClick();
                return true;
            });
            Assert.Empty(messages);
            Assert.Equal(new[] { "SplashForm", "SigninForm" }, seen);
            Assert.Equal("E-mail address:", texts["labelAddress"]);
            Assert.Equal("Forgot your password?", texts["ForgotPasswd"]);
            Assert.Equal("See what you can do", texts["linkLabelDescription"]);
            Assert.Equal("Privacy policy", texts["Privacy"]);
            Assert.DoesNotContain(texts.Values, string.IsNullOrEmpty);
            Assert.Equal(string.Join(" ", new[] { "WEBPAGE_FORGOTPASS", "PRIVACY_PAGE", "WEBPAGE_VIEW" }.Select(UploadContext.Property).OrderBy(u => u)),
                string.Join(" ", texts["links"].Split(' ').OrderBy(u => u)));
            Assert.False(Directory.Exists(tmp));
        }

        [Fact]
        public void NoUsablePhotoOpensNoWindow()
        {
            using (var context = new UploadContext(Service(), Photos("x.png", "missing.jpg"), false))
                Assert.Null(context.MainForm);
        }

        [Fact]
        public void SignInWithAnEmptyFieldKeepsFocusThereAndSendsNothing()
        {
            Control emptyAddress = null, emptyPassword = null;
            var messages = Ui.Run(() =>
            {
                // Nothing listens at this address: a request would end in an error message.
                using (var context = new UploadContext(Service("http://127.0.0.1:9/externalapi"), Photos("gps.jpg"), false))
                using (var form = new SigninForm(context, null))
                {
                    form.Show();
                    var signin = Ui.Field<Button>(form, "Signin");
                    Ui.Field<TextBox>(form, "Passwd").Text = "secret";
                    signin.PerformClick();
                    emptyAddress = form.ActiveControl;
                    Ui.Field<TextBox>(form, "Email").Text = StandInServer.User;
                    Ui.Field<TextBox>(form, "Passwd").Text = "";
                    signin.PerformClick();
                    emptyPassword = form.ActiveControl;
                    Assert.True(form.Visible);
                }
            });
            Assert.Empty(messages);
            Assert.Equal("Email", emptyAddress.Name);
            Assert.Equal("Passwd", emptyPassword.Name);
        }

        [Fact]
        public void TextsFileSkipsCommentsAndLinesWithoutKeyAndKeepsCommasInValues()
        {
            var dir = Files.TempFolder();
            File.WriteAllLines(Path.Combine(dir, "t.frs"), new[] { "// a,comment", "a,b,c", "no comma", ",lead", "a,second", "x.Resource,Shown" });
            var manager = Texts(dir, "t.frs");
            try
            {
                Func<string, string> get = id => (string)manager.GetType().GetMethod("GetString").Invoke(manager, new object[] { id });
                Assert.Equal("b,c", get("a"));
                Assert.Equal("", get("// a"));
                Assert.Equal("", get("no comma"));
                Assert.Equal("", get(""));
                var getControl = manager.GetType().GetMethod("GetControlString");
                Ui.Run(() =>
                {
                    Assert.Equal("Shown", getControl.Invoke(manager, new object[] { new Label { Name = "x", Text = "own" } }));
                    Assert.Equal("own", getControl.Invoke(manager, new object[] { new Label { Name = "y", Text = "own" } }));
                });
            }
            finally
            {
                UseTexts();
            }
        }

        [Fact]
        public void OnlyExistingJpegFilesAreAvailable()
        {
            var dir = Files.TempFolder();
            foreach (var n in new[] { "A.JPG", "b.jpeg", "c.png" }) File.WriteAllText(Path.Combine(dir, n), "");
            Assert.True(PhotoFile.Avail(Path.Combine(dir, "A.JPG")));
            Assert.True(PhotoFile.Avail(Path.Combine(dir, "b.jpeg")));
            Assert.False(PhotoFile.Avail(Path.Combine(dir, "c.png")));
            Assert.False(PhotoFile.Avail(Path.Combine(dir, "d.jpg")));
        }

        [Fact]
        public void PreparedPhotosGetUprightThumbnailsInOrderAndAFailureStaysWithItsPhoto()
        {
            var paths = Photos("gps.jpg", "broken.jpg", "rotated.jpg", "nogps.jpg");
            File.WriteAllText(paths[1], "not a picture");
            using (var photos = new PhotoFiles(new DirectoryInfo(Path.GetDirectoryName(paths[0]))))
            {
                photos.AddRange(paths.Select(p => new PhotoFile(p)));
                photos.Prepare(3, true);
                Assert.Equal(new Size(160, 120), photos.Safe(0).Thumbnail.Size);
                Assert.Null(photos.Safe(1).Thumbnail);
                Assert.NotNull(photos.Safe(1).Error);
                Assert.Equal(new Size(90, 120), photos.Safe(2).Thumbnail.Size);
                // The limit was three: the last photo is left as it is.
                Assert.Null(photos.Safe(3).Thumbnail);
                Assert.Null(photos.Safe(3).Error);
            }
        }

        [Fact]
        public async System.Threading.Tasks.Task CallersWaitingTogetherForAPhotoAllGetIt()
        {
            var dir = Files.TempFolder();
            using (var big = new System.Drawing.Bitmap(4000, 3000))
                big.Save(Path.Combine(dir, "0.jpg"), System.Drawing.Imaging.ImageFormat.Jpeg);
            for (int i = 1; i < 4; i++) File.Copy(Path.Combine(dir, "0.jpg"), Path.Combine(dir, i + ".jpg"));
            for (int round = 0; round < 3; round++)
                using (var photos = new PhotoFiles(new DirectoryInfo(dir)))
                {
                    photos.AddRange(Enumerable.Range(0, 4).Select(i => new PhotoFile(Path.Combine(dir, i + ".jpg"))));
                    photos.Prepare(4, false);
                    // Eight callers wait together for the last photo; each must be woken and get it.
                    var waiting = System.Threading.Tasks.Task.WhenAll(Enumerable.Range(0, 8).Select(_ => System.Threading.Tasks.Task.Run(() => photos.Safe(3))));
                    Assert.Same(waiting, await System.Threading.Tasks.Task.WhenAny(waiting, System.Threading.Tasks.Task.Delay(30000)));
                    Assert.All(await waiting, photo => Assert.NotNull(photo.Thumbnail));
                }
        }

        [Fact]
        public void ServiceErrorCodeIsTheFirstHashNumberInTheMessage()
        {
            Assert.Equal(190, new Upload.FacebookIF.Error("(#190) Invalid token (#200)").Code);
            Assert.Equal(0, new Upload.FacebookIF.Error("Invalid token").Code);
            Assert.Equal(0, new Upload.FacebookIF.Error().Code);
        }
    }
}
