/*
 * Runs a 5×5 skyscraper puzzle in a grid that is driven from the keyboard, with speech output for
 * players who cannot see the screen and mouse dialogs and short sounds when silent mode is on. The
 * constructor restores three checkbox preferences from an ini file and starts a one-shot timer.
 * Its tick picks an Italian synthesizer voice, plays the intro and calls newGame, which builds a
 * hidden solution and writes the border clues. Keys then reach ProcessCmdKey, which moves around
 * the grid, enters values through treatChoise and reads cells through readCell. Speech goes
 * through loadAndPlayClip and playM for single phrases and through sayList for lists that Ctrl can
 * interrupt, all on the UI thread with Application.DoEvents keeping messages flowing.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Media;
using System.IO;
using System.Speech.Synthesis;
using System.Collections.Generic;
using System.Threading;
using System.Reflection;
using Grattacieli.Properties;

namespace Grattacieli {
    /// <summary>
    /// Summary description for Form1.
    /// </summary>
    public partial class Form1 : System.Windows.Forms.Form {
        #region Constant
        /// <summary>
        /// Keys written to the ini file as KEY=True or KEY=False, one per line, by quitApp and read
        /// back in the constructor.
        /// </summary>
        const String INI_SILENT = "SILENT";
        const String INI_SKIPINTRO = "SKIPINTRO";
        const String INI_REALTIMECHECK = "REALTIMECHECK";
        #endregion
        #region Variables
        /// <summary>
        /// Hidden solution: board[r, c] is the value for grid cell Rows[r + 1].Cells[c + 1], and
        /// each row and each column holds 1 to 5 once.
        /// </summary>
        private int[,] board = null;
        /// <summary>
        /// Set by readCell for the cell that was just read aloud, using the same zero-based indices
        /// as board.
        /// </summary>
        private bool[,] visited = null;
        /// <summary>
        /// Scratch counts, one slot per line, which each of newGame's four clue passes resets and
        /// fills before copying them to the grid.
        /// </summary>
        private int[] viewCount = new int[5];
        /// <summary>
        /// Seeded from the hash of a new GUID instead of the default clock seed.
        /// </summary>
        private Random rnd = new Random(Guid.NewGuid().GetHashCode());
        /// <summary>
        /// Holds the SoundPlayer that playSound created last.
        /// </summary>
        private System.Media.SoundPlayer audio = null;
        private String AppPath = "";
        private String ConfigFileName = "";
        #endregion
        #region Playing
        /// <summary>
        /// Single-phrase queue that loadAndPlayClip fills and playM drains.
        /// </summary>
        private Queue<string> clipQueue = new Queue<string>();
        /// <summary>
        /// Phrase list for sayList, filled by readCell, myHelp and the intro and always cleared
        /// before it is filled.
        /// </summary>
        private Queue<string> stClipQueue = new Queue<string>();
        /// <summary>
        /// Set by the Ctrl key while isStoppable is true. playM and sayList check it between
        /// phrases and reset it when they finish.
        /// </summary>
        private bool stopPlaying = false;
        /// <summary>
        /// True only while a list that Ctrl may interrupt is being spoken, so a lone Ctrl press has
        /// no effect at other times.
        /// </summary>
        private bool isStoppable = false;
        SpeechSynthesizer synth = new SpeechSynthesizer();
        #endregion
        #region User input
        /// <summary>
        /// When false, ProcessCmdKey swallows every key except Ctrl, Ctrl+N and Ctrl+Q.
        /// </summary>
        private bool userInputAllowed = false;
        #endregion User input
        #region "Initialization"
        public Form1() {
            //
            // Required for Windows Forms Designer support
            //
            InitializeComponent();
            // Closing the window also goes through quitApp, so preferences are saved and the
            // process exits the same way as with the menu or Ctrl+Q.
            Closing += Window_Closing;
            AppPath = Path.GetDirectoryName(Application.ExecutablePath);
            // The ini file sits next to the executable.
            ConfigFileName = AppPath + "\\grattacieliConfig.ini";
            // A missing or unreadable file keeps the designer defaults; unknown keys and values
            // that do not parse as booleans are ignored line by line.
            if (File.Exists(ConfigFileName)) {
                //Load preferences file
                String[] configRow = new String[0];
                try {
                    configRow = File.ReadAllLines(ConfigFileName, Encoding.UTF8);
                } catch { }
                // If ReadAllLines failed, configRow is still empty at this point.
                for (int i = 0; i < configRow.Length; i++) {
                    string row = configRow[i];
                    // A line such as SILENT=True splits into two parts. Lines with no '=' or with
                    // more than one '=' are skipped.
                    var key = row.Split('=');
                    if (key.Length == 2) {
                        switch (key[0]) {
                            case INI_SILENT:
                                try {
                                    // Boolean.Parse ignores case, so the True and False that
                                    // quitApp writes read back without change.
                                    silentCB.Checked = Boolean.Parse(key[1]);
                                } catch { }
                                break;
                            case INI_SKIPINTRO:
                                try {
                                    skipIntroCB.Checked = Boolean.Parse(key[1]);
                                } catch { }
                                break;
                            case INI_REALTIMECHECK:
                                try {
                                    RealTimecheckCB.Checked = Boolean.Parse(key[1]);
                                } catch { }
                                break;
                            default: break;
                        }
                    }
                }
            }
            // A WinForms timer ticks from the message loop, so the startup work in startTimer_Tick
            // runs only after the constructor has returned and the form's loop has started.
            startTimer.Enabled = true;
            startTimer.Start();
        }
        #endregion "Initialization"
        #region "Game"
        /// <summary>
        /// Builds a new hidden solution, writes the clues into the 7×7 grid, where row 0, row 6,
        /// column 0 and column 6 are clue cells and rows and columns 1 to 5 are playable, announces
        /// the start and enables input.
        /// </summary>
        private void newGame() {
            // Starting board where each row is the one above it shifted left by one, so every row
            // and every column already holds 1 to 5 once.
            board = new int[5, 5] {
                { 1, 2, 3, 4, 5 },
                { 2, 3, 4, 5, 1 },
                { 3, 4, 5, 1, 2 },
                { 4, 5, 1, 2, 3 },
                { 5, 1, 2, 3, 4 }
            };
            visited = new bool[5, 5];

            //Swap rows
            for (int i = 0; i < 4; i++) {
                // Each step swaps whole rows (below, whole columns), and this keeps every row and
                // every column a permutation of 1 to 5. The solution is therefore still valid
                // after the shuffle.
                for (int j = 1; j < 5; j++) {
                    int r2 = rnd.Next(j, 5);
                    for (int k = 0; k < 5; k++) {
                        int val = board[r2, k];
                        board[r2, k] = board[i, k];
                        board[i, k] = val;
                    }
                }
            }
            //Swap Columns
            for (int i = 0; i < 4; i++) {
                for (int j = 1; j < 5; j++) {
                    int c2 = rnd.Next(j, 5);
                    for (int k = 0; k < 5; k++) {
                        int val = board[k, c2];
                        board[k, c2] = board[k, i];
                        board[k, i] = val;
                    }
                }
            }
            // Clearing the rows and then setting RowCount to 7 removes the values and the red or
            // green styles left by the previous game.
            dataGridView1.Rows.Clear();
            dataGridView1.RowCount = 7;
            // North clues: walk each column from the top and count every value that is taller than
            // all the values before it. For example, the column 2,5,1,3,4 gives 2 (the 2 and the
            // 5).
            for (int j = 0; j < 5; j++) {
                viewCount[j] = 0;
                int max = 0;
                for (int i = 0; i < 5; i++) {
                    if (board[i, j] > max) {
                        viewCount[j]++;
                        max = board[i, j];
                    }
                }
                dataGridView1.Rows[0].Cells[j + 1].Value = viewCount[j];
                dataGridView1.Rows[0].Cells[j + 1].Style.BackColor = Color.LightGoldenrodYellow;
            }
            // South clues: the same column read from the bottom. For 2,5,1,3,4 this visits
            // 4,3,1,5,2 and sees 4 and 5, so the clue is 2.
            for (int j = 0; j < 5; j++) {
                viewCount[j] = 0;
                int max = 0;
                for (int i = 4; i > -1; i--) {
                    if (board[i, j] > max) {
                        viewCount[j]++;
                        max = board[i, j];
                    }
                }
                dataGridView1.Rows[6].Cells[j + 1].Value = viewCount[j];
                dataGridView1.Rows[6].Cells[j + 1].Style.BackColor = Color.LightGoldenrodYellow;
            }
            // West clues walk each solution row from the left. East clues, in the next loop, walk
            // it from the right and go into column 6.
            for (int j = 0; j < 5; j++) {
                viewCount[j] = 0;
                int max = 0;
                for (int i = 0; i < 5; i++) {
                    if (board[j, i] > max) {
                        viewCount[j]++;
                        max = board[j, i];
                    }
                }
                dataGridView1.Rows[j + 1].Cells[0].Value = viewCount[j];
                dataGridView1.Rows[j + 1].Cells[0].Style.BackColor = Color.LightGoldenrodYellow;
            }
            for (int j = 0; j < 5; j++) {
                viewCount[j] = 0;
                int max = 0;
                for (int i = 4; i > -1; i--) {
                    if (board[j, i] > max) {
                        viewCount[j]++;
                        max = board[j, i];
                    }
                }
                dataGridView1.Rows[j + 1].Cells[6].Value = viewCount[j];
                dataGridView1.Rows[j + 1].Cells[6].Style.BackColor = Color.LightGoldenrodYellow;
            }
            // The cursor starts on the top-left playable cell.
            dataGridView1.CurrentCell = dataGridView1.Rows[1].Cells[1];
            loadAndPlayClip("Inizio gioco");
            SendKeys.Flush();
            allowUserInput(true);
        }

        /// <summary>
        /// The call to newGame speaks "Inizio gioco" after this phrase.
        /// </summary>
        private void NewGameBtn_Click(object sender, EventArgs e) {
            loadAndPlayClip("Nuovo gioco");
            newGame();
        }

        /// <summary>
        /// Handles a digit key from '1' to '5' on the current cell. It writes the value, optionally
        /// checks it against the solution at once, then checks the whole grid. Input is disabled
        /// while this runs.
        /// </summary>
        private void treatChoise(char keyChar) {
            allowUserInput(false);
            int y = dataGridView1.CurrentCell.RowIndex;
            int x = dataGridView1.CurrentCell.ColumnIndex;
            // The background is saved before the style is replaced, so that cells keep any
            // background they already had while only the fore colour changes.
            Color backColor = dataGridView1.Rows[y].Cells[x].Style.BackColor;
            // keyChar is always one of '1' to '5' here, because ProcessCmdKey filters it, so the
            // parse cannot fail.
            int val = Int32.Parse(keyChar.ToString());
            dataGridView1.Rows[y].Cells[x].Value = val;
            if (!silentCB.Checked) { loadAndPlayClip("Immesso " + keyChar); }
            if (RealTimecheckCB.Checked) {
                if (board[y - 1, x - 1] == val) {
                    dataGridView1.Rows[y].Cells[x].Style = new DataGridViewCellStyle {
                        ForeColor = Color.Green,
                        BackColor = backColor
                    };
                    // Repaints the green or red digit before playSound blocks the UI thread.
                    Application.DoEvents();
                    if (silentCB.Checked) { playSound("OK", 280); }
                    else { loadAndPlayClip(" corretto"); }
                }
                else {
                    dataGridView1.Rows[y].Cells[x].Style = new DataGridViewCellStyle {
                        ForeColor = Color.Red,
                        BackColor = backColor
                    };
                    Application.DoEvents();
                    if (silentCB.Checked) { playSound("error", 775); }
                    else { loadAndPlayClip(" sbagliato"); }
                }
            }
            // Counts filled playable cells and compares each one with board. The puzzle counts as
            // solved only when all 25 cells are filled and every value equals the generated
            // solution.
            bool completed = true;
            int count = 0;
            for (int i = 0; i < 5; i++) {
                for (int j = 0; j < 5; j++) {
                    if (dataGridView1.Rows[i + 1].Cells[j + 1].Value == null) {
                        completed = false;
                    }
                    else {
                        count++;
                        if (board[i, j] != Int32.Parse(dataGridView1.Rows[i + 1].Cells[j + 1].Value.ToString())) {
                            completed = false;
                        }
                    }
                }
            }
            // Nothing is reported until the 25th cell is filled. With some cells still empty the
            // game just goes on.
            if (count == 25) {
                if (completed) {
                    if (!silentCB.Checked) { playSound("goodresult", 1800); }
                    else {
                        loadAndPlayClip("Completato con successo");
                        MessageBox.Show("Completato con successo", "Completato", MessageBoxButtons.OK, MessageBoxIcon.None);
                    }
                    // Input stays disabled after a solved grid. Only Ctrl, Ctrl+N and Ctrl+Q,
                    // which ProcessCmdKey handles before its input check, still work, and newGame
                    // enables input again.
                    return;
                }
                else {
                    if (!silentCB.Checked) { playSound("failure", 550); }
                    else {
                        loadAndPlayClip("Mi dispiace, ci sono errori");
                        MessageBox.Show("Mi dispiace, ci sono errori", "Errori", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            // Reached for unfinished grids and after a full grid with errors, so the player can go
            // on correcting cells.
            allowUserInput(true);
        }

        private void readCell(int i, int j) {
            readCell(i, j, false, false);
        }

        /// <summary>
        /// Speaks a cell in a stoppable list: optionally its row and column numbers, its value if
        /// it has one, and optionally the four clues for that row and column. i and j must be 1 to
        /// 5, which ProcessCmdKey's clamp ensures.
        /// </summary>
        private void readCell(int i, int j, bool readPosition, bool readCoordinates) {
            // In silent mode nothing is spoken and the cell is not marked in visited.
            if (silentCB.Checked) { return; }
            isStoppable = true;
            stClipQueue.Clear();
            if (readPosition) {
                stClipQueue.Enqueue("riga " + i.ToString());
                stClipQueue.Enqueue("colonna " + j.ToString());
            }
            // Empty cells are read without a value phrase.
            if (dataGridView1.Rows[i].Cells[j].Value != null) {
                stClipQueue.Enqueue("valore " + dataGridView1.Rows[i].Cells[j].Value.ToString());
            }
            if (readCoordinates) {
                // Row 0 and row 6 hold the clues for column j, and columns 0 and 6 hold the clues
                // for row i. newGame fills all of them, so ToString always has a value here.
                stClipQueue.Enqueue("Nord: " + dataGridView1.Rows[0].Cells[j].Value.ToString());
                stClipQueue.Enqueue("Sud: " + dataGridView1.Rows[6].Cells[j].Value.ToString());
                stClipQueue.Enqueue("Ovest: " + dataGridView1.Rows[i].Cells[0].Value.ToString());
                stClipQueue.Enqueue("Est: " + dataGridView1.Rows[i].Cells[6].Value.ToString());
            }
            sayList(true);
            // Converts grid indices to board indices by subtracting 1.
            visited[i - 1, j - 1] = true;
        }

        #endregion
        #region "Startup"
        /// <summary>
        /// Runs only once at startup. It stops and disposes its own timer, chooses the Italian
        /// voice, shows or speaks the intro and starts the first game.
        /// </summary>
        private void startTimer_Tick(object sender, EventArgs e) {
            startTimer.Stop();
            startTimer.Dispose();
            string itaVoice = "";
            try {
                // Keeps the name of the last installed voice whose culture is it-IT. If there is
                // none, itaVoice stays empty.
                foreach (var voice in synth.GetInstalledVoices()) {
                    var info = voice.VoiceInfo;
                    Console.WriteLine(info.Name);
                    Console.WriteLine(info.Culture.Name);
                    if (info.Culture.Name == "it-IT") {
                        itaVoice = info.Name;
                    }
                }
            }
            catch { playSound("italianSynthNeeded", 6800);
                // Without an Italian voice the game is forced into silent mode, and the checkbox
                // is disabled so that Ctrl+S, which checks Enabled, cannot turn speech back on.
                silentCB.Checked=true;
                silentCB.Enabled=false;
            }
            // The check on Enabled keeps the warning from playing a second time when the catch
            // above has already handled the failure.
            if (itaVoice == "" && silentCB.Enabled) {
                playSound("italianSynthNeeded", 6800);
                silentCB.Checked=true;
                silentCB.Enabled=false;
            }
            try {
                // Errors from SelectVoice, such as an empty name when no Italian voice exists, are
                // ignored, and the synthesizer keeps its default voice.
                synth.SelectVoice(itaVoice);
                synth.SetOutputToDefaultAudioDevice();
            }
            catch { }
            // The spoken intro can be cut short with Ctrl because sayList runs it as a stoppable
            // list. In silent mode a dialog shows the intro instead.
            if (!skipIntroCB.Checked) {
                if (!silentCB.Checked) {
                    isStoppable = true;
                    stClipQueue.Clear();
                    stClipQueue.Enqueue("Gioco dei grattacieli");
                    stClipQueue.Enqueue("E' possibile interrompere questa intro premendo Control");
                    stClipQueue.Enqueue("Lo schema di gioco e' composta da 5 righe e 5 colonne, ed è inizialmente vuoto.");
                    stClipQueue.Enqueue("Un grattacielo più alto nasconde uno più basso");
                    stClipQueue.Enqueue("Nella riga superiore (nord), inferiore (sud), sinistra (ovest), e destra (est), nelle caselle marcate in giallo, è riportato il numero di grattacieli visibili da quel punto di vista.");
                    stClipQueue.Enqueue("In ogni riga e ogni colonna va inserito un numero da 1 a 5, che corrisponde all'altezza di un grattacielo.");
                    stClipQueue.Enqueue("Ogni riga o colonna può contenere un solo numero.");
                    stClipQueue.Enqueue("Si può giocare in modalità per vedenti (uso di mouse e modalità silenziata) o non vedenti (da tastiera e modalità non silenziata)");
                    stClipQueue.Enqueue("Control ACCA per help");
                    sayList(true);
                }
                else { 
                    messageForm mess = new messageForm(0);
                    DialogResult res = mess.ShowDialog();
                    // Answering No sets the skip-intro preference. Any other answer clears it.
                    // quitApp saves the value.
                    skipIntroCB.Checked = (res == DialogResult.No);
                }
            }
            // The first game starts only after the intro has finished or been stopped, because
            // sayList and ShowDialog both block until then.
            newGame();
            Application.DoEvents();
        }
        #endregion
        /// <summary>
        /// Handles every key before the grid sees it and always returns true, so the grid never
        /// acts on a key by itself. Ctrl alone, Ctrl+N and Ctrl+Q work at any time. All other keys
        /// are dropped while userInputAllowed is false.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            //Verify auxiliary keys separatly
            if (keyData == (Keys.ControlKey | Keys.Control)) {
                // Ctrl alone arrives here while sayList is running because its loop calls
                // Application.DoEvents, and this flag ends the list after the phrase that is
                // playing.
                if (isStoppable) stopPlaying = true;
                return true;
            }
            else if (keyData == (Keys.N | Keys.Control)) {
                // Stops any speech first and resets both flags before the announcement, because
                // playM drops clips while stopPlaying is true.
                isStoppable = true;
                stopPlaying = true;
                Application.DoEvents();
                try {
                    synth.SpeakAsyncCancelAll();
                }
                catch { }
                Application.DoEvents();
                isStoppable = false;
                stopPlaying = false;
                SendKeys.Flush();
                loadAndPlayClip("Nuovo gioco");
                newGame();
                return true;
            }
            else if (keyData == (Keys.Q | Keys.Control)) {
                quitApp();
                return true;
            }
            // Every key below is swallowed during speech lists, during treatChoise and after a
            // solved grid.
            if (!userInputAllowed) {
                SendKeys.Flush();
                return true;
            }
            else if (keyData == (Keys.S | Keys.Control)) {
                // When silent mode is turned off, the checkbox is cleared before the announcement.
                // When it is turned on, the announcement comes before the checkbox is set. Both
                // orders are needed because playM says nothing while silentCB is checked.
                if (silentCB.Enabled) {
                    if (silentCB.Checked) {
                        silentCB.Checked = false;
                        loadAndPlayClip("Modalità silenziosa disattivata");
                    }
                    else {
                        loadAndPlayClip("Modalità silenziosa attivata");
                        silentCB.Checked = true;
                    }
                }
                return true;
            }
            else if (keyData == (Keys.K | Keys.Control)) {
                // The toggled value takes effect at the next start, when quitApp has saved it.
                skipIntroCB.Checked = !skipIntroCB.Checked;
                if (skipIntroCB.Checked) {
                    loadAndPlayClip("Intro disattivata");
                }
                else {
                    loadAndPlayClip("Intro attivata");
                }
                return true;
            }
            else if (keyData == (Keys.V | Keys.Control)) {
                viewVersion();
                return true;
            }
            else if (keyData == (Keys.T | Keys.Control)) {
                RealTimecheckCB.Checked = !RealTimecheckCB.Checked;
                if (RealTimecheckCB.Checked) {
                    loadAndPlayClip("Riscontro in tempo reale attivato");
                }
                else {
                    loadAndPlayClip("Riscontro in tempo reale disattivato");
                }
                return true;
            }
            else {
                // Navigation is clamped to the playable cells 1..5, also from a clue cell clicked
                // with the mouse; bumping an edge plays the error sound.
                int y = Math.Min(Math.Max(dataGridView1.CurrentCell.RowIndex, 1), 5);
                int x = Math.Min(Math.Max(dataGridView1.CurrentCell.ColumnIndex, 1), 5);
                dataGridView1.CurrentCell = dataGridView1.Rows[y].Cells[x];
                // Ctrl+R reads the value and the four clues. Ctrl+P, below, reads the row, the
                // column and the value.
                if (keyData == (Keys.R | Keys.Control)) {
                    readCell(y, x, false, true);
                    return true;
                }
                else if (keyData == (Keys.P | Keys.Control)) {
                    readCell(y, x, true, false);
                    return true;
                }
                else if (keyData == Keys.Left) {
                    // Arrow keys move one cell inside rows and columns 1 to 5. Moving past an edge
                    // plays the error sound and leaves the cursor where it is.
                    if (x == 1) { playSound("error", 775); }
                    else {
                        x--;
                        dataGridView1.CurrentCell = dataGridView1.Rows[y].Cells[x];
                    }
                    return true;
                }
                else if (keyData == Keys.Right) {
                    if (x == 5) { playSound("error", 775); }
                    else {
                        x++;
                        dataGridView1.CurrentCell = dataGridView1.Rows[y].Cells[x];
                    }
                    return true;
                }
                else if (keyData == Keys.Up) {
                    if (y == 1) { playSound("error", 775); }
                    else {
                        y--;
                        dataGridView1.CurrentCell = dataGridView1.Rows[y].Cells[x];
                    }
                    return true;
                }
                else if (keyData == Keys.Down) {
                    if (y == 5) { playSound("error", 775); }
                    else {
                        y++;
                        dataGridView1.CurrentCell = dataGridView1.Rows[y].Cells[x];
                    }
                    return true;
                }
                else if (keyData == Keys.Clear || keyData == Keys.Delete || keyData == Keys.Back || keyData == Keys.Cancel) {
                    // Empty cells count as unfilled in treatChoise's completion check.
                    dataGridView1.Rows[y].Cells[x].Value = null;
                    loadAndPlayClip("Cancellato");
                    return true;
                }
                else {
                    // keyData also carries modifier bits, so a digit pressed with Shift, Ctrl or
                    // Alt falls outside the digit range and is ignored.
                    int Tasto = (int)keyData;
                    // Numpad digits 1 to 9 are shifted down to the top-row digit codes, which are
                    // the characters '1' to '9'. Only '1' to '5' are accepted as values.
                    if (Tasto >= (int)Keys.NumPad1 && Tasto <= (int)Keys.NumPad9) {
                        Tasto -= Keys.NumPad0 - Keys.D0;
                    }
                    // A value in the D1 to D5 range is the character code of '1' to '5', so the
                    // cast gives the digit that treatChoise parses. Digits 6 to 9 and 0 are
                    // ignored.
                    if (Tasto >= (int)Keys.D1 && Tasto <= (int)Keys.D5) {
                        treatChoise((char)Tasto);
                        return true;
                    }
                    else if (keyData == (Keys.H | Keys.Control)) {
                        // Help is reached only through this branch, so Ctrl+H is ignored while
                        // input is blocked.
                        myHelp();
                        return true;
                    }
                    // Any other key is consumed so the grid does not react to it.
                    return true;
                }
            }
        }
        /// <summary>
        /// Same steps as Ctrl+N, but without first stopping speech that is already running.
        /// </summary>
        private void nuovoGiocoToolStripMenuItem_Click(object sender, EventArgs e) {
            loadAndPlayClip("Nuovo gioco");
            newGame();
        }

        private void esciToolStripMenuItem_Click(object sender, EventArgs e) {
            quitApp();
        }

        private void aiutoToolStripMenuItem_Click(object sender, EventArgs e) {
            visualHelp();
        }

        private void versioneToolStripMenuItem_Click(object sender, EventArgs e) {
            visualVersion();
        }
        /// <summary>
        /// Shows the version dialog in silent mode. Otherwise it speaks the form title and the
        /// entry assembly's major and minor version numbers joined by "punto".
        /// </summary>
        private void viewVersion() {
            if (silentCB.Checked) {
                visualVersion();
            }
            else {
                string version = this.Text + " di Marco Bianchi e Paolo Verdi. versione ";
                Version v = Assembly.GetEntryAssembly().GetName().Version;
                version += v.Major.ToString() + "punto";
                version += v.Minor.ToString();
                loadAndPlayClip(version);
            }
        }
        /// <summary>
        /// Modal dialog. It blocks until the user closes it.
        /// </summary>
        private void visualVersion() {
            versionForm MyForm = new versionForm();
            MyForm.ShowDialog();
        }
        /// <summary>
        /// In silent mode the help dialog is shown. Otherwise the key list is spoken as a stoppable
        /// list.
        /// </summary>
        private void myHelp() {
            if (silentCB.Checked) {
                visualHelp();
            }
            else {
                isStoppable = true;
                stClipQueue.Clear();
                stClipQueue.Enqueue("Premi Control per interrompere help");
                stClipQueue.Enqueue("Frecce per muoversi nello schema");
                stClipQueue.Enqueue("Premi tasti da 1 a 5 per immettere valore");
                stClipQueue.Enqueue("Premi tasto Canc per cancellare valore");
                stClipQueue.Enqueue("Control erre per leggere il valore più vicino al bordo da nord, sud, ovest, est per quella posizione");
                stClipQueue.Enqueue("Premere Control per interrompere");
                stClipQueue.Enqueue("Control Ti per attivare o disattivare riscontro in tempo reale");
                stClipQueue.Enqueue("Control ESSE per attivare o disattivare modalità silenziosa");
                stClipQueue.Enqueue("Control CAPPA per attivare o disattivare intro");
                stClipQueue.Enqueue("Control ENNE per nuovo gioco");
                stClipQueue.Enqueue("Control Ku per uscire");
                stClipQueue.Enqueue("Control VI per la versione");
                sayList(true);
            }
        }
        /// <summary>
        /// messageForm receives 1 for help. startTimer_Tick passes 0 for the intro.
        /// </summary>
        private void visualHelp() {
            messageForm MyForm = new messageForm(1);
            MyForm.ShowDialog();
        }
        /// <summary>
        /// Plays the same 775 ms error sound that the arrow keys use at the grid edge.
        /// </summary>
        private void showError() {
            playSound("error", 775);
        }
        #region User input
        /// <summary>
        /// Sets the input flag. ProcessCmdKey reads it to decide which keys get through.
        /// </summary>
        private void allowUserInput(bool allowed) {
            userInputAllowed = allowed;
            SendKeys.Flush();
            Application.DoEvents();
        }
        #endregion User input
        #region AudioClip
        /// <summary>
        /// Plays a named resource as a WAV stream. SoundPlayer.Play returns at once, so the UI
        /// thread sleeps for duration milliseconds (for example 775 for "error") to let the sound
        /// finish before the code goes on.
        /// </summary>
        private void playSound(string audioType, int duration) {
            Application.DoEvents();
            audio = new SoundPlayer((Stream)Resources.ResourceManager.GetObject(audioType));
            audio.Play();
            Thread.Sleep(duration);
        }
        /// <summary>
        /// Speaks one phrase and waits until it has been spoken, unless silent mode is on or
        /// stopPlaying is set, in which case nothing is said.
        /// </summary>
        private void loadAndPlayClip(String resource) {
            loadAndPlayClip(resource, true);
        }
        /// <summary>
        /// Replaces anything still waiting in clipQueue with this one phrase.
        /// </summary>
        private void loadAndPlayClip(String resource, bool sync) {
            clipQueue.Clear();
            clipQueue.Enqueue(resource);
            playM(clipQueue, sync);
        }
        private void playM(Queue<string> clipList) { playM(clipQueue, true); }
        /// <summary>
        /// Queues each phrase on the synthesizer without waiting and pumps messages between
        /// phrases. If isStoppable and stopPlaying are both set, the phrases left in the queue are
        /// dropped.
        /// </summary>
        private void playM(Queue<string> clipQueue, bool sync) {
            // In silent mode, or once a stop was requested, the phrases are discarded without
            // speaking.
            if (stopPlaying || silentCB.Checked) {
                clipQueue.Clear();
            }
            else {
                while (true) {
                    Application.DoEvents();
                    if (isStoppable && stopPlaying) clipQueue.Clear();
                    if (clipQueue.Count > 0) {
                        Application.DoEvents();
                        synth.SpeakAsync(clipQueue.Peek());
                        clipQueue.Dequeue();
                    }
                    else {
                        break;
                    }
                }
                // Speak is synchronous and its empty prompt is queued behind the SpeakAsync
                // prompts, so this call returns only after the earlier phrases have been spoken.
                if (sync) synth.Speak("");
                clipQueue.Clear();
                // Clears the stop request, so one Ctrl press affects only the speech running at
                // that moment.
                stopPlaying = false;
            }
        }
        /// <summary>
        /// Speaks stClipQueue one phrase at a time through loadAndPlayClip. When canBeStopped is
        /// true, input is blocked for the whole list and the list ends with a beep once Ctrl sets
        /// stopPlaying.
        /// </summary>
        private void sayList(bool canBeStopped) {
            isStoppable = canBeStopped;
            if (canBeStopped) userInputAllowed = false;
            while (true) {
                Application.DoEvents();
                // The check runs before each phrase, after DoEvents has had a chance to deliver a
                // Ctrl press to ProcessCmdKey.
                if (stopPlaying && canBeStopped) {
                    SystemSounds.Beep.Play();
                    stClipQueue.Clear();
                    break;
                }
                if (stClipQueue.Count > 0) {
                    Application.DoEvents();
                    loadAndPlayClip(stClipQueue.Peek());
                    stClipQueue.Dequeue();
                }
                else {
                    break;
                }
                Application.DoEvents();
            }
            // Resets both flags, so a Ctrl press that came late does not cut off the next speech.
            isStoppable = false;
            stopPlaying = false;
            // Input is enabled again even when the caller had disabled it before.
            if (canBeStopped) userInputAllowed = true;
        }
        #endregion AudioClip

        private void Window_Closing(object sender, CancelEventArgs e) {
            quitApp();
        }
        /// <summary>
        /// Stops speech, says goodbye, saves the three checkbox states and ends the process.
        /// </summary>
        private void quitApp()
        {
            try
            {
                // Cancels queued async speech so that the goodbye phrase is not kept waiting
                // behind it.
                synth.SpeakAsyncCancelAll();
            }
            catch { }
            // Clearing stopPlaying keeps playM from dropping the goodbye phrase.
            stopPlaying = false;
            loadAndPlayClip("Esci dal gioco");
            // The file is overwritten in the application folder; if it cannot be opened, the
            // preferences are not saved and the game still quits.
            try
            {
                // StreamWriter writes UTF-8 by default, which matches the encoding the constructor
                // passes to ReadAllLines.
                using (StreamWriter w = new StreamWriter(ConfigFileName))
                {
                    w.WriteLine(INI_SILENT + "=" + silentCB.Checked.ToString());
                    w.WriteLine(INI_SKIPINTRO + "=" + skipIntroCB.Checked.ToString());
                    w.WriteLine(INI_REALTIMECHECK + "=" + RealTimecheckCB.Checked.ToString());

                }
            }
            catch { }
            // Ends the process right away, including when it is reached from the Closing handler.
            System.Environment.Exit(0);
        }
    }

}
