/*
 * Drives the options dialog from a window started with empty settings, so the first-start defaults
 * are stored. A saved span is stored and shown, an expiration time starts counting at once, and an
 * unparsable time is refused without writing anything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NUnit.Framework;

namespace CountDownTimer.Tests
{
    public class OptionsTests : WindowTest
    {
        [SetUp]
        public void Open()
        {
            Ui.Settings();
            main = Ui.Start();
        }

        [Test]
        public void SpanAndRemindTimeAreSavedAndShown()
        {
            Point at = Point.Empty;
            // The actions run once the dialog is visible, so its location is caught here, before
            // OK closes it.
            Ui.Options(main, o => {
                at = o.Location;
                Ui.Get<TextBox>(o, "TextBoxTimeSpan").Text = "00:00:45";
                Ui.Get<TextBox>(o, "TextBoxRemindTime").Text = "00:00:20";
                Ui.Get<CheckBox>(o, "CheckBoxRemind").Checked = false;
                Ui.Get<Button>(o, "ButtonOK").PerformClick();
            });
            Assert.That(Ui.Setting("DefaultTimeSpan"), Is.EqualTo("00:00:45"));
            Assert.That(Ui.Setting("DefaultRemindTime"), Is.EqualTo("00:00:20"));
            // SetValue stores the boolean as its text, so the stored value reads "False".
            Assert.That(Ui.Setting("IsRemind"), Is.EqualTo("False"));
            Assert.That(Ui.Setting("DefaultCountdownType"), Is.EqualTo("TimeSpan"));
            Assert.That(Ui.Label(main), Is.EqualTo("000 00:00:45"));
            Assert.That(at, Is.EqualTo(new Point(main.Left, main.Bottom)));
        }

        [Test]
        public void ExpirationTimeStartsAtOnce()
        {
            DateTime at = DateTime.Now.AddMinutes(1);
            Ui.Options(main, o => {
                Ui.Get<RadioButton>(o, "RadioButtonExpirationTime").Checked = true;
                Ui.Get<DateTimePicker>(o, "DateTimePickerExpiration").Value = at;
                Ui.Get<Button>(o, "ButtonOK").PerformClick();
            });
            Assert.That(Ui.Setting("DefaultCountdownType"), Is.EqualTo("ExpirationTime"));
            // Both sides use the pattern that ButtonOK_Click writes, so they agree to the second.
            Assert.That(Ui.Setting("ExpirationTime"), Is.EqualTo(at.ToString("yyyy-MM-dd HH:mm:ss")));
            Assert.That(Ui.Get<Button>(main, "ButtonStart").Enabled, Is.False);
            // One minute ahead means the first ticks show 000 00:00:5x.
            Assert.That(Ui.WaitFor(() => Ui.Label(main).StartsWith("000 00:00:5"), 2500), Ui.Label(main));
        }

        [Test]
        public void TimeThatDoesNotParseIsRefused()
        {
            bool refused = false, stillOpen = false;
            Ui.Options(main, o => {
                Ui.Get<TextBox>(o, "TextBoxTimeSpan").Text = "";
                // Empty text makes TimeSpan.Parse throw, which brings up the Notice box. The poll
                // timer keeps firing while the box is up, so it can press OK.
                Ui.When(f => f.Text == "Notice", box => { refused = true; Ui.Click(box, "OK"); });
                Ui.Get<Button>(o, "ButtonOK").PerformClick();
                stillOpen = o.Visible;
                Ui.Get<Button>(o, "ButtonCancel").PerformClick();
            });
            Assert.That(refused && stillOpen);
            // The span is still the first-start default. ExpirationTime was never written by the
            // first start, and nothing was saved since.
            Assert.That(Ui.Setting("DefaultTimeSpan"), Is.EqualTo("00:30:00"));
            Assert.That(Ui.Setting("ExpirationTime"), Is.Null);
        }
    }
}
