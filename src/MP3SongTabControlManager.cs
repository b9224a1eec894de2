/*
 * Tracks which MP3 song tab is selected, as updated by the tab control's change event, and reports
 * it as a 1-based song number for the other MP3 classes.
 */
using System;

using System.Windows.Forms;

namespace MIDI_Synth_MP3_Piezo_Track_Player_Desktop_Panel
{
    class MP3SongTabControlManager
    {
        private static MP3SongTabControlManager _instance = null;

        private int currentSelectedSongTab = 0;

        private MP3SongTabControlManager()
        { }

        public static MP3SongTabControlManager GetInstance()
        {
            if (_instance == null)
            {
                _instance = new MP3SongTabControlManager();
            }
            return _instance;
        }

        public void tabChangedEventHandler(Object sender, EventArgs e)
        {
            TabControl senderTabControl = (TabControl)sender;
            this.currentSelectedSongTab = senderTabControl.SelectedIndex;
        }

        public int getCurrentSelectedSong()
        {
            // SelectedIndex is 0-based, so the first tab is song 1; before any tab change this
            // reports song 1.
            return this.currentSelectedSongTab + 1;
        }
    }
}
