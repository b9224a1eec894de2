/*
 * Holds the MP3 file path for each of up to 130 note slots in each of four songs, plus the next
 * free slot per song, in one shared instance. The note adder writes paths through updateSongData
 * and MP3SongDataTable reads them back for display. Both reset methods clear the matching display
 * table as well as the arrays.
 */
using System.Windows.Forms;

namespace MIDI_Synth_MP3_Piezo_Track_Player_Desktop_Panel
{
    class MP3SongData
    {
        private static MP3SongData _instance = null;
        /// <summary>
        /// The row is the song number minus one and the column is the note slot; new slots start as
        /// null, while reset slots hold an empty string.
        /// </summary>
        public string[,] paths = new string[4, 130];
        public int[] currentNoteIndex = new int[4];

        private MP3SongData()
        { }

        public static MP3SongData GetInstance()
        {
            if (_instance == null)
            {
                _instance = new MP3SongData();
            }
            return _instance;
        }

        /// <summary>
        /// songNo is 1-based and noteNo is 0-based and below 130; with the flag set, song 2 note 4
        /// writes paths[1,4] and sets that song's index to 5.
        /// </summary>
        public void updateSongData(int songNo, int noteNo, string path, bool updateNoteIndex = true)
        {
            this.paths[songNo - 1, noteNo] = path;
            if (updateNoteIndex)
            {
                this.currentNoteIndex[songNo - 1] = ++noteNo;
            }
        }

        public void resetSongData(object sender, MouseEventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to reset the song data?", "Warning",
                MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                MP3SongTabControlManager mstcm = MP3SongTabControlManager.GetInstance();
                int songNo = mstcm.getCurrentSelectedSong();

                MP3SongDataTable msdt = MP3SongDataTable.GetInstance();
                msdt.clearAllRows(songNo);

                for (int i = 0; i < 130; i++) this.paths[songNo - 1, i] = "";
                currentNoteIndex[songNo - 1] = 0;
            }
        }

        public void masterReset()
        {
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 130; j++)
                {
                    this.paths[i, j] = "";
                }
                MP3SongDataTable msdt = MP3SongDataTable.GetInstance();
                msdt.clearAllRows(i+1);
                this.currentNoteIndex[i] = 0;
            }
        }
    }
}
