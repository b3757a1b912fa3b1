using System;
using System.Diagnostics;
using System.IO;
using System.Media;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

namespace Grattacieli.Tests {
    /// <summary>
    /// Form1 as the program starts it; what it says is read back from a fake espeak-ng.
    /// </summary>
    public class Game : Form1 {
        public const string Italian = "Pty Language Age/Gender VoiceName File\n 5 en --/M English gmw/en\n 5 it --/M Italian roa/it\n";
        public const string Voice = " [-v it --stdin]\n";
        static readonly string Dir = Path.Combine(Path.GetTempPath(), "grattacieli-tests");
        static readonly string Voices = Path.Combine(Dir, "voices");
        static readonly string SpokenLog = Path.Combine(Dir, "spoken.log");
        static readonly string Config = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "grattacieliConfig.ini");

        static Game() {
            Directory.CreateDirectory(Dir);
            string script = Path.Combine(Dir, "espeak-ng");
            File.WriteAllText(script, "#!/bin/sh\ncase \"$1\" in\n--voices) cat '" + Voices + "';;\n*) { cat; echo \" [$*]\"; } >> '" + SpokenLog + "';;\nesac\n");
            Process.Start("chmod", "+x " + script).WaitForExit();
            Environment.SetEnvironmentVariable("PATH", Dir + ":" + Environment.GetEnvironmentVariable("PATH"));
        }

        public static Game Start(string voices, params string[] config) {
            return Start(voices, FileShare.Read, config);
        }

        /// <summary>
        /// Starts the program with these voices and preferences (a file held open with this
        /// sharing) and pumps messages until the first game is on the board.
        /// </summary>
        public static Game Start(string voices, FileShare share, params string[] config) {
            File.WriteAllText(Voices, voices);
            File.Delete(SpokenLog);
            File.WriteAllLines(Config, config);
            Game game;
            using (File.Open(Config, FileMode.Open, FileAccess.Read, share)) {
                game = new Game();
            }
            File.Delete(Config);
            game.Show();
            Stopwatch watch = Stopwatch.StartNew();
            while (game.Board == null && watch.Elapsed.TotalSeconds < 60) {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            return game;
        }

        public string Spoken {
            get { return File.Exists(SpokenLog) ? File.ReadAllText(SpokenLog) : ""; }
        }

        public int[,] Board {
            get { return Field<int[,]>("board"); }
        }

        public DataGridViewCell Cell(int row, int column) {
            return Field<DataGridView>("dataGridView1").Rows[row].Cells[column];
        }

        public T Field<T>(string name) {
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this);
        }

        public void Press(params Keys[] keys) {
            foreach (Keys key in keys) {
                Message msg = new Message();
                ProcessCmdKey(ref msg, key);
            }
        }

        /// <summary>
        /// What the program says while these keys are pressed.
        /// </summary>
        public string Say(params Keys[] keys) {
            File.Delete(SpokenLog);
            Press(keys);
            return Spoken;
        }

        /// <summary>
        /// Presses the key at the next message pump, as a key that a user presses meanwhile.
        /// </summary>
        public void PressSoon(Keys key) {
            BeginInvoke((Action)delegate { Press(key); });
        }

        /// <summary>
        /// The clip played since the last call, told by its length, or null.
        /// </summary>
        public string TakeSound() {
            FieldInfo field = typeof(Form1).GetField("audio", BindingFlags.NonPublic | BindingFlags.Instance);
            SoundPlayer audio = (SoundPlayer)field.GetValue(this);
            field.SetValue(this, null);
            if (audio == null) { return null; }
            ResourceManager clips = new ResourceManager("Grattacieli.Properties.Resources", typeof(Form1).Assembly);
            foreach (string name in new string[] { "OK", "error", "goodresult", "failure", "italianSynthNeeded" }) {
                if (clips.GetStream(name).Length == audio.Stream.Length) { return name; }
            }
            return "?";
        }

        /// <summary>
        /// Runs the action and answers the modal dialog it opens with the button of that text;
        /// returns the dialog's title and texts, or null when none opened.
        /// </summary>
        public static string Answer(string button, Action action) {
            string shown = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate {
                foreach (Form form in Application.OpenForms) {
                    if (form is Game) { continue; }
                    timer.Stop();
                    shown = form.Text;
                    Button answer = null;
                    foreach (Control control in form.Controls) {
                        shown += "\n" + control.Text;
                        if (control is Button && control.Text == button) { answer = (Button)control; }
                    }
                    answer.PerformClick();
                    break;
                }
            };
            timer.Start();
            action();
            timer.Dispose();
            return shown;
        }
    }
}
