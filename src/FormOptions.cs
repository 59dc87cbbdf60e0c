/*
 * Edits the timer's settings in a small dialog. The constructor fills the fields from the current
 * user's registry key. OK checks both times, writes all six values back to the same key, hands
 * them to the main window through RefreshSetting and closes. Cancel closes without writing
 * anything. Both handlers use only the controls and the MainForm reference given at construction.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace CountDownTimer
{
    public partial class FormOptions : Form
    {
        private FormMain MainForm;
        public FormOptions(FormMain MainForm, int left, int bottom)
        {
            InitializeComponent();
            this.MainForm = MainForm;
            // The dialog opens just under the timer window.
            Location = new Point(left, bottom);
            RegistryKey rk = null;
            try {
                // The fields show the stored settings; a missing value leaves the rest at their
                // defaults.
                rk = Registry.CurrentUser.OpenSubKey(@"Software\Alvafen\CountDownTimer", false);
                TextBoxTimeSpan.Text = (string)rk.GetValue("DefaultTimeSpan");
                TextBoxRemindTime.Text = (string)rk.GetValue("DefaultRemindTime");
                // SetValue wrote each boolean as the text "True" or "False", which
                // Convert.ToBoolean reads back. A missing value comes back as null, which gives
                // false.
                CheckBoxRemind.Checked = Convert.ToBoolean(rk.GetValue("IsRemind"));
                CheckBoxPPT.Checked = Convert.ToBoolean(rk.GetValue("AutoCheckPPT"));
                // Parsing ignores case. Only the ExpirationTime button is set here, because
                // checking one radio button of the group unchecks the other, and TimeSpan is
                // checked by default.
                CountdownType ct = (CountdownType)Enum.Parse(typeof(CountdownType), (string)rk.GetValue("DefaultCountdownType"), true);
                RadioButtonExpirationTime.Checked = (ct == CountdownType.ExpirationTime);
                // This uses the same pattern that ButtonOK_Click writes and the picker displays.
                // Any other text throws, and the picker keeps its current value.
                DateTimePickerExpiration.Value = DateTime.ParseExact((string)rk.GetValue("ExpirationTime"), "yyyy-MM-dd HH:mm:ss", null);
                rk.Close();
            }
            catch (Exception) { if (rk != null) rk.Close(); }
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            TimeSpan DefaultTimeSpan, DefaultRemindTime;
            try {
                // After Trim, TimeSpan.Parse accepts forms such as " 0:5:0 ", which is saved as
                // 00:05:00. Empty or malformed text throws and lands in the catch below.
                DefaultTimeSpan = TimeSpan.Parse(TextBoxTimeSpan.Text.Trim());
                DefaultRemindTime = TimeSpan.Parse(TextBoxRemindTime.Text.Trim());
            }
            catch (Exception) {
                // Nothing is saved and the dialog stays open.
                MessageBox.Show("Please enter the time span and the remind time as hh:mm:ss.", "Notice", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            CountdownType ct = RadioButtonExpirationTime.Checked ? CountdownType.ExpirationTime : CountdownType.TimeSpan;
            DateTime ExpTime = DateTimePickerExpiration.Value;
            RegistryKey rk = Registry.CurrentUser.OpenSubKey(@"Software\Alvafen\CountDownTimer", true);
            rk.SetValue("DefaultTimeSpan", DefaultTimeSpan.ToString());
            rk.SetValue("DefaultRemindTime", DefaultRemindTime.ToString());
            rk.SetValue("DefaultCountdownType", ct.ToString());
            rk.SetValue("ExpirationTime", ExpTime.ToString("yyyy-MM-dd HH:mm:ss"));
            rk.SetValue("IsRemind", CheckBoxRemind.Checked);
            rk.SetValue("AutoCheckPPT", CheckBoxPPT.Checked);
            rk.Close();
            MainForm.RefreshSetting(DefaultTimeSpan, DefaultRemindTime, CheckBoxRemind.Checked, CheckBoxPPT.Checked, ExpTime, ct);
            this.Close();
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
