/*
 * These tests check the rules behind recording capacity, custom chords, undo and redo,
 * configuration checks, playback and loading. Each one drives the main window through Ui.Do on the
 * UI thread, then compares the message-box texts shown and the song arrays with what the rules
 * call for. Every test starts from the state the ProgramTest constructor sets up, so a setting
 * changed here lasts only for that test.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MIDI_Synth_MP3_Piezo_Track_Player_Desktop_Panel.Properties;
using Xunit;

namespace MIDI_Synth_MP3_Piezo_Track_Player_Desktop_Panel.Tests
{
    /// <summary>The rules, branches and error paths that the jobs rest on.</summary>
    public class RuleTests : ProgramTest
    {
        [Fact]
        public void RecordingStopsAtTheCapacityOf130Notes()
        {
            // 10 ms is the low end of the accepted duration range, which keeps the later playback
            // of all 130 slots short.
            Settings.Default.defaultNoteDuration = 10;
            List<string> messages = Ui.Do(() =>
            {
                click("buttonRecord");
                // 128 single notes fill slots 0 to 127, so the chord pressed next has two slots
                // left and is cut off after its second note.
                for (int i = 0; i < 128; i++)
                {
                    press("pkeyC4");
                }
                press("chordC");
            });

            Assert.Equal(new[] { "Reached Maximum Notes Capacity. Reset Song to add notes or edit the existing ones!" }, messages);
            Assert.Equal(130, songs.currentNoteIndex[0]);
            Assert.Equal(130, MidiSongDataTable.GetInstance().tableMidiSongOne.Rows.Count);
            // Reaching capacity also ends recording, so the status is back at 0.
            Assert.Equal(0, SongRecorder.GetInstance().getRecordingStatus());

            // The last slot keeps the autoplay flag of the chord cut off there.
            Ui.TakeMidi();
            Thread.Sleep(500);
            Ui.Do(() => click("buttonPlay"));
            Ui.WaitFor(() => !SongPlayer.GetInstance().getPlaybackStatus());
            // 258 lines are skipped, two for each of the first 129 slots, which leaves the two
            // lines that the 130th slot sends.
            Assert.Equal(new[] { "82 40 64", "81 3C 64" }, Ui.TakeMidi().Skip(258));
        }

        [Fact]
        public void CustomChordNotesAreChainedUpToTheirLastNote()
        {
            string[] notes = { "C4", "E4", "", "", "D4", "F4", "A4", "", "E4", "G4", "B4", "D5" };
            for (int i = 0; i < 12; i++)
            {
                // Index i maps to setting note(i%4+1)CC(i/4+1); for example, i=5 gives note2CC2 =
                // "F4". Chord 1 gets C4 and E4, chord 2 gets three notes and chord 3 gets four,
                // and an empty string ends a chord early.
                Settings.Default["note" + (i % 4 + 1) + "CC" + (i / 4 + 1)] = notes[i];
            }
            Ui.Do(() =>
            {
                click("buttonRecord");
                press("chordCC1");
                press("chordCC2");
                press("chordCC3");
            });

            // The channel counts up from 1 within each chord, and auto is 1 on every note except
            // the chord's last, which chains each note to the next one.
            Assert.Equal(new[] { 1, 2, 1, 2, 3, 1, 2, 3, 4 }, Enumerable.Range(0, 9).Select(i => songs.channel[0, i]));
            Assert.Equal(new[] { 1, 0, 1, 1, 0, 1, 1, 1, 0 }, Enumerable.Range(0, 9).Select(i => songs.auto[0, i]));
        }

        [Fact]
        public void UndoAndRedoAreRefusedWhenNotRecordingOrWithNothingToTake()
        {
            List<string> messages = Ui.Do(() =>
            {
                // The first two calls are refused because recording is off. After Record the song
                // is empty, so nothing can be undone or redone. After one note, undo takes it,
                // redo puts it back and the second redo has nothing left.
                click("buttonUndo");
                click("buttonRedo");
                click("buttonRecord");
                click("buttonUndo");
                click("buttonRedo");
                press("pkeyC4");
                click("buttonUndo");
                click("buttonRedo");
                click("buttonRedo");
            });

            Assert.Equal(new[] { "Recording must be ON to undo note", "Recording must be ON to redo note", "Nothing to undo", "Nothing to redo", "Nothing to redo" }, messages);
            // Note 60 is back in slot 0 after the redo.
            Assert.Equal(60, songs.note[0, 0]);
            Assert.Equal(1, songs.currentNoteIndex[0]);
        }

        [Fact]
        public void ConfigurationsRefusesEachBadValueWithItsMessageAndSavesNothing()
        {
            // Each entry breaks one rule. Chord 5 is given a valid first note, so only note 2
            // fails, and chord 6 has a single note.
            Action<ConfigurationsForm>[] badValues =
            {
                form => form.setDefaultNoteDurationValue(5),
                form => form.setDefaultNoteVelocityValue(128),
                form => form.setDefaultNoteDurationPlaybackValue(3001),
                form => form.setChordName(4, "Abcd"),
                form => { form.setNoteCC(5, 1, "C4"); form.setNoteCC(5, 2, "H9"); },
                form => form.setNoteCC(6, 1, "C4"),
            };
            List<string> messages = new List<string>();
            foreach (Action<ConfigurationsForm> badValue in badValues)
            {
                // The configuration form is answered by applying the bad value, saving and then
                // exiting, once for each entry.
                Ui.OnForm = form =>
                {
                    badValue((ConfigurationsForm)form);
                    Ui.Click(form, "buttonSave");
                    Ui.Click(form, "buttonExit");
                };
                messages.AddRange(Ui.Do(() => click("buttonConfigurations")));
            }
            // Reload throws away values set in memory but never saved, so the checks below see
            // only what a refused Save let through.
            Settings.Default.Reload();

            Assert.Equal(new[]
            {
                "Invalid Default Note Duration value used. Valid Range: 10ms to 3000ms",
                "Invalid Default Note Velocity value used. Valid Range: 1 to 127",
                "Invalid Default Note Duration value used for playback. Valid Range: 10ms to 3000ms",
                "Chord Name for Chord 4 can't be greater than 3 characters",
                "Invalid Note 2 for Chord 5",
                "Chord 6 must have at least 2 notes!",
            }, messages);
            // These are the values left by the constructor's Reset, showing that nothing was
            // saved.
            Assert.Equal(500, Settings.Default.defaultNoteDuration);
            Assert.Equal(100, Settings.Default.defaultNoteVelocity);
            Assert.Equal("", Settings.Default.note1CC5);
            Assert.Equal("", Settings.Default.note1CC6);
        }

        [Fact]
        public void PlayIsRefusedWhileRecording()
        {
            List<string> messages = Ui.Do(() =>
            {
                click("buttonRecord");
                click("buttonPlay");
            });

            Assert.Equal(new[] { "Stop Recording to Play Song!" }, messages);
            Assert.False(SongPlayer.GetInstance().getPlaybackStatus());
        }

        [Fact]
        public void PlaybackHoldsEveryNoteForTheDefaultPlaybackDurationWhenThatSettingIsOn()
        {
            Settings.Default.defaultNoteDuration = 10;
            Settings.Default.defaultNotePlaybackDuration = 800;
            Settings.Default.differentPlaybackDuration = true;
            Stopwatch watch = new Stopwatch();
            Ui.Do(() =>
            {
                click("buttonRecord");
                press("pkeyC4");
                click("buttonStopRecording");
            });
            Thread.Sleep(500);
            Ui.Do(() =>
            {
                watch.Start();
                click("buttonPlay");
            });
            Ui.WaitFor(() => !SongPlayer.GetInstance().getPlaybackStatus());

            // The recorded note lasts 10 ms, so playback that takes at least 800 ms shows the
            // playback duration was used instead.
            Assert.InRange(watch.ElapsedMilliseconds, 800, 5000);
        }

        [Fact]
        public void LoadSongAndLoadSDTellOfABadOrMissingFileAndKeepTheGoodFields()
        {
            string folder = NewFolder();
            // Row 1 has an unreadable velocity, and row 2 is fully valid.
            File.WriteAllText(Path.Combine(folder, "data.txt"), "1,60,x,700,1\r\n2,62,90,400,0\r\n");
            File.WriteAllText(Path.Combine(folder, "inst.txt"), "");
            Directory.CreateDirectory(Path.Combine(folder, "MIDI", "1"));
            File.WriteAllText(Path.Combine(folder, "MIDI", "1", "inst.txt"), "x");
            Ui.DialogPath = folder;
            List<string> messages = Ui.Do(() =>
            {
                click("buttonLoadSong");
                click("buttonLoadSD");
            });

            Assert.Equal(new[] { "Song 1 Could Not Be Fully Loaded", "SD Data Could Not Be Fully Loaded" }, messages);
            // In row 1, the fields after the bad velocity are not kept either: velocity, duration
            // and auto are all 0 even though the file holds 700 and 1.
            Assert.Equal(new[] { 1, 60, 0, 0, 0 }, new[] { songs.channel[0, 0], songs.note[0, 0], songs.vel[0, 0], songs.duration[0, 0], songs.auto[0, 0] });
            Assert.Equal(new[] { 2, 62, 90, 400, 0 }, new[] { songs.channel[0, 1], songs.note[0, 1], songs.vel[0, 1], songs.duration[0, 1], songs.auto[0, 1] });
        }

        [Fact]
        public void CancellingTheFolderDialogSavesNothing()
        {
            // DialogPath is still null from the constructor, so each dialog is cancelled and
            // neither saving nor loading takes place.
            List<string> messages = Ui.Do(() =>
            {
                click("buttonRecord");
                press("pkeyC4");
                Ui.Find<TextBox>("textBoxProjectName").Text = "Proj";
                click("buttonSaveSong");
                click("buttonSaveSD");
                click("buttonLoadSong");
            });

            Assert.Empty(messages);
            Assert.Equal(1, songs.currentNoteIndex[0]);
        }
    }
}
