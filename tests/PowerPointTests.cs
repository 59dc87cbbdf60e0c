/*
 * Checks the PowerPoint link. With checking on, a slide show's begin and end start and stop a
 * 30-second span countdown. With the check turned off in the options, slide shows are ignored. The
 * end of a show leaves an expiration countdown running. Each test opens a presentation through a
 * new application object, and all such objects share one set of presentations and handlers.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.PowerPoint;
using NUnit.Framework;

namespace CountDownTimer.Tests
{
    public class PowerPointTests : WindowTest
    {
        Presentation talk;

        [SetUp]
        public void Open()
        {
            Ui.Settings("DefaultTimeSpan", "00:00:30", "DefaultRemindTime", "00:00:00", "DefaultCountdownType", "TimeSpan", "IsRemind", false, "AutoCheckPPT", true);
            main = Ui.Start();
            talk = new ApplicationClass().Presentations.Add();
        }

        [TearDown]
        public void Close()
        {
            // Closing raises PresentationClose. As the first test shows, when no other
            // presentation stays open the window replaces its application object.
            talk.Close();
        }

        bool Running()
        {
            // A disabled Start button is taken to mean the countdown is running.
            return !Ui.Get<Button>(main, "ButtonStart").Enabled;
        }

        [Test]
        public void SlideShowStartsAndStopsTheSpanCountdown()
        {
            talk.RunSlideShow();
            Assert.That(Running());
            Assert.That(Ui.WaitFor(() => Ui.Label(main) == "000 00:00:29", 2500), Ui.Label(main));
            talk.EndSlideShow();
            Assert.That(Running(), Is.False);
            Assert.That(Ui.Label(main), Is.EqualTo("000 00:00:30"));

            // Closing the last presentation makes a new application object, which still sees slide shows.
            object before = Ui.Get<object>(main, "oPptApp");
            talk.Close();
            Assert.That(Ui.Get<object>(main, "oPptApp"), Is.Not.SameAs(before));
            // Reassigned so that TearDown closes the presentation that is still open.
            talk = new ApplicationClass().Presentations.Add();
            talk.RunSlideShow();
            Assert.That(Running());
            talk.EndSlideShow();
        }

        [Test]
        public void SlideShowIsIgnoredWithTheCheckOff()
        {
            Ui.Options(main, o => {
                Ui.Get<CheckBox>(o, "CheckBoxPPT").Checked = false;
                Ui.Get<Button>(o, "ButtonOK").PerformClick();
            });
            talk.RunSlideShow();
            Ui.Pump(1200);
            Assert.That(Running(), Is.False);
            Assert.That(Ui.Label(main), Is.EqualTo("000 00:00:30"));
            // Ends the show before TearDown closes the presentation.
            talk.EndSlideShow();
        }

        [Test]
        public void SlideShowEndLeavesAnExpirationCountdownRunning()
        {
            Ui.Options(main, o => {
                Ui.Get<RadioButton>(o, "RadioButtonExpirationTime").Checked = true;
                Ui.Get<DateTimePicker>(o, "DateTimePickerExpiration").Value = DateTime.Now.AddMinutes(5);
                Ui.Get<Button>(o, "ButtonOK").PerformClick();
            });
            talk.RunSlideShow();
            talk.EndSlideShow();
            Assert.That(Running());
            // Just under five minutes remain, so the running label reads 000 00:04:xx.
            Assert.That(Ui.WaitFor(() => Ui.Label(main).StartsWith("000 00:04:"), 2500), Ui.Label(main));
        }
    }
}
