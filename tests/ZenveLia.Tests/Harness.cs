// Test harness: the stand-in server and working directory shared by all tests, and a UI thread
// whose timer answers the message boxes and hands every other dialog to the test.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using StandInServer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZenveLia.Tests
{
    internal static class Stand
    {
        public const string Key = "test-key";
        public const long StartCredit = 1_000_000;
        public static readonly Server Server;
        public static readonly string Dir;

        static Stand()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Dir = Path.Combine(Path.GetTempPath(), "zenvelia-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir);
            Server = new Server(port, Key, StartCredit, "cloud", "cloudpass", Path.Combine(Dir, "cloud-files"));
            Server.Start();
            Environment.SetEnvironmentVariable("SMS_BASE_URL", Server.Url);
            Environment.SetEnvironmentVariable("CLOUD_URL", Server.Url);
            Environment.SetEnvironmentVariable("TELEGRAM_CHECK_URL", Server.Url + "/");
            Environment.CurrentDirectory = Dir;
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "telegram.json"), "telegram.json", true);
        }

        /// <summary>
        /// A fresh start: full credit, no messages or phone books, sms.ini and cloud.ini in place,
        /// no update file and none of the files a job leaves behind.
        /// </summary>
        public static void Reset()
        {
            lock (Server)
            {
                Server.Credit = StartCredit;
                Server.Messages.Clear();
                Server.PhoneBooks.Clear();
            }
            WriteSmsIni(Key);
            File.WriteAllLines("cloud.ini", new[] { "cloud", "cloudpass" });
            Environment.SetEnvironmentVariable("UPDATE_URL", new Uri(Path.Combine(Dir, "no-update.xml")).AbsoluteUri);
            foreach (string file in new[] { "cart.txt", "telegram.ini", "telegram-sent.txt", "zenvelialog.txt" })
                File.Delete(file);
        }

        public static void WriteSmsIni(string key) =>
            File.WriteAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sms.ini"), new[] { "panel", "user", "10001000,10002000", key });

        public static string Get(string url)
        {
            using (var client = new WebClient())
                return client.DownloadString(url);
        }
    }

    internal static class Ui
    {
        /// <summary>
        /// One UI thread for the whole run: Mono posts every await continuation of Windows Forms
        /// code to the first thread that used its synchronization context.
        /// </summary>
        private static readonly BlockingCollection<Action> Work = StartUiThread();

        private static BlockingCollection<Action> StartUiThread()
        {
            var work = new BlockingCollection<Action>();
            var thread = new Thread(() =>
            {
                foreach (Action action in work.GetConsumingEnumerable())
                    action();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return work;
        }

        /// <summary>
        /// Runs body on the UI thread. Every 50 ms a timer looks at the newest visible form not yet
        /// seen: a message box has its text recorded and is answered with answer(text) (Yes by
        /// default); any other modal form of this thread goes once to onForm. Returns the message
        /// texts in order; an exception in body or onForm fails the test.
        /// </summary>
        public static List<string> Run(Action body, Action<Form> onForm = null, Func<string, DialogResult> answer = null)
        {
            var messages = new List<string>();
            var answered = new HashSet<Form>();
            ExceptionDispatchInfo error = null;
            var finished = new ManualResetEventSlim();
            void Fail(Exception ex)
            {
                error ??= ExceptionDispatchInfo.Capture(ex is TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex);
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired).Reverse().ToList())
                    open.Close();
            }
            Work.Add(() =>
            {
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    try
                    {
                        Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && !answered.Contains(f));
                        if (form == null)
                            return;
                        if (form.GetType().Name == "MessageBoxForm")
                        {
                            answered.Add(form);
                            string text = (string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                            lock (messages) messages.Add(text);
                            DialogResult result = answer?.Invoke(text) ?? DialogResult.Yes;
                            if (form.InvokeRequired)
                                form.BeginInvoke((Action)(() => form.DialogResult = result));
                            else
                                form.DialogResult = result;
                        }
                        else if (form.Modal && !form.InvokeRequired)
                        {
                            answered.Add(form);
                            // Run after this tick returns: the timer does not tick while its own
                            // handler is still running, and onForm may open further dialogs.
                            form.BeginInvoke((Action)(() =>
                            {
                                try { onForm?.Invoke(form); }
                                catch (Exception ex) { Fail(ex); }
                            }));
                        }
                    }
                    catch (Exception ex)
                    {
                        Fail(ex);
                    }
                };
                timer.Start();
                try
                {
                    body();
                }
                catch (Exception ex)
                {
                    Fail(ex);
                }
                timer.Stop();
                timer.Dispose();
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired).ToList())
                    open.Dispose();
                finished.Set();
            });
            Assert.True(finished.Wait(120_000), "the UI thread did not finish");
            error?.Throw();
            return messages;
        }

        /// <summary>
        /// Pumps this thread's messages until done() holds; fails after timeoutMs.
        /// </summary>
        public static void WaitFor(Func<bool> done, int timeoutMs = 20_000)
        {
            var until = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!done())
            {
                Assert.True(DateTime.Now < until, "timed out waiting");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static T Find<T>(Control parent, string name) where T : Control =>
            (T)parent.Controls.Find(name, true).Single();

        public static void Click(Control parent, string name) => Find<Button>(parent, name).PerformClick();

        /// <summary>
        /// Raises a protected On... event method, as the control does for a user's click or key.
        /// </summary>
        public static void Raise(Control control, string method, EventArgs args) =>
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { args.GetType() }, null).Invoke(control, new object[] { args });

        /// <summary>
        /// Shows FrmMain as Program does with no arguments and waits for its credit to be read.
        /// </summary>
        public static FrmMain ShowMain()
        {
            var main = new FrmMain(new string[0]);
            bool shown = false;
            main.Shown += (s, e) => shown = true;
            main.Show();
            WaitFor(() => shown);
            return main;
        }

        /// <summary>
        /// Answers the file dialog as a user does: types the path and clicks Open.
        /// </summary>
        public static void ChooseFile(Form dialog, string path)
        {
            dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            dialog.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
        }

        public static void Invoke(string typeName, string method, params object[] args) =>
            typeof(FrmMain).Assembly.GetType(typeName).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Public).Invoke(null, args);
    }
}
