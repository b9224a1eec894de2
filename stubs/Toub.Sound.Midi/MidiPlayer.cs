// Stand-in for the Toub.Sound.Midi library, which talks to the computer's MIDI output device.
// No registry serves the library and the device is not on these machines, so this holds only the
// members the program calls: each event is encoded as the MIDI short message the device would
// get and written, in place of the device, as one line of hex bytes on standard output.
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace Toub.Sound.Midi
{
    public abstract class MidiEvent
    {
        /// <summary>The MIDI short message the device gets for this event.</summary>
        internal readonly byte[] Message;

        protected MidiEvent(params byte[] message)
        {
            Message = message;
        }
    }

    public abstract class NoteEvent : MidiEvent
    {
        private static readonly Regex noteName = new Regex(@"^([A-G])(#?)(-?\d+)$");

        // The delta time only schedules events in a sequence; the program plays every event at once.
        protected NoteEvent(int status, byte channel, string note, byte velocity)
            : base((byte)(status | (channel & 0x0F)), getNoteNumber(note), velocity)
        {
        }

        /// <summary>"C4" is 60, "A#0" is 22 and "C8" is 108; a name that is not a MIDI note throws.</summary>
        private static byte getNoteNumber(string note)
        {
            Match match = noteName.Match(note ?? "");
            if (!match.Success)
            {
                throw new ArgumentException("Not a note name: " + note, "note");
            }
            int number = (int.Parse(match.Groups[3].Value) + 1) * 12 + "C D EF G A B".IndexOf(match.Groups[1].Value[0]) + match.Groups[2].Length;
            if (number < 0 || number > 127)
            {
                throw new ArgumentOutOfRangeException("note", note, "Outside the MIDI note range");
            }
            return (byte)number;
        }
    }

    public class NoteOn : NoteEvent
    {
        public NoteOn(long deltaTime, byte channel, string note, byte velocity) : base(0x90, channel, note, velocity)
        {
        }
    }

    public class NoteOff : NoteEvent
    {
        public NoteOff(long deltaTime, byte channel, string note, byte velocity) : base(0x80, channel, note, velocity)
        {
        }
    }

    public class ProgramChange : MidiEvent
    {
        public ProgramChange(long deltaTime, byte channel, GeneralMidiInstruments instrument)
            : base((byte)(0xC0 | (channel & 0x0F)), (byte)((byte)instrument & 0x7F))
        {
        }
    }

    public static class MidiPlayer
    {
        private static TextWriter device;

        /// <summary>Opens the output: standard output as it is at this call.</summary>
        public static void OpenMidi()
        {
            device = Console.Out;
        }

        public static void CloseMidi()
        {
            if (device != null)
            {
                device.Flush();
            }
            device = null;
        }

        public static void Play(MidiEvent message)
        {
            TextWriter output = device;
            if (output == null)
            {
                throw new InvalidOperationException("The MIDI output is not open");
            }
            output.WriteLine(string.Join(" ", message.Message.Select(b => b.ToString("X2"))));
        }
    }

    /// <summary>The 128 General MIDI programs, in program order.</summary>
    public enum GeneralMidiInstruments : byte
    {
        AcousticGrandPiano, BrightAcousticPiano, ElectricGrandPiano, HonkyTonkPiano, ElectricPiano1, ElectricPiano2, Harpsichord, Clavinet,
        Celesta, Glockenspiel, MusicBox, Vibraphone, Marimba, Xylophone, TubularBells, Dulcimer,
        DrawbarOrgan, PercussiveOrgan, RockOrgan, ChurchOrgan, ReedOrgan, Accordion, Harmonica, TangoAccordion,
        AcousticGuitarNylon, AcousticGuitarSteel, ElectricGuitarJazz, ElectricGuitarClean, ElectricGuitarMuted, OverdrivenGuitar, DistortionGuitar, GuitarHarmonics,
        AcousticBass, ElectricBassFinger, ElectricBassPick, FretlessBass, SlapBass1, SlapBass2, SynthBass1, SynthBass2,
        Violin, Viola, Cello, Contrabass, TremoloStrings, PizzicatoStrings, OrchestralHarp, Timpani,
        StringEnsemble1, StringEnsemble2, SynthStrings1, SynthStrings2, ChoirAahs, VoiceOohs, SynthVoice, OrchestraHit,
        Trumpet, Trombone, Tuba, MutedTrumpet, FrenchHorn, BrassSection, SynthBrass1, SynthBrass2,
        SopranoSax, AltoSax, TenorSax, BaritoneSax, Oboe, EnglishHorn, Bassoon, Clarinet,
        Piccolo, Flute, Recorder, PanFlute, BlownBottle, Shakuhachi, Whistle, Ocarina,
        LeadSquare, LeadSawtooth, LeadCalliope, LeadChiff, LeadCharang, LeadVoice, LeadFifths, LeadBassAndLead,
        PadNewAge, PadWarm, PadPolysynth, PadChoir, PadBowed, PadMetallic, PadHalo, PadSweep,
        FxRain, FxSoundtrack, FxCrystal, FxAtmosphere, FxBrightness, FxGoblins, FxEchoes, FxSciFi,
        Sitar, Banjo, Shamisen, Koto, Kalimba, Bagpipe, Fiddle, Shanai,
        TinkleBell, Agogo, SteelDrums, Woodblock, TaikoDrum, MelodicTom, SynthDrum, ReverseCymbal,
        GuitarFretNoise, BreathNoise, Seashore, BirdTweet, TelephoneRing, Helicopter, Applause, Gunshot
    }
}
