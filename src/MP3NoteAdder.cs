/*
 * Lets the user pick an MP3 file and stores it as the next note of the MP3 song on the selected
 * tab. addNote writes the path into MP3SongData, which advances that song's note index. It then
 * asks MP3SongDataTable to add a row, and the table reads the path back at the advanced index
 * minus one, so the two calls must run in this order.
 */
using System.Windows.Forms;

namespace MIDI_Synth_MP3_Piezo_Track_Player_Desktop_Panel
{
    /// <summary>
    /// GetInstance hands out one shared instance, and the class keeps no state of its own.
    /// </summary>
    class MP3NoteAdder
    {
        private static MP3NoteAdder _instance = null;

        private MP3NoteAdder()
        { }

        public static MP3NoteAdder GetInstance()
        {
            if (_instance == null)
            {
                _instance = new MP3NoteAdder();
            }
            return _instance;
        }

        public void addNote(object sender, MouseEventArgs e)
        {
            string selectedFileName = "";

            OpenFileDialog fDialog = new OpenFileDialog
            {
                InitialDirectory = @"C:\",
                Title = "Browse MP3 Note Files",

                CheckFileExists = true,
                CheckPathExists = true,

                DefaultExt = "mp3",
                Filter = "MP3 files (*.mp3)|*.mp3",
                FilterIndex = 2,
                RestoreDirectory = true,

                ReadOnlyChecked = true,
                ShowReadOnly = true
            };

            // Cancelling the dialog leaves both the song data and the table untouched.
            if (fDialog.ShowDialog() == DialogResult.OK)
            {
                selectedFileName = fDialog.FileName;

                MP3SongData msd = MP3SongData.GetInstance();
                MP3SongTabControlManager mstcm = MP3SongTabControlManager.GetInstance();
                MP3SongDataTable msdt = MP3SongDataTable.GetInstance();

                int songNo = mstcm.getCurrentSelectedSong();
                msd.updateSongData(songNo, msd.currentNoteIndex[songNo - 1], selectedFileName, true);
                msdt.addRowToDataTable(mstcm.getCurrentSelectedSong());
            }
        }
        
    }
}
