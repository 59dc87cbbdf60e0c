/*
 * Checks what the window does at startup from the stored settings. It checks the defaults written
 * on an empty key and a stored span being used. It also checks a stored expiration time, which
 * either counts down by itself or, when already past, is reported and left stopped. Label text
 * caught through Ui.Start's callback is what shows while the unregistered message is up, before
 * the constructor returns.
 */
using System;
using NUnit.Framework;
using System.Windows.Forms;

namespace CountDownTimer.Tests
{
    public class StartTests : WindowTest
    {
        [Test]
        public void FirstStartWritesDefaultsAndShowsUnregistered()
        {
            Ui.Settings();
            main = Ui.Start();
            Assert.That(Ui.Setting("DefaultTimeSpan"), Is.EqualTo("00:30:00"));
            Assert.That(Ui.Setting("DefaultRemindTime"), Is.EqualTo("00:01:00"));
            Assert.That(Ui.Setting("DefaultCountdownType"), Is.EqualTo("TimeSpan"));
            Assert.That(Ui.Setting("IsRemind"), Is.EqualTo("True"));
            Assert.That(Ui.Setting("AutoCheckPPT"), Is.EqualTo("True"));
            Assert.That(Ui.Label(main), Is.EqualTo("Unregistered!"));
            Assert.That(main.Top, Is.EqualTo(0));
            // The window starts on the top edge, 180 pixels left of where it would touch the right
            // edge of the primary working area.
            Assert.That(main.Left, Is.EqualTo(Screen.PrimaryScreen.WorkingArea.Width - main.Width - 180));
            // Stop replaces the Unregistered! text with the full span.
            Ui.Get<Button>(main, "ButtonStop").PerformClick();
            Assert.That(Ui.Label(main), Is.EqualTo("000 00:30:00"));
        }

        [Test]
        public void StoredSpanIsUsed()
        {
            Ui.Settings("DefaultTimeSpan", "00:05:00", "DefaultRemindTime", "00:01:00", "DefaultCountdownType", "TimeSpan", "IsRemind", true, "AutoCheckPPT", true);
            main = Ui.Start();
            Ui.Get<Button>(main, "ButtonStop").PerformClick();
            Assert.That(Ui.Label(main), Is.EqualTo("000 00:05:00"));
        }

        static void StoreExpiration(DateTime at)
        {
            Ui.Settings("DefaultTimeSpan", "00:30:00", "DefaultRemindTime", "00:00:00", "DefaultCountdownType", "ExpirationTime",
                "ExpirationTime", at.ToString("yyyy-MM-dd HH:mm:ss"), "IsRemind", false, "AutoCheckPPT", false);
        }

        [Test]
        public void StoredExpirationTimeAheadCountsDownByItself()
        {
            StoreExpiration(DateTime.Now.AddSeconds(4));
            string atStart = null;
            main = Ui.Start(m => atStart = Ui.Label(m));
            // Four seconds ahead, less whatever startup took, leaves 1 to 4 seconds.
            Assert.That(atStart, Does.Match("^000 00:00:0[1-4]$"));
            Assert.That(Ui.Get<Button>(main, "ButtonStart").Enabled, Is.False);
            Assert.That(Ui.WaitFor(() => Ui.Label(main).StartsWith("000 "), 1500));
            Assert.That(Ui.WaitFor(() => Ui.Label(main) == "Time up!", 8000));
        }

        [Test]
        public void StoredExpirationTimePassedShowsTimeUpAndStaysStopped()
        {
            StoreExpiration(DateTime.Now.AddMinutes(-1));
            string atStart = null;
            main = Ui.Start(m => atStart = Ui.Label(m));
            // The expected text has a capital U, unlike the Time up! of a finished countdown.
            Assert.That(atStart, Is.EqualTo("Time Up!"));
            Ui.Pump(1500);
            // Once the message is dismissed, the label goes back to Unregistered! and nothing
            // runs.
            Assert.That(Ui.Label(main), Is.EqualTo("Unregistered!"));
            Assert.That(Ui.Get<Button>(main, "ButtonStart").Enabled, Is.True);
        }
    }
}
