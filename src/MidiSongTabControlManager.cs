/*
 * Tracks which MIDI song tab is selected and reports it as a 1-based song number, which
 * MidiSongDataTable uses to pick the song an edit belongs to.
 */
using System;

using System.Windows.Forms;



namespace MIDI_Synth_MP3_Piezo_Track_Player_Desktop_Panel
{
    class MidiSongTabControlManager
    {
        private static MidiSongTabControlManager _instance = null;

        private int currentSelectedSongTab = 0;

        private MidiSongTabControlManager()
        { }

        public static MidiSongTabControlManager GetInstance()
        {
            if (_instance == null)
            {
                _instance = new MidiSongTabControlManager();
            }
            return _instance;
        }

        public void tabChangedEventHandler(Object sender, EventArgs e)
        {
            TabControl senderTabControl = (TabControl)sender;
            this.currentSelectedSongTab = senderTabControl.SelectedIndex;

            // Change the current instrument when tab is changed.
            InstrumentManager im = new InstrumentManager();
            // On every tab change, the instrument stored for the new song is applied, then the
            // player's playback status is set to false and the recorder's status to 0.
            im.changeMidiSoundInstrument(im.getCurrentInstrument(this.currentSelectedSongTab + 1));
            SongPlayer sp = SongPlayer.GetInstance();
            sp.setPlaybackStatus(false);
            SongRecorder sr = SongRecorder.GetInstance();
            sr.setRecordingStatus(0);
        }

        public int getCurrentSelectedSong()
        {
            return this.currentSelectedSongTab + 1;
        }
    }
}
