/*
 * Turns mouse events on an on-screen piano and on a row of chord buttons into MIDI note-on and
 * note-off messages, and passes note presses on to a song recorder. Every key and chord handler
 * does nothing but call noteOn on press and noteOff on release or leave, with fixed note names,
 * channels and velocity. Chord handlers set shared flags before their noteOn calls and clear them
 * after, and noteOn reads those flags to choose what it hands the recorder. Custom chords take
 * their note names from application settings at the moment of the click. The handlers keep no
 * record of which notes are held.
 */
using System;
using System.Windows.Forms;
using Toub.Sound.Midi;
namespace MIDI_Synth_MP3_Piezo_Track_Player_Desktop_Panel
{
	/// <summary>
	/// Holds one handler method per key and chord button, each with a signature that fits the
	/// WinForms MouseDown, MouseUp and MouseLeave delegates, so the form can wire them directly.
	/// The three bool fields are its only state. They are true only inside a chord mouse-down
	/// handler, and are read by noteOn during that handler's calls. Outside those handlers they are
	/// false.
	/// </summary>
	internal class PianoEventHandler
	{
		/// <summary>
		/// Set on the first GetInstance call and kept from then on. Nothing in this class ever sets
		/// it back to null.
		/// </summary>
		private static PianoEventHandler _instance;
		/// <summary>
		/// True only while a chord mouse-down handler is issuing its noteOn calls. It makes noteOn
		/// record each note with its channel plus one and the two custom flags, instead of channel
		/// 0 and false, false. It must be cleared when the chord is done, or later single key
		/// presses would be recorded as chord notes.
		/// </summary>
		private bool isChord;
		/// <summary>
		/// Stays true for a custom chord only when its fourth note setting is not empty. It is
		/// handed to the recorder as the third argument of recordNote. It is false for the twelve
		/// fixed three-note chords and for custom chords whose fourth note is empty.
		/// </summary>
		private bool isCustomChord;
		/// <summary>
		/// Set only by custom chords whose third and fourth note settings are both empty, which
		/// means a chord of two notes. It is passed to recordNote as the fourth argument and is
		/// cleared at the end of the same handler.
		/// </summary>
		private bool isTwoNotesChord;
		/// <summary>
		/// Private, so GetInstance is the only way to reach an instance and all forms share the
		/// same three flags.
		/// </summary>
		private PianoEventHandler()
		{
		}
		/// <summary>
		/// Builds the instance on the first call and returns that same object on every later call.
		/// This keeps the chord flags in one place no matter which form's controls raised the
		/// event.
		/// </summary>
		public static PianoEventHandler GetInstance()
		{
			if (_instance == null)
			{
				_instance = new PianoEventHandler();
			}
			return _instance;
		}
		/// <summary>
		/// The first of the piano key handler triples. Mouse-down plays the key's note on channel 0
		/// at velocity 100, and because recording is passed as true, it is also sent to the
		/// recorder as a single note, since isChord is false outside chord handlers.
		/// </summary>
		public void pkeyA0_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("A0", 0, 100, true);
		}
		/// <summary>
		/// Releases the note pressed in the matching mouse-down. It must use the same note name and
		/// channel, because a MIDI note-off silences only a note that matches both. Nothing is
		/// recorded on release: noteOff never calls the recorder.
		/// </summary>
		public void pkeyA0_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("A0", 0, 100);
		}
		/// <summary>
		/// Takes EventArgs rather than MouseEventArgs, as MouseLeave requires. It sends the same
		/// note-off as mouse-up, so moving the pointer off a key also ends the sound. No held state
		/// is checked, so a note-off can go out for a key that was never pressed or was already
		/// released.
		/// </summary>
		public void pkeyA0_mouseLeave(object sender, EventArgs e)
		{
			noteOff("A0", 0, 100);
		}
		/// <summary>
		/// The white-key handlers run from A0 and B0, then C through B for octaves 1 to 7, and end
		/// with C8: fifty-two white keys. Each key has the same three handlers, and only the note
		/// string differs.
		/// </summary>
		public void pkeyB0_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("B0", 0, 100, true);
		}
		public void pkeyB0_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("B0", 0, 100);
		}
		public void pkeyB0_mouseLeave(object sender, EventArgs e)
		{
			noteOff("B0", 0, 100);
		}
		/// <summary>
		/// From here each octave starts at C. The octave number in the string changes at C, not at
		/// A, so C1 follows B0 directly.
		/// </summary>
		public void pkeyC1_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("C1", 0, 100, true);
		}
		public void pkeyC1_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("C1", 0, 100);
		}
		public void pkeyC1_mouseLeave(object sender, EventArgs e)
		{
			noteOff("C1", 0, 100);
		}
		public void pkeyD1_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("D1", 0, 100, true);
		}
		public void pkeyD1_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("D1", 0, 100);
		}
		public void pkeyD1_mouseLeave(object sender, EventArgs e)
		{
			noteOff("D1", 0, 100);
		}
		public void pkeyE1_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("E1", 0, 100, true);
		}
		public void pkeyE1_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("E1", 0, 100);
		}
		public void pkeyE1_mouseLeave(object sender, EventArgs e)
		{
			noteOff("E1", 0, 100);
		}
		public void pkeyF1_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("F1", 0, 100, true);
		}
		public void pkeyF1_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("F1", 0, 100);
		}
		public void pkeyF1_mouseLeave(object sender, EventArgs e)
		{
			noteOff("F1", 0, 100);
		}
		public void pkeyG1_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("G1", 0, 100, true);
		}
		public void pkeyG1_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("G1", 0, 100);
		}
		public void pkeyG1_mouseLeave(object sender, EventArgs e)
		{
			noteOff("G1", 0, 100);
		}
		public void pkeyA1_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("A1", 0, 100, true);
		}
		public void pkeyA1_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("A1", 0, 100);
		}
		public void pkeyA1_mouseLeave(object sender, EventArgs e)
		{
			noteOff("A1", 0, 100);
		}
		public void pkeyB1_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("B1", 0, 100, true);
		}
		public void pkeyB1_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("B1", 0, 100);
		}
		public void pkeyB1_mouseLeave(object sender, EventArgs e)
		{
			noteOff("B1", 0, 100);
		}
		public void pkeyC2_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("C2", 0, 100, true);
		}
		public void pkeyC2_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("C2", 0, 100);
		}
		public void pkeyC2_mouseLeave(object sender, EventArgs e)
		{
			noteOff("C2", 0, 100);
		}
		public void pkeyD2_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("D2", 0, 100, true);
		}
		public void pkeyD2_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("D2", 0, 100);
		}
		public void pkeyD2_mouseLeave(object sender, EventArgs e)
		{
			noteOff("D2", 0, 100);
		}
		public void pkeyE2_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("E2", 0, 100, true);
		}
		public void pkeyE2_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("E2", 0, 100);
		}
		public void pkeyE2_mouseLeave(object sender, EventArgs e)
		{
			noteOff("E2", 0, 100);
		}
		public void pkeyF2_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("F2", 0, 100, true);
		}
		public void pkeyF2_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("F2", 0, 100);
		}
		public void pkeyF2_mouseLeave(object sender, EventArgs e)
		{
			noteOff("F2", 0, 100);
		}
		public void pkeyG2_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("G2", 0, 100, true);
		}
		public void pkeyG2_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("G2", 0, 100);
		}
		public void pkeyG2_mouseLeave(object sender, EventArgs e)
		{
			noteOff("G2", 0, 100);
		}
		public void pkeyA2_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("A2", 0, 100, true);
		}
		public void pkeyA2_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("A2", 0, 100);
		}
		public void pkeyA2_mouseLeave(object sender, EventArgs e)
		{
			noteOff("A2", 0, 100);
		}
		public void pkeyB2_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("B2", 0, 100, true);
		}
		public void pkeyB2_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("B2", 0, 100);
		}
		public void pkeyB2_mouseLeave(object sender, EventArgs e)
		{
			noteOff("B2", 0, 100);
		}
		public void pkeyC3_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("C3", 0, 100, true);
		}
		public void pkeyC3_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("C3", 0, 100);
		}
		public void pkeyC3_mouseLeave(object sender, EventArgs e)
		{
			noteOff("C3", 0, 100);
		}
		public void pkeyD3_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("D3", 0, 100, true);
		}
		public void pkeyD3_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("D3", 0, 100);
		}
		public void pkeyD3_mouseLeave(object sender, EventArgs e)
		{
			noteOff("D3", 0, 100);
		}
		public void pkeyE3_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("E3", 0, 100, true);
		}
		public void pkeyE3_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("E3", 0, 100);
		}
		public void pkeyE3_mouseLeave(object sender, EventArgs e)
		{
			noteOff("E3", 0, 100);
		}
		public void pkeyF3_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("F3", 0, 100, true);
		}
		public void pkeyF3_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("F3", 0, 100);
		}
		public void pkeyF3_mouseLeave(object sender, EventArgs e)
		{
			noteOff("F3", 0, 100);
		}
		public void pkeyG3_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("G3", 0, 100, true);
		}
		public void pkeyG3_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("G3", 0, 100);
		}
		public void pkeyG3_mouseLeave(object sender, EventArgs e)
		{
			noteOff("G3", 0, 100);
		}
		public void pkeyA3_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("A3", 0, 100, true);
		}
		public void pkeyA3_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("A3", 0, 100);
		}
		public void pkeyA3_mouseLeave(object sender, EventArgs e)
		{
			noteOff("A3", 0, 100);
		}
		public void pkeyB3_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("B3", 0, 100, true);
		}
		public void pkeyB3_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("B3", 0, 100);
		}
		public void pkeyB3_mouseLeave(object sender, EventArgs e)
		{
			noteOff("B3", 0, 100);
		}
		/// <summary>
		/// C4 is also the root of the first fixed chord further down, so a chord C button and this
		/// key play the same lowest note. The chord plays it on channel 0 as well, so releasing
		/// either one sends the same note-off message.
		/// </summary>
		public void pkeyC4_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("C4", 0, 100, true);
		}
		public void pkeyC4_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("C4", 0, 100);
		}
		public void pkeyC4_mouseLeave(object sender, EventArgs e)
		{
			noteOff("C4", 0, 100);
		}
		public void pkeyD4_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("D4", 0, 100, true);
		}
		public void pkeyD4_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("D4", 0, 100);
		}
		public void pkeyD4_mouseLeave(object sender, EventArgs e)
		{
			noteOff("D4", 0, 100);
		}
		public void pkeyE4_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("E4", 0, 100, true);
		}
		public void pkeyE4_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("E4", 0, 100);
		}
		public void pkeyE4_mouseLeave(object sender, EventArgs e)
		{
			noteOff("E4", 0, 100);
		}
		public void pkeyF4_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("F4", 0, 100, true);
		}
		public void pkeyF4_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("F4", 0, 100);
		}
		public void pkeyF4_mouseLeave(object sender, EventArgs e)
		{
			noteOff("F4", 0, 100);
		}
		public void pkeyG4_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("G4", 0, 100, true);
		}
		public void pkeyG4_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("G4", 0, 100);
		}
		public void pkeyG4_mouseLeave(object sender, EventArgs e)
		{
			noteOff("G4", 0, 100);
		}
		public void pkeyA4_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("A4", 0, 100, true);
		}
		public void pkeyA4_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("A4", 0, 100);
		}
		public void pkeyA4_mouseLeave(object sender, EventArgs e)
		{
			noteOff("A4", 0, 100);
		}
		public void pkeyB4_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("B4", 0, 100, true);
		}
		public void pkeyB4_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("B4", 0, 100);
		}
		public void pkeyB4_mouseLeave(object sender, EventArgs e)
		{
			noteOff("B4", 0, 100);
		}
		/// <summary>
		/// The string, not the method name, decides what sounds. If one of these handlers is copied
		/// to add or rename a key, the note string inside must be changed along with the method
		/// name, or the button will play the wrong pitch.
		/// </summary>
		public void pkeyC5_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("C5", 0, 100, true);
		}
		public void pkeyC5_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("C5", 0, 100);
		}
		public void pkeyC5_mouseLeave(object sender, EventArgs e)
		{
			noteOff("C5", 0, 100);
		}
		public void pkeyD5_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("D5", 0, 100, true);
		}
		public void pkeyD5_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("D5", 0, 100);
		}
		public void pkeyD5_mouseLeave(object sender, EventArgs e)
		{
			noteOff("D5", 0, 100);
		}
		public void pkeyE5_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("E5", 0, 100, true);
		}
		public void pkeyE5_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("E5", 0, 100);
		}
		public void pkeyE5_mouseLeave(object sender, EventArgs e)
		{
			noteOff("E5", 0, 100);
		}
		public void pkeyF5_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("F5", 0, 100, true);
		}
		public void pkeyF5_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("F5", 0, 100);
		}
		public void pkeyF5_mouseLeave(object sender, EventArgs e)
		{
			noteOff("F5", 0, 100);
		}
		public void pkeyG5_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("G5", 0, 100, true);
		}
		public void pkeyG5_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("G5", 0, 100);
		}
		public void pkeyG5_mouseLeave(object sender, EventArgs e)
		{
			noteOff("G5", 0, 100);
		}
		public void pkeyA5_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("A5", 0, 100, true);
		}
		public void pkeyA5_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("A5", 0, 100);
		}
		public void pkeyA5_mouseLeave(object sender, EventArgs e)
		{
			noteOff("A5", 0, 100);
		}
		public void pkeyB5_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("B5", 0, 100, true);
		}
		public void pkeyB5_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("B5", 0, 100);
		}
		public void pkeyB5_mouseLeave(object sender, EventArgs e)
		{
			noteOff("B5", 0, 100);
		}
		public void pkeyC6_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("C6", 0, 100, true);
		}
		public void pkeyC6_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("C6", 0, 100);
		}
		public void pkeyC6_mouseLeave(object sender, EventArgs e)
		{
			noteOff("C6", 0, 100);
		}
		public void pkeyD6_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("D6", 0, 100, true);
		}
		public void pkeyD6_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("D6", 0, 100);
		}
		public void pkeyD6_mouseLeave(object sender, EventArgs e)
		{
			noteOff("D6", 0, 100);
		}
		public void pkeyE6_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("E6", 0, 100, true);
		}
		public void pkeyE6_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("E6", 0, 100);
		}
		public void pkeyE6_mouseLeave(object sender, EventArgs e)
		{
			noteOff("E6", 0, 100);
		}
		public void pkeyF6_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("F6", 0, 100, true);
		}
		public void pkeyF6_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("F6", 0, 100);
		}
		public void pkeyF6_mouseLeave(object sender, EventArgs e)
		{
			noteOff("F6", 0, 100);
		}
		public void pkeyG6_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("G6", 0, 100, true);
		}
		public void pkeyG6_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("G6", 0, 100);
		}
		public void pkeyG6_mouseLeave(object sender, EventArgs e)
		{
			noteOff("G6", 0, 100);
		}
		public void pkeyA6_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("A6", 0, 100, true);
		}
		public void pkeyA6_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("A6", 0, 100);
		}
		public void pkeyA6_mouseLeave(object sender, EventArgs e)
		{
			noteOff("A6", 0, 100);
		}
		public void pkeyB6_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("B6", 0, 100, true);
		}
		public void pkeyB6_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("B6", 0, 100);
		}
		public void pkeyB6_mouseLeave(object sender, EventArgs e)
		{
			noteOff("B6", 0, 100);
		}
		public void pkeyC7_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("C7", 0, 100, true);
		}
		public void pkeyC7_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("C7", 0, 100);
		}
		public void pkeyC7_mouseLeave(object sender, EventArgs e)
		{
			noteOff("C7", 0, 100);
		}
		public void pkeyD7_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("D7", 0, 100, true);
		}
		public void pkeyD7_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("D7", 0, 100);
		}
		public void pkeyD7_mouseLeave(object sender, EventArgs e)
		{
			noteOff("D7", 0, 100);
		}
		public void pkeyE7_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("E7", 0, 100, true);
		}
		public void pkeyE7_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("E7", 0, 100);
		}
		public void pkeyE7_mouseLeave(object sender, EventArgs e)
		{
			noteOff("E7", 0, 100);
		}
		public void pkeyF7_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("F7", 0, 100, true);
		}
		public void pkeyF7_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("F7", 0, 100);
		}
		public void pkeyF7_mouseLeave(object sender, EventArgs e)
		{
			noteOff("F7", 0, 100);
		}
		public void pkeyG7_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("G7", 0, 100, true);
		}
		public void pkeyG7_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("G7", 0, 100);
		}
		public void pkeyG7_mouseLeave(object sender, EventArgs e)
		{
			noteOff("G7", 0, 100);
		}
		public void pkeyA7_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("A7", 0, 100, true);
		}
		public void pkeyA7_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("A7", 0, 100);
		}
		public void pkeyA7_mouseLeave(object sender, EventArgs e)
		{
			noteOff("A7", 0, 100);
		}
		public void pkeyB7_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("B7", 0, 100, true);
		}
		public void pkeyB7_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("B7", 0, 100);
		}
		public void pkeyB7_mouseLeave(object sender, EventArgs e)
		{
			noteOff("B7", 0, 100);
		}
		/// <summary>
		/// C8 is the highest note handled. No key handler exists above it, and none exists below
		/// A0.
		/// </summary>
		public void pkeyC8_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("C8", 0, 100, true);
		}
		public void pkeyC8_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("C8", 0, 100);
		}
		public void pkeyC8_mouseLeave(object sender, EventArgs e)
		{
			noteOff("C8", 0, 100);
		}
		/// <summary>
		/// The black-key handlers start here: A#0, then C#, D#, F#, G# and A# for octaves 1 to 7,
		/// thirty-six in total. Together with the fifty-two white keys, that gives eighty-eight
		/// notes. Sharps are written with '#' in the note string, and the handler names spell it as
		/// 'Sharp'.
		/// </summary>
		public void pkeyASharp0_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("A#0", 0, 100, true);
		}
		public void pkeyASharp0_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("A#0", 0, 100);
		}
		public void pkeyASharp0_mouseLeave(object sender, EventArgs e)
		{
			noteOff("A#0", 0, 100);
		}
		/// <summary>
		/// Each octave's black keys skip E# and B#, because none exist between E and F or between B
		/// and C. So the sequence goes C#, D#, then F#.
		/// </summary>
		public void pkeyCSharp1_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("C#1", 0, 100, true);
		}
		public void pkeyCSharp1_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("C#1", 0, 100);
		}
		public void pkeyCSharp1_mouseLeave(object sender, EventArgs e)
		{
			noteOff("C#1", 0, 100);
		}
		public void pkeyDSharp1_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("D#1", 0, 100, true);
		}
		public void pkeyDSharp1_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("D#1", 0, 100);
		}
		public void pkeyDSharp1_mouseLeave(object sender, EventArgs e)
		{
			noteOff("D#1", 0, 100);
		}
		public void pkeyFSharp1_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("F#1", 0, 100, true);
		}
		public void pkeyFSharp1_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("F#1", 0, 100);
		}
		public void pkeyFSharp1_mouseLeave(object sender, EventArgs e)
		{
			noteOff("F#1", 0, 100);
		}
		public void pkeyGSharp1_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("G#1", 0, 100, true);
		}
		public void pkeyGSharp1_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("G#1", 0, 100);
		}
		public void pkeyGSharp1_mouseLeave(object sender, EventArgs e)
		{
			noteOff("G#1", 0, 100);
		}
		public void pkeyASharp1_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("A#1", 0, 100, true);
		}
		public void pkeyASharp1_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("A#1", 0, 100);
		}
		public void pkeyASharp1_mouseLeave(object sender, EventArgs e)
		{
			noteOff("A#1", 0, 100);
		}
		public void pkeyCSharp2_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("C#2", 0, 100, true);
		}
		public void pkeyCSharp2_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("C#2", 0, 100);
		}
		public void pkeyCSharp2_mouseLeave(object sender, EventArgs e)
		{
			noteOff("C#2", 0, 100);
		}
		public void pkeyDSharp2_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("D#2", 0, 100, true);
		}
		public void pkeyDSharp2_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("D#2", 0, 100);
		}
		public void pkeyDSharp2_mouseLeave(object sender, EventArgs e)
		{
			noteOff("D#2", 0, 100);
		}
		public void pkeyFSharp2_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("F#2", 0, 100, true);
		}
		public void pkeyFSharp2_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("F#2", 0, 100);
		}
		public void pkeyFSharp2_mouseLeave(object sender, EventArgs e)
		{
			noteOff("F#2", 0, 100);
		}
		public void pkeyGSharp2_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("G#2", 0, 100, true);
		}
		public void pkeyGSharp2_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("G#2", 0, 100);
		}
		public void pkeyGSharp2_mouseLeave(object sender, EventArgs e)
		{
			noteOff("G#2", 0, 100);
		}
		public void pkeyASharp2_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("A#2", 0, 100, true);
		}
		public void pkeyASharp2_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("A#2", 0, 100);
		}
		public void pkeyASharp2_mouseLeave(object sender, EventArgs e)
		{
			noteOff("A#2", 0, 100);
		}
		public void pkeyCSharp3_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("C#3", 0, 100, true);
		}
		public void pkeyCSharp3_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("C#3", 0, 100);
		}
		public void pkeyCSharp3_mouseLeave(object sender, EventArgs e)
		{
			noteOff("C#3", 0, 100);
		}
		public void pkeyDSharp3_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("D#3", 0, 100, true);
		}
		public void pkeyDSharp3_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("D#3", 0, 100);
		}
		public void pkeyDSharp3_mouseLeave(object sender, EventArgs e)
		{
			noteOff("D#3", 0, 100);
		}
		public void pkeyFSharp3_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("F#3", 0, 100, true);
		}
		public void pkeyFSharp3_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("F#3", 0, 100);
		}
		public void pkeyFSharp3_mouseLeave(object sender, EventArgs e)
		{
			noteOff("F#3", 0, 100);
		}
		public void pkeyGSharp3_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("G#3", 0, 100, true);
		}
		public void pkeyGSharp3_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("G#3", 0, 100);
		}
		public void pkeyGSharp3_mouseLeave(object sender, EventArgs e)
		{
			noteOff("G#3", 0, 100);
		}
		public void pkeyASharp3_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("A#3", 0, 100, true);
		}
		public void pkeyASharp3_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("A#3", 0, 100);
		}
		public void pkeyASharp3_mouseLeave(object sender, EventArgs e)
		{
			noteOff("A#3", 0, 100);
		}
		/// <summary>
		/// Same pattern as every black key: press on channel 0 at velocity 100 with recording on,
		/// and release on both mouse-up and mouse-leave.
		/// </summary>
		public void pkeyCSharp4_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("C#4", 0, 100, true);
		}
		public void pkeyCSharp4_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("C#4", 0, 100);
		}
		public void pkeyCSharp4_mouseLeave(object sender, EventArgs e)
		{
			noteOff("C#4", 0, 100);
		}
		public void pkeyDSharp4_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("D#4", 0, 100, true);
		}
		public void pkeyDSharp4_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("D#4", 0, 100);
		}
		public void pkeyDSharp4_mouseLeave(object sender, EventArgs e)
		{
			noteOff("D#4", 0, 100);
		}
		public void pkeyFSharp4_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("F#4", 0, 100, true);
		}
		public void pkeyFSharp4_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("F#4", 0, 100);
		}
		public void pkeyFSharp4_mouseLeave(object sender, EventArgs e)
		{
			noteOff("F#4", 0, 100);
		}
		public void pkeyGSharp4_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("G#4", 0, 100, true);
		}
		public void pkeyGSharp4_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("G#4", 0, 100);
		}
		public void pkeyGSharp4_mouseLeave(object sender, EventArgs e)
		{
			noteOff("G#4", 0, 100);
		}
		public void pkeyASharp4_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("A#4", 0, 100, true);
		}
		public void pkeyASharp4_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("A#4", 0, 100);
		}
		public void pkeyASharp4_mouseLeave(object sender, EventArgs e)
		{
			noteOff("A#4", 0, 100);
		}
		public void pkeyCSharp5_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("C#5", 0, 100, true);
		}
		public void pkeyCSharp5_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("C#5", 0, 100);
		}
		public void pkeyCSharp5_mouseLeave(object sender, EventArgs e)
		{
			noteOff("C#5", 0, 100);
		}
		public void pkeyDSharp5_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("D#5", 0, 100, true);
		}
		public void pkeyDSharp5_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("D#5", 0, 100);
		}
		public void pkeyDSharp5_mouseLeave(object sender, EventArgs e)
		{
			noteOff("D#5", 0, 100);
		}
		public void pkeyFSharp5_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("F#5", 0, 100, true);
		}
		public void pkeyFSharp5_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("F#5", 0, 100);
		}
		public void pkeyFSharp5_mouseLeave(object sender, EventArgs e)
		{
			noteOff("F#5", 0, 100);
		}
		public void pkeyGSharp5_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("G#5", 0, 100, true);
		}
		public void pkeyGSharp5_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("G#5", 0, 100);
		}
		public void pkeyGSharp5_mouseLeave(object sender, EventArgs e)
		{
			noteOff("G#5", 0, 100);
		}
		public void pkeyASharp5_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("A#5", 0, 100, true);
		}
		public void pkeyASharp5_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("A#5", 0, 100);
		}
		public void pkeyASharp5_mouseLeave(object sender, EventArgs e)
		{
			noteOff("A#5", 0, 100);
		}
		public void pkeyCSharp6_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("C#6", 0, 100, true);
		}
		public void pkeyCSharp6_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("C#6", 0, 100);
		}
		public void pkeyCSharp6_mouseLeave(object sender, EventArgs e)
		{
			noteOff("C#6", 0, 100);
		}
		public void pkeyDSharp6_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("D#6", 0, 100, true);
		}
		public void pkeyDSharp6_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("D#6", 0, 100);
		}
		public void pkeyDSharp6_mouseLeave(object sender, EventArgs e)
		{
			noteOff("D#6", 0, 100);
		}
		public void pkeyFSharp6_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("F#6", 0, 100, true);
		}
		public void pkeyFSharp6_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("F#6", 0, 100);
		}
		public void pkeyFSharp6_mouseLeave(object sender, EventArgs e)
		{
			noteOff("F#6", 0, 100);
		}
		public void pkeyGSharp6_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("G#6", 0, 100, true);
		}
		public void pkeyGSharp6_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("G#6", 0, 100);
		}
		public void pkeyGSharp6_mouseLeave(object sender, EventArgs e)
		{
			noteOff("G#6", 0, 100);
		}
		public void pkeyASharp6_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("A#6", 0, 100, true);
		}
		public void pkeyASharp6_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("A#6", 0, 100);
		}
		public void pkeyASharp6_mouseLeave(object sender, EventArgs e)
		{
			noteOff("A#6", 0, 100);
		}
		public void pkeyCSharp7_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("C#7", 0, 100, true);
		}
		public void pkeyCSharp7_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("C#7", 0, 100);
		}
		public void pkeyCSharp7_mouseLeave(object sender, EventArgs e)
		{
			noteOff("C#7", 0, 100);
		}
		public void pkeyDSharp7_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("D#7", 0, 100, true);
		}
		public void pkeyDSharp7_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("D#7", 0, 100);
		}
		public void pkeyDSharp7_mouseLeave(object sender, EventArgs e)
		{
			noteOff("D#7", 0, 100);
		}
		public void pkeyFSharp7_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("F#7", 0, 100, true);
		}
		public void pkeyFSharp7_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("F#7", 0, 100);
		}
		public void pkeyFSharp7_mouseLeave(object sender, EventArgs e)
		{
			noteOff("F#7", 0, 100);
		}
		public void pkeyGSharp7_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("G#7", 0, 100, true);
		}
		public void pkeyGSharp7_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("G#7", 0, 100);
		}
		public void pkeyGSharp7_mouseLeave(object sender, EventArgs e)
		{
			noteOff("G#7", 0, 100);
		}
		/// <summary>
		/// A#7 is the last black key. No sharp is handled in octave 8.
		/// </summary>
		public void pkeyASharp7_mouseDown(object sender, MouseEventArgs e)
		{
			noteOn("A#7", 0, 100, true);
		}
		public void pkeyASharp7_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("A#7", 0, 100);
		}
		public void pkeyASharp7_mouseLeave(object sender, EventArgs e)
		{
			noteOff("A#7", 0, 100);
		}
		/// <summary>
		/// The first of twelve fixed chord buttons. Each plays a major triad rooted in octave 4:
		/// root, the note four semitones up and the note seven semitones up. For C, that is C4, E4
		/// and G4. Each of the three notes goes to its own channel, 0, 1 and 2.
		/// </summary>
		public void chordC_mouseDown(object sender, MouseEventArgs e)
		{
			// Has to be set before the noteOn calls, because noteOn reads it on each call to
			// decide how the note is recorded. With it set, these three notes are recorded with
			// the values 1, 2 and 3 (channel plus one) rather than 0.
			isChord = true;
			// Here the channel number is the position of the note in the chord and has nothing to
			// do with pitch. The release handlers below depend on this, because they must send
			// each note-off on the same channel as its note-on.
			noteOn("C4", 0, 100, true);
			noteOn("E4", 1, 100, true);
			noteOn("G4", 2, 100, true);
			// Cleared straight after the last noteOn so that the next single key press is recorded
			// as a lone note again. isCustomChord and isTwoNotesChord are not touched by fixed
			// chords and stay false.
			isChord = false;
		}
		/// <summary>
		/// Sends note-off for all three chord notes, each on the channel its note-on used. Neither
		/// the release nor the leave handler changes any flag.
		/// </summary>
		public void chordC_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("C4", 0, 100);
			noteOff("E4", 1, 100);
			noteOff("G4", 2, 100);
		}
		/// <summary>
		/// Same three note-offs as mouse-up, so dragging off the chord button stops the chord too.
		/// </summary>
		public void chordC_mouseLeave(object sender, EventArgs e)
		{
			noteOff("C4", 0, 100);
			noteOff("E4", 1, 100);
			noteOff("G4", 2, 100);
		}
		/// <summary>
		/// C# major: C#4, F4 and G#4. F4 is written as F rather than E#, since the note strings use
		/// only sharps and natural names.
		/// </summary>
		public void chordCsharp_mouseDown(object sender, MouseEventArgs e)
		{
			isChord = true;
			noteOn("C#4", 0, 100, true);
			noteOn("F4", 1, 100, true);
			noteOn("G#4", 2, 100, true);
			isChord = false;
		}
		public void chordCsharp_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("C#4", 0, 100);
			noteOff("F4", 1, 100);
			noteOff("G#4", 2, 100);
		}
		public void chordCsharp_mouseLeave(object sender, EventArgs e)
		{
			noteOff("C#4", 0, 100);
			noteOff("F4", 1, 100);
			noteOff("G#4", 2, 100);
		}
		/// <summary>
		/// D major, D4, F#4 and A4, on channels 0 to 2 like every fixed chord.
		/// </summary>
		public void chordD_mouseDown(object sender, MouseEventArgs e)
		{
			isChord = true;
			noteOn("D4", 0, 100, true);
			noteOn("F#4", 1, 100, true);
			noteOn("A4", 2, 100, true);
			isChord = false;
		}
		public void chordD_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("D4", 0, 100);
			noteOff("F#4", 1, 100);
			noteOff("A4", 2, 100);
		}
		public void chordD_mouseLeave(object sender, EventArgs e)
		{
			noteOff("D4", 0, 100);
			noteOff("F#4", 1, 100);
			noteOff("A4", 2, 100);
		}
		public void chordDsharp_mouseDown(object sender, MouseEventArgs e)
		{
			isChord = true;
			noteOn("D#4", 0, 100, true);
			noteOn("G4", 1, 100, true);
			noteOn("A#4", 2, 100, true);
			isChord = false;
		}
		public void chordDsharp_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("D#4", 0, 100);
			noteOff("G4", 1, 100);
			noteOff("A#4", 2, 100);
		}
		public void chordDsharp_mouseLeave(object sender, EventArgs e)
		{
			noteOff("D#4", 0, 100);
			noteOff("G4", 1, 100);
			noteOff("A#4", 2, 100);
		}
		public void chordE_mouseDown(object sender, MouseEventArgs e)
		{
			isChord = true;
			noteOn("E4", 0, 100, true);
			noteOn("G#4", 1, 100, true);
			noteOn("B4", 2, 100, true);
			isChord = false;
		}
		public void chordE_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("E4", 0, 100);
			noteOff("G#4", 1, 100);
			noteOff("B4", 2, 100);
		}
		public void chordE_mouseLeave(object sender, EventArgs e)
		{
			noteOff("E4", 0, 100);
			noteOff("G#4", 1, 100);
			noteOff("B4", 2, 100);
		}
		/// <summary>
		/// From F upward, the fifth, and for F#, G#, A, A# and B also the third, crosses into
		/// octave 5. For F: F4 plus 4 semitones is A4, and F4 plus 7 semitones is C5. The octave
		/// digit changes at C.
		/// </summary>
		public void chordF_mouseDown(object sender, MouseEventArgs e)
		{
			isChord = true;
			noteOn("F4", 0, 100, true);
			noteOn("A4", 1, 100, true);
			noteOn("C5", 2, 100, true);
			isChord = false;
		}
		public void chordF_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("F4", 0, 100);
			noteOff("A4", 1, 100);
			noteOff("C5", 2, 100);
		}
		public void chordF_mouseLeave(object sender, EventArgs e)
		{
			noteOff("F4", 0, 100);
			noteOff("A4", 1, 100);
			noteOff("C5", 2, 100);
		}
		public void chordFsharp_mouseDown(object sender, MouseEventArgs e)
		{
			isChord = true;
			noteOn("F#4", 0, 100, true);
			noteOn("A#4", 1, 100, true);
			noteOn("C#5", 2, 100, true);
			isChord = false;
		}
		public void chordFsharp_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("F#4", 0, 100);
			noteOff("A#4", 1, 100);
			noteOff("C#5", 2, 100);
		}
		public void chordFsharp_mouseLeave(object sender, EventArgs e)
		{
			noteOff("F#4", 0, 100);
			noteOff("A#4", 1, 100);
			noteOff("C#5", 2, 100);
		}
		public void chordG_mouseDown(object sender, MouseEventArgs e)
		{
			isChord = true;
			noteOn("G4", 0, 100, true);
			noteOn("B4", 1, 100, true);
			noteOn("D5", 2, 100, true);
			isChord = false;
		}
		public void chordG_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("G4", 0, 100);
			noteOff("B4", 1, 100);
			noteOff("D5", 2, 100);
		}
		public void chordG_mouseLeave(object sender, EventArgs e)
		{
			noteOff("G4", 0, 100);
			noteOff("B4", 1, 100);
			noteOff("D5", 2, 100);
		}
		/// <summary>
		/// G# major: G#4, C5 and D#5. C5 is the third written with its natural name, in the same
		/// way F4 stands in the C# chord.
		/// </summary>
		public void chordGsharp_mouseDown(object sender, MouseEventArgs e)
		{
			isChord = true;
			noteOn("G#4", 0, 100, true);
			noteOn("C5", 1, 100, true);
			noteOn("D#5", 2, 100, true);
			isChord = false;
		}
		public void chordGsharp_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("G#4", 0, 100);
			noteOff("C5", 1, 100);
			noteOff("D#5", 2, 100);
		}
		public void chordGsharp_mouseLeave(object sender, EventArgs e)
		{
			noteOff("G#4", 0, 100);
			noteOff("C5", 1, 100);
			noteOff("D#5", 2, 100);
		}
		public void chordA_mouseDown(object sender, MouseEventArgs e)
		{
			isChord = true;
			noteOn("A4", 0, 100, true);
			noteOn("C#5", 1, 100, true);
			noteOn("E5", 2, 100, true);
			isChord = false;
		}
		public void chordA_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("A4", 0, 100);
			noteOff("C#5", 1, 100);
			noteOff("E5", 2, 100);
		}
		public void chordA_mouseLeave(object sender, EventArgs e)
		{
			noteOff("A4", 0, 100);
			noteOff("C#5", 1, 100);
			noteOff("E5", 2, 100);
		}
		public void chordAsharp_mouseDown(object sender, MouseEventArgs e)
		{
			isChord = true;
			noteOn("A#4", 0, 100, true);
			noteOn("D5", 1, 100, true);
			noteOn("F5", 2, 100, true);
			isChord = false;
		}
		public void chordAsharp_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("A#4", 0, 100);
			noteOff("D5", 1, 100);
			noteOff("F5", 2, 100);
		}
		public void chordAsharp_mouseLeave(object sender, EventArgs e)
		{
			noteOff("A#4", 0, 100);
			noteOff("D5", 1, 100);
			noteOff("F5", 2, 100);
		}
		/// <summary>
		/// B major, the highest fixed chord: B4, D#5 and F#5. Its release handlers list the same
		/// notes and channels.
		/// </summary>
		public void chordB_mouseDown(object sender, MouseEventArgs e)
		{
			isChord = true;
			noteOn("B4", 0, 100, true);
			noteOn("D#5", 1, 100, true);
			noteOn("F#5", 2, 100, true);
			isChord = false;
		}
		public void chordB_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff("B4", 0, 100);
			noteOff("D#5", 1, 100);
			noteOff("F#5", 2, 100);
		}
		public void chordB_mouseLeave(object sender, EventArgs e)
		{
			noteOff("B4", 0, 100);
			noteOff("D#5", 1, 100);
			noteOff("F#5", 2, 100);
		}
		/// <summary>
		/// The first of twelve custom chord buttons. Its up to four note names come from the
		/// settings note1CC1 to note4CC1, read again on every event, so a change to the settings
		/// takes effect on the next press without any rewiring. Notes go to channels 0 to 3 in
		/// settings order.
		/// </summary>
		public void chordCC1_mouseDown(object sender, MouseEventArgs e)
		{
			// Set before the flags and the noteOn calls, exactly as for the fixed chords, so every
			// note played here is recorded with its channel plus one.
			isChord = true;
			// Starts as true and is turned off below only if the fourth note is empty. A chord
			// with all four settings filled in is therefore recorded with isCustomChord true and
			// isTwoNotesChord false.
			isCustomChord = true;
			// The empty-string comparison decides the chord size. Example: notes "C4", "E4", "G4",
			// "" gives isCustomChord false and isTwoNotesChord false. Notes "C4", "G4", "", ""
			// gives isCustomChord false and isTwoNotesChord true.
			if (Properties.Settings.Default.note4CC1 == "")
			{
				isCustomChord = false;
				// Checked only when the fourth note is empty. If the third is empty but the fourth
				// is not, both flags stay as they were: isCustomChord true and isTwoNotesChord
				// false. The empty third note is then skipped by noteOn, and three notes sound, on
				// channels 0, 1 and 3.
				if (Properties.Settings.Default.note3CC1 == "")
				{
					isTwoNotesChord = true;
				}
			}
			// Each empty setting is skipped by noteOn's empty-string check, so all four calls can
			// be made whatever the chord size. Only non-empty notes reach the player and the
			// recorder.
			noteOn(Properties.Settings.Default.note1CC1, 0, 100, true);
			noteOn(Properties.Settings.Default.note2CC1, 1, 100, true);
			noteOn(Properties.Settings.Default.note3CC1, 2, 100, true);
			// Channel 3 is used only by this fourth custom note. The fixed chords never go past
			// channel 2.
			noteOn(Properties.Settings.Default.note4CC1, 3, 100, true);
			// All three flags are cleared after the last note. This order matters: if they were
			// cleared before the noteOn calls, the notes would be recorded as single notes.
			isTwoNotesChord = false;
			isCustomChord = false;
			isChord = false;
		}
		/// <summary>
		/// Reads the same four settings again to release the chord. If a setting changes between
		/// press and release, the note-off goes to the new name and the old note is not stopped by
		/// this handler. Empty names are skipped by noteOff.
		/// </summary>
		public void chordCC1_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff(Properties.Settings.Default.note1CC1, 0, 100);
			noteOff(Properties.Settings.Default.note2CC1, 1, 100);
			noteOff(Properties.Settings.Default.note3CC1, 2, 100);
			noteOff(Properties.Settings.Default.note4CC1, 3, 100);
		}
		/// <summary>
		/// Same releases as mouse-up, triggered when the pointer leaves the button.
		/// </summary>
		public void chordCC1_mouseLeave(object sender, EventArgs e)
		{
			noteOff(Properties.Settings.Default.note1CC1, 0, 100);
			noteOff(Properties.Settings.Default.note2CC1, 1, 100);
			noteOff(Properties.Settings.Default.note3CC1, 2, 100);
			noteOff(Properties.Settings.Default.note4CC1, 3, 100);
		}
		/// <summary>
		/// CC2 to CC12 repeat CC1 exactly, each reading its own four settings named note1CC to
		/// note4CC with its number. The flag logic and channel layout are the same.
		/// </summary>
		public void chordCC2_mouseDown(object sender, MouseEventArgs e)
		{
			isChord = true;
			isCustomChord = true;
			// Same sizing test as CC1: an empty fourth note drops the custom flag, and an empty
			// third note on top of that marks a two-note chord.
			if (Properties.Settings.Default.note4CC2 == "")
			{
				isCustomChord = false;
				if (Properties.Settings.Default.note3CC2 == "")
				{
					isTwoNotesChord = true;
				}
			}
			noteOn(Properties.Settings.Default.note1CC2, 0, 100, true);
			noteOn(Properties.Settings.Default.note2CC2, 1, 100, true);
			noteOn(Properties.Settings.Default.note3CC2, 2, 100, true);
			noteOn(Properties.Settings.Default.note4CC2, 3, 100, true);
			isTwoNotesChord = false;
			isCustomChord = false;
			isChord = false;
		}
		public void chordCC2_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff(Properties.Settings.Default.note1CC2, 0, 100);
			noteOff(Properties.Settings.Default.note2CC2, 1, 100);
			noteOff(Properties.Settings.Default.note3CC2, 2, 100);
			noteOff(Properties.Settings.Default.note4CC2, 3, 100);
		}
		public void chordCC2_mouseLeave(object sender, EventArgs e)
		{
			noteOff(Properties.Settings.Default.note1CC2, 0, 100);
			noteOff(Properties.Settings.Default.note2CC2, 1, 100);
			noteOff(Properties.Settings.Default.note3CC2, 2, 100);
			noteOff(Properties.Settings.Default.note4CC2, 3, 100);
		}
		public void chordCC3_mouseDown(object sender, MouseEventArgs e)
		{
			isChord = true;
			isCustomChord = true;
			if (Properties.Settings.Default.note4CC3 == "")
			{
				isCustomChord = false;
				if (Properties.Settings.Default.note3CC3 == "")
				{
					isTwoNotesChord = true;
				}
			}
			noteOn(Properties.Settings.Default.note1CC3, 0, 100, true);
			noteOn(Properties.Settings.Default.note2CC3, 1, 100, true);
			noteOn(Properties.Settings.Default.note3CC3, 2, 100, true);
			noteOn(Properties.Settings.Default.note4CC3, 3, 100, true);
			isTwoNotesChord = false;
			isCustomChord = false;
			isChord = false;
		}
		public void chordCC3_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff(Properties.Settings.Default.note1CC3, 0, 100);
			noteOff(Properties.Settings.Default.note2CC3, 1, 100);
			noteOff(Properties.Settings.Default.note3CC3, 2, 100);
			noteOff(Properties.Settings.Default.note4CC3, 3, 100);
		}
		public void chordCC3_mouseLeave(object sender, EventArgs e)
		{
			noteOff(Properties.Settings.Default.note1CC3, 0, 100);
			noteOff(Properties.Settings.Default.note2CC3, 1, 100);
			noteOff(Properties.Settings.Default.note3CC3, 2, 100);
			noteOff(Properties.Settings.Default.note4CC3, 3, 100);
		}
		public void chordCC4_mouseDown(object sender, MouseEventArgs e)
		{
			isChord = true;
			isCustomChord = true;
			if (Properties.Settings.Default.note4CC4 == "")
			{
				isCustomChord = false;
				if (Properties.Settings.Default.note3CC4 == "")
				{
					isTwoNotesChord = true;
				}
			}
			noteOn(Properties.Settings.Default.note1CC4, 0, 100, true);
			noteOn(Properties.Settings.Default.note2CC4, 1, 100, true);
			noteOn(Properties.Settings.Default.note3CC4, 2, 100, true);
			noteOn(Properties.Settings.Default.note4CC4, 3, 100, true);
			isTwoNotesChord = false;
			isCustomChord = false;
			isChord = false;
		}
		public void chordCC4_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff(Properties.Settings.Default.note1CC4, 0, 100);
			noteOff(Properties.Settings.Default.note2CC4, 1, 100);
			noteOff(Properties.Settings.Default.note3CC4, 2, 100);
			noteOff(Properties.Settings.Default.note4CC4, 3, 100);
		}
		public void chordCC4_mouseLeave(object sender, EventArgs e)
		{
			noteOff(Properties.Settings.Default.note1CC4, 0, 100);
			noteOff(Properties.Settings.Default.note2CC4, 1, 100);
			noteOff(Properties.Settings.Default.note3CC4, 2, 100);
			noteOff(Properties.Settings.Default.note4CC4, 3, 100);
		}
		/// <summary>
		/// CC5: if note1CC5 and note2CC5 are both empty as well, no note is played or recorded at
		/// all. The flags are still set and cleared, but nothing reads them.
		/// </summary>
		public void chordCC5_mouseDown(object sender, MouseEventArgs e)
		{
			isChord = true;
			isCustomChord = true;
			if (Properties.Settings.Default.note4CC5 == "")
			{
				isCustomChord = false;
				if (Properties.Settings.Default.note3CC5 == "")
				{
					isTwoNotesChord = true;
				}
			}
			noteOn(Properties.Settings.Default.note1CC5, 0, 100, true);
			noteOn(Properties.Settings.Default.note2CC5, 1, 100, true);
			noteOn(Properties.Settings.Default.note3CC5, 2, 100, true);
			noteOn(Properties.Settings.Default.note4CC5, 3, 100, true);
			isTwoNotesChord = false;
			isCustomChord = false;
			isChord = false;
		}
		public void chordCC5_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff(Properties.Settings.Default.note1CC5, 0, 100);
			noteOff(Properties.Settings.Default.note2CC5, 1, 100);
			noteOff(Properties.Settings.Default.note3CC5, 2, 100);
			noteOff(Properties.Settings.Default.note4CC5, 3, 100);
		}
		public void chordCC5_mouseLeave(object sender, EventArgs e)
		{
			noteOff(Properties.Settings.Default.note1CC5, 0, 100);
			noteOff(Properties.Settings.Default.note2CC5, 1, 100);
			noteOff(Properties.Settings.Default.note3CC5, 2, 100);
			noteOff(Properties.Settings.Default.note4CC5, 3, 100);
		}
		public void chordCC6_mouseDown(object sender, MouseEventArgs e)
		{
			isChord = true;
			isCustomChord = true;
			if (Properties.Settings.Default.note4CC6 == "")
			{
				isCustomChord = false;
				if (Properties.Settings.Default.note3CC6 == "")
				{
					isTwoNotesChord = true;
				}
			}
			noteOn(Properties.Settings.Default.note1CC6, 0, 100, true);
			noteOn(Properties.Settings.Default.note2CC6, 1, 100, true);
			noteOn(Properties.Settings.Default.note3CC6, 2, 100, true);
			noteOn(Properties.Settings.Default.note4CC6, 3, 100, true);
			isTwoNotesChord = false;
			isCustomChord = false;
			isChord = false;
		}
		public void chordCC6_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff(Properties.Settings.Default.note1CC6, 0, 100);
			noteOff(Properties.Settings.Default.note2CC6, 1, 100);
			noteOff(Properties.Settings.Default.note3CC6, 2, 100);
			noteOff(Properties.Settings.Default.note4CC6, 3, 100);
		}
		public void chordCC6_mouseLeave(object sender, EventArgs e)
		{
			noteOff(Properties.Settings.Default.note1CC6, 0, 100);
			noteOff(Properties.Settings.Default.note2CC6, 1, 100);
			noteOff(Properties.Settings.Default.note3CC6, 2, 100);
			noteOff(Properties.Settings.Default.note4CC6, 3, 100);
		}
		public void chordCC7_mouseDown(object sender, MouseEventArgs e)
		{
			isChord = true;
			isCustomChord = true;
			if (Properties.Settings.Default.note4CC7 == "")
			{
				isCustomChord = false;
				if (Properties.Settings.Default.note3CC7 == "")
				{
					isTwoNotesChord = true;
				}
			}
			noteOn(Properties.Settings.Default.note1CC7, 0, 100, true);
			noteOn(Properties.Settings.Default.note2CC7, 1, 100, true);
			noteOn(Properties.Settings.Default.note3CC7, 2, 100, true);
			noteOn(Properties.Settings.Default.note4CC7, 3, 100, true);
			isTwoNotesChord = false;
			isCustomChord = false;
			isChord = false;
		}
		public void chordCC7_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff(Properties.Settings.Default.note1CC7, 0, 100);
			noteOff(Properties.Settings.Default.note2CC7, 1, 100);
			noteOff(Properties.Settings.Default.note3CC7, 2, 100);
			noteOff(Properties.Settings.Default.note4CC7, 3, 100);
		}
		public void chordCC7_mouseLeave(object sender, EventArgs e)
		{
			noteOff(Properties.Settings.Default.note1CC7, 0, 100);
			noteOff(Properties.Settings.Default.note2CC7, 1, 100);
			noteOff(Properties.Settings.Default.note3CC7, 2, 100);
			noteOff(Properties.Settings.Default.note4CC7, 3, 100);
		}
		/// <summary>
		/// CC8 follows the same path. The flags are meaningful only for the length of this one
		/// handler, because the last three statements always put them back to false.
		/// </summary>
		public void chordCC8_mouseDown(object sender, MouseEventArgs e)
		{
			isChord = true;
			isCustomChord = true;
			if (Properties.Settings.Default.note4CC8 == "")
			{
				isCustomChord = false;
				if (Properties.Settings.Default.note3CC8 == "")
				{
					isTwoNotesChord = true;
				}
			}
			noteOn(Properties.Settings.Default.note1CC8, 0, 100, true);
			noteOn(Properties.Settings.Default.note2CC8, 1, 100, true);
			noteOn(Properties.Settings.Default.note3CC8, 2, 100, true);
			noteOn(Properties.Settings.Default.note4CC8, 3, 100, true);
			isTwoNotesChord = false;
			isCustomChord = false;
			isChord = false;
		}
		public void chordCC8_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff(Properties.Settings.Default.note1CC8, 0, 100);
			noteOff(Properties.Settings.Default.note2CC8, 1, 100);
			noteOff(Properties.Settings.Default.note3CC8, 2, 100);
			noteOff(Properties.Settings.Default.note4CC8, 3, 100);
		}
		public void chordCC8_mouseLeave(object sender, EventArgs e)
		{
			noteOff(Properties.Settings.Default.note1CC8, 0, 100);
			noteOff(Properties.Settings.Default.note2CC8, 1, 100);
			noteOff(Properties.Settings.Default.note3CC8, 2, 100);
			noteOff(Properties.Settings.Default.note4CC8, 3, 100);
		}
		public void chordCC9_mouseDown(object sender, MouseEventArgs e)
		{
			isChord = true;
			isCustomChord = true;
			if (Properties.Settings.Default.note4CC9 == "")
			{
				isCustomChord = false;
				if (Properties.Settings.Default.note3CC9 == "")
				{
					isTwoNotesChord = true;
				}
			}
			noteOn(Properties.Settings.Default.note1CC9, 0, 100, true);
			noteOn(Properties.Settings.Default.note2CC9, 1, 100, true);
			noteOn(Properties.Settings.Default.note3CC9, 2, 100, true);
			noteOn(Properties.Settings.Default.note4CC9, 3, 100, true);
			isTwoNotesChord = false;
			isCustomChord = false;
			isChord = false;
		}
		public void chordCC9_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff(Properties.Settings.Default.note1CC9, 0, 100);
			noteOff(Properties.Settings.Default.note2CC9, 1, 100);
			noteOff(Properties.Settings.Default.note3CC9, 2, 100);
			noteOff(Properties.Settings.Default.note4CC9, 3, 100);
		}
		public void chordCC9_mouseLeave(object sender, EventArgs e)
		{
			noteOff(Properties.Settings.Default.note1CC9, 0, 100);
			noteOff(Properties.Settings.Default.note2CC9, 1, 100);
			noteOff(Properties.Settings.Default.note3CC9, 2, 100);
			noteOff(Properties.Settings.Default.note4CC9, 3, 100);
		}
		public void chordCC10_mouseDown(object sender, MouseEventArgs e)
		{
			isChord = true;
			isCustomChord = true;
			if (Properties.Settings.Default.note4CC10 == "")
			{
				isCustomChord = false;
				if (Properties.Settings.Default.note3CC10 == "")
				{
					isTwoNotesChord = true;
				}
			}
			noteOn(Properties.Settings.Default.note1CC10, 0, 100, true);
			noteOn(Properties.Settings.Default.note2CC10, 1, 100, true);
			noteOn(Properties.Settings.Default.note3CC10, 2, 100, true);
			noteOn(Properties.Settings.Default.note4CC10, 3, 100, true);
			isTwoNotesChord = false;
			isCustomChord = false;
			isChord = false;
		}
		public void chordCC10_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff(Properties.Settings.Default.note1CC10, 0, 100);
			noteOff(Properties.Settings.Default.note2CC10, 1, 100);
			noteOff(Properties.Settings.Default.note3CC10, 2, 100);
			noteOff(Properties.Settings.Default.note4CC10, 3, 100);
		}
		public void chordCC10_mouseLeave(object sender, EventArgs e)
		{
			noteOff(Properties.Settings.Default.note1CC10, 0, 100);
			noteOff(Properties.Settings.Default.note2CC10, 1, 100);
			noteOff(Properties.Settings.Default.note3CC10, 2, 100);
			noteOff(Properties.Settings.Default.note4CC10, 3, 100);
		}
		public void chordCC11_mouseDown(object sender, MouseEventArgs e)
		{
			isChord = true;
			isCustomChord = true;
			if (Properties.Settings.Default.note4CC11 == "")
			{
				isCustomChord = false;
				if (Properties.Settings.Default.note3CC11 == "")
				{
					isTwoNotesChord = true;
				}
			}
			noteOn(Properties.Settings.Default.note1CC11, 0, 100, true);
			noteOn(Properties.Settings.Default.note2CC11, 1, 100, true);
			noteOn(Properties.Settings.Default.note3CC11, 2, 100, true);
			noteOn(Properties.Settings.Default.note4CC11, 3, 100, true);
			isTwoNotesChord = false;
			isCustomChord = false;
			isChord = false;
		}
		public void chordCC11_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff(Properties.Settings.Default.note1CC11, 0, 100);
			noteOff(Properties.Settings.Default.note2CC11, 1, 100);
			noteOff(Properties.Settings.Default.note3CC11, 2, 100);
			noteOff(Properties.Settings.Default.note4CC11, 3, 100);
		}
		public void chordCC11_mouseLeave(object sender, EventArgs e)
		{
			noteOff(Properties.Settings.Default.note1CC11, 0, 100);
			noteOff(Properties.Settings.Default.note2CC11, 1, 100);
			noteOff(Properties.Settings.Default.note3CC11, 2, 100);
			noteOff(Properties.Settings.Default.note4CC11, 3, 100);
		}
		/// <summary>
		/// CC12 is the last custom chord. A thirteenth would need its own four settings and a new
		/// handler triple made the same way.
		/// </summary>
		public void chordCC12_mouseDown(object sender, MouseEventArgs e)
		{
			isChord = true;
			isCustomChord = true;
			if (Properties.Settings.Default.note4CC12 == "")
			{
				isCustomChord = false;
				if (Properties.Settings.Default.note3CC12 == "")
				{
					isTwoNotesChord = true;
				}
			}
			noteOn(Properties.Settings.Default.note1CC12, 0, 100, true);
			noteOn(Properties.Settings.Default.note2CC12, 1, 100, true);
			noteOn(Properties.Settings.Default.note3CC12, 2, 100, true);
			noteOn(Properties.Settings.Default.note4CC12, 3, 100, true);
			isTwoNotesChord = false;
			isCustomChord = false;
			isChord = false;
		}
		public void chordCC12_mouseUp(object sender, MouseEventArgs e)
		{
			noteOff(Properties.Settings.Default.note1CC12, 0, 100);
			noteOff(Properties.Settings.Default.note2CC12, 1, 100);
			noteOff(Properties.Settings.Default.note3CC12, 2, 100);
			noteOff(Properties.Settings.Default.note4CC12, 3, 100);
		}
		public void chordCC12_mouseLeave(object sender, EventArgs e)
		{
			noteOff(Properties.Settings.Default.note1CC12, 0, 100);
			noteOff(Properties.Settings.Default.note2CC12, 1, 100);
			noteOff(Properties.Settings.Default.note3CC12, 2, 100);
			noteOff(Properties.Settings.Default.note4CC12, 3, 100);
		}
		/// <summary>
		/// Plays one note and, when recording is true, sends it to the recorder. The defaults
		/// (channel 0, velocity 100, recording true) match what every handler here passes, but the
		/// chord handlers pass other channels. A chord is recorded through this method, one call
		/// per note, not as one message.
		/// </summary>
		public void noteOn(string note, int channel = 0, int velocity = 100, bool recording = true)
		{
			// An empty note name means "no note" for custom chords, and returns before anything is
			// played or recorded. Only the empty string is caught: a null name does not equal ""
			// and goes on to the player.
			if (note == "")
			{
				return;
			}
			// Builds a note-on with 0L as its time value, the channel and velocity converted to
			// bytes, and the note given by name for the library to resolve. Convert.ToByte throws
			// an OverflowException for values outside 0 to 255. The callers here pass only 0 to 3
			// and 100.
			MidiPlayer.Play(new NoteOn(0L, Convert.ToByte(channel), note, Convert.ToByte(velocity)));
			// The note is played before this test, so a failure inside the recorder comes after
			// the sound has already started.
			if (recording)
			{
				// Single keys take this branch. They are recorded with 0 and both flags false,
				// whatever channel was passed, and the early return keeps them out of the chord
				// call below.
				if (!isChord)
				{
					SongRecorder.GetInstance().recordNote(note, 0, false, false);
					return;
				}
				// Chord notes are recorded with channel plus one, so a triad gives 1, 2 and 3 and
				// a full custom chord gives 1 to 4, never 0. The two custom flags are passed as
				// the chord handler set them.
				SongRecorder.GetInstance().recordNote(note, channel + 1, isCustomChord, isTwoNotesChord);
			}
		}
		/// <summary>
		/// Stops one note and records nothing. It takes no recording argument, so only presses ever
		/// reach the recorder, never releases.
		/// </summary>
		public void noteOff(string note, int channel = 0, int velocity = 100)
		{
			// Same empty-name guard as noteOn, so the release handlers of a custom chord can call
			// this for all four settings, even when some of them are empty.
			if (note == "")
			{
				return;
			}
			// Builds the note-off the same way as the note-on: 0L time, byte channel, note name
			// and byte velocity. Velocity 100 is sent as the release velocity. The channel must
			// match the one used for the note-on for the note to be stopped.
			MidiPlayer.Play(new NoteOff(0L, Convert.ToByte(channel), note, Convert.ToByte(velocity)));
		}
	}
}
