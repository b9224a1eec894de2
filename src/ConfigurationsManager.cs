/*
 * Moves the user's playback defaults, chord button names and chord notes between the application
 * settings and the shared configuration form. ShowConfigurationDialog copies every stored value
 * into the form and opens it modally, and the form's mouse handlers call saveConfig or exitConfig
 * while it is open. saveConfig reads the form back and stops the save at the first invalid value
 * with a message box. Only when every check passes does it write the settings, rename the main
 * screen's chord buttons, persist and close the form. The btnName and ccNotes arrays carry the
 * chord data from the validation loops to those writes.
 */
namespace MIDI_Synth_MP3_Piezo_Track_Player_Desktop_Panel {
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// There is one shared instance, got through GetInstance, because the private constructor stops
    /// other code from creating another, so every caller shares the chord arrays below.
    /// </summary>
    class ConfigurationsManager {
        private static ConfigurationsManager _instance;
        /// <summary>
        /// Holds the chord button names, where chord i as the form numbers it is stored at index i
        /// - 1. saveConfig fills entries before checking them, so a rejected save can leave some
        /// entries already replaced.
        /// </summary>
        public string[] btnName = new string[12];
        /// <summary>
        /// Holds up to four note names per chord at [chord - 1, note - 1], where an empty string
        /// marks an unused position. As with btnName, entries are overwritten as they are read,
        /// even when a later check rejects the save.
        /// </summary>
        public string[,] ccNotes = new string[12, 4];

        private ConfigurationsManager() {
        }

        public static ConfigurationsManager GetInstance() {
            if (_instance == null) {
                _instance = new ConfigurationsManager();
            }

            return _instance;
        }

        /// <summary>
        /// This mouse handler reloads every field from the stored settings each time the form
        /// opens, so edits dropped through exitConfig do not reappear next time.
        /// </summary>
        public void ShowConfigurationDialog(object sender, MouseEventArgs e) {
            ConfigurationsForm cf = ConfigurationsForm.GetInstance();

            //Load all configurations
            cf.setDefaultNoteDurationValue(Properties.Settings.Default.defaultNoteDuration);
            cf.setDefaultNoteVelocityValue(Properties.Settings.Default.defaultNoteVelocity);
            cf.setdifferentPlaybackDurationCheckbox(Properties.Settings.Default.differentPlaybackDuration);
            cf.setDefaultNoteDurationPlaybackValue(Properties.Settings.Default.defaultNotePlaybackDuration);

            // The chord numbers passed to the form run from 1 to 12, matching the btnNameCC1 to
            // btnNameCC12 settings.
            cf.setChordName(1, Properties.Settings.Default.btnNameCC1);
            cf.setChordName(2, Properties.Settings.Default.btnNameCC2);
            cf.setChordName(3, Properties.Settings.Default.btnNameCC3);
            cf.setChordName(4, Properties.Settings.Default.btnNameCC4);
            cf.setChordName(5, Properties.Settings.Default.btnNameCC5);
            cf.setChordName(6, Properties.Settings.Default.btnNameCC6);
            cf.setChordName(7, Properties.Settings.Default.btnNameCC7);
            cf.setChordName(8, Properties.Settings.Default.btnNameCC8);
            cf.setChordName(9, Properties.Settings.Default.btnNameCC9);
            cf.setChordName(10, Properties.Settings.Default.btnNameCC10);
            cf.setChordName(11, Properties.Settings.Default.btnNameCC11);
            cf.setChordName(12, Properties.Settings.Default.btnNameCC12);

            // Each chord gets four calls of the form (chord, position), so chord 3 position 2
            // reads note2CC3. A new chord or position needs its settings property added both here
            // and in the write-back list in saveConfig.
            cf.setNoteCC(1, 1, Properties.Settings.Default.note1CC1);
            cf.setNoteCC(1, 2, Properties.Settings.Default.note2CC1);
            cf.setNoteCC(1, 3, Properties.Settings.Default.note3CC1);
            cf.setNoteCC(1, 4, Properties.Settings.Default.note4CC1);

            cf.setNoteCC(2, 1, Properties.Settings.Default.note1CC2);
            cf.setNoteCC(2, 2, Properties.Settings.Default.note2CC2);
            cf.setNoteCC(2, 3, Properties.Settings.Default.note3CC2);
            cf.setNoteCC(2, 4, Properties.Settings.Default.note4CC2);

            cf.setNoteCC(3, 1, Properties.Settings.Default.note1CC3);
            cf.setNoteCC(3, 2, Properties.Settings.Default.note2CC3);
            cf.setNoteCC(3, 3, Properties.Settings.Default.note3CC3);
            cf.setNoteCC(3, 4, Properties.Settings.Default.note4CC3);

            cf.setNoteCC(4, 1, Properties.Settings.Default.note1CC4);
            cf.setNoteCC(4, 2, Properties.Settings.Default.note2CC4);
            cf.setNoteCC(4, 3, Properties.Settings.Default.note3CC4);
            cf.setNoteCC(4, 4, Properties.Settings.Default.note4CC4);

            cf.setNoteCC(5, 1, Properties.Settings.Default.note1CC5);
            cf.setNoteCC(5, 2, Properties.Settings.Default.note2CC5);
            cf.setNoteCC(5, 3, Properties.Settings.Default.note3CC5);
            cf.setNoteCC(5, 4, Properties.Settings.Default.note4CC5);

            cf.setNoteCC(6, 1, Properties.Settings.Default.note1CC6);
            cf.setNoteCC(6, 2, Properties.Settings.Default.note2CC6);
            cf.setNoteCC(6, 3, Properties.Settings.Default.note3CC6);
            cf.setNoteCC(6, 4, Properties.Settings.Default.note4CC6);

            cf.setNoteCC(7, 1, Properties.Settings.Default.note1CC7);
            cf.setNoteCC(7, 2, Properties.Settings.Default.note2CC7);
            cf.setNoteCC(7, 3, Properties.Settings.Default.note3CC7);
            cf.setNoteCC(7, 4, Properties.Settings.Default.note4CC7);

            cf.setNoteCC(8, 1, Properties.Settings.Default.note1CC8);
            cf.setNoteCC(8, 2, Properties.Settings.Default.note2CC8);
            cf.setNoteCC(8, 3, Properties.Settings.Default.note3CC8);
            cf.setNoteCC(8, 4, Properties.Settings.Default.note4CC8);

            cf.setNoteCC(9, 1, Properties.Settings.Default.note1CC9);
            cf.setNoteCC(9, 2, Properties.Settings.Default.note2CC9);
            cf.setNoteCC(9, 3, Properties.Settings.Default.note3CC9);
            cf.setNoteCC(9, 4, Properties.Settings.Default.note4CC9);

            cf.setNoteCC(10, 1, Properties.Settings.Default.note1CC10);
            cf.setNoteCC(10, 2, Properties.Settings.Default.note2CC10);
            cf.setNoteCC(10, 3, Properties.Settings.Default.note3CC10);
            cf.setNoteCC(10, 4, Properties.Settings.Default.note4CC10);

            cf.setNoteCC(11, 1, Properties.Settings.Default.note1CC11);
            cf.setNoteCC(11, 2, Properties.Settings.Default.note2CC11);
            cf.setNoteCC(11, 3, Properties.Settings.Default.note3CC11);
            cf.setNoteCC(11, 4, Properties.Settings.Default.note4CC11);

            cf.setNoteCC(12, 1, Properties.Settings.Default.note1CC12);
            cf.setNoteCC(12, 2, Properties.Settings.Default.note2CC12);
            cf.setNoteCC(12, 3, Properties.Settings.Default.note3CC12);
            cf.setNoteCC(12, 4, Properties.Settings.Default.note4CC12);

            // The form is modal, so this call does not return until it is closed, for example by
            // exitConfig or by a successful saveConfig.
            cf.ShowDialog();

        }

        /// <summary>
        /// Closes the form without reading it, so nothing typed since it opened reaches the
        /// settings.
        /// </summary>
        public void exitConfig(object sender, MouseEventArgs e) {
            ConfigurationsForm.GetInstance().Close();
        }

        /// <summary>
        /// Validates everything before touching the settings. Each failing check shows a message
        /// box and returns early, leaving the form open for correction, and no settings property is
        /// assigned until every check has passed.
        /// </summary>
        public void saveConfig(object sender, MouseEventArgs e) {
            ConfigurationsForm cf = ConfigurationsForm.GetInstance();
            MainScreen ms = MainScreen.GetInstance();

            int defaultNoteDurationValue = cf.getDefaultNoteDurationValue();
            int defaultNoteVelocityValue = cf.getDefaultNoteVelocityValue();
            bool differentPlaybackDurationCheckbox = cf.getdifferentPlaybackDurationCheckbox();
            int defaultNoteDurationPlaybackValue = cf.getDefaultNoteDurationPlaybackValue();

            // Both limits are inclusive, so 10 and 3000 are accepted while 9 or 3001 stop the
            // save.
            if ((defaultNoteDurationValue < 10) || (defaultNoteDurationValue > 3000)) {
                MessageBox.Show("Invalid Default Note Duration value used. Valid Range: 10ms to 3000ms", "Error");
                return;
            }

            // Accepts 1 to 127 inclusive: 0 fails the <= test, and 127 is the largest value a MIDI
            // data byte can hold.
            if ((defaultNoteVelocityValue <= 0) || (defaultNoteVelocityValue > 127)) {
                MessageBox.Show("Invalid Default Note Velocity value used. Valid Range: 1 to 127", "Error");
                return;
            }

            // This value is checked against the same 10 to 3000 range even when the
            // different-playback-duration checkbox is off, because it is stored either way.
            if ((defaultNoteDurationPlaybackValue < 10) || (defaultNoteDurationPlaybackValue > 3000)) {
                MessageBox.Show("Invalid Default Note Duration value used for playback. Valid Range: 10ms to 3000ms", "Error");
                return;
            }

            // Form chords are numbered from 1, so chord i lands in btnName[i - 1], and the loop
            // stops at the first name that is too long.
            for (int i = 1; i <= 12; i++) {
                btnName[i - 1] = cf.getChordName(i);
                // Names of up to three characters pass, so "Am7" is accepted and "Cmaj" is
                // rejected.
                if (btnName[i - 1].Length > 3) {
                    MessageBox.Show("Chord Name for Chord " + i.ToString() + " can't be greater than 3 characters", "Error");
                    return;
                }
            }

            // For each chord, counts the empty positions and checks every non-empty note name
            // before applying the chord-size rule below.
            for (int i = 1; i <= 12; i++) {
                int emptyNotePositions = 0;
                for (int j = 1; j <= 4; j++) {
                    string noteName = cf.getNoteCC(i, j);
                    if (noteName == "") {
                        emptyNotePositions++;
                    }

                    NoteMapper nm = new NoteMapper();
                    // A result of 0 from noteToNoteNo marks an unrecognised name, but only for
                    // non-empty text. Accepted names, empty ones included, are stored exactly as
                    // typed.
                    if ((nm.noteToNoteNo(noteName) == 0) && (noteName != "")) {
                        MessageBox.Show("Invalid Note " + j + " for Chord " + i, "Error");
                        return;
                    } else {
                        ccNotes[i - 1, j - 1] = noteName;
                    }
                }

                // Only exactly three empty positions fail, since a chord with all four empty
                // passes as unused. For example, one filled note gives 3 and is rejected, while
                // two filled notes give 2 and are kept.
                if ((emptyNotePositions > 2) && (emptyNotePositions < 4)) {
                    MessageBox.Show("Chord " + i + " must have at least 2 notes!", "Error");
                    return;
                }
            }

            // This point is reached only after every check passed. These assignments change the
            // in-memory settings, which Save below writes out.
            Properties.Settings.Default.defaultNoteDuration = defaultNoteDurationValue;
            Properties.Settings.Default.defaultNoteVelocity = defaultNoteVelocityValue;
            Properties.Settings.Default.defaultNotePlaybackDuration = defaultNoteDurationPlaybackValue;
            Properties.Settings.Default.differentPlaybackDuration = differentPlaybackDurationCheckbox;

            // The main screen's chord buttons are renamed before the settings are persisted, so
            // the panel shows the new names right away.
            for (int i = 1; i <= 12; i++) {
                ms.setCCButtonName(i, btnName[i - 1]);
            }

            //Save all configurations
            Properties.Settings.Default.btnNameCC1 = btnName[0];
            Properties.Settings.Default.btnNameCC2 = btnName[1];
            Properties.Settings.Default.btnNameCC3 = btnName[2];
            Properties.Settings.Default.btnNameCC4 = btnName[3];
            Properties.Settings.Default.btnNameCC5 = btnName[4];
            Properties.Settings.Default.btnNameCC6 = btnName[5];
            Properties.Settings.Default.btnNameCC7 = btnName[6];
            Properties.Settings.Default.btnNameCC8 = btnName[7];
            Properties.Settings.Default.btnNameCC9 = btnName[8];
            Properties.Settings.Default.btnNameCC10 = btnName[9];
            Properties.Settings.Default.btnNameCC11 = btnName[10];
            Properties.Settings.Default.btnNameCC12 = btnName[11];

            // The write-back mirrors the load order in ShowConfigurationDialog, so ccNotes[chord -
            // 1, note - 1] goes to note{note}CC{chord}; for example, ccNotes[2, 1] goes into
            // note2CC3.
            Properties.Settings.Default.note1CC1 = ccNotes[0, 0];
            Properties.Settings.Default.note2CC1 = ccNotes[0, 1];
            Properties.Settings.Default.note3CC1 = ccNotes[0, 2];
            Properties.Settings.Default.note4CC1 = ccNotes[0, 3];

            Properties.Settings.Default.note1CC2 = ccNotes[1, 0];
            Properties.Settings.Default.note2CC2 = ccNotes[1, 1];
            Properties.Settings.Default.note3CC2 = ccNotes[1, 2];
            Properties.Settings.Default.note4CC2 = ccNotes[1, 3];

            Properties.Settings.Default.note1CC3 = ccNotes[2, 0];
            Properties.Settings.Default.note2CC3 = ccNotes[2, 1];
            Properties.Settings.Default.note3CC3 = ccNotes[2, 2];
            Properties.Settings.Default.note4CC3 = ccNotes[2, 3];

            Properties.Settings.Default.note1CC4 = ccNotes[3, 0];
            Properties.Settings.Default.note2CC4 = ccNotes[3, 1];
            Properties.Settings.Default.note3CC4 = ccNotes[3, 2];
            Properties.Settings.Default.note4CC4 = ccNotes[3, 3];

            Properties.Settings.Default.note1CC5 = ccNotes[4, 0];
            Properties.Settings.Default.note2CC5 = ccNotes[4, 1];
            Properties.Settings.Default.note3CC5 = ccNotes[4, 2];
            Properties.Settings.Default.note4CC5 = ccNotes[4, 3];

            Properties.Settings.Default.note1CC6 = ccNotes[5, 0];
            Properties.Settings.Default.note2CC6 = ccNotes[5, 1];
            Properties.Settings.Default.note3CC6 = ccNotes[5, 2];
            Properties.Settings.Default.note4CC6 = ccNotes[5, 3];

            Properties.Settings.Default.note1CC7 = ccNotes[6, 0];
            Properties.Settings.Default.note2CC7 = ccNotes[6, 1];
            Properties.Settings.Default.note3CC7 = ccNotes[6, 2];
            Properties.Settings.Default.note4CC7 = ccNotes[6, 3];

            Properties.Settings.Default.note1CC8 = ccNotes[7, 0];
            Properties.Settings.Default.note2CC8 = ccNotes[7, 1];
            Properties.Settings.Default.note3CC8 = ccNotes[7, 2];
            Properties.Settings.Default.note4CC8 = ccNotes[7, 3];

            Properties.Settings.Default.note1CC9 = ccNotes[8, 0];
            Properties.Settings.Default.note2CC9 = ccNotes[8, 1];
            Properties.Settings.Default.note3CC9 = ccNotes[8, 2];
            Properties.Settings.Default.note4CC9 = ccNotes[8, 3];

            Properties.Settings.Default.note1CC10 = ccNotes[9, 0];
            Properties.Settings.Default.note2CC10 = ccNotes[9, 1];
            Properties.Settings.Default.note3CC10 = ccNotes[9, 2];
            Properties.Settings.Default.note4CC10 = ccNotes[9, 3];

            Properties.Settings.Default.note1CC11 = ccNotes[10, 0];
            Properties.Settings.Default.note2CC11 = ccNotes[10, 1];
            Properties.Settings.Default.note3CC11 = ccNotes[10, 2];
            Properties.Settings.Default.note4CC11 = ccNotes[10, 3];

            Properties.Settings.Default.note1CC12 = ccNotes[11, 0];
            Properties.Settings.Default.note2CC12 = ccNotes[11, 1];
            Properties.Settings.Default.note3CC12 = ccNotes[11, 2];
            Properties.Settings.Default.note4CC12 = ccNotes[11, 3];

            // Persists all the assigned settings in one call; without it the changes last only
            // until the application exits.
            Properties.Settings.Default.Save();

            MessageBox.Show("Configurations Saved Successfully", "Message");
            // Closing the form ends the modal ShowDialog call in ShowConfigurationDialog.
            cf.Close();
        }
    }
}
