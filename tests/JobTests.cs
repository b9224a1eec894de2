/*
 * Drives the program through its own controls, one test per job, and checks the results in three
 * places: the MIDI lines the stub player writes, the grids and labels on the main window, and the
 * song arrays and files. Each MIDI line is the stub's hex short message, so "90 3C 64" is status
 * 0x90 (note on, channel 0), note 0x3C = 60 = C4 and velocity 0x64 = 100. Actions run inside
 * Ui.Do, whose returned list the tests compare with dialog texts, and Ui.OnForm scripts whatever
 * form opens during that call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MIDI_Synth_MP3_Piezo_Track_Player_Desktop_Panel.Properties;
using Toub.Sound.Midi;
using Xunit;

namespace MIDI_Synth_MP3_Piezo_Track_Player_Desktop_Panel.Tests
{
    /// <summary>One test for each job of the program, started at its control.</summary>
    public class JobTests : ProgramTest
    {
        /// <summary>
        /// Returns one column of a grid as strings, in row order; a cell whose Value is null makes
        /// ToString throw.
        /// </summary>
        private static string[] rows(DataGridView grid, int column)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[column].Value.ToString()).ToArray();
        }

        [Fact]
        public void LicenceDialogComesBeforeTheMainWindowAndNoKeyPasses()
        {
            // The handler first types a non-key, then every key in LicenseData, clicking Validate
            // after each, and finally cancels.
            Ui.OnForm = form =>
            {
                Control key = form.Controls.Find("textBoxKey", true).Single();
                foreach (string typed in new[] { "not a key" }.Concat(LicenseData.GetInstance().licenseKeys))
                {
                    key.Text = typed;
                    Ui.Click(form, "buttonValidate");
                }
                Ui.Click(form, "buttonCancel");
            };
            // Main returns only when the dialog is cancelled and the main window is not run.
            List<string> messages = Ui.Do(() => typeof(MainScreen).Assembly.EntryPoint.Invoke(null, null));
            // MidiPlayer.Play throws whenever the output is closed, so this reopens it on the
            // current standard output for later tests.
            MidiPlayer.OpenMidi();

            // One "Incorrect Information!" for the non-key, then one expiry message per listed
            // key, so this holds only while licenseKeys has four keys and each is expired.
            Assert.Equal(new[] { "Incorrect Information!", "License Key Expired!", "License Key Expired!", "License Key Expired!", "License Key Expired!" }, messages);
            Assert.False(LicenseManager.GetInstance().isLicenseValidated());
        }

        [Fact]
        public void EachPianoKeyPlaysItsNoteWhilePressed()
        {
            Ui.Do(() =>
            {
                // Sorting by Left gives the keyboard order, lowest key first.
                List<Button> keys = MainScreen.GetInstance().Controls.OfType<Button>().Where(b => b.Name.StartsWith("pkey")).OrderBy(b => b.Left).ToList();
                Assert.Equal(88, keys.Count);
                keys.ForEach(key => Ui.Raise(key, "MouseDown"));
                Ui.Raise(Ui.Find<Button>("pkeyC4"), "MouseUp");
                Ui.Raise(Ui.Find<Button>("pkeyASharp0"), "MouseLeave");
            });

            string[] midi = Ui.TakeMidi();
            // The 88 note-ons run from note 21 to 108; "A0" is (0 + 1) * 12 + 9 = 21, the 9 being
            // the position of A in the stub's letter table.
            Assert.Equal(Enumerable.Range(21, 88).Select(n => "90 " + n.ToString("X2") + " 64"), midi.Take(88));
            // Both MouseUp and MouseLeave release a key; A#0 is 22, shown as 0x16.
            Assert.Equal(new[] { "80 3C 64", "80 16 64" }, midi.Skip(88));
        }

        [Fact]
        public void PresetChordsPlayTheirTriadOnChannelsZeroToTwo()
        {
            Ui.Do(() =>
            {
                press("chordC");
                press("chordFsharp");
            });

            // C major is C4, E4 and G4 (60, 64, 67) on channels 0, 1 and 2, and F# major is 66, 70
            // and 73; each chord's note-offs follow in the same channel order.
            Assert.Equal(new[] { "90 3C 64", "91 40 64", "92 43 64", "80 3C 64", "81 40 64", "82 43 64",
                "90 42 64", "91 46 64", "92 49 64", "80 42 64", "81 46 64", "82 49 64" }, Ui.TakeMidi());
        }

        [Fact]
        public void CustomChordPlaysTheNotesSetForIt()
        {
            Settings.Default.note1CC12 = "D4";
            Settings.Default.note2CC12 = "F#4";
            Ui.Do(() => press("chordCC12"));

            // The expected output holds two notes: D4 (0x3E) on channel 0 and F#4 (0x42) on
            // channel 1.
            Assert.Equal(new[] { "90 3E 64", "91 42 64", "80 3E 64", "81 42 64" }, Ui.TakeMidi());
        }

        [Fact]
        public void ConfigurationsShowsTheSettingsAndSavesGoodValues()
        {
            string shown = null;
            Ui.OnForm = form =>
            {
                ConfigurationsForm configurations = (ConfigurationsForm)form;
                shown = configurations.getDefaultNoteDurationValue() + " " + configurations.getChordName(2);
                configurations.setDefaultNoteDurationValue(250);
                configurations.setdifferentPlaybackDurationCheckbox(true);
                configurations.setChordName(2, "Am");
                configurations.setNoteCC(2, 1, "A3");
                configurations.setNoteCC(2, 2, "C4");
                configurations.setNoteCC(2, 3, "E4");
                Ui.Click(form, "buttonSave");
            };
            List<string> messages = Ui.Do(() => click("buttonConfigurations"));
            // Reload reads the settings back from storage, so the asserts below check the saved
            // values, not just the ones in memory.
            Settings.Default.Reload();

            // Before any change the form shows a note duration of 500 and "2" as the name of chord
            // 2.
            Assert.Equal("500 2", shown);
            Assert.Equal(new[] { "Configurations Saved Successfully" }, messages);
            Assert.False(ConfigurationsForm.GetInstance().Visible);
            Assert.Equal(250, Settings.Default.defaultNoteDuration);
            Assert.True(Settings.Default.differentPlaybackDuration);
            Assert.Equal("E4", Settings.Default.note3CC2);
            Ui.Do(() =>
            {
                Assert.Equal("Am", Ui.Find<Button>("chordCC2").Text);
                press("chordCC2");
            });
            // The renamed chord now plays A3, C4 and E4: 57, 60 and 64 in hex.
            Assert.Equal(new[] { "90 39 64", "91 3C 64", "92 40 64", "80 39 64", "81 3C 64", "82 40 64" }, Ui.TakeMidi());
        }

        [Fact]
        public void RecordStoresEachNoteInTheSelectedSongAndShowsItAsAGridRow()
        {
            Ui.Do(() =>
            {
                Label recording = MainScreen.GetInstance().Controls.OfType<Label>().Single(l => l.Text == "Recording...");
                // Tab 1 selects the second song; Grid's second argument counts songs from 1 while
                // the songs arrays count from 0, so this song is Grid(0, 2) and songs.note[1,
                // ...].
                Ui.Tabs(0).SelectedIndex = 1;
                click("buttonRecord");
                Assert.True(recording.Visible);
                press("pkeyA0");
                press("chordC");
                click("buttonStopRecording");
                Assert.False(recording.Visible);
                // Pressed after recording stops, so it adds no row and note[1, 4] stays 0.
                press("pkeyB0");

                Assert.Equal(new[] { "A0", "C4", "E4", "G4" }, rows(Ui.Grid(0, 2), 1));
            });

            Assert.Equal(4, songs.currentNoteIndex[1]);
            Assert.Equal(new[] { 21, 60, 64, 67, 0 }, Enumerable.Range(0, 5).Select(i => songs.note[1, i]));
            Assert.Equal(new[] { 0, 1, 2, 3 }, Enumerable.Range(0, 4).Select(i => songs.channel[1, i]));
            // The auto flag is 1 on the first two chord notes and 0 on the single note and the
            // chord's last note; each recorded note takes the next channel.
            Assert.Equal(new[] { 0, 1, 1, 0 }, Enumerable.Range(0, 4).Select(i => songs.auto[1, i]));
            Assert.Equal(100, songs.vel[1, 0]);
            Assert.Equal(500, songs.duration[1, 3]);
            Assert.Equal(0, songs.currentNoteIndex[0]);
        }

        [Fact]
        public void UndoTakesBackTheLastNoteOrWholeChordAndRedoBringsItBack()
        {
            Ui.Do(() =>
            {
                click("buttonRecord");
                press("pkeyA0");
                press("chordC");
                // One undo removes the whole three-note chord, leaving only A0; the cleared slot
                // is reset to 0.
                click("buttonUndo");
                Assert.Equal(new[] { "A0" }, rows(Ui.Grid(0, 1), 1));
                Assert.Equal(1, songs.currentNoteIndex[0]);
                Assert.Equal(0, songs.note[0, 1]);
                click("buttonUndo");
                Assert.Empty(rows(Ui.Grid(0, 1), 1));
                click("buttonRedo");
                Assert.Equal(new[] { "A0" }, rows(Ui.Grid(0, 1), 1));
                click("buttonRedo");
                // Redo restores one step at a time, first A0 and then the chord, with row numbers
                // renumbered 1 to 4.
                Assert.Equal(new[] { "A0", "C4", "E4", "G4" }, rows(Ui.Grid(0, 1), 1));
                Assert.Equal(new[] { "1", "2", "3", "4" }, rows(Ui.Grid(0, 1), 0));
            });

            Assert.Equal(new[] { 21, 60, 64, 67 }, Enumerable.Range(0, 4).Select(i => songs.note[0, i]));
            Assert.Equal(new[] { 0, 1, 1, 0 }, Enumerable.Range(0, 4).Select(i => songs.auto[0, i]));
            Assert.Equal(new[] { 0, 1, 2, 3 }, Enumerable.Range(0, 4).Select(i => songs.channel[0, i]));

            // A loaded song with an empty slot between notes has fewer rows than slots.
            Ui.DialogPath = NewFolder();
            // Three lines where the middle one is all zeros, an empty slot between C4 (60) and D4
            // (62).
            File.WriteAllText(Path.Combine(Ui.DialogPath, "data.txt"), "0,60,100,500,0\r\n0,0,0,0,0\r\n0,62,100,500,0\r\n");
            Ui.Do(() =>
            {
                Ui.Tabs(0).SelectedIndex = 1;
                click("buttonLoadSong");
                click("buttonRecord");
                click("buttonUndo");
                // Two notes show as two rows, so one undo leaves C4, and the next two empty the
                // grid, skipping over the empty slot.
                Assert.Equal(new[] { "C4" }, rows(Ui.Grid(0, 2), 1));
                click("buttonUndo");
                click("buttonUndo");
                Assert.Empty(rows(Ui.Grid(0, 2), 1));
            });
            Assert.Equal(new[] { 0, 0 }, new[] { songs.currentNoteIndex[1], songs.note[1, 0] });
        }

        [Fact]
        public void EditedGridCellsAndTheAutoplayCheckBoxChangeTheSongData()
        {
            Ui.Do(() =>
            {
                click("buttonRecord");
                press("pkeyC4");
                press("pkeyD4");
                DataGridView grid = Ui.Grid(0, 1);
                // F#5 is (5 + 1) * 12 + 5 + 1 = 78, matching the value asserted below.
                grid.Rows[1].Cells[1].Value = "F#5";
                grid.Rows[1].Cells[2].Value = 80;
                grid.Rows[1].Cells[4].Value = 1200;
                // Ending the edit on the binding commits the typed cell values so the song data
                // receives them.
                grid.BindingContext[grid.DataSource].EndCurrentEdit();
                // Calls the grid's protected OnCellContentClick for column 5, row 0, as a click on
                // the autoplay checkbox would, which turns auto on for the first note.
                typeof(DataGridView).GetMethod("OnCellContentClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(grid, new object[] { new DataGridViewCellEventArgs(5, 0) });
            });

            Assert.Equal(new[] { 60, 78 }, new[] { songs.note[0, 0], songs.note[0, 1] });
            Assert.Equal(80, songs.vel[0, 1]);
            Assert.Equal(1200, songs.duration[0, 1]);
            Assert.Equal(new[] { 1, 0 }, new[] { songs.auto[0, 0], songs.auto[0, 1] });
        }

        [Fact]
        public void PlayPlaysTheSelectedSongInOrderWithChordsTogether()
        {
            // A 10 ms default duration keeps the playback short.
            Settings.Default.defaultNoteDuration = 10;
            Ui.Do(() =>
            {
                Ui.Tabs(0).SelectedIndex = 2;
                click("buttonRecord");
                press("pkeyC4");
                press("chordC");
                click("buttonStopRecording");
                Ui.TakeMidi();
            });
            Thread.Sleep(500);
            Ui.Do(() => click("buttonPlay"));
            // Playback runs on after the click returns, so the test polls until the player reports
            // it has stopped.
            Ui.WaitFor(() => !SongPlayer.GetInstance().getPlaybackStatus());

            // The single note plays and stops on channel 0, then the chord starts on channels 1 to
            // 3 together and stops in reverse order.
            Assert.Equal(new[] { "90 3C 64", "80 3C 64", "91 3C 64", "92 40 64", "93 43 64", "83 43 64", "82 40 64", "81 3C 64" }, Ui.TakeMidi());
        }

        [Fact]
        public void InstrumentListAndTabSwitchChangeTheProgramOnChannelsZeroToThree()
        {
            Settings.Default.defaultNoteDuration = 300;
            Ui.Do(() =>
            {
                Ui.Find<ComboBox>("comboBoxInstrument2").SelectedIndex = 7;
                Ui.Find<ComboBox>("comboBoxInstrument1").SelectedIndex = 5;
                // Each selection sends the program change to all four channels at once, with the
                // list index as the program number.
                Assert.Equal(new[] { "C0 07", "C1 07", "C2 07", "C3 07", "C0 05", "C1 05", "C2 05", "C3 05" }, Ui.TakeMidi());
                click("buttonRecord");
                press("pkeyC4");
                click("buttonStopRecording");
            });
            Ui.TakeMidi();
            Thread.Sleep(500);
            Ui.Do(() => click("buttonPlay"));
            // Waits until playback has produced its first MIDI output.
            Ui.WaitFor(() => Ui.TakeMidi().Length > 0);
            Ui.Do(() =>
            {
                click("buttonRecord");
                Ui.Tabs(0).SelectedIndex = 1;
                // Record clicked during playback, followed by a tab switch, leaves no recording
                // running and the label hidden.
                Assert.Equal(0, SongRecorder.GetInstance().getRecordingStatus());
                Assert.False(MainScreen.GetInstance().Controls.OfType<Label>().Single(l => l.Text == "Recording...").Visible);
            });

            Assert.False(SongPlayer.GetInstance().getPlaybackStatus());
            string[] midi = new string[0];
            Ui.WaitFor(() => (midi = midi.Concat(Ui.TakeMidi()).ToArray()).Contains("80 3C 64"));
            // The only program changes during playback after the switch carry program 7, the
            // instrument chosen for the second song, the tab now selected.
            Assert.Equal(new[] { "C0 07", "C1 07", "C2 07", "C3 07" }, midi.Where(m => m.StartsWith("C")));
        }

        [Fact]
        public void ResetSongEmptiesTheSelectedSongAndMasterResetEmptiesAll()
        {
            string mp3 = Path.Combine(NewFolder(), "a.mp3");
            File.WriteAllText(mp3, "mp3");
            Ui.DialogPath = mp3;
            Ui.Do(() =>
            {
                click("buttonRecord");
                press("pkeyC4");
                Ui.Tabs(0).SelectedIndex = 1;
                click("buttonRecord");
                press("pkeyD4");
                // With the dialog returning an MP3 path this adds an MP3 note, which master reset
                // must later clear.
                click("buttonAddNote");
                Ui.MessageReply = "No";
                click("buttonResetSong");
                // Answering No to the confirmation leaves the song untouched.
                Assert.Equal(1, songs.currentNoteIndex[1]);
                Ui.MessageReply = "Yes";
                click("buttonResetSong");
                Assert.Empty(rows(Ui.Grid(0, 2), 1));
                Assert.Equal(new[] { 0, 0 }, new[] { songs.currentNoteIndex[1], songs.note[1, 0] });
                // Resetting the selected song leaves the first song's C4 in place.
                Assert.Equal(60, songs.note[0, 0]);

                click("buttonMasterReset");
                Assert.Empty(rows(Ui.Grid(0, 1), 1));
                Assert.Empty(rows(Ui.Grid(1, 1), 1));
            });

            Assert.Equal(new[] { 0, 0 }, new[] { songs.currentNoteIndex[0], songs.note[0, 0] });
            Assert.Equal(0, MP3SongData.GetInstance().currentNoteIndex[0]);
            // Master reset also empties the MP3 data, setting its paths to the empty string.
            Assert.Equal("", MP3SongData.GetInstance().paths[0, 0]);
        }

        [Fact]
        public void SaveSongWritesTheSongFolderAndLoadSongReadsItBack()
        {
            string folder = NewFolder();
            Ui.DialogPath = folder;
            List<string> messages = Ui.Do(() =>
            {
                click("buttonRecord");
                press("pkeyC4");
                press("chordC");
                click("buttonStopRecording");
                Ui.Find<ComboBox>("comboBoxInstrument1").SelectedIndex = 40;
                MainScreen.GetInstance().setTextBoxNameMidiSong(1, "Tune");
                click("buttonSaveSong");
                click("buttonMasterReset");
                Ui.Find<ComboBox>("comboBoxInstrument1").SelectedIndex = 0;
                MainScreen.GetInstance().setTextBoxNameMidiSong(1, "");
            });
            // One line per recorded note, with its note, velocity, duration and auto flag among
            // the fields.
            Assert.Equal("0,60,100,500,0\r\n1,60,100,500,1\r\n2,64,100,500,1\r\n3,67,100,500,0\r\n", File.ReadAllText(Path.Combine(folder, "1", "data.txt")));
            Assert.Equal("Tune", File.ReadAllText(Path.Combine(folder, "1", "name.txt")));
            // inst.txt holds one more than the list index, so index 40 is saved as "41" and loads
            // back as 40.
            Assert.Equal("41", File.ReadAllText(Path.Combine(folder, "1", "inst.txt")));

            Ui.DialogPath = Path.Combine(folder, "1");
            messages.AddRange(Ui.Do(() =>
            {
                click("buttonLoadSong");
                Assert.Equal(new[] { "C4", "C4", "E4", "G4" }, rows(Ui.Grid(0, 1), 1));
                Assert.Equal("Tune", MainScreen.GetInstance().getTextBoxNameMidiSong(1));
                Assert.Equal(40, Ui.Find<ComboBox>("comboBoxInstrument1").SelectedIndex);
            }));

            // Master reset asks for confirmation, so its question shows up in the messages.
            Assert.Equal(new[] { "Song 1 Saved Successfully", "Are you sure you want to master reset? This will erase all the current unsaved work!", "Song 1 Loaded Successfully" }, messages);
            Assert.Equal(new[] { 60, 60, 64, 67 }, Enumerable.Range(0, 4).Select(i => songs.note[0, i]));
            Assert.Equal(new[] { 0, 1, 1, 0 }, Enumerable.Range(0, 4).Select(i => songs.auto[0, i]));
            Assert.Equal(4, songs.currentNoteIndex[0]);
        }

        [Fact]
        public void SaveSDWritesTheProjectImageAndLoadSDFillsTheFourSongs()
        {
            string folder = NewFolder();
            Directory.CreateDirectory(Path.Combine(folder, "Proj", "MP3", "1"));
            File.WriteAllText(Path.Combine(folder, "Proj", "MP3", "1", "1.mp3"), "from an earlier save");
            Ui.DialogPath = folder;
            List<string> messages = Ui.Do(() =>
            {
                // Saving without a project name only prompts, writing nothing.
                click("buttonSaveSD");
                Ui.Find<TextBox>("textBoxProjectName").Text = "Proj";
                click("buttonRecord");
                press("pkeyC4");
                Ui.Tabs(0).SelectedIndex = 2;
                click("buttonRecord");
                press("chordD");
                MainScreen.GetInstance().setTextBoxNameMidiSong(3, "Third");
                click("buttonSaveSD");
            });
            Assert.Equal(new[] { "Please enter project name before saving", "SD Data Saved Successfully" }, messages);
            string project = Path.Combine(folder, "Proj");
            Assert.Equal("0,60,100,500,0\r\n", File.ReadAllText(Path.Combine(project, "MIDI", "1", "data.txt")));
            // An unrecorded song still gets an empty data.txt.
            Assert.Equal("", File.ReadAllText(Path.Combine(project, "MIDI", "2", "data.txt")));
            Assert.Equal("Third", File.ReadAllText(Path.Combine(project, "MIDI", "3", "name.txt")));
            // The fourth song's untouched instrument, index 0, is saved as "1".
            Assert.Equal("1", File.ReadAllText(Path.Combine(project, "MIDI", "4", "inst.txt")));
            Assert.True(File.Exists(Path.Combine(project, "MP3", "4", "name.txt")));
            // Saving the project replaces the MP3 folder, so the file from the earlier save is
            // gone.
            Assert.False(File.Exists(Path.Combine(project, "MP3", "1", "1.mp3")));

            Ui.DialogPath = project;
            messages = Ui.Do(() =>
            {
                click("buttonMasterReset");
                Ui.Tabs(0).SelectedIndex = 1;
                click("buttonLoadSD");
                Assert.Equal(new[] { "C4" }, rows(Ui.Grid(0, 1), 1));
                Assert.Equal(new[] { "D4", "F#4", "A4" }, rows(Ui.Grid(0, 3), 1));
            });

            Assert.Equal(new[] { "Are you sure you want to master reset? This will erase all the current unsaved work!", "SD Data Loaded Successfully" }, messages);
            // Note counts per song after loading: one note in song 1, none in song 2, three in
            // song 3 and none in song 4.
            Assert.Equal(new[] { 1, 0, 3, 0 }, songs.currentNoteIndex);
            // Chord D is D4, F#4 and A4: 62, 66 and 69.
            Assert.Equal(new[] { 62, 66, 69 }, Enumerable.Range(0, 3).Select(i => songs.note[2, i]));
        }

        [Fact]
        public void MP3NotesAreListedInTheSelectedSongAndSavedAsNumberedFiles()
        {
            string mp3 = Path.Combine(NewFolder(), "note.mp3");
            File.WriteAllText(mp3, "not really an mp3");
            string folder = NewFolder();
            List<string> messages = Ui.Do(() =>
            {
                Ui.Tabs(1).SelectedIndex = 1;
                // Tab 1 of the second tab control picks MP3 song 2, and its only text box holds
                // the song name.
                Ui.Tabs(1).TabPages[1].Controls.OfType<TextBox>().Single().Text = "Drums";
                Ui.DialogPath = mp3;
                click("buttonAddNote");
                click("buttonAddNote");
                Assert.Equal(new[] { mp3, mp3 }, rows(Ui.Grid(1, 2), 1));
                Assert.Equal(new[] { "1", "2" }, rows(Ui.Grid(1, 2), 0));
                Ui.DialogPath = folder;
                click("buttonSaveMP3");
                click("buttonReset");
                Assert.Empty(rows(Ui.Grid(1, 2), 1));
                Assert.Equal(0, MP3SongData.GetInstance().currentNoteIndex[1]);
            });
            // Each MP3 note is copied under its row number into the song's numbered folder.
            Assert.Equal("not really an mp3", File.ReadAllText(Path.Combine(folder, "2", "2.mp3")));
            Ui.DialogPath = mp3;
            Ui.Do(() => click("buttonAddNote"));
            Ui.DialogPath = folder;
            messages.AddRange(Ui.Do(() => click("buttonSaveMP3")));

            Assert.Equal(new[] { "Song 2 Saved Successfully", "Are you sure you want to reset the song data?", "Song 2 Saved Successfully" }, messages);
            // The second save rewrites the folder from the one remaining note, so 2.mp3 from the
            // first save no longer exists.
            Assert.False(File.Exists(Path.Combine(folder, "2", "2.mp3")));
            Assert.Equal("Drums", File.ReadAllText(Path.Combine(folder, "2", "name.txt")));
        }
    }
}
