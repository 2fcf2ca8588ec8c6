/*
 * Gives every Form1 test a fresh root under temp, with left holding a.txt ("hello") and an empty
 * sub, and right holding b.log ("x"). Each test also gets a new Form1 that is not yet shown. Tests
 * may add files or set fields first and then call Start to load both panes. Reflection helpers
 * read, write and invoke private members. OnDialog and WaitFor keep the message loop running while
 * dialogs and background work finish.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using xShredder;
using Xunit;

namespace Form1Tests
{
    // Drives the two-pane window through its own handlers, in a shown Form1 (Xvfb).
    public abstract class Form1TestBase : IDisposable
    {
        protected readonly string root = Path.Combine(Path.GetTempPath(), "form1_" + Guid.NewGuid().ToString("N"));
        protected readonly string left, right;
        /// <summary>
        /// The form is built before the folders exist and lists nothing until Start.
        /// </summary>
        protected Form1 form = new Form1();

        protected Form1TestBase()
        {
            left = Path.Combine(root, "left");
            right = Path.Combine(root, "right");
            Directory.CreateDirectory(Path.Combine(left, "sub"));
            Directory.CreateDirectory(right);
            File.WriteAllText(Path.Combine(left, "a.txt"), "hello");
            File.WriteAllText(Path.Combine(right, "b.log"), "x");
        }

        public void Dispose()
        {
            form.Dispose();
            Directory.Delete(root, true);
        }

        protected static T Get<T>(Form1 f, string field) => (T)typeof(Form1).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);

        protected static void Set(Form1 f, string field, object value) => typeof(Form1).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(f, value);

        /// <summary>
        /// Public methods are included so methods such as ReadIni can be reached. The arguments go
        /// straight to Invoke, so handlers need an explicit null sender.
        /// </summary>
        protected static object Call(Form1 f, string method, params object[] args) => typeof(Form1).GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, args);

        protected static string[] Names(ListView lv) => lv.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(s => s).ToArray();

        // Starts the form on the two folders: Form1_Shown loads both panes.
        protected void Start()
        {
            // The labels are set before Show because loading both panes at Shown reads them.
            Get<ToolStripStatusLabel>(form, "lblleft1").Text = left;
            Get<ToolStripStatusLabel>(form, "lblRight1").Text = right;
            form.Show();
            Application.DoEvents();
        }

        // Answers the next modal dialog of type T from inside its own loop, as a user would.
        protected static void OnDialog<T>(Action<T> answer) where T : Form
        {
            // A Windows Forms timer ticks on the UI thread, including inside a modal dialog's own
            // loop. It polls every 50 ms, ignores Form1 and hidden forms, and disposes itself
            // before answering so the answer runs once. If no dialog ever opens, it keeps polling.
            Timer t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                T d = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && !(f is Form1));
                if (d == null) return;
                t.Dispose();
                answer(d);
            };
            t.Start();
        }

        protected static void WaitFor(Func<bool> done)
        {
            // Gives up after 100 rounds of 50 ms, about 5 s, without throwing, so a timeout shows
            // up only as a failed assertion after it.
            for (int i = 0; i < 100 && !done(); i++)
            {
                System.Threading.Thread.Sleep(50);
                Application.DoEvents();
            }
        }
    }
}
