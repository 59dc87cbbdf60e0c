/*
 * Checks a countdown from a stored time span: start, pause and stop through the buttons, start and
 * pause by double-clicking the label, the reminder's opacity and colour, and a span picked from
 * the label's menu. Each test writes the settings before starting the window, so the window reads
 * known values. The label shows three-digit days, then hh:mm:ss.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NUnit.Framework;

namespace CountDownTimer.Tests
{
    public class CountdownTests : WindowTest
    {
        void Start(string span, string remind, bool isRemind)
        {
            // PowerPoint checking is off, so no slide show can start or stop the timer during
            // these tests.
            Ui.Settings("DefaultTimeSpan", span, "DefaultRemindTime", remind, "DefaultCountdownType", "TimeSpan", "IsRemind", isRemind, "AutoCheckPPT", false);
            main = Ui.Start();
        }

        void Press(string button)
        {
            Ui.Get<Button>(main, button).PerformClick();
        }

        [Test]
        public void StartPauseStopAndTimeUp()
        {
            Start("00:00:03", "00:00:00", false);
            Press("ButtonStart");
            // The first tick, about a second after Start, takes the label from 00:00:03 to
            // 00:00:02.
            Assert.That(Ui.WaitFor(() => Ui.Label(main) == "000 00:00:02", 1500), Ui.Label(main));
            Press("ButtonPause");
            Ui.Pump(1500);
            Assert.That(Ui.Label(main), Is.EqualTo("000 00:00:02"));
            Press("ButtonStop");
            Assert.That(Ui.Label(main), Is.EqualTo("000 00:00:03"));

            DateTime started = DateTime.Now;
            Press("ButtonStart");
            Assert.That(Ui.WaitFor(() => Ui.Label(main) == "Time up!", 6000), Ui.Label(main));
            // From 3 the label passes 2, 1 and 0 before Time up!, which is four ticks. At one tick
            // a second that takes about four seconds, so more than 3.5 shows the ticks are not
            // faster.
            Assert.That((DateTime.Now - started).TotalSeconds, Is.GreaterThan(3.5), "one tick a second");
            Assert.That(Ui.Get<Button>(main, "ButtonStart").Enabled);
        }

        [Test]
        public void DoubleClickStartsAndPauses()
        {
            Start("00:00:30", "00:00:00", false);
            Label label = Ui.Get<Label>(main, "LabelTimer");
            // OnDoubleClick is protected, so it is raised through reflection, as a real double
            // click would raise it.
            Ui.Call(label, "OnDoubleClick", EventArgs.Empty);
            Assert.That(Ui.WaitFor(() => Ui.Label(main) == "000 00:00:29", 1500), Ui.Label(main));
            Ui.Call(label, "OnDoubleClick", EventArgs.Empty);
            Ui.Pump(1200);
            Assert.That(Ui.Label(main), Is.EqualTo("000 00:00:29"));
            Assert.That(Ui.Get<Button>(main, "ButtonStart").Enabled);
        }

        [TestCase(true)]
        [TestCase(false)]
        public void ReminderMakesOpaqueAndFlashesWhenOn(bool isRemind)
        {
            // The remind time equals the span, so the reminder applies from the first second of
            // the countdown.
            Start("00:00:30", "00:00:30", isRemind);
            Label label = Ui.Get<Label>(main, "LabelTimer");
            Assert.That(main.Opacity, Is.EqualTo(0.5));
            Press("ButtonStart");
            // Opacity becomes 1.0 either way, but the label turns yellow or green only when
            // IsRemind is on.
            bool flashed = Ui.WaitFor(() => label.ForeColor == Color.Yellow || label.ForeColor == Color.Green, 2500);
            Assert.That(main.Opacity, Is.EqualTo(1.0));
            Assert.That(flashed, Is.EqualTo(isRemind));
        }

        [Test]
        public void PresetSetsAndSavesTheSpan()
        {
            Ui.Settings("DefaultTimeSpan", "00:30:00", "DefaultRemindTime", "00:00:00", "DefaultCountdownType", "ExpirationTime",
                "ExpirationTime", DateTime.Now.AddMinutes(5).ToString("yyyy-MM-dd HH:mm:ss"), "IsRemind", false, "AutoCheckPPT", false);
            main = Ui.Start();
            // The preset must save the span and switch the stored type back to TimeSpan, and it
            // must leave the timer stopped.
            Ui.Menu(main, "00:00:10");
            Assert.That(Ui.Setting("DefaultTimeSpan"), Is.EqualTo("00:00:10"));
            Assert.That(Ui.Setting("DefaultCountdownType"), Is.EqualTo("TimeSpan"));
            Assert.That(Ui.Label(main), Is.EqualTo("000 00:00:10"));
            Assert.That(Ui.Get<Button>(main, "ButtonStart").Enabled);
        }
    }
}
