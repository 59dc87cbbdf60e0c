/*
 * NUnit tests drive the timer's main window through the Ui helper; before each test, Open calls
 * Ui.Settings and then Ui.Start, which supplies the window under test. Dialog checks register a
 * callback with Ui.When before the action that opens the form, so the callback runs once that form
 * appears. The callback saves values into locals, and the asserts read them after Ui.Menu returns.
 */
using System.Drawing;
using System.Windows.Forms;
using NUnit.Framework;

namespace CountDownTimer.Tests
{
    public class WindowTests : WindowTest
    {
        [SetUp]
        public void Open()
        {
            Ui.Settings();
            main = Ui.Start();
        }

        [Test]
        public void AboutAndRegisterStayUnregisteredOnWrongOrEmptyCode()
        {
            string info = null, afterWrong = null, afterEmpty = null;
            bool buttonsShown = false;
            Ui.When(f => f is FormAbout, about => {
                info = Ui.Get<Label>(about, "labelRegInfo").Text;
                buttonsShown = Ui.Get<Button>(about, "ButtonReg").Visible && Ui.Get<LinkLabel>(about, "linkLblBuy").Visible
                    && Ui.Get<LinkLabel>(about, "linkLblBuyCN").Visible;
                // The first code is two parts joined by '*', and the second is empty. Both must
                // leave the label at UnRegistered.
                foreach (string code in new[] { "SGVsbG8=*c2lnbmF0dXJl", "" })
                {
                    // This is registered before Register is clicked on the About form, so it
                    // handles the FormReg that the click opens.
                    Ui.When(f => f is FormReg, reg => {
                        Ui.Get<TextBox>(reg, "TextBoxRegName").Text = "Tester";
                        Ui.Get<TextBox>(reg, "TextBoxRegCode").Text = code;
                        Ui.Click(reg, "Register");
                    });
                    Ui.Click(about, "Register");
                    if (code == "") afterEmpty = Ui.Get<Label>(about, "labelRegInfo").Text;
                    else afterWrong = Ui.Get<Label>(about, "labelRegInfo").Text;
                }
                about.Close();
            });
            Ui.Menu(main, "About");
            Assert.That(info, Is.EqualTo("UnRegistered"));
            Assert.That(buttonsShown);
            Assert.That(afterWrong, Is.EqualTo("UnRegistered"));
            Assert.That(afterEmpty, Is.EqualTo("UnRegistered"));
            // Failed attempts must leave the FormReg.K3 flag false and store no RegCode setting.
            Assert.That(FormReg.K3, Is.False);
            Assert.That(Ui.Setting("RegCode"), Is.Null);
        }

        [Test]
        public void DragOnTheLabelMovesTheWindow()
        {
            Label label = Ui.Get<Label>(main, "LabelTimer");
            Point start = main.Location;
            Cursor.Position = new Point(start.X + 20, start.Y + 10);
            Ui.Pump(100);
            Ui.Call(label, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 20, 10, 0));
            Cursor.Position = new Point(start.X - 10, start.Y + 50);
            Ui.Pump(100);
            Ui.Call(label, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, -10, 50, 0));
            Ui.Pump(300);
            // The cursor moved from (start+20, start+10) to (start-10, start+50), an offset of
            // (-30, +40), so the window is expected to shift by the same amount.
            Assert.That(main.Location, Is.EqualTo(new Point(start.X - 30, start.Y + 40)));
            Ui.Call(label, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, -10, 50, 0));
            Cursor.Position = new Point(start.X + 100, start.Y + 100);
            Ui.Pump(100);
            // After mouse up, a move with no button held must leave the window where the drag
            // ended.
            Ui.Call(label, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 100, 100, 0));
            Ui.Pump(300);
            Assert.That(main.Location, Is.EqualTo(new Point(start.X - 30, start.Y + 40)));
        }

        [Test]
        public void ExitClosesTheWindow()
        {
            Ui.Menu(main, "Exit");
            // Pumping messages lets the close take effect before Visible is checked.
            Ui.Pump(300);
            Assert.That(main.Visible, Is.False);
        }
    }
}
