/*
 * The about dialog shows licensing state held in FormReg's static fields. When K3 is set, it shows
 * the stored name and hides the register button and both purchase links. The register button opens
 * FormReg modally, then rereads the same static fields after that dialog closes, because FormReg
 * sets them itself. Link handlers hand a web, mail or order address to the shell; failures of the
 * first two are swallowed, while the order links fall back to the clipboard and a message box.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace CountDownTimer
{
    public partial class FormAbout : Form
    {
        public FormAbout()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the designer defaults ("UnRegistered" and the
            // visible buttons) are overwritten; K3 is static, so a registration made earlier in
            // the process shows up here.
            if (FormReg.K3) {
                labelRegInfo.Text = "Licensed to: " + FormReg.RegName;
                ButtonReg.Visible = false;
                linkLblBuy.Visible = false;
                linkLblBuyCN.Visible = false;
            }
            Select();
        }
        private void linkLabelAlvafen_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try {
                Process.Start("http://www.timermaker.example/");
                // The dialog closes only if the launch did not throw; otherwise it stays open with
                // no message.
                this.Close();
            }
            catch (Exception) { }
        }

        private void linkLabelMail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try {
                Process.Start("mailto:support@timermaker.example?subject=QuanoLor");
            }
            catch (Exception) { }
        }

        private void ButtonReg_Click(object sender, EventArgs e)
        {
            FormReg FormRegObj = new FormReg();
            FormRegObj.ShowDialog();
            // ShowDialog hides a modal form rather than disposing it, so it is disposed explicitly
            // here.
            FormRegObj.Dispose();
            // Only the label is refreshed; the controls the constructor hides stay visible until
            // the dialog is opened again.
            if (FormReg.K3) {
                labelRegInfo.Text = "Licensed to: " + FormReg.RegName;
            }
        }

        private void linkLblBuy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            linkLblBuy.LinkVisited = true;
            string BuyURL = "https://www.regnow.com/softsell/nph-softsell.cgi?item=ITEM_ID";
            try {
                Process.Start(BuyURL);
            }
            catch (Exception ErrorException) {
                // If no handler can open the address, the user gets it on the clipboard and in the
                // message, with the exception text, to paste by hand.
                Clipboard.SetText(BuyURL);
                MessageBox.Show(ErrorException.Message + "\r\nOrder URL:\r\n" + BuyURL + "\r\n* This URL has been set to ClipBoard.", "Notice", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void linkLblBuyCN_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            linkLblBuyCN.LinkVisited = true;
            // Same fallback as the English link; only the address differs.
            string BuyURL = "http://reg.banma.com/order.aspx?id=/ORDER_ID/";
            try {
                Process.Start(BuyURL);
            }
            catch (Exception ErrorException) {
                Clipboard.SetText(BuyURL);
                MessageBox.Show(ErrorException.Message + "\r\nOrder URL:\r\n" + BuyURL + "\r\n* This URL has been set to ClipBoard.", "Notice", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
