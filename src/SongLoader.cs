/*
 * Reads songs back from folders picked in a folder dialog and pushes their contents into the
 * shared song data, its table, the song name box and the instrument setting. loadSong fills the
 * song on the current tab from data.txt, name.txt and inst.txt in the chosen folder, while loadSD
 * fills songs 1 to 4 from MIDI\1 to MIDI\4 under it. Each file is read in its own try block, and a
 * failure clears one loaded flag that picks the closing message. Song numbers handed to the other
 * classes are 1-based.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace MIDI_Synth_MP3_Piezo_Track_Player_Desktop_Panel
{
    class SongLoader
    {
        /// <summary>
        /// Created on the first GetInstance call and returned by every later one.
        /// </summary>
        private static SongLoader _instance;

        OpenFileDialog openFileDialog1 = new OpenFileDialog();

        private SongLoader()
        {

        }

        public static SongLoader GetInstance()
        {
            if (_instance == null)
            {
                _instance = new SongLoader();
            }

            return _instance;
        }

        /// <summary>
        /// Loads data.txt, name.txt and inst.txt from the chosen folder into the song on the
        /// current tab. Each file is read separately, so a missing file skips only its own part and
        /// the others still load, but the song is then not reported as loaded.
        /// </summary>
        public void loadSong(object sender, MouseEventArgs e)
        {
            string pathBeingAccessed = "";
            // Starts true and is only ever cleared, so one failed line or file is enough to report
            // a partial load.
            bool loaded = true;

            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();

            DialogResult result = folderBrowserDialog.ShowDialog();
            // Only Cancel returns early, and it does so before any song data is touched.
            if (result == DialogResult.Cancel)
            {
                return;
            }

            MidiSongTabControlManager midiSongTabControlManager = MidiSongTabControlManager.GetInstance();
            
            pathBeingAccessed = folderBrowserDialog.SelectedPath;

            string currentPath = System.IO.Path.Combine(pathBeingAccessed, "data.txt");

            string buffer = "";

            try
            {
                buffer = File.ReadAllText(currentPath, System.Text.Encoding.UTF8);

                MidiSongDataParser midiSongDataParser = new MidiSongDataParser();
                MidiSongData midiSongData = MidiSongData.GetInstance();
                MidiSongDataTable midiSongDataTable = MidiSongDataTable.GetInstance();

                // Read once so every note in this load goes to the same song; the name and
                // instrument steps below ask the tab again.
                int songIndex = midiSongTabControlManager.getCurrentSelectedSong();

                string[] notes = buffer.Split('\n');
                // Stopping at Length - 1 skips the piece after the last newline, which is empty
                // when the file ends with one; for example, text holding two lines, each ending in
                // a newline, splits into three pieces and the loop handles the first two.
                for (int noteIndex = 0; noteIndex < notes.Length - 1; noteIndex++)
                {
                    int channel = 0, note = 0, vel = 0, duration = 0, auto = 0;

                    //Parse the Note Data and update the song data
                    if (!midiSongDataParser.parseSongData(notes[noteIndex], ref channel, ref note, ref vel, ref duration, ref auto))
                    {
                        loaded = false;
                    }
                    midiSongData.updateSongData(songIndex, noteIndex, channel, note, vel, duration, auto, true);                    
                }

                // Rebuilt once after all notes are written, so the table shows the song as just
                // loaded.
                midiSongDataTable.populateMidiSongDataTable(songIndex);
            }
            catch(IOException)
            {
                loaded = false;
            }

            //SONG Name
            currentPath = System.IO.Path.Combine(pathBeingAccessed, "name.txt");

            buffer = "";

            try
            {
                buffer = File.ReadAllText(currentPath, System.Text.Encoding.UTF8);
                
                // The name is stored exactly as read, including any line break at the end of the
                // file.
                MainScreen.GetInstance().setTextBoxNameMidiSong(midiSongTabControlManager.getCurrentSelectedSong(), buffer);
            }
            catch (IOException)
            {
                loaded = false;
            }

            //SONG Instrument
            currentPath = System.IO.Path.Combine(pathBeingAccessed, "inst.txt");

            buffer = "";

            try
            {
                buffer = File.ReadAllText(currentPath, System.Text.Encoding.UTF8);

                InstrumentManager instrumentManager = new InstrumentManager();
                // inst.txt holds a 1-based number and the manager takes a 0-based one, so "5"
                // becomes 4; int.Parse also accepts surrounding whitespace such as a trailing
                // newline.
                instrumentManager.setCurrentInstrument(midiSongTabControlManager.getCurrentSelectedSong(), int.Parse(buffer) - 1);
            }
            catch (Exception exception) when (exception is IOException || exception is FormatException)
            {
                loaded = false;
            }

            if (loaded)
            {
                MessageBox.Show("Song " + midiSongTabControlManager.getCurrentSelectedSong().ToString() + " Loaded Successfully", "Message");
            }
            else
            {
                MessageBox.Show("Song " + midiSongTabControlManager.getCurrentSelectedSong().ToString() + " Could Not Be Fully Loaded", "Error");
            }
        }

        /// <summary>
        /// Loads songs 1 to 4 from the MIDI subfolders of the chosen folder, taking each song
        /// number from the loop rather than from the current tab, and reports once for all four.
        /// </summary>
        public void loadSD(object sender, MouseEventArgs e)
        {
            string pathBeingAccessed = "";
            bool loaded = true;

            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();

            DialogResult result = folderBrowserDialog.ShowDialog();
            if (result == DialogResult.Cancel)
            {
                return;
            }

            for (int storageType = 0; storageType < 2; storageType++)
            {
                if (storageType == 0)        //MIDI Data Load
                {
                    for (int songNumber = 0; songNumber < 4; songNumber++)
                    {
                        pathBeingAccessed = folderBrowserDialog.SelectedPath;

                        // Paths are built with backslashes; for songNumber 0 the file is the
                        // chosen folder followed by MIDI\1\data.txt.
                        String addendum = "\\MIDI\\" + (songNumber + 1).ToString() + "\\data.txt";
                        String currentPath = pathBeingAccessed + addendum;

                        string buffer = "";

                        try
                        {
                            buffer = File.ReadAllText(currentPath, System.Text.Encoding.UTF8);

                            MidiSongDataParser midiSongDataParser = new MidiSongDataParser();
                            MidiSongData midiSongData = MidiSongData.GetInstance();
                            MidiSongDataTable midiSongDataTable = MidiSongDataTable.GetInstance();

                            // Made 1-based to match the song numbers loadSong gets from the tab.
                            int songIndex = songNumber + 1;

                            string[] notes = buffer.Split('\n');
                            for (int noteIndex = 0; noteIndex < notes.Length - 1; noteIndex++)
                            {
                                int channel = 0, note = 0, vel = 0, duration = 0, auto = 0;

                                //Parse the Note Data and update the song data
                                if (!midiSongDataParser.parseSongData(notes[noteIndex], ref channel, ref note, ref vel, ref duration, ref auto))
                                {
                                    loaded = false;
                                }
                                midiSongData.updateSongData(songIndex, noteIndex, channel, note, vel, duration, auto, true);
                            }

                            midiSongDataTable.populateMidiSongDataTable(songIndex);
                        }
                        catch (IOException)
                        {
                            // A song whose folder or file is missing only marks the load as
                            // partial; the loop goes on to its name, its instrument and the
                            // remaining songs.
                            loaded = false;
                        }

                        //Song Name Load
                        addendum = "\\MIDI\\" + (songNumber + 1).ToString() + "\\name.txt";
                        currentPath = pathBeingAccessed + addendum;

                        buffer = "";
                        try
                        {
                            buffer = File.ReadAllText(currentPath, System.Text.Encoding.UTF8);

                            MainScreen.GetInstance().setTextBoxNameMidiSong(songNumber + 1, buffer);
                        }
                        catch (IOException)
                        {
                            loaded = false;
                        }

                        //SONG Instrument
                        addendum = "\\MIDI\\" + (songNumber + 1).ToString() + "\\inst.txt";
                        currentPath = pathBeingAccessed + addendum;

                        buffer = "";
                        try
                        {
                            buffer = File.ReadAllText(currentPath, System.Text.Encoding.UTF8);

                            InstrumentManager instrumentManager = new InstrumentManager();
                            // Same 1-based to 0-based instrument conversion as in loadSong.
                            instrumentManager.setCurrentInstrument(songNumber + 1, int.Parse(buffer) - 1);
                        }
                        catch (Exception exception) when (exception is IOException || exception is FormatException)
                        {
                            loaded = false;
                        }
                    }
                }
            }
            // The single message covers all four songs, so it does not say which part failed.
            if (loaded)
            {
                MessageBox.Show("SD Data Loaded Successfully", "Message");
            }
            else
            {
                MessageBox.Show("SD Data Could Not Be Fully Loaded", "Error");
            }
        }
    }
}
