/*
 * Keeps one display table per MP3 song, each with its own running row number.
 * initiateMP3SongDataTables must create a song's columns before addRowToDataTable is used on it,
 * since rows are added by position as a note number and a path. Rows are built from MP3SongData,
 * which must already hold the new path at its current note index minus one. clearAllRows empties
 * one table and restarts its numbering, and song numbers outside 1 to 4 fall to the default case
 * and change nothing.
 */
using System.Linq;

using System.Data;
using System.Windows.Forms;

namespace MIDI_Synth_MP3_Piezo_Track_Player_Desktop_Panel
{
    class MP3SongDataTable
    {
        private static MP3SongDataTable _instance = null;

        public DataTable tableMP3SongOne = new DataTable();
        public DataTable tableMP3SongTwo = new DataTable();
        public DataTable tableMP3SongThree = new DataTable();
        public DataTable tableMP3SongFour = new DataTable();

        /// <summary>
        /// Counts the rows added to each table since it was last cleared; the next row's Note value
        /// is this count plus one.
        /// </summary>
        private int lastTableIndexMP3TableOne = 0;
        private int lastTableIndexMP3TableTwo = 0;
        private int lastTableIndexMP3TableThree = 0;
        private int lastTableIndexMP3TableFour = 0;

        private MP3SongDataTable() { }

        public static MP3SongDataTable GetInstance()
        {
            if (_instance == null)
            {
                _instance = new MP3SongDataTable();
            }
            return _instance;
        }

        /// <summary>
        /// Adds the two columns to one song's table; a second call for the same song would add
        /// column names that already exist, which DataTable rejects.
        /// </summary>
        public void initiateMP3SongDataTables(int songNo)
        {
            switch (songNo)
            {
                case 1:
                    tableMP3SongOne.Columns.Add("Note", typeof(int));
                    tableMP3SongOne.Columns.Add("File Path", typeof(string));
                    break;
                case 2:
                    tableMP3SongTwo.Columns.Add("Note", typeof(int));
                    tableMP3SongTwo.Columns.Add("File Path", typeof(string));
                    break;
                case 3:
                    tableMP3SongThree.Columns.Add("Note", typeof(int));
                    tableMP3SongThree.Columns.Add("File Path", typeof(string));
                    break;
                case 4:
                    tableMP3SongFour.Columns.Add("Note", typeof(int));
                    tableMP3SongFour.Columns.Add("File Path", typeof(string));
                    break;
                default:
                    break;
            }
        }

        public void addRowToDataTable(int songNo)
        {
            MP3SongData msd = MP3SongData.GetInstance();

            // The path was stored in the slot just before the advanced index, so with
            // currentNoteIndex 3 the row takes paths[songNo - 1, 2].
            int noteIndex = msd.currentNoteIndex[songNo - 1] - 1;

            switch (songNo)
            {
                case 1:
                    // The Note column is the table's own counter plus one, not the slot number, so
                    // after three adds the next row shows 4.
                    tableMP3SongOne.Rows.Add(lastTableIndexMP3TableOne + 1, msd.paths[songNo - 1, noteIndex]);
                    lastTableIndexMP3TableOne++;
                    break;
                case 2:
                    tableMP3SongTwo.Rows.Add(lastTableIndexMP3TableTwo + 1, msd.paths[songNo - 1, noteIndex]);
                    lastTableIndexMP3TableTwo++;
                    break;
                case 3:
                    tableMP3SongThree.Rows.Add(lastTableIndexMP3TableThree + 1, msd.paths[songNo - 1, noteIndex]);
                    lastTableIndexMP3TableThree++;
                    break;
                case 4:
                    tableMP3SongFour.Rows.Add(lastTableIndexMP3TableFour + 1, msd.paths[songNo - 1, noteIndex]);
                    lastTableIndexMP3TableFour++;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// for the given song of the player, all the data will be cleared/refreshed from DataTable
        /// </summary>
        /// <param name="_songNo">send the song number from which you want the rows of the datatable to be cleared</param>
        public void clearAllRows(int _songNo)
        {
            switch (_songNo)
            {
                case 1:
                    // Deleting from the last row backwards keeps the remaining indexes valid,
                    // because Delete removes a row that was added and never accepted from the
                    // collection at once.
                    for (int i = tableMP3SongOne.Rows.Count - 1; i >= 0; i--)
                    {
                        tableMP3SongOne.Rows[i].Delete();
                    }
                    // AcceptChanges drops any rows that Delete only marked as deleted, which
                    // leaves the table empty before the counter goes back to 0.
                    tableMP3SongOne.AcceptChanges();
                    lastTableIndexMP3TableOne = 0;
                    break;
                case 2:
                    for (int i = tableMP3SongTwo.Rows.Count - 1; i >= 0; i--)
                    {
                        tableMP3SongTwo.Rows[i].Delete();
                    }
                    tableMP3SongTwo.AcceptChanges();
                    lastTableIndexMP3TableTwo = 0;
                    break;
                case 3:
                    for (int i = tableMP3SongThree.Rows.Count - 1; i >= 0; i--)
                    {
                        tableMP3SongThree.Rows[i].Delete();
                    }
                    tableMP3SongThree.AcceptChanges();
                    lastTableIndexMP3TableThree = 0;
                    break;
                case 4:
                    for (int i = tableMP3SongFour.Rows.Count - 1; i >= 0; i--)
                    {
                        tableMP3SongFour.Rows[i].Delete();
                    }
                    tableMP3SongFour.AcceptChanges();
                    lastTableIndexMP3TableFour = 0;
                    break;
                default:
                    break;
            }
        }
    }
}
