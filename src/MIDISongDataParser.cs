using System;

namespace MIDI_Synth_MP3_Piezo_Track_Player_Desktop_Panel
{
    class MidiSongDataParser
    {
        /// <summary>
        /// Fields are assigned in order, so a bad field keeps the parsed earlier ones, leaves
        /// later ones unchanged and makes it return false; fewer than five fields throws
        /// IndexOutOfRangeException, which is not caught.
        /// </summary>
        public bool parseSongData(string _input, ref int _channel, ref int _note, ref int _vel, ref int _duration, ref int _auto)
        {
            try
            {
                string[] songData = _input.Split(',');
                _channel = int.Parse(songData[0]);
                _note = int.Parse(songData[1]);
                _vel = int.Parse(songData[2]);
                _duration = int.Parse(songData[3]);
                _auto = int.Parse(songData[4]);
            }
            catch(FormatException)
            {
                return false;
            }
            return true;
        }
    }
}
