using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method)]
    sealed class ModuleInitializerAttribute : Attribute { }
}

namespace Tests
{
    /// <summary>
    /// Runs program code on one STA thread kept for the whole test run (Mono's Windows Forms
    /// hands posted calls to the first thread that made a control), with a timer that answers
    /// every window the code opens: message boxes are read and closed, other forms are handed to
    /// a callback. No test waits on a modal dialog.
    /// </summary>
    public static class Ui
    {
        static readonly System.Collections.Concurrent.BlockingCollection<Action> work = new System.Collections.Concurrent.BlockingCollection<Action>();

        static Ui()
        {
            var thread = new Thread(() => { foreach (var action in work.GetConsumingEnumerable()) action(); }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static List<string> Run(Action program, Func<Form, bool> onForm = null, int seconds = 60)
        {
            var messages = new List<string>();
            Exception failure = null;
            var done = new ManualResetEvent(false);
            work.Add(() =>
            {
                var handled = new HashSet<Form>();
                var timer = new System.Windows.Forms.Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (!form.Visible || handled.Contains(form)) continue;
                        if (form.GetType().Name.Contains("MessageBox"))
                        {
                            // Mono's message box draws its text itself and keeps it in this field.
                            messages.Add(Field<string>(form, "msgbox_text"));
                            handled.Add(form);
                            form.Close();
                        }
                        else if (onForm != null)
                        {
                            try { if (onForm(form)) handled.Add(form); }
                            catch (Exception ex) { failure = ex; handled.Add(form); form.Close(); }
                        }
                    }
                };
                timer.Start();
                try { program(); }
                catch (Exception ex) { failure = ex; }
                finally { timer.Stop(); timer.Dispose(); done.Set(); }
            });
            Assert.True(done.WaitOne(TimeSpan.FromSeconds(seconds)), "the program did not finish; open: " + string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + (f.Visible ? "" : " (hidden)"))));
            if (failure != null) throw new Exception("failed in the program's thread", failure);
            return messages;
        }

        public static IEnumerable<Control> Controls(Control root)
        {
            foreach (Control c in root.Controls)
            {
                yield return c;
                foreach (var d in Controls(c)) yield return d;
            }
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        public static object Call(Type type, string name, params object[] args)
        {
            try
            {
                return type.GetMethods(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
                    .Single(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(null, args);
            }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }
    }

    /// <summary>
    /// The stand-in web server (stubs/StandIn), started once for the test run; the runtime's
    /// proxy points at it, as http_proxy does for the programs.
    /// </summary>
    public static class StandInServer
    {
        public const string User = "alice@example.com";
        public const string Password = "secret";
        static StandIn.Server server;
        public static readonly string Data = Path.Combine(Path.GetTempPath(), "standin-tests-" + Guid.NewGuid().ToString("N"));

        public static string Start()
        {
            lock (Data)
            {
                if (server == null)
                {
                    server = new StandIn.Server(0, Data, new Dictionary<string, string> { { User, Password } });
                    server.Start();
                    WebRequest.DefaultWebProxy = new WebProxy(server.Url, true);
                }
                return server.Url;
            }
        }

        // The address of a stand-in that has stopped: nothing answers there.
        public static string StoppedUrl()
        {
            var stopped = new StandIn.Server(0, Files.TempFolder(), new Dictionary<string, string>());
            stopped.Start();
            stopped.Stop();
            return stopped.Url;
        }
    }

    /// <summary>
    /// A server on 127.0.0.1 that gives every request the same answer, for the replies that the
    /// stand-in never gives.
    /// </summary>
    public sealed class Reply : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        public readonly string Url;

        public Reply(int status, string body)
        {
            var probe = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            listener.Prefixes.Add(Url + "/");
            listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        var context = listener.GetContext();
                        context.Response.StatusCode = status;
                        context.Response.ContentType = "text/xml; charset=utf-8";
                        var bytes = System.Text.Encoding.UTF8.GetBytes(body);
                        context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                        context.Response.Close();
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            listener.Close();
        }
    }

    public static class Files
    {
        // Saved settings and work folders of the programs go to a folder of this test run.
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Settings()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", TempFolder());
        }

        public static string Data(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", name);
        }

        public static string TempFolder()
        {
            var dir = Path.Combine(Path.GetTempPath(), "mv-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
