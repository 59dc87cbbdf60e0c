/*
 * Checks that full screen, entered with the full-screen button, is left either by the same button
 * or by the hot key with id 100. It also checks that leaving restores the label's size and font
 * and turns the options button back on.
 */
using System;
using System.Windows.Forms;
using NUnit.Framework;

namespace CountDownTimer.Tests
{
    public class FullScreenTests : WindowTest
    {
        static void HotKey(FormMain main, int id)
        {
            // The message goes straight to the protected WndProc with the id as its wParam, so no
            // key needs registering.
            Message m = Message.Create(main.Handle, 0x0312, (IntPtr)id, IntPtr.Zero);
            Ui.Call(main, "WndProc", m);
        }

        static bool Becomes(FormMain main, FormWindowState state)
        {
            return Ui.WaitFor(() => main.WindowState == state, 3000);
        }

        [Test]
        public void ButtonAndHotKeyLeaveFullScreen()
        {
            Ui.Settings();
            main = Ui.Start();
            Label label = Ui.Get<Label>(main, "LabelTimer");
            Button full = Ui.Get<Button>(main, "ButtonFullScreen");
            Button options = Ui.Get<Button>(main, "ButtonSetting");

            full.PerformClick();
            Assert.That(Becomes(main, FormWindowState.Maximized));
            Assert.That(label.Font.Size, Is.EqualTo(96));
            Assert.That(options.Enabled, Is.False);

            // Id 101 must leave full screen as it is.
            HotKey(main, 101);
            Ui.Pump(300);
            Assert.That(main.WindowState, Is.EqualTo(FormWindowState.Maximized));
            HotKey(main, 100);
            Assert.That(Becomes(main, FormWindowState.Normal));
            Assert.That(label.Height, Is.EqualTo(32));
            Assert.That(options.Enabled, Is.True);

            full.PerformClick();
            Assert.That(Becomes(main, FormWindowState.Maximized));
            full.PerformClick();
            Assert.That(Becomes(main, FormWindowState.Normal));
            Assert.That(label.Font.Size, Is.EqualTo(20));
            Assert.That(options.Enabled, Is.True);
        }
    }
}
