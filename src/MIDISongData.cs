/*
 * Stores note data for four songs in one shared instance, as five parallel 4x130 int arrays
 * indexed by song number minus one and note position. updateSongData writes a whole row and can
 * advance that song's next free index, while the updateAutoNext methods change single fields.
 * getMidiSongDataRaw turns non-empty rows into comma-separated lines. The reset handlers ask for
 * confirmation, then zero the arrays and clear the matching MidiSongDataTable rows. Song numbers
 * outside 1 to 4 or note numbers outside 0 to 129 throw IndexOutOfRangeException.
 */
using System;
using System.Windows.Forms;

namespace MIDI_Synth_MP3_Piezo_Track_Player_Desktop_Panel
{
    class MidiSongData
    {
        /// <summary>
        /// Created on the first GetInstance call and shared from then on; the private constructor
        /// below leaves GetInstance as the only way to get an instance.
        /// </summary>
        private static MidiSongData _instance = null;
        private MidiSongData()
        {

        }

        /* 
         * Per-song note data.
         * First index is the song number minus 1 (songs 1 to 4),
         * second index is the note number.
         */
        public int[,] channel = new int[4, 130];
        public int[,] note = new int[4, 130];
        public int[,] vel = new int[4, 130];
        public int[,] duration = new int[4, 130];
        public int[,] auto = new int[4, 130];

        //next free note index of each song
        public int[] currentNoteIndex = new int[4];
        /*Singleton Operations*/
        public static MidiSongData GetInstance()
        {
            if (_instance == null)
            {
                _instance = new MidiSongData();
            }
            return _instance;
        }

        public void updateSongData(int songNo, int noteNo, int _channel, int _note, int _vel, int _duration, int _auto, bool updateNoteIndex = true)
        {
            channel[songNo - 1, noteNo] = _channel;
            note[songNo - 1, noteNo] = _note;
            vel[songNo - 1, noteNo] = _vel;
            duration[songNo - 1, noteNo] = _duration;
            auto[songNo - 1, noteNo] = _auto;

            if (updateNoteIndex == true)
            {
                // The pre-increment stores noteNo plus one, so writing note 5 sets the index to 6.
                // Rewriting an earlier note moves the index back.
                currentNoteIndex[songNo - 1] = ++noteNo;
            }
        }

        public void updateAutoNextChannel(int songNo, int noteNo, int _channel)
        {
            channel[songNo - 1, noteNo] = _channel;
        }

        public void updateAutoNextDuration(int songNo, int noteNo, int _duration)
        {
            duration[songNo - 1, noteNo] = _duration;
        }

        public void updateAutoNext(int songNo, int noteNo, int _auto)
        {
            auto[songNo - 1, noteNo] = _auto;
        }

        public string getMidiSongDataRaw(int songNo)
        {
            string songData = "";
            //populate the song data
            for (int i = 0; i < 130; i++)
            {
                // A row whose five fields are all zero counts as empty and is skipped, so such a
                // note never appears in the output.
                if (channel[songNo - 1, i] != 0 || note[songNo - 1, i] != 0 || vel[songNo - 1, i] != 0 || duration[songNo - 1, i] != 0 || auto[songNo - 1, i] != 0)
                {
                    // Field order matches MidiSongDataParser, so the row 1, 60, 100, 500, 1
                    // becomes "1,60,100,500,1\r\n".
                    songData += channel[songNo - 1, i] + "," + note[songNo - 1, i] + "," + vel[songNo - 1, i] + "," + duration[songNo - 1, i];
                    songData += "," + auto[songNo - 1, i] + "\r\n";
                }
            }
            return songData;
        }

        public bool getMidiSongDataAutoNext(int songNo, int noteNo)
        {
            // Any nonzero value gives true.
            return Convert.ToBoolean(auto[songNo - 1, noteNo]);
        }

        public int getMidiSongDataChannel(int songNo, int noteNo)
        {
            // Convert.ToInt16 throws OverflowException for values outside -32768 to 32767, and the
            // result widens back to int.
            return Convert.ToInt16(channel[songNo - 1, noteNo]);
        }

        public void resetSongData(object sender, MouseEventArgs e)
        {
            DialogResult result = MessageBox.Show("Are you sure you want to reset the song data?", "Warning", MessageBoxButtons.YesNo);

            if (result == DialogResult.Yes)
            {
                // The song comes from the tab selection rather than from the event arguments.
                int selectedSongNo = MidiSongTabControlManager.GetInstance().getCurrentSelectedSong();

                //update MIDI song data
                MidiSongDataTable.GetInstance().clearAllRows(selectedSongNo);

                for (int j = 0; j < 130; j++)
                {
                    channel[selectedSongNo - 1, j] = 0;
                    note[selectedSongNo - 1, j] = 0;
                    vel[selectedSongNo - 1, j] = 0;
                    duration[selectedSongNo - 1, j] = 0;
                    auto[selectedSongNo - 1, j] = 0;
                }
                //Reset the note index of the current song
                currentNoteIndex[selectedSongNo - 1] = 0;
            }
        }

        public void masterReset(object sender, MouseEventArgs e)
        {
            DialogResult result = MessageBox.Show("Are you sure you want to master reset? This will erase all the current unsaved work!", "Warning", MessageBoxButtons.YesNo);

            if (result == DialogResult.Yes)
            {
                for (int i = 0; i < 4; i++)
                {
                    for (int j = 0; j < 130; j++)
                    {
                        channel[i, j] = 0;
                        note[i, j] = 0;
                        vel[i, j] = 0;
                        duration[i, j] = 0;
                        auto[i, j] = 0;
                    }
                    // The table takes 1-based song numbers, hence i+1.
                    MidiSongDataTable.GetInstance().clearAllRows(i+1);

                    currentNoteIndex[i] = 0;
                }

                MP3SongData.GetInstance().masterReset();
            }
        }
    }
}
