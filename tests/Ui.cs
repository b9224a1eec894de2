using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Toub.Sound.Midi;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MIDI_Synth_MP3_Piezo_Track_Player_Desktop_Panel.Tests
{
    /// <summary>
    /// Runs the program's forms on one UI thread, answers the modal dialogs they open, as a person
    /// would, and reads what the MIDI stand-in writes.
    /// </summary>
    static class Ui
    {
        private static readonly StringWriter midiOut = new StringWriter();
        private static readonly TextWriter midiWriter = TextWriter.Synchronized(midiOut);
        private static readonly List<Form> answered = new List<Form>();
        private static Form host;

        /// <summary>The texts of the message boxes shown during the last Do.</summary>
        public static List<string> Messages = new List<string>();
        /// <summary>The button that message boxes are answered with, when they have it.</summary>
        public static string MessageReply = "Yes";
        /// <summary>The folder or file that folder and file dialogs are answered with; null cancels them.</summary>
        public static string DialogPath;
        /// <summary>What is done with the program's own dialogs.</summary>
        public static Action<Form> OnForm;

        /// <summary>Starts the UI thread; not in a static constructor, which that thread would wait for.</summary>
        private static void start()
        {
            Console.SetOut(midiWriter);
            MidiPlayer.OpenMidi();
            ManualResetEvent ready = new ManualResetEvent(false);
            Thread thread = new Thread(() =>
            {
                host = new Form();
                IntPtr handle = host.Handle;
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += answerDialogs;
                timer.Start();
                ready.Set();
                Application.Run();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
        }

        /// <summary>Runs action on the UI thread and returns the messages it showed.</summary>
        public static List<string> Do(Action action)
        {
            if (host == null)
            {
                start();
            }
            Exception error = null;
            Messages = new List<string>();
            IAsyncResult result = host.BeginInvoke((Action)(() =>
            {
                try
                {
                    // The dialogs of an earlier call are closed: a form shown again is answered again.
                    answered.Clear();
                    action();
                }
                catch (Exception e)
                {
                    error = e;
                }
            }));
            if (!result.AsyncWaitHandle.WaitOne(60000))
            {
                throw new TimeoutException("The UI thread did not finish");
            }
            host.EndInvoke(result);
            if (error != null)
            {
                throw new TargetInvocationException(error);
            }
            return Messages;
        }

        private static void answerDialogs(object sender, EventArgs e)
        {
            answered.RemoveAll(form => !form.Visible);
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal && !answered.Contains(f)).ToList())
            {
                answered.Add(form);
                form.BeginInvoke((Action)(() => answer(form)));
            }
        }

        private static void answer(Form form)
        {
            FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            FieldInfo owner = form.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic);
            if (text != null)
            {
                Messages.Add((string)text.GetValue(form));
                form.Controls.OfType<Button>().First(b => b.Text == MessageReply || b.Text == "OK").PerformClick();
            }
            else if (owner == null)
            {
                (OnForm ?? (f => f.Close()))(form);
            }
            else if (DialogPath == null)
            {
                form.DialogResult = DialogResult.Cancel;
            }
            else if (owner.GetValue(form) is FolderBrowserDialog folderDialog)
            {
                folderDialog.SelectedPath = DialogPath;
                form.DialogResult = DialogResult.OK;
            }
            else
            {
                // Types the file's name and clicks Open, so the dialog checks it as it does a person's.
                ((Control)field(typeof(FileDialog), "fileNameComboBox").GetValue(owner.GetValue(form))).Text = DialogPath;
                ((Button)field(typeof(FileDialog), "openSaveButton").GetValue(owner.GetValue(form))).PerformClick();
            }
        }

        private static FieldInfo field(Type type, string name)
        {
            return type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
        }

        /// <summary>Raises a mouse event on a control, as a person's mouse does.</summary>
        public static void Raise(Control control, string eventName)
        {
            object args = eventName == "MouseLeave" ? EventArgs.Empty : new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0);
            typeof(Control).GetMethod("On" + eventName, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new[] { args });
        }

        public static void Click(Control parent, string name)
        {
            Raise(parent.Controls.Find(name, true).Single(), "MouseClick");
        }

        public static T Find<T>(string name) where T : Control
        {
            return (T)MainScreen.GetInstance().Controls.Find(name, true).Single();
        }

        public static TabControl Tabs(int index)
        {
            return MainScreen.GetInstance().Controls.OfType<TabControl>().ElementAt(index);
        }

        public static DataGridView Grid(int tabs, int songNo)
        {
            return Tabs(tabs).TabPages[songNo - 1].Controls.OfType<DataGridView>().Single();
        }

        /// <summary>The messages sent to the MIDI output since the last call.</summary>
        public static string[] TakeMidi()
        {
            lock (midiWriter)
            {
                string[] lines = midiOut.ToString().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(l => l.TrimEnd('\r')).ToArray();
                midiOut.GetStringBuilder().Clear();
                return lines;
            }
        }

        public static void WaitFor(Func<bool> condition)
        {
            bool done = false;
            for (int i = 0; i < 400 && !(done = condition()); i++)
            {
                Thread.Sleep(50);
            }
            Assert.True(done);
        }
    }

    /// <summary>
    /// Each test starts behind the licence check, at the main window with empty songs, song 1
    /// selected, nothing recording or playing and the settings at their defaults.
    /// </summary>
    public abstract class ProgramTest
    {
        protected ProgramTest()
        {
            Ui.Do(() =>
            {
                Properties.Settings.Default.Reset();
                MainScreen.GetInstance().Show();
                Ui.Tabs(0).SelectedIndex = 0;
                Ui.Tabs(1).SelectedIndex = 0;
                Ui.Find<TextBox>("textBoxProjectName").Text = "";
                SongPlayer.GetInstance().setPlaybackStatus(false);
                SongRecorder.GetInstance().setRecordingStatus(0);
                Ui.MessageReply = "Yes";
                MidiSongData.GetInstance().masterReset(null, null);
                Array.Clear(MidiSongRedoData.GetInstance().currentNoteIndex, 0, 4);
            });
            Ui.DialogPath = null;
            Ui.OnForm = null;
            Ui.TakeMidi();
        }

        internal static readonly MidiSongData songs = MidiSongData.GetInstance();

        /// <summary>Presses and releases a key or chord button of the main window.</summary>
        protected static void press(string name)
        {
            Button button = Ui.Find<Button>(name);
            Ui.Raise(button, "MouseDown");
            Ui.Raise(button, "MouseUp");
        }

        protected static void click(string name)
        {
            Ui.Click(MainScreen.GetInstance(), name);
        }

        protected static string NewFolder()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(path);
            return path;
        }
    }
}
