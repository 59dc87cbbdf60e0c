using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using NUnit.Framework;

[assembly: Apartment(System.Threading.ApartmentState.STA)]

namespace CountDownTimer.Tests
{
    /// <summary>A fixture whose test starts the program's window; it is closed after each test.</summary>
    public abstract class WindowTest
    {
        protected FormMain main;

        [TearDown]
        public void CloseWindow()
        {
            if (main != null) main.Dispose();
            main = null;
        }
    }

    /// <summary>Drives the program's windows as a user would, on the test's UI thread.</summary>
    static class Ui
    {
        public const string Key = @"Software\Alvafen\CountDownTimer";

        /// <summary>Empties the settings, then stores the given name/value pairs.</summary>
        public static void Settings(params object[] pairs)
        {
            Registry.CurrentUser.DeleteSubKeyTree(Key, false);
            if (pairs.Length == 0) return;
            using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(Key))
                for (int i = 0; i < pairs.Length; i += 2) rk.SetValue((string)pairs[i], pairs[i + 1]);
        }

        public static object Setting(string name)
        {
            using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(Key))
                return rk == null ? null : rk.GetValue(name);
        }

        /// <summary>The program's window, made known as soon as its constructor places it.</summary>
        class Observed : FormMain
        {
            public static FormMain Current;

            protected override void OnLocationChanged(EventArgs e)
            {
                Current = this;
                base.OnLocationChanged(e);
            }
        }

        /// <summary>Starts the program's window, dismissing the unregistered message with OK.</summary>
        public static FormMain Start(Action<FormMain> whileMessageShows = null)
        {
            bool shown = false;
            When(f => f.Text == "Unregistered version!", box => {
                shown = true;
                try { if (whileMessageShows != null) whileMessageShows(Observed.Current); }
                finally { Click(box, "OK"); }
            });
            FormMain main = new Observed();
            Assert.That(shown, "the unregistered message was not shown");
            main.Show();
            Pump(100);
            return main;
        }

        /// <summary>Runs what a user does in the next window that matches, once it shows.</summary>
        public static void When(Func<Form, bool> match, Action<Form> act)
        {
            Timer poll = new Timer { Interval = 50 };
            poll.Tick += (s, e) => {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o.Visible && match(o));
                if (f == null) return;
                poll.Dispose();
                act(f);
            };
            poll.Start();
        }

        /// <summary>Opens the options with the gear button and does what the user does there.</summary>
        public static void Options(FormMain main, Action<FormOptions> act)
        {
            When(f => f is FormOptions, f => act((FormOptions)f));
            Get<Button>(main, "ButtonSetting").PerformClick();
        }

        /// <summary>Clicks an item of the label's right-click menu.</summary>
        public static void Menu(FormMain main, string item)
        {
            Get<Label>(main, "LabelTimer").ContextMenuStrip.Items.Cast<ToolStripItem>().First(i => i.Text == item).PerformClick();
        }

        public static void Click(Form form, string text)
        {
            form.Controls.OfType<Button>().First(b => b.Text == text).PerformClick();
        }

        public static T Get<T>(object o, string field)
        {
            Type t = o.GetType();
            while (t.GetField(field, BindingFlags.NonPublic | BindingFlags.Instance) == null) t = t.BaseType;
            return (T)t.GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>Calls a non-public method, such as a control's On... event raiser.</summary>
        public static void Call(object o, string method, params object[] args)
        {
            o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        public static void Pump(int ms)
        {
            WaitFor(() => false, ms);
        }

        /// <summary>Pumps messages until the condition holds or the time runs out.</summary>
        public static bool WaitFor(Func<bool> condition, int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            return true;
        }

        public static string Label(FormMain main)
        {
            return Get<Label>(main, "LabelTimer").Text;
        }
    }
}
