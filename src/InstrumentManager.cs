/*
 * Fills an instrument combo box with the 128 General MIDI program names and turns a chosen
 * instrument into program-change messages. The selected index is used directly as the program
 * number, which works because items are added in order from 0 to 127.
 */
namespace MIDI_Synth_MP3_Piezo_Track_Player_Desktop_Panel {
    using Toub.Sound.Midi;
    using System;
    using System.Windows.Forms;

    class InstrumentManager {

        public void populateInstrumentComboBox(ComboBox _comboBox) {
            _comboBox.DisplayMember = "Text";
            _comboBox.ValueMember = "Value";

            for (var i = 0; i < 128; i++) {
                string instrumentName = Enum.GetName(typeof(GeneralMidiInstruments), i);
                _comboBox.Items.Add(new { Text = instrumentName, Value = i });
            }
        }

        public void handleInstChange(object sender, EventArgs e) {
            int inst = ((ComboBox)sender).SelectedIndex;

            changeMidiSoundInstrument(inst);
        }

        public int getCurrentInstrument(int songNo) {
            return MainScreen.GetInstance().getComboBoxInstrument(songNo);
        }

        public void setCurrentInstrument(int songNo, int inst) {
            MainScreen.GetInstance().setComboBoxInstrument(songNo, inst);

            changeMidiSoundInstrument(inst);
        }

        public void changeMidiSoundInstrument(int inst) {
            // Sends the same program to channels 0 through 3, so notes played on any of those four
            // channels use the chosen instrument.
            MidiPlayer.Play(new ProgramChange(0, 0, (GeneralMidiInstruments)inst));
            MidiPlayer.Play(new ProgramChange(0, 1, (GeneralMidiInstruments)inst));
            MidiPlayer.Play(new ProgramChange(0, 2, (GeneralMidiInstruments)inst));
            MidiPlayer.Play(new ProgramChange(0, 3, (GeneralMidiInstruments)inst));
        }
    }
}
