using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace MIDI_Synth_MP3_Piezo_Track_Player_Desktop_Panel
{
    /// <summary>
    /// The main window. It creates the piano keyboard, the chord buttons, the MIDI and MP3 song tabs
    /// and their buttons, and hands each control to the handler class that serves it.
    /// </summary>
    class MainScreen : Form
    {
        private static MainScreen _instance;

        // Preset chord labels; the handler names spell "#" as "sharp", e.g. chordCsharp.
        private static readonly string[] presetChords = { "C", "C#", "D", "D#", "E", "F", "F#", "G", "G#", "A", "A#", "B" };

        private Button[] buttonsCC = new Button[12];
        private TextBox[] textBoxesNameMidiSong = new TextBox[4];
        private ComboBox[] comboBoxesInstrument = new ComboBox[4];
        private TextBox[] textBoxesNameMP3Song = new TextBox[4];
        private TextBox textBoxProjectName = new TextBox();
        private Label labelRecording = new Label();
        private TabControl tabControlMidiSongs = new TabControl();
        private TabControl tabControlMP3Songs = new TabControl();

        private MainScreen()
        {
            Text = "MIDI Synth MP3 Piezo Track Player Desktop Panel";
            ClientSize = new Size(1270, 760);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;

            PianoEventHandler piano = PianoEventHandler.GetInstance();

            // Piano keyboard A0..C8: white keys side by side, each black key over the edge of the
            // white key before it. Key names follow the handler names, e.g. pkeyASharp0.
            NoteMapper noteMapper = new NoteMapper();
            int whiteKeyX = 10;
            for (int noteNo = 21; noteNo <= 108; noteNo++)
            {
                string note = noteMapper.noteNoToNote(noteNo);
                bool blackKey = note.Contains("#");
                Button key = new Button { Name = "pkey" + note.Replace("#", "Sharp"), Text = note, Font = new Font(Font.FontFamily, 6) };
                if (blackKey)
                {
                    key.SetBounds(whiteKeyX - 8, 10, 16, 70);
                    key.BackColor = Color.Black;
                    key.ForeColor = Color.White;
                }
                else
                {
                    key.SetBounds(whiteKeyX, 10, 24, 110);
                    key.BackColor = Color.White;
                    key.TextAlign = ContentAlignment.BottomCenter;
                    whiteKeyX += 24;
                }
                addPianoButton(key, piano);
                if (blackKey)
                {
                    key.BringToFront();
                }
            }

            // Preset and custom chord buttons
            for (int i = 0; i < 12; i++)
            {
                Button chord = new Button { Name = "chord" + presetChords[i].Replace("#", "sharp"), Text = presetChords[i], Bounds = new Rectangle(10 + i * 52, 130, 48, 28) };
                addPianoButton(chord, piano);
                buttonsCC[i] = new Button { Name = "chordCC" + (i + 1), Bounds = new Rectangle(10 + i * 52, 165, 48, 28) };
                addPianoButton(buttonsCC[i], piano);
                setCCButtonName(i + 1, (string)Properties.Settings.Default["btnNameCC" + (i + 1)]);
            }

            // MIDI songs: a tab each, with its grid, name and instrument
            MidiSongDataTable midiSongDataTable = MidiSongDataTable.GetInstance();
            DataTable[] midiTables = { midiSongDataTable.tableMidiSongOne, midiSongDataTable.tableMidiSongTwo, midiSongDataTable.tableMidiSongThree, midiSongDataTable.tableMidiSongFour };
            InstrumentManager instrumentManager = new InstrumentManager();
            tabControlMidiSongs.SetBounds(10, 205, 700, 480);
            for (int songNo = 1; songNo <= 4; songNo++)
            {
                midiSongDataTable.initiateMidiSongDataTables(songNo);
                DataGridView grid = addSongPage(tabControlMidiSongs, "MIDI Song " + songNo, midiTables[songNo - 1], textBoxesNameMidiSong[songNo - 1] = new TextBox());
                grid.CellContentClick += midiSongDataTable.autoNextCellClick;

                ComboBox comboBox = new ComboBox { Name = "comboBoxInstrument" + songNo, DropDownStyle = ComboBoxStyle.DropDownList, Bounds = new Rectangle(220, 5, 250, 22) };
                instrumentManager.populateInstrumentComboBox(comboBox);
                comboBox.SelectedIndex = 0;
                grid.Parent.Controls.Add(comboBox);
                comboBoxesInstrument[songNo - 1] = comboBox;
            }

            SongRecorder songRecorder = SongRecorder.GetInstance();
            SongPlayer songPlayer = SongPlayer.GetInstance();
            SongSaver songSaver = SongSaver.GetInstance();
            SongLoader songLoader = SongLoader.GetInstance();
            addButton("Record", 10, 695, songRecorder.startRecordering);
            addButton("Stop Recording", 110, 695, songRecorder.stopRecordering);
            addButton("Undo", 210, 695, songRecorder.undoNote);
            addButton("Redo", 310, 695, songRecorder.redoNote);
            addButton("Play", 410, 695, songPlayer.playSong);
            addButton("Stop", 510, 695, songPlayer.stopSong);
            addButton("Configurations", 610, 695, ConfigurationsManager.GetInstance().ShowConfigurationDialog);
            addButton("Reset Song", 10, 728, MidiSongData.GetInstance().resetSongData);
            addButton("Master Reset", 110, 728, MidiSongData.GetInstance().masterReset);
            addButton("Save Song", 210, 728, songSaver.saveSong);
            addButton("Load Song", 310, 728, songLoader.loadSong);
            addButton("Save SD", 410, 728, songSaver.saveSD);
            addButton("Load SD", 510, 728, songLoader.loadSD);
            Controls.Add(new Label { Text = "Project Name", Bounds = new Rectangle(720, 733, 80, 20) });
            textBoxProjectName.Name = "textBoxProjectName";
            textBoxProjectName.SetBounds(805, 730, 150, 22);
            Controls.Add(textBoxProjectName);
            labelRecording.Text = "Recording...";
            labelRecording.ForeColor = Color.Red;
            labelRecording.SetBounds(615, 733, 100, 20);
            labelRecording.Visible = false;
            Controls.Add(labelRecording);

            // MP3 songs: a tab each, with its grid and name
            MP3SongDataTable mp3SongDataTable = MP3SongDataTable.GetInstance();
            DataTable[] mp3Tables = { mp3SongDataTable.tableMP3SongOne, mp3SongDataTable.tableMP3SongTwo, mp3SongDataTable.tableMP3SongThree, mp3SongDataTable.tableMP3SongFour };
            tabControlMP3Songs.SetBounds(720, 205, 540, 480);
            for (int songNo = 1; songNo <= 4; songNo++)
            {
                mp3SongDataTable.initiateMP3SongDataTables(songNo);
                addSongPage(tabControlMP3Songs, "MP3 Song " + songNo, mp3Tables[songNo - 1], textBoxesNameMP3Song[songNo - 1] = new TextBox());
            }
            addButton("Add Note", 720, 695, MP3NoteAdder.GetInstance().addNote);
            addButton("Reset", 820, 695, MP3SongData.GetInstance().resetSongData);
            addButton("Save MP3", 920, 695, songSaver.saveMP3);

            // The handlers call GetInstance, so these are wired last: none fires while the
            // constructor runs.
            Controls.Add(tabControlMidiSongs);
            Controls.Add(tabControlMP3Songs);
            tabControlMidiSongs.SelectedIndexChanged += MidiSongTabControlManager.GetInstance().tabChangedEventHandler;
            tabControlMP3Songs.SelectedIndexChanged += MP3SongTabControlManager.GetInstance().tabChangedEventHandler;
            foreach (ComboBox comboBox in comboBoxesInstrument)
            {
                comboBox.SelectedIndexChanged += instrumentManager.handleInstChange;
            }
        }

        public static MainScreen GetInstance()
        {
            if (_instance == null)
            {
                _instance = new MainScreen();
            }

            return _instance;
        }

        /// <summary>
        /// Wires a key or chord button to the PianoEventHandler methods named after it, e.g.
        /// pkeyA0_mouseDown, _mouseUp and _mouseLeave.
        /// </summary>
        private void addPianoButton(Button button, PianoEventHandler piano)
        {
            button.MouseDown += (MouseEventHandler)Delegate.CreateDelegate(typeof(MouseEventHandler), piano, button.Name + "_mouseDown");
            button.MouseUp += (MouseEventHandler)Delegate.CreateDelegate(typeof(MouseEventHandler), piano, button.Name + "_mouseUp");
            button.MouseLeave += (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), piano, button.Name + "_mouseLeave");
            Controls.Add(button);
        }

        private void addButton(string text, int x, int y, MouseEventHandler handler)
        {
            Button button = new Button { Name = "button" + text.Replace(" ", ""), Text = text, Bounds = new Rectangle(x, y, 96, 28) };
            button.MouseClick += handler;
            Controls.Add(button);
        }

        /// <summary>
        /// Adds a song tab holding a name box and a grid on the song's table; the rows come and go
        /// only through the code.
        /// </summary>
        private DataGridView addSongPage(TabControl tabControl, string title, DataTable table, TextBox textBoxName)
        {
            TabPage page = new TabPage(title);
            DataGridView grid = new DataGridView
            {
                Bounds = new Rectangle(5, 35, tabControl.Width - 20, tabControl.Height - 65),
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                DataSource = table
            };
            textBoxName.SetBounds(5, 5, 200, 22);
            page.Controls.Add(textBoxName);
            page.Controls.Add(grid);
            tabControl.TabPages.Add(page);
            return grid;
        }

        public int getComboBoxInstrument(int songNo)
        {
            return comboBoxesInstrument[songNo - 1].SelectedIndex;
        }

        public void setComboBoxInstrument(int songNo, int inst)
        {
            comboBoxesInstrument[songNo - 1].SelectedIndex = inst;
        }

        public string getTextBoxNameMidiSong(int songNo)
        {
            return textBoxesNameMidiSong[songNo - 1].Text;
        }

        public void setTextBoxNameMidiSong(int songNo, string text)
        {
            textBoxesNameMidiSong[songNo - 1].Text = text;
        }

        public string getTextBoxNameMP3Song(int songNo)
        {
            return textBoxesNameMP3Song[songNo - 1].Text;
        }

        public string getProjectName()
        {
            return textBoxProjectName.Text;
        }

        public void setCCButtonName(int i, string name)
        {
            buttonsCC[i - 1].Text = name;
        }

        public void setRecordLabelStatus(bool status)
        {
            labelRecording.Visible = status;
        }
    }
}
