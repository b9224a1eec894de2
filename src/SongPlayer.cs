/*
 * Plays the song on the current MIDI tab on a background thread that starts when the singleton is
 * first created and loops for the life of the process. The mouse handlers only set playbackStatus;
 * the thread polls it and, while it is false, keeps re-reading the current tab and resetting to
 * the first note, so each play starts at note 0 of the tab selected at that moment. Notes are read
 * from the shared MidiSongData arrays and sounded through PianoEventHandler.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using MIDI_Synth_MP3_Piezo_Track_Player_Desktop_Panel.Properties;

namespace MIDI_Synth_MP3_Piezo_Track_Player_Desktop_Panel
{
    class SongPlayer
    {
        private static SongPlayer _instance;
        /// <summary>
        /// Written by the UI handlers and read by the playback thread.
        /// </summary>
        private bool playbackStatus;

        PianoEventHandler _piano = PianoEventHandler.GetInstance();

        Thread threadSongPlayback;

        private SongPlayer()
        {
            threadSongPlayback = new System.Threading.Thread(songPlayback);
            // As a background thread it does not keep the process running after the main window
            // closes.
            threadSongPlayback.IsBackground = true; 
            threadSongPlayback.Start();
        }

        public static SongPlayer GetInstance()
        {
            if (_instance == null)
            {
                _instance = new SongPlayer();
            }


            return _instance;
        }

        public void playSong(object sender, MouseEventArgs e)
        {
            // A nonzero recording status means a song is being recorded, and playback is refused
            // until it stops.
            if(SongRecorder.GetInstance().getRecordingStatus() != 0)
            {
                MessageBox.Show("Stop Recording to Play Song!", "Error");
                return;
            }
            playbackStatus = true;
        }

        public void stopSong(object sender, MouseEventArgs e)
        {
            playbackStatus = false;
        }

        public bool getPlaybackStatus()
        {
            return playbackStatus;
        }

        public void setPlaybackStatus(bool status)
        {
            playbackStatus = status;
        }

        public void songPlayback()
        {
            MidiSongTabControlManager midiSongTabControlManager = MidiSongTabControlManager.GetInstance();
            MidiSongData midiSongData = MidiSongData.GetInstance();

            int noteIndex = 0;

            int songIndex = 0;

            while (true)
            {
                if(getPlaybackStatus())
                {
                    // A slot whose five fields are all zero counts as empty and is passed over
                    // with no sound and no delay.
                    if (midiSongData.channel[songIndex, noteIndex] !=0 || midiSongData.note[songIndex, noteIndex] != 0 ||
                        midiSongData.vel[songIndex, noteIndex] != 0 || midiSongData.duration[songIndex, noteIndex] != 0 || midiSongData.auto[songIndex, noteIndex] != 0)
                    {
                        int skippedIndex = playNote(songIndex, noteIndex);
                        // For example, if notes 4 and 5 have auto set and note 6 does not,
                        // playNote(song, 4) returns 2, noteIndex becomes 6, and the increment
                        // below moves on to 7.
                        noteIndex += skippedIndex; //playNote returns the number of note skipped due to Auto play
                    }
                    noteIndex++;
                    // Each song has 130 slots; passing the last one stops playback, and the next
                    // idle pass resets the position.
                    if (noteIndex >= 130)
                    {
                        playbackStatus = false;
                    }
                }
                else
                {
                    // Tab numbers are 1-based while the arrays are 0-based.
                    songIndex = midiSongTabControlManager.getCurrentSelectedSong() - 1 ;
                    noteIndex = 0;
                }
            }
        }

        /// <summary>
        /// While a note has auto set and the next slot holds a nonzero note, it starts that note
        /// before waiting, so the chain sounds together; only the last note sleeps, and the noteOff
        /// calls then run from the last note back to the first as the recursion unwinds. _count
        /// carries back how many extra notes were played.
        /// </summary>
        private int playNote(int _currentSong, int _noteIndex, int _count = 0)
        {
            MidiSongData midiSongData = MidiSongData.GetInstance();
            NoteMapper noteMapper = new NoteMapper();

            _piano.noteOn(noteMapper.noteNoToNote(midiSongData.note[_currentSong, _noteIndex]),
                Convert.ToByte(midiSongData.channel[_currentSong, _noteIndex]), Convert.ToByte(midiSongData.vel[_currentSong, _noteIndex]), false);

            if (Convert.ToBoolean(midiSongData.auto[_currentSong, _noteIndex]) && _noteIndex + 1 < 130 && midiSongData.note[_currentSong, _noteIndex + 1] != 0)
            {
                _count = playNote(_currentSong, _noteIndex + 1, _count + 1);
            }
            else
            {
                // With this setting on, one fixed duration from settings replaces every per-note
                // duration.
                if (Settings.Default.differentPlaybackDuration)
                {
                    Thread.Sleep(Settings.Default.defaultNotePlaybackDuration);
                }
                else
                {
                    Thread.Sleep(midiSongData.duration[_currentSong, _noteIndex]);
                }

            }

            _piano.noteOff(noteMapper.noteNoToNote(midiSongData.note[_currentSong, _noteIndex]),
                Convert.ToByte(midiSongData.channel[_currentSong, _noteIndex]), Convert.ToByte(midiSongData.vel[_currentSong, _noteIndex]));

            return _count;
        }
    }
}
