/*
 * Holds the notes removed by MidiSongDataTable.deleteRowFromDataTable, as four songs of 130 slots
 * each, in one shared instance. currentNoteIndex counts the notes stored per song and is also the
 * slot the next removed note goes into.
 */
namespace MIDI_Synth_MP3_Piezo_Track_Player_Desktop_Panel
{
    class MidiSongRedoData
    {
        private static MidiSongRedoData _instance = null;
        public int[,] note = new int[4, 130];
        public int[,] vel = new int[4, 130];
        public int[,] channel = new int[4, 130];
        public int[,] duration = new int[4, 130];
        public int[,] auto = new int[4, 130];
        public int[] currentNoteIndex = new int[4];

        private MidiSongRedoData()
        { }

        public static MidiSongRedoData GetInstance()
        {
            if (_instance == null)
            {
                _instance = new MidiSongRedoData();
            }
            return _instance;
        }
    }
}
