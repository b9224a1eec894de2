/*
 * Records notes into one MIDI song and lets the user undo and redo them. recordingStatus holds the
 * 1-based number of the song being recorded, or 0 when recording is off; start takes it from the
 * current tab, while stop or a full song sets it back to 0. recordNote writes into the song's
 * current slot and adds a table row, undoNote removes a row through the table, and redoNote copies
 * notes back from MidiSongRedoData.
 */
using System;
using System.Windows.Forms;
using MIDI_Synth_MP3_Piezo_Track_Player_Desktop_Panel.Properties;

namespace MIDI_Synth_MP3_Piezo_Track_Player_Desktop_Panel
{
    class SongRecorder
    {
        private static SongRecorder _instance;
        /// <summary>
        /// Used as is where a song number is expected and minus one where the arrays are indexed by
        /// song.
        /// </summary>
        private int recordingStatus;

        private SongRecorder()
        {

        }

        public static SongRecorder GetInstance()
        {
            if (_instance == null)
            {
                _instance = new SongRecorder();
            }


            return _instance;
        }

        public void startRecordering(object sender, MouseEventArgs e)
        {
            // Captured once, so changing tabs during recording keeps writing to the song that was
            // current at start.
            recordingStatus = MidiSongTabControlManager.GetInstance().getCurrentSelectedSong();

            MainScreen.GetInstance().setRecordLabelStatus(true);
        }

        public void stopRecordering(object sender, MouseEventArgs e)
        {
            recordingStatus = 0;

            MainScreen.GetInstance().setRecordLabelStatus(false);
        }

        public void recordNote(string _note, int chordNoteIndex = 0, bool isCustomChord = false, bool isTwoNotesChord = false)
        {
            if (recordingStatus > 0)
            {
                //Song Index
                int noteIndex = MidiSongData.GetInstance().currentNoteIndex[recordingStatus - 1];
                int songIndex = recordingStatus;

                if (noteIndex < 130)
                {
                    NoteMapper noteMapper = new NoteMapper();
                    // chordNoteIndex is passed as the channel argument, so a note with
                    // chordNoteIndex 2 is stored with channel 2 and single notes default to 0;
                    // velocity and duration come from settings and auto starts at 0.
                    MidiSongData.GetInstance().updateSongData(songIndex, noteIndex, chordNoteIndex, noteMapper.noteToNoteNo(_note), Settings.Default.defaultNoteVelocity, Settings.Default.defaultNoteDuration, 0, true);

                    // Chord notes with these indexes call updateAutoNext: 1 to 3 for a custom
                    // chord, 1 for a two-note chord and 1 to 2 otherwise, so a three-note chord
                    // makes two calls and its first note makes none.
                    if (isCustomChord)
                    {
                        if (chordNoteIndex > 0 && chordNoteIndex < 4)
                        {
                            MidiSongData.GetInstance().updateAutoNext(songIndex, noteIndex, 1);
                        }
                    }
                    else if (isTwoNotesChord)
                    {
                        if (chordNoteIndex > 0 && chordNoteIndex < 2)
                        {
                            MidiSongData.GetInstance().updateAutoNext(songIndex, noteIndex, 1);
                        }
                    }
                    else
                    {
                        if (chordNoteIndex > 0 && chordNoteIndex < 3)
                        {
                            MidiSongData.GetInstance().updateAutoNext(songIndex, noteIndex, 1);
                        }
                    }

                    // The table row is added only after the slot is written.
                    MidiSongDataTable.GetInstance().addRowToDataTable(songIndex);
                }
                else
                {
                    // At 130 notes the song is full, and recording is switched off through
                    // setRecordingStatus so the record label clears too.
                    MessageBox.Show("Reached Maximum Notes Capacity. Reset Song to add notes or edit the existing ones!", "Error");
                    setRecordingStatus(0);
                }
            }
        }

        public void undoNote(object sender, MouseEventArgs e)
        {
            if (recordingStatus > 0)
            {
                int songIndex = recordingStatus;
                // Undo goes through the table, not straight to the song data.
                MidiSongDataTable.GetInstance().deleteRowFromDataTable(songIndex);
            }
            else
            {
                MessageBox.Show("Recording must be ON to undo note", "Error");
            }
        }

        public void redoNote(object sender, MouseEventArgs e)
        {
            if (recordingStatus > 0)
            {
                //Song Index
                MidiSongRedoData midiSongRedoData = MidiSongRedoData.GetInstance();
                int songIndex = recordingStatus;
                int noteIndex = MidiSongData.GetInstance().currentNoteIndex[recordingStatus - 1];
                // Count of notes waiting on this song's redo stack; the top entry sits at count
                // minus one.
                int currentNoteIndexForSongRedo = midiSongRedoData.currentNoteIndex[recordingStatus - 1];

                if (currentNoteIndexForSongRedo == 0)
                {
                    MessageBox.Show("Nothing to redo", "Error");
                    return;
                }

                currentNoteIndexForSongRedo -= 1;

                if (noteIndex < 130)
                {
                    MidiSongData.GetInstance().updateSongData(songIndex, noteIndex, midiSongRedoData.channel[songIndex-1, currentNoteIndexForSongRedo],
                        midiSongRedoData.note[songIndex - 1, currentNoteIndexForSongRedo],
                        midiSongRedoData.vel[songIndex - 1, currentNoteIndexForSongRedo],
                        midiSongRedoData.duration[songIndex - 1, currentNoteIndexForSongRedo],
                        midiSongRedoData.auto[songIndex - 1, currentNoteIndexForSongRedo],
                        true);
                    MidiSongDataTable.GetInstance().addRowToDataTable(songIndex);

                    // The stack count drops only after the note has been written back.
                    midiSongRedoData.currentNoteIndex[recordingStatus - 1] = currentNoteIndexForSongRedo;

                    //Call function to redo the chords easily
                    if(midiSongRedoData.auto[songIndex - 1, currentNoteIndexForSongRedo] == 1)
                    {
                        redoNote(null, null);
                    }
                }
                else
                {
                    MessageBox.Show("Reached Maximum Notes Capacity. Reset Song to add notes or edit the existing ones!", "Error");
                    setRecordingStatus(0);
                }
            }
            else
            {
                MessageBox.Show("Recording must be ON to redo note", "Error");
            }
        }

        public int getRecordingStatus()
        {
            return recordingStatus;
        }

        /// <summary>
        /// Only a status of 0 clears the record label; a nonzero status leaves it as it is.
        /// </summary>
        public void setRecordingStatus(int status = 0)
        {
            if(status == 0)
            {
                MainScreen.GetInstance().setRecordLabelStatus(false);
            }
            recordingStatus = status;
        }
    }
}
