/*
 * Checks an entered key against a fixed list and records a successful check in the application
 * settings. LicenseData holds two parallel arrays, in which key i expires at expiryDates[i]. On
 * success, validateLicense, a mouse handler on the license form, stores the SHA-1 hex of "true"
 * and the matched index. isLicenseValidated later requires both that stored marker and an expiry
 * still in the future for the stored index.
 */
namespace MIDI_Synth_MP3_Piezo_Track_Player_Desktop_Panel {
    using System;
    using System.Linq;
    using System.Text;
    using System.Security.Cryptography;
    using System.Windows.Forms;

    class LicenseData {
        private static LicenseData _instance;
        public string[] licenseKeys = {"453b67d2052f8362ae7551b854eaa951e90c46aa",
                                "8d8473c8e0846c6aad15abd11684a77407fef3fc",
                                "4f60a6de146d4c6aad15abe0846c6a746de146d4",
                                "3c963ce8f0866cd4a72407d11684a746c6aad12e"};

        public DateTime[] expiryDates = {new DateTime(2020, 8, 04),
                                        new DateTime(2020, 8, 30),
                                        new DateTime(2020, 10, 30),
                                        new DateTime(2020, 10, 30)};

        private LicenseData() {
        }

        public static LicenseData GetInstance() {
            if (_instance == null) {
                _instance = new LicenseData();
            }

            return _instance;
        }
    }

    class LicenseManager {
        private static LicenseManager _instance;

        private LicenseManager() {
        }

        public static LicenseManager GetInstance() {
            if (_instance == null) {
                _instance = new LicenseManager();
            }

            return _instance;
        }

        public bool isLicenseValidated() {

            if (Properties.Settings.Default.accessValidated == Hash("true")) {
                // The index saved by validateLicense selects the expiry, so a key that was valid
                // when entered stops passing once its expiry is reached.
                if (LicenseData.GetInstance().expiryDates[Properties.Settings.Default.licenseKeyIndex] > DateTime.Now) {
                    return true;
                }

                return false;
            } else {
                return false;
            }
        }

        public void ShowLicenseDialog() {
            LicenseManagerForm.GetInstance().ShowDialog();
        }

        public void CloseLicenseDialog() {
            LicenseManagerForm.GetInstance().Close();
        }

        public void validateLicense(object sender, MouseEventArgs e) {
            LicenseManagerForm lf = LicenseManagerForm.GetInstance();
            LicenseData ld = LicenseData.GetInstance();
            string ak = lf.getKey();

            // Keys are compared with exact, case-sensitive string equality. The first matching key
            // decides the outcome, and an expired match returns without checking later entries.
            for (int i = 0; i < ld.licenseKeys.Length; i++) {
                if (ak == ld.licenseKeys[i]) {
                    // The expiry must be strictly later than the current local time; an equal time
                    // counts as expired.
                    if (ld.expiryDates[i] > DateTime.Now) {
                        Properties.Settings.Default.accessValidated = Hash("true");
                        Properties.Settings.Default.licenseKeyIndex = i;
                        Properties.Settings.Default.Save();
                        lf.Close();
                        MessageBox.Show("License Key Verified!", "Message");
                        return;
                    } else {
                        MessageBox.Show("License Key Expired!", "Error");
                        return;
                    }
                }
            }

            MessageBox.Show("Incorrect Information!", "Error");
        }

        public void validateCancel(object sender, MouseEventArgs e) {
            LicenseManagerForm.GetInstance().Close();
        }

        /// <summary>
        /// Computes SHA-1 over the UTF-8 bytes and writes each byte as two lowercase hex digits,
        /// giving a 40-character string.
        /// </summary>
        private static string Hash(string input) {
            return string.Concat(new SHA1Managed().ComputeHash(Encoding.UTF8.GetBytes(input)).Select(b => b.ToString("x2")));
        }
    }
}
