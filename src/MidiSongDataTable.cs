/*
 * Builds one display table per MIDI song from the note, velocity, channel, duration and autoplay
 * arrays in MidiSongData, and carries user edits back into those arrays.
 * initiateMidiSongDataTables gives each table its columns and change handler. A table is filled
 * from stored data by populateMidiSongDataTable or one note at a time by addRowToDataTable, and
 * deleteRowFromDataTable removes its last note and moves that note into MidiSongRedoData.
 * rowChanged takes the Sr. No. column as the slot number plus one, and NoteMapper converts between
 * note numbers and names in both directions.
 */
using System;
using System.Linq;

using System.Data;
using System.Windows.Forms;

namespace MIDI_Synth_MP3_Piezo_Track_Player_Desktop_Panel
{
    class MidiSongDataTable
    {
        private static MidiSongDataTable _instance = null;

        /// <summary>
        /// Each method's switch picks one of these tables by song number 1 to 4.
        /// </summary>
        public DataTable tableMidiSongOne = new DataTable();
        public DataTable tableMidiSongTwo = new DataTable();
        public DataTable tableMidiSongThree = new DataTable();
        public DataTable tableMidiSongFour = new DataTable();

        /// <summary>
        /// Holds the Sr. No. of the last row in each table: populate sets it to the highest filled
        /// slot plus one, each addition raises it by one, each deletion lowers it by one and
        /// clearing sets it to 0.
        /// </summary>
        private int lastTableIndexTableOne = 0;
        private int lastTableIndexTableTwo = 0;
        private int lastTableIndexTableThree = 0;
        private int lastTableIndexTableFour = 0;

        private MidiSongDataTable() { }

        public static MidiSongDataTable GetInstance()
        {
            if (_instance == null)
            {
                _instance = new MidiSongDataTable();
            }
            return _instance;
        }

        /// <summary>
        /// Appends a row for every slot of the song that has any nonzero field, so a slot that is
        /// all zeros counts as empty and gets no row; rows already in the table are kept.
        /// </summary>
        public void populateMidiSongDataTable(int songNo)
        {
            MidiSongData msd = MidiSongData.GetInstance();
            NoteMapper nm = new NoteMapper();
            switch (songNo)
            {
                case 1:
                    for (int i = 0; i < 130; i++)
                    {
                        if (msd.note[0, i] != 0 || msd.vel[0, i] != 0 || msd.channel[0, i] != 0 || msd.duration[0, i] != 0 || msd.auto[0, i] != 0)
                        {
                            // Sr. No. is the slot plus one and the note appears by name, so slot 0
                            // holding note 60 becomes row 1 with note C4; the autoplay int becomes
                            // a bool, where any nonzero value gives true.
                            tableMidiSongOne.Rows.Add(i + 1, nm.noteNoToNote(msd.note[0, i]),
                                msd.vel[0, i], msd.channel[0, i], msd.duration[0, i], Convert.ToBoolean(msd.auto[0, i]));
                            // Because slots are scanned in order, this ends as the number of the
                            // last filled slot, so gaps leave it higher than the row count.
                            lastTableIndexTableOne = i + 1;
                        }
                    }
                    break;
                case 2:
                    for (int i = 0; i < 130; i++)
                    {
                        if (msd.note[1, i] != 0 || msd.vel[1, i] != 0 || msd.channel[1, i] != 0 || msd.duration[1, i] != 0 || msd.auto[1, i] != 0)
                        {
                            tableMidiSongTwo.Rows.Add(i + 1, nm.noteNoToNote(msd.note[1, i]),
                                msd.vel[1, i], msd.channel[1, i], msd.duration[1, i], Convert.ToBoolean(msd.auto[1, i]));
                            lastTableIndexTableTwo = i + 1;
                        }
                    }
                    break;
                case 3:
                    for (int i = 0; i < 130; i++)
                    {
                        if (msd.note[2, i] != 0 || msd.vel[2, i] != 0 || msd.channel[2, i] != 0 || msd.duration[2, i] != 0 || msd.auto[2, i] != 0)
                        {
                            tableMidiSongThree.Rows.Add(i + 1, nm.noteNoToNote(msd.note[2, i]),
                                msd.vel[2, i], msd.channel[2, i], msd.duration[2, i], Convert.ToBoolean(msd.auto[2, i]));
                            lastTableIndexTableThree = i + 1;
                        }
                    }
                    break;
                case 4:
                    for (int i = 0; i < 130; i++)
                    {
                        if (msd.note[3, i] != 0 || msd.vel[3, i] != 0 || msd.channel[3, i] != 0 || msd.duration[3, i] != 0 || msd.auto[3, i] != 0)
                        {
                            tableMidiSongFour.Rows.Add(i + 1, nm.noteNoToNote(msd.note[3, i]),
                                msd.vel[3, i], msd.channel[3, i], msd.duration[3, i], Convert.ToBoolean(msd.auto[3, i]));
                            lastTableIndexTableFour = i + 1;
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Adds a row for the note just stored in MidiSongData, which must already have moved its
        /// current note index past that note.
        /// </summary>
        public void addRowToDataTable(int songNo)
        {
            MidiSongData msd = MidiSongData.GetInstance();
            NoteMapper nm = new NoteMapper();
            // With currentNoteIndex 4, the new note is read from slot 3.
            int noteIndex = msd.currentNoteIndex[songNo - 1] - 1;

            switch (songNo)
            {
                case 1:
                    // The new row's Sr. No. continues from the table's counter rather than from
                    // the slot index.
                    tableMidiSongOne.Rows.Add(lastTableIndexTableOne + 1, nm.noteNoToNote(msd.note[songNo - 1, noteIndex]),
                        msd.vel[songNo - 1, noteIndex], msd.channel[songNo - 1, noteIndex], msd.duration[songNo - 1, noteIndex], Convert.ToBoolean(msd.auto[songNo - 1, noteIndex]));
                    lastTableIndexTableOne++;
                    break;
                case 2:
                    tableMidiSongTwo.Rows.Add(lastTableIndexTableTwo + 1, nm.noteNoToNote(msd.note[songNo - 1, noteIndex]),
                        msd.vel[songNo - 1, noteIndex], msd.channel[songNo - 1, noteIndex], msd.duration[songNo - 1, noteIndex], Convert.ToBoolean(msd.auto[songNo - 1, noteIndex]));
                    lastTableIndexTableTwo++;
                    break;
                case 3:
                    tableMidiSongThree.Rows.Add(lastTableIndexTableThree + 1, nm.noteNoToNote(msd.note[songNo - 1, noteIndex]),
                        msd.vel[songNo - 1, noteIndex], msd.channel[songNo - 1, noteIndex], msd.duration[songNo - 1, noteIndex], Convert.ToBoolean(msd.auto[songNo - 1, noteIndex]));
                    lastTableIndexTableThree++;
                    break;
                case 4:
                    tableMidiSongFour.Rows.Add(lastTableIndexTableFour + 1, nm.noteNoToNote(msd.note[songNo - 1, noteIndex]),
                        msd.vel[songNo - 1, noteIndex], msd.channel[songNo - 1, noteIndex], msd.duration[songNo - 1, noteIndex], Convert.ToBoolean(msd.auto[songNo - 1, noteIndex]));
                    lastTableIndexTableFour++;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Removes the song's last note in three steps: it deletes the note's row from the table,
        /// copies the note's values into the next free slot of MidiSongRedoData, and zeroes the
        /// slot the note came from.
        /// </summary>
        public void deleteRowFromDataTable(int songNo)
        {
            // Data in DataTable
            switch (songNo)
            {
                case 1:
                    // If no row is left, the user is told there is nothing to undo and neither
                    // data store is touched.
                    if (lastTableIndexTableOne == 0)
                    {
                        MessageBox.Show("Nothing to undo", "Error");
                        return;
                    }
                    // The row is found by its "Sr. No.", which is its slot number and not its
                    // position when a loaded song had empty slots; an empty slot has no row.
                    Array.ForEach(tableMidiSongOne.Select("[Sr. No.] = " + lastTableIndexTableOne), row => row.Delete());
                    lastTableIndexTableOne--;
                    break;
                case 2:
                    if (lastTableIndexTableTwo == 0)
                    {
                        MessageBox.Show("Nothing to undo", "Error");
                        return;
                    }
                    Array.ForEach(tableMidiSongTwo.Select("[Sr. No.] = " + lastTableIndexTableTwo), row => row.Delete());
                    lastTableIndexTableTwo--;
                    break;
                case 3:
                    if (lastTableIndexTableThree == 0)
                    {
                        MessageBox.Show("Nothing to undo", "Error");
                        return;
                    }
                    Array.ForEach(tableMidiSongThree.Select("[Sr. No.] = " + lastTableIndexTableThree), row => row.Delete());
                    lastTableIndexTableThree--;
                    break;
                case 4:
                    if (lastTableIndexTableFour == 0)
                    {
                        MessageBox.Show("Nothing to undo", "Error");
                        return;
                    }
                    Array.ForEach(tableMidiSongFour.Select("[Sr. No.] = " + lastTableIndexTableFour), row => row.Delete());
                    lastTableIndexTableFour--;
                    break;
                default:
                    break;
            }

            // Data in MidiSongData
            MidiSongRedoData rd = MidiSongRedoData.GetInstance();
            // This is the next free slot in the redo store for this song, and it advances by one
            // after the copy.
            int redoCount = rd.currentNoteIndex[songNo - 1];

            MidiSongData msd = MidiSongData.GetInstance();
            // The last stored note sits one below the current index: with index 3 it is slot 2,
            // and afterwards the index becomes 2.
            int msdCount = msd.currentNoteIndex[songNo - 1] - 1;

            rd.note[songNo - 1, redoCount] = msd.note[songNo - 1, msdCount];
            rd.auto[songNo - 1, redoCount] = msd.auto[songNo - 1, msdCount];
            rd.duration[songNo - 1, redoCount] = msd.duration[songNo - 1, msdCount];
            rd.vel[songNo - 1, redoCount] = msd.vel[songNo - 1, msdCount];
            rd.channel[songNo - 1, redoCount] = msd.channel[songNo - 1, msdCount];
            rd.currentNoteIndex[songNo - 1] = redoCount + 1;

            msd.note[songNo - 1, msdCount] = 0;
            msd.auto[songNo - 1, msdCount] = 0;
            msd.duration[songNo - 1, msdCount] = 0;
            msd.vel[songNo - 1, msdCount] = 0;
            msd.channel[songNo - 1, msdCount] = 0;
            msd.currentNoteIndex[songNo - 1] = msdCount;

            // If the note now at the end has autoplay set, a recursive call removes it too, and so
            // on back through a run of autoplay notes; the run stops at slot 0 or at the first
            // note without autoplay.
            if (msdCount > 0 && msd.auto[songNo - 1, msdCount - 1] == 1)
            {
                deleteRowFromDataTable(songNo);
            }
        }

        /// <summary>
        /// Adds the six columns in the order the handlers read them by position: 0 Sr. No., 1 note
        /// name, 2 velocity, 3 channel, 4 duration, 5 autoplay. A second call for one song fails on
        /// the repeated column names.
        /// </summary>
        public void initiateMidiSongDataTables(int songNo)
        {
            switch (songNo)
            {
                case 1:
                    tableMidiSongOne.Columns.Add("Sr. No.", typeof(int));
                    tableMidiSongOne.Columns.Add("Note", typeof(string));
                    tableMidiSongOne.Columns.Add("Velocity", typeof(int));
                    tableMidiSongOne.Columns.Add("Channel #", typeof(int));
                    tableMidiSongOne.Columns.Add("Note Duration (ms)", typeof(int));
                    tableMidiSongOne.Columns.Add("Autoplay Next Note", typeof(bool));
                    // Edits to existing rows reach rowChanged, which writes them back to
                    // MidiSongData.
                    tableMidiSongOne.RowChanged += new DataRowChangeEventHandler(rowChanged);
                    break;
                case 2:
                    tableMidiSongTwo.Columns.Add("Sr. No.", typeof(int));
                    tableMidiSongTwo.Columns.Add("Note", typeof(string));
                    tableMidiSongTwo.Columns.Add("Velocity", typeof(int));
                    tableMidiSongTwo.Columns.Add("Channel #", typeof(int));
                    tableMidiSongTwo.Columns.Add("Note Duration (ms)", typeof(int));
                    tableMidiSongTwo.Columns.Add("Autoplay Next Note", typeof(bool));
                    tableMidiSongTwo.RowChanged += new DataRowChangeEventHandler(rowChanged);
                    break;
                case 3:
                    tableMidiSongThree.Columns.Add("Sr. No.", typeof(int));
                    tableMidiSongThree.Columns.Add("Note", typeof(string));
                    tableMidiSongThree.Columns.Add("Velocity", typeof(int));
                    tableMidiSongThree.Columns.Add("Channel #", typeof(int));
                    tableMidiSongThree.Columns.Add("Note Duration (ms)", typeof(int));
                    tableMidiSongThree.Columns.Add("Autoplay Next Note", typeof(bool));
                    tableMidiSongThree.RowChanged += new DataRowChangeEventHandler(rowChanged);
                    break;
                case 4:
                    tableMidiSongFour.Columns.Add("Sr. No.", typeof(int));
                    tableMidiSongFour.Columns.Add("Note", typeof(string));
                    tableMidiSongFour.Columns.Add("Velocity", typeof(int));
                    tableMidiSongFour.Columns.Add("Channel #", typeof(int));
                    tableMidiSongFour.Columns.Add("Note Duration (ms)", typeof(int));
                    tableMidiSongFour.Columns.Add("Autoplay Next Note", typeof(bool));
                    tableMidiSongFour.RowChanged += new DataRowChangeEventHandler(rowChanged);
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
                    // Deleting from the end keeps the indexes still to be visited valid when
                    // Delete removes a newly added row at once; only the table is cleared here,
                    // and MidiSongData keeps its notes.
                    for (int i = tableMidiSongOne.Rows.Count - 1; i >= 0; i--)
                    {
                        tableMidiSongOne.Rows[i].Delete();
                    }
                    // AcceptChanges removes the rows that Delete only marked as deleted.
                    tableMidiSongOne.AcceptChanges();
                    lastTableIndexTableOne = 0;
                    break;
                case 2:
                    for (int i = tableMidiSongTwo.Rows.Count - 1; i >= 0; i--)
                    {
                        tableMidiSongTwo.Rows[i].Delete();
                    }
                    tableMidiSongTwo.AcceptChanges();
                    lastTableIndexTableTwo = 0;
                    break;
                case 3:
                    for (int i = tableMidiSongThree.Rows.Count - 1; i >= 0; i--)
                    {
                        tableMidiSongThree.Rows[i].Delete();
                    }
                    tableMidiSongThree.AcceptChanges();
                    lastTableIndexTableThree = 0;
                    break;
                case 4:
                    for (int i = tableMidiSongFour.Rows.Count - 1; i >= 0; i--)
                    {
                        tableMidiSongFour.Rows[i].Delete();
                    }
                    tableMidiSongFour.AcceptChanges();
                    lastTableIndexTableFour = 0;
                    break;
                default:
                    break;
            }
        }

        private void rowChanged(Object sender, DataRowChangeEventArgs e)
        {
            // Only edits to existing rows are handled here: Rows.Add raises Add and Delete raises
            // Delete, so filling, appending and undo never write back through this method.
            if (e.Action == DataRowAction.Change)
            {
                NoteMapper nm = new NoteMapper();
                MidiSongTabControlManager mstcm = MidiSongTabControlManager.GetInstance();
                int songNo = mstcm.getCurrentSelectedSong();
                MidiSongData msd = MidiSongData.GetInstance();

                // check for autoplay cell click
                bool newAutoValue = Convert.ToBoolean(e.Row.ItemArray[5]);
                // The slot is taken as the row's Sr. No. minus one, so row 5 maps to slot 4.
                int rowIndex = Convert.ToInt16(e.Row.ItemArray[0]) - 1;
                bool oldAutoValue = msd.getMidiSongDataAutoNext(songNo, rowIndex);
                // If the row's autoplay checkbox differs from the stored value, the change is
                // treated as an autoplay toggle, which autoNextCellClick handles, so nothing is
                // written here.
                if (newAutoValue != oldAutoValue)
                {
                    // it means that this is an autoplay cell click
                    // so don't call the updateSongData
                    return;
                }

                // Writes every field of the row back into its slot, with NoteMapper turning the
                // note name back into its number; an unrecognised name becomes 0, and the autoplay
                // bool converts to 1 or 0.
                msd.updateSongData(songNo, Convert.ToInt16(e.Row.ItemArray[0]) - 1, Convert.ToInt16(e.Row.ItemArray[3]), nm.noteToNoteNo(e.Row.ItemArray[1].ToString()),
                    Convert.ToInt16(e.Row.ItemArray[2]), Convert.ToInt16(e.Row.ItemArray[4]), Convert.ToInt16(e.Row.ItemArray[5]), false);
            }
        }

        /// <summary>
        /// When the click is in column 5, toggles the stored autoplay flag of the clicked row;
        /// e.RowIndex is the grid row position and is used directly as the slot number.
        /// </summary>
        public void autoNextCellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 5)
            {
                MidiSongTabControlManager mstcm = MidiSongTabControlManager.GetInstance();
                int songNo = mstcm.getCurrentSelectedSong();
                MidiSongData msd = MidiSongData.GetInstance();

                // A set flag is cleared to 0, and a clear flag is set to 1.
                if (msd.getMidiSongDataAutoNext(songNo, e.RowIndex))
                {
                    msd.updateAutoNext(songNo, e.RowIndex, 0);
                }
                else
                {
                    msd.updateAutoNext(songNo, e.RowIndex, 1);
                }
            }
        }
    }
}
