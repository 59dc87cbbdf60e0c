/*
 * Checks registration codes against an embedded RSA public key and records the result in static
 * fields that other forms read. A code is a base64 payload and a base64 signature separated by
 * '*'. ValidateRegCode decodes the payload to UTF-8 text, hashes its bytes with SHA-1 and verifies
 * the PKCS#1 signature. On success the Register button sets K3, stores the typed name and writes
 * the name and code to a current-user registry key. On failure it clears K3, and the form closes
 * either way.
 */
using System;
using System.Windows.Forms;

using System.Text;
using System.Security.Cryptography;
using Microsoft.Win32;

namespace CountDownTimer
{
    public partial class FormReg : Form
    {
        /// <summary>
        /// Holds only a modulus and an exponent, which is enough to verify signatures but not to
        /// produce them.
        /// </summary>
        private const string PublicKey = "<RSAKeyValue><Modulus>yaT6UHvHmrdzO3/lAvhA2+V9QywE+2tPdfmV30nKCCEnOP1c2QhDK8BUOfzhZ1x3PRCTIbL/xWoNaP2vV4WW50Rq/sui7UGJzesIrDffLNCkcgIXVGEomVgME3l7SVXRNeasAbK1yv0t+7f8/jYrKXIDilER/jpcJgLjkAlZAV8=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";
        /// <summary>
        /// Set by ButtonReg_Click and read by FormAbout to decide what to show.
        /// </summary>
        public static bool K3 = false;
        public static string RegName;
        public FormReg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Any malformed input returns false instead of throwing: a null code, bad base64, or
        /// errors loading the key all end in the catch.
        /// </summary>
        public static bool ValidateRegCode(string RegCode)
        {
            try {
                // 检查注册码中是否包含分隔符*，如果不包含，则为不是一个合法的注册码。
                if (RegCode.IndexOf('*') < 0) {
                    return false;
                }
                // 分割并校验公钥
                string[] RegInfo = RegCode.Split(new char[] { '*' });
                byte[] InfoByte64Array = Convert.FromBase64String(RegInfo[0]);

                string SignInput = Encoding.UTF8.GetString(InfoByte64Array);
                // For "abc*", Split gives ["abc", ""], so the empty signature is rejected; with
                // "a*b*c", RegInfo[1] is "b" and the later segments are ignored.
                string Sign = RegInfo[1];
                if (String.IsNullOrEmpty(Sign)) {
                    return false;
                }
                RSACryptoServiceProvider DecryptRSAProvider = new RSACryptoServiceProvider();
                using (DecryptRSAProvider) {

                    DecryptRSAProvider.FromXmlString(PublicKey);
                    RSAPKCS1SignatureDeformatter DeformartRSA = new RSAPKCS1SignatureDeformatter(DecryptRSAProvider);
                    // Must match the digest computed below; SHA-1 yields the 20-byte hash that the
                    // signature is checked against.
                    DeformartRSA.SetHashAlgorithm("SHA1");
                    byte[] RSASignByte64Array = Convert.FromBase64String(Sign);
                    SHA1Managed SHA1Hash = new SHA1Managed();
                    byte[] Result = SHA1Hash.ComputeHash(Encoding.UTF8.GetBytes(SignInput));
                    if (DeformartRSA.VerifySignature(Result, RSASignByte64Array))
                        return true;
                    else
                        return false;
                }
            }
            catch { return false; }
        }
        private void ButtonReg_Click(object sender, EventArgs e)
        {
            string TheRegName = TextBoxRegName.Text.Trim(); 
            string TheRegCode = TextBoxRegCode.Text.Trim();
            if (ValidateRegCode(TheRegCode)) {
                K3 = true;
                RegName = TheRegName;
                // Opening with true allows SetValue; OpenSubKey does not create the key.
                RegistryKey SettingKey = Registry.CurrentUser.OpenSubKey(@"Software\Alvafen\CountDownTimer", true);
                SettingKey.SetValue("RegName", RegName);
                SettingKey.SetValue("RegCode", TheRegCode);
                SettingKey.Close();
            }
            else {
                // A failed attempt clears K3 even if an earlier code succeeded, and no message is
                // shown, so callers must check K3 after the dialog returns.
                K3 = false;
            }
            this.Close();
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

    }
}
