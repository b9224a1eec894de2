/*
 * Calls MidiPlayer.OpenMidi, sets up visual styles, shows the license dialog when the license is
 * not yet validated, runs the main screen only if validation then holds, and finally calls
 * MidiPlayer.CloseMidi whether or not the screen ran.
 */
using System;
using System.Windows.Forms;
using Toub.Sound.Midi;

namespace MIDI_Synth_MP3_Piezo_Track_Player_Desktop_Panel
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            MidiPlayer.OpenMidi();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (!LicenseManager.GetInstance().isLicenseValidated())
            {
                LicenseManager.GetInstance().ShowLicenseDialog();
            }
            if (LicenseManager.GetInstance().isLicenseValidated())
            {
                Application.Run(MainScreen.GetInstance());
            }
            MidiPlayer.CloseMidi();
        }
    }
}
