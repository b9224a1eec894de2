/*
 * Writes songs to folders of text files and copied MP3 files, with MIDI songs in the layout
 * SongLoader reads back. saveSong stores the current MIDI tab, saveMP3 the current MP3 tab, and
 * saveSD a project folder holding MIDI and MP3 subfolders for songs 1 to 4, each song in a folder
 * named by its 1-based number. Every text file is deleted and created again, and numbered MP3
 * files beyond the current track count are deleted, so each save replaces what was there. No file
 * error is caught, so a failure partway leaves the files written so far and shows no success
 * message.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace MIDI_Synth_MP3_Piezo_Track_Player_Desktop_Panel
{
    class SongSaver
    {
        /// <summary>
        /// Created on the first GetInstance call and shared afterwards.
        /// </summary>
        private static SongSaver _instance;

        private SongSaver()
        {

        }

        public static SongSaver GetInstance()
        {
            if (_instance == null)
            {
                _instance = new SongSaver();
            }


            return _instance;
        }

        /// <summary>
        /// Saves the song on the current MIDI tab into a subfolder named by its 1-based number, so
        /// song 2 goes to the chosen folder's 2 subfolder holding data.txt, name.txt and inst.txt,
        /// the files loadSong reads when that subfolder is chosen.
        /// </summary>
        public void saveSong(object sender, MouseEventArgs e)
        {
            string pathBeingAccessed = "";

            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();

            DialogResult result = folderBrowserDialog.ShowDialog();
            if (result == DialogResult.Cancel)
            {
                return;
            }

            pathBeingAccessed = folderBrowserDialog.SelectedPath;

            MidiSongTabControlManager midiSongTabControlManager = MidiSongTabControlManager.GetInstance();
            MidiSongData midiSongData = MidiSongData.GetInstance();

            string currentPath = System.IO.Path.Combine(pathBeingAccessed, midiSongTabControlManager.getCurrentSelectedSong().ToString());
            // CreateDirectory is only reached when the folder is missing, so other songs already
            // saved in the same folder are kept.
            if (!System.IO.Directory.Exists(currentPath))
            {
                System.IO.Directory.CreateDirectory(currentPath);
            }

            currentPath = System.IO.Path.Combine(currentPath, "data.txt");

            // The old file is removed so the new one holds only this save's text.
            if (System.IO.File.Exists(currentPath))
            {
                System.IO.File.Delete(currentPath);
            }

            using (FileStream fs = File.Create(currentPath))
            {
                // The raw text is what loadSong later splits at newlines and parses line by line.
                String text = midiSongData.getMidiSongDataRaw(midiSongTabControlManager.getCurrentSelectedSong());

                // GetBytes adds no byte-order mark even though the encoding is built with true, so
                // the file holds just the UTF-8 text.
                byte[] bytesToBeWritten = new System.Text.UTF8Encoding(true).GetBytes(text);
                fs.Write(bytesToBeWritten, 0, bytesToBeWritten.Length);
            }

            //SONG Name
            currentPath = System.IO.Path.Combine(pathBeingAccessed, midiSongTabControlManager.getCurrentSelectedSong().ToString());
            currentPath = System.IO.Path.Combine(currentPath, "name.txt");

            if (System.IO.File.Exists(currentPath))
            {
                System.IO.File.Delete(currentPath);
            }

            using (FileStream fs = File.Create(currentPath))
            {
                // The name box text is written unchanged, so loadSong puts the same text back.
                String text = MainScreen.GetInstance().getTextBoxNameMidiSong(midiSongTabControlManager.getCurrentSelectedSong());

                byte[] bytesToBeWritten = new System.Text.UTF8Encoding(true).GetBytes(text);
                fs.Write(bytesToBeWritten, 0, bytesToBeWritten.Length);
            }

            //SONG Instrument
            currentPath = System.IO.Path.Combine(pathBeingAccessed, midiSongTabControlManager.getCurrentSelectedSong().ToString());
            currentPath = System.IO.Path.Combine(currentPath, "inst.txt");

            if (System.IO.File.Exists(currentPath))
            {
                System.IO.File.Delete(currentPath);
            }

            using (FileStream fs = File.Create(currentPath))
            {
                InstrumentManager instrumentManager = new InstrumentManager();

                // Stored plus one to make it 1-based; instrument index 4 is written as 5, which
                // loadSong turns back into 4.
                String text = (instrumentManager.getCurrentInstrument(midiSongTabControlManager.getCurrentSelectedSong()) + 1).ToString();

                byte[] bytesToBeWritten = new System.Text.UTF8Encoding(true).GetBytes(text);
                fs.Write(bytesToBeWritten, 0, bytesToBeWritten.Length);
            }

            MessageBox.Show("Song " + midiSongTabControlManager.getCurrentSelectedSong().ToString() + " Saved Successfully", "Message");
        }
        
        /// <summary>
        /// Writes a whole project: MIDI songs 1 to 4 and MP3 songs 1 to 4 under a folder named
        /// after the project inside the chosen folder.
        /// </summary>
        public void saveSD(object sender, MouseEventArgs e)
        {
            String projectName = MainScreen.GetInstance().getProjectName();

            // Only an empty name is refused, and that happens before the folder dialog opens.
            if (projectName == "")
            {
                MessageBox.Show("Please enter project name before saving", "Message");
                return;
            }

            string pathBeingAccessed = "";

            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();

            DialogResult result = folderBrowserDialog.ShowDialog();
            if (result == DialogResult.Cancel)
            {
                return;
            }

            pathBeingAccessed = folderBrowserDialog.SelectedPath;

            String addendum = "\\" + projectName;
            // The project name is added to the path as typed, so the project folder is the chosen
            // folder followed by that name.
            String currentPath = pathBeingAccessed + addendum;
            if (!System.IO.Directory.Exists(currentPath))
            {
                System.IO.Directory.CreateDirectory(currentPath);
            }

            // Pass 0 writes MIDI songs and pass 1 copies MP3 tracks, so MIDI files are on disk
            // before any MP3 copy starts.
            for (int storageType=0; storageType<2; storageType++)
            {
                if(storageType == 0)        //MIDI Data
                {
                    MidiSongData midiSongData = MidiSongData.GetInstance();

                    addendum = "\\" + projectName + "\\MIDI";

                    currentPath = pathBeingAccessed + addendum;
                    // Each folder level is created only when missing, so saving the same project
                    // again reuses its folders.
                    if (!System.IO.Directory.Exists(currentPath))
                    {
                        System.IO.Directory.CreateDirectory(currentPath);
                    }

                    // All four songs are written whether or not they hold notes, each into its
                    // numbered MIDI subfolder with the same three files as saveSong.
                    for (int songSDCardIndex = 0; songSDCardIndex < 4; songSDCardIndex++) //This is the SD Card song index which goes from 1 to 4 corresponding to song in the combo box choice
                    {
                        addendum = "\\" + projectName + "\\MIDI\\" + (songSDCardIndex + 1).ToString();

                        currentPath = pathBeingAccessed + addendum;
                        if (!System.IO.Directory.Exists(currentPath))
                        {
                            System.IO.Directory.CreateDirectory(currentPath);
                        }

                        addendum = "\\" + projectName + "\\MIDI\\" + (songSDCardIndex + 1).ToString() + "\\data.txt";

                        currentPath = pathBeingAccessed + addendum;

                        if (System.IO.File.Exists(currentPath))
                        {
                            System.IO.File.Delete(currentPath);
                        }

                        using (FileStream fs = File.Create(currentPath))
                        {
                            // getMidiSongDataRaw takes the 1-based song number, hence the plus
                            // one.
                            String text = midiSongData.getMidiSongDataRaw(songSDCardIndex + 1);

                            byte[] bytesToBeWritten = new System.Text.UTF8Encoding(true).GetBytes(text);
                            fs.Write(bytesToBeWritten, 0, bytesToBeWritten.Length);
                        }

                        //SONG Name
                        addendum = "\\" + projectName + "\\MIDI\\" + (songSDCardIndex + 1).ToString() + "\\name.txt";

                        currentPath = pathBeingAccessed + addendum;

                        if (System.IO.File.Exists(currentPath))
                        {
                            System.IO.File.Delete(currentPath);
                        }

                        using (FileStream fs = File.Create(currentPath))
                        {
                            String text = MainScreen.GetInstance().getTextBoxNameMidiSong(songSDCardIndex + 1);

                            byte[] bytesToBeWritten = new System.Text.UTF8Encoding(true).GetBytes(text);
                            fs.Write(bytesToBeWritten, 0, bytesToBeWritten.Length);
                        }

                        //SONG Instrument
                        addendum = "\\" + projectName + "\\MIDI\\" + (songSDCardIndex + 1).ToString() + "\\inst.txt";
                        currentPath = pathBeingAccessed + addendum;

                        if (System.IO.File.Exists(currentPath))
                        {
                            System.IO.File.Delete(currentPath);
                        }

                        using (FileStream fs = File.Create(currentPath))
                        {
                            InstrumentManager instrumentManager = new InstrumentManager();

                            String text = (instrumentManager.getCurrentInstrument(songSDCardIndex + 1) + 1).ToString();

                            byte[] bytesToBeWritten = new System.Text.UTF8Encoding(true).GetBytes(text);
                            fs.Write(bytesToBeWritten, 0, bytesToBeWritten.Length);
                        }
                    }
                }
                else                   //MP3 Data copy
                {
                    MP3SongData mp3SongData = MP3SongData.GetInstance();

                    addendum = "\\" + projectName + "\\MP3";

                    currentPath = pathBeingAccessed + addendum;
                    if (!System.IO.Directory.Exists(currentPath))
                    {
                        System.IO.Directory.CreateDirectory(currentPath);
                    }

                    for (int songSDCardIndex = 0; songSDCardIndex < 4; songSDCardIndex++) //This is the SD Card song index which goes from 1 to 4 corresponding to song in the combo box choice
                    {
                        addendum = "\\" + projectName + "\\MP3\\" + (songSDCardIndex + 1).ToString();

                        currentPath = pathBeingAccessed + addendum;
                        if (!System.IO.Directory.Exists(currentPath))
                        {
                            System.IO.Directory.CreateDirectory(currentPath);
                        }

                        // currentNoteIndex counts the tracks of each MP3 song and is indexed from
                        // 0; a song with 3 tracks copies them to 1.mp3, 2.mp3 and 3.mp3,
                        // overwriting files of the same name.
                        for (int noteIndex = 0; noteIndex < mp3SongData.currentNoteIndex[songSDCardIndex]; noteIndex++)
                        {
                            addendum = "\\" + projectName + "\\MP3\\" + (songSDCardIndex + 1).ToString() + "\\" + (noteIndex + 1).ToString() +".mp3";

                            currentPath = pathBeingAccessed + addendum;

                            System.IO.File.Copy(mp3SongData.paths[songSDCardIndex, noteIndex], currentPath, true);
                        }

                        // Numbered tracks left from an earlier save with more tracks are removed.
                        for (int noteIndex = mp3SongData.currentNoteIndex[songSDCardIndex]; noteIndex < 130; noteIndex++)
                        {
                            // File.Delete does nothing when the file is absent, and the folder was
                            // created above; with 3 tracks this deletes 4.mp3 through 130.mp3.
                            System.IO.File.Delete(pathBeingAccessed + "\\" + projectName + "\\MP3\\" + (songSDCardIndex + 1).ToString() + "\\" + (noteIndex + 1).ToString() + ".mp3");
                        }

                        //SONG Name
                        addendum = "\\" + projectName + "\\MP3\\" + (songSDCardIndex + 1).ToString() + "\\name.txt";

                        currentPath = pathBeingAccessed + addendum;

                        if (System.IO.File.Exists(currentPath))
                        {
                            System.IO.File.Delete(currentPath);
                        }

                        using (FileStream fs = File.Create(currentPath))
                        {
                            // MP3 names come from their own text boxes, separate from the MIDI
                            // song names.
                            String text = MainScreen.GetInstance().getTextBoxNameMP3Song(songSDCardIndex + 1);

                            byte[] bytesToBeWritten = new System.Text.UTF8Encoding(true).GetBytes(text);
                            fs.Write(bytesToBeWritten, 0, bytesToBeWritten.Length);
                        }

                    }
                }
            }

            // File errors are not caught, so this message only appears once every file has been
            // written.
            MessageBox.Show("SD Data Saved Successfully", "Message");
        }

        /// <summary>
        /// Saves the current MP3 tab's tracks as numbered copies plus name.txt in a subfolder named
        /// by its 1-based tab number, directly under the chosen folder with no project folder.
        /// </summary>
        public void saveMP3(object sender, MouseEventArgs e)
        {
            string pathBeingAccessed = "";

            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();

            DialogResult result = folderBrowserDialog.ShowDialog();
            if (result == DialogResult.Cancel)
            {
                return;
            }

            pathBeingAccessed = folderBrowserDialog.SelectedPath;

            MP3SongTabControlManager mp3SongTabControlManager = MP3SongTabControlManager.GetInstance();
            MP3SongData mp3SongData = MP3SongData.GetInstance();

            string currentPath = pathBeingAccessed + "\\" + mp3SongTabControlManager.getCurrentSelectedSong().ToString();
            if (!System.IO.Directory.Exists(currentPath))
            {
                System.IO.Directory.CreateDirectory(currentPath);
            }

            // The tab number is 1-based and the arrays are 0-based, hence the minus one.
            for (int noteIndex = 0; noteIndex < mp3SongData.currentNoteIndex[mp3SongTabControlManager.getCurrentSelectedSong()-1]; noteIndex++)
            {
                currentPath = pathBeingAccessed + "\\" + mp3SongTabControlManager.getCurrentSelectedSong().ToString() + "\\" 
                    + (noteIndex + 1).ToString() + ".mp3";

                // paths holds the source file for each track, and each copy replaces any file with
                // the target name.
                System.IO.File.Copy(mp3SongData.paths[mp3SongTabControlManager.getCurrentSelectedSong() - 1, noteIndex], currentPath, true);
            }

            // Numbered tracks left from an earlier save with more tracks are removed.
            for (int noteIndex = mp3SongData.currentNoteIndex[mp3SongTabControlManager.getCurrentSelectedSong() - 1]; noteIndex < 130; noteIndex++)
            {
                // Same cleanup as in saveSD: with 2 tracks it deletes 3.mp3 through 130.mp3, and
                // absent files are skipped silently.
                System.IO.File.Delete(pathBeingAccessed + "\\" + mp3SongTabControlManager.getCurrentSelectedSong().ToString() + "\\" + (noteIndex + 1).ToString() + ".mp3");
            }

            //SONG Name
            currentPath = pathBeingAccessed + "\\" + mp3SongTabControlManager.getCurrentSelectedSong().ToString() + "\\name.txt";

            if (System.IO.File.Exists(currentPath))
            {
                System.IO.File.Delete(currentPath);
            }

            using (FileStream fs = File.Create(currentPath))
            {
                String text = MainScreen.GetInstance().getTextBoxNameMP3Song(mp3SongTabControlManager.getCurrentSelectedSong());

                byte[] bytesToBeWritten = new System.Text.UTF8Encoding(true).GetBytes(text);
                fs.Write(bytesToBeWritten, 0, bytesToBeWritten.Length);
            }

            MessageBox.Show("Song " + mp3SongTabControlManager.getCurrentSelectedSong().ToString() + " Saved Successfully", "Message");
        }
    }
}
