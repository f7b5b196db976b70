using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Commander.Tests
{
    // One UI thread for the whole run, with its message loop; the tests reach it through Invoke.
    static class Ui
    {
        private static readonly Control marshal;

        static Ui()
        {
            // As under a debugger: a control touched off its own thread throws.
            Control.CheckForIllegalCrossThreadCalls = true;
            var ready = new ManualResetEvent(false);
            Control created = null;
            var thread = new Thread(() =>
            {
                created = new Control();
                created.CreateControl();
                var handle = created.Handle;
                ready.Set();
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
            marshal = created;
        }

        public static T Run<T>(Func<T> f) => (T)marshal.Invoke(f);
        public static void Run(Action a) => marshal.Invoke(a);
        public static IAsyncResult Begin(Action a) => marshal.BeginInvoke(a);
        public static void End(IAsyncResult r) => marshal.EndInvoke(r);
    }

    // Form1 shown on the UI thread, its controls and fields reached by name.
    sealed class FormDriver : IDisposable
    {
        public readonly Form1 Form;

        public FormDriver()
        {
            Form = Ui.Run(() => { var f = new Form1(); f.Show(); return f; });
        }

        public T Get<T>(string name) =>
            (T)typeof(Form1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Form);

        public R On<T, R>(string name, Func<T, R> read) => Ui.Run(() => read(Get<T>(name)));
        public string Text(string control) => Ui.Run(() => Get<Control>(control).Text);
        public bool Visible(string control) => Ui.Run(() => Get<Control>(control).Visible);
        public void Click(string button) => Ui.Run(() => Get<Button>(button).PerformClick());
        public void Check(string radio) => Ui.Run(() => { Get<RadioButton>(radio).Checked = true; });
        public void Type(string box, string text) => Ui.Run(() => { Get<TextBox>(box).Text = text; });
        public string[] DataLines() => Ui.Run(() => Get<ListBox>("listBoxData").Items.Cast<object>().Select(o => o.ToString()).ToArray());

        private static readonly FieldInfo messageText = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic)
            .GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);

        // Closes the message box that is showing and gives its text; null when none shows.
        public static string CloseMessage() => Ui.Run(() =>
        {
            var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => messageText.DeclaringType.IsInstanceOfType(f));
            if (box == null)
                return null;
            box.Close();
            return (string)messageText.GetValue(box);
        });

        // Runs the action on the UI thread, waits for the message box it shows, closes it and
        // gives its text; null when the action ends with no message box.
        public string ExpectMessage(Action action, int seconds = 10)
        {
            var running = Ui.Begin(action);
            string text = null;
            var until = DateTime.Now.AddSeconds(seconds);
            while (text == null && !running.IsCompleted && DateTime.Now < until)
            {
                Thread.Sleep(50);
                text = CloseMessage();
            }
            Ui.End(running);
            return text;
        }

        public string ClickExpectingMessage(string button) => ExpectMessage(() => Get<Button>(button).PerformClick());

        // Waits until the condition, read on the UI thread, holds.
        public void WaitFor(Func<bool> condition, int seconds = 10)
        {
            var until = DateTime.Now.AddSeconds(seconds);
            while (!Ui.Run(condition))
            {
                Assert.True(DateTime.Now < until, "timed out waiting");
                Thread.Sleep(20);
            }
        }

        public void Dispose()
        {
            Ui.Run(() => { Form.Close(); Form.Dispose(); });
        }
    }
}
