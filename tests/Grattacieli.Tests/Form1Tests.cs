/*
 * Drives the skyscraper puzzle form as a player would, through the Game helper. Each test starts a
 * game with voice data and preference lines, then presses keys or clicks menu items. It checks the
 * cells, the hidden solution in Board, the text gathered in Spoken, the sounds returned by
 * TakeSound and the dialog text returned by Game.Answer. Every game sits in a using block, so it
 * is disposed even when an assertion fails. Tests that need a different setup pass their own
 * preference lines instead of the defaults.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Grattacieli.Tests {
    /// <summary>
    /// What a player does, through Form1; quitting ends the process, so it has no test here.
    /// </summary>
    public class Form1Tests {
        /// <summary>
        /// Preference line that skips the spoken intro, so that what most tests hear begins with
        /// the game-start announcement.
        /// </summary>
        const string SkipIntro = "SKIPINTRO=True";
        /// <summary>
        /// The key code of a bare Control press together with the Control modifier flag. This is
        /// the key that interrupts a reading in progress.
        /// </summary>
        const Keys Ctrl = Keys.ControlKey | Keys.Control;

        static Game Spoken() {
            return Game.Start(Game.Italian, SkipIntro);
        }

        static CheckBox Box(Game game, string name) {
            return game.Field<CheckBox>(name);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void StartSetsTheBoxesFromThePreferencesIgnoringWhatItDoesNotKnowOrCannotRead(bool read) {
            // When the file is readable, SILENT=True and SKIPINTRO=True check their boxes.
            // REALTIMECHECK=False unchecks its box, and the unparseable value after it leaves that
            // alone. The unknown ALTRO key and the bare SILENT without '=' are ignored. With
            // FileShare.None nothing is read, so the defaults stay: silent off, intro on,
            // real-time check on.
            using (Game game = Game.Start(Game.Italian, read ? FileShare.Read : FileShare.None, "SILENT=True", SkipIntro, "REALTIMECHECK=False", "REALTIMECHECK=forse", "ALTRO=True", "SILENT")) {
                Assert.Equal(read, Box(game, "silentCB").Checked);
                Assert.Equal(read, Box(game, "skipIntroCB").Checked);
                Assert.NotEqual(read, Box(game, "RealTimecheckCB").Checked);
            }
        }

        [Fact]
        public void TheItalianVoiceIsSelectedAndUsed() {
            using (Game game = Spoken()) {
                Assert.Contains("Inizio gioco" + Game.Voice, game.Spoken);
                Assert.True(Box(game, "silentCB").Enabled);
                Assert.Null(game.TakeSound());
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void WithoutAnItalianVoiceOrASynthesizerSilentIsForcedOnAndLocked(bool noSynthesizer) {
            // PATH is emptied only around Start and restored before any assertion. Only the
            // startup search for a synthesizer sees the missing path.
            string path = Environment.GetEnvironmentVariable("PATH");
            if (noSynthesizer) { Environment.SetEnvironmentVariable("PATH", "/nonexistent"); }
            // The voice list holds only an English entry, so the form finds no Italian voice and
            // plays the italianSynthNeeded sound.
            Game game = Game.Start(" 5 en --/M English gmw/en\n", SkipIntro);
            Environment.SetEnvironmentVariable("PATH", path);
            using (game) {
                Assert.Equal("italianSynthNeeded", game.TakeSound());
                // Ctrl+S would normally toggle silent mode. Here the box stays checked and
                // disabled, and nothing is spoken.
                game.Press(Keys.Control | Keys.S);
                Assert.True(Box(game, "silentCB").Checked);
                Assert.False(Box(game, "silentCB").Enabled);
                Assert.Equal("", game.Spoken);
            }
        }

        [Fact]
        public void TheIntroIsSpokenBeforeTheFirstGame() {
            using (Game game = Game.Start(Game.Italian)) {
                string spoken = game.Spoken;
                Assert.StartsWith("Gioco dei grattacieli" + Game.Voice, spoken);
                // The intro's Ctrl+H help hint must come before the game-start announcement.
                Assert.True(spoken.IndexOf("Control ACCA per help") < spoken.IndexOf("Inizio gioco"));
            }
        }

        [Fact]
        public void InSilentModeTheIntroIsADialogWhoseNoTurnsSkipIntroOn() {
            Game game = null;
            // The game is assigned inside the action because the intro dialog opens during Start
            // itself. Answering No turns skip-intro on.
            string shown = Game.Answer("No", () => game = Game.Start(Game.Italian, "SILENT=True"));
            using (game) {
                Assert.Contains("Un grattacielo più alto nasconde uno più basso.", shown);
                Assert.True(Box(game, "skipIntroCB").Checked);
            }
        }

        [Fact]
        public void NewGameIsALatinSquareWithTheCluesOfItsFourSides() {
            using (Game game = Spoken()) {
                AssertNewGame(game);
                // A value is entered first so that the next new game has to clear it;
                // AssertNewGame checks again that every cell is empty.
                game.Press(Keys.D1, Keys.Down);
                int[,] first = game.Board;
                Assert.Contains("Nuovo gioco", game.Say(Keys.Control | Keys.N));
                Assert.NotSame(first, game.Board);
                AssertNewGame(game);
                first = game.Board;
                game.Field<ToolStripMenuItem>("nuovoGiocoToolStripMenuItem").PerformClick();
                Assert.NotSame(first, game.Board);
                AssertNewGame(game);
            }
        }

        /// <summary>
        /// Rows and columns 1 to 5 of the grid are the playing cells. Row 0, row 6, column 0 and
        /// column 6 hold the clues. For each index i, the solution's row and column must both be
        /// permutations of 1 to 5, which makes the board a Latin square. Each clue must equal the
        /// count visible from its side: top from the column, bottom from the reversed column, left
        /// from the row, right from the reversed row. The cursor must also start on cell (1,1).
        /// </summary>
        static void AssertNewGame(Game game) {
            int[,] board = game.Board;
            for (int i = 0; i < 5; i++) {
                int[] row = new int[5];
                int[] column = new int[5];
                for (int j = 0; j < 5; j++) {
                    row[j] = board[i, j];
                    column[j] = board[j, i];
                    Assert.Null(game.Cell(i + 1, j + 1).Value);
                }
                Assert.Equal(new int[] { 1, 2, 3, 4, 5 }, row.OrderBy(h => h));
                Assert.Equal(new int[] { 1, 2, 3, 4, 5 }, column.OrderBy(h => h));
                Assert.Equal(Seen(column), game.Cell(0, i + 1).Value);
                Assert.Equal(Seen(column.Reverse()), game.Cell(6, i + 1).Value);
                Assert.Equal(Seen(row), game.Cell(i + 1, 0).Value);
                Assert.Equal(Seen(row.Reverse()), game.Cell(i + 1, 6).Value);
                Assert.Equal(Color.LightGoldenrodYellow, game.Cell(0, i + 1).Style.BackColor);
                Assert.Equal(Color.LightGoldenrodYellow, game.Cell(i + 1, 6).Style.BackColor);
            }
            Assert.Same(game.Cell(1, 1), game.Field<DataGridView>("dataGridView1").CurrentCell);
            Assert.EndsWith("Inizio gioco" + Game.Voice, game.Spoken);
        }

        /// <summary>
        /// Counts the heights taller than every height before them, which is how many skyscrapers
        /// are visible from that end. For example, 2,5,1,4,3 gives 2, and its reverse 3,4,1,5,2
        /// gives 3. An empty line gives 0.
        /// </summary>
        static int Seen(IEnumerable<int> line) {
            int max = 0, seen = 0;
            foreach (int height in line) {
                if (height > max) {
                    max = height;
                    seen++;
                }
            }
            return seen;
        }

        [Fact]
        public void ArrowsMoveInsideCells1To5AndAnEdgePlaysTheErrorSound() {
            using (Game game = Spoken()) {
                DataGridView grid = game.Field<DataGridView>("dataGridView1");
                Keys[] keys = { Keys.Left, Keys.Up, Keys.Right, Keys.Down };
                // Where the cursor ends after four presses of each arrow, starting from (1,1).
                // Left and Up stay on the corner. Right reaches (1,5). Down then reaches (5,5).
                int[,] edges = { { 1, 1 }, { 1, 1 }, { 1, 5 }, { 5, 5 } };
                for (int k = 0; k < 4; k++) {
                    for (int step = 0; step < 4; step++) {
                        game.Press(keys[k]);
                    }
                    Assert.Same(game.Cell(edges[k, 0], edges[k, 1]), grid.CurrentCell);
                    // Left and Up start on the edge, so their presses already hit it and play the
                    // error sound. Right and Down need all four steps and sound nothing.
                    Assert.Equal(k < 2 ? "error" : null, game.TakeSound());
                    // One more press at the edge leaves the cursor in place and plays the error
                    // sound.
                    game.Press(keys[k]);
                    Assert.Same(game.Cell(edges[k, 0], edges[k, 1]), grid.CurrentCell);
                    Assert.Equal("error", game.TakeSound());
                }
            }
        }

        [Fact]
        public void Keys1To5EnterAValueAndTheRealTimeCheckSaysIfItIsRight() {
            using (Game game = Spoken()) {
                int right = game.Board[0, 0];
                // Always differs from right and stays within 1 to 5: 5 becomes 1, 3 becomes 4.
                int wrong = right % 5 + 1;
                string said = game.Say(Keys.D0 + right);
                Assert.Equal(right, game.Cell(1, 1).Value);
                Assert.Equal(Color.Green, game.Cell(1, 1).Style.ForeColor);
                Assert.Equal("Immesso " + right + Game.Voice + " corretto" + Game.Voice, said);
                said = game.Say(Keys.NumPad0 + wrong);
                Assert.Equal(wrong, game.Cell(1, 1).Value);
                Assert.Equal(Color.Red, game.Cell(1, 1).Style.ForeColor);
                Assert.Equal("Immesso " + wrong + Game.Voice + " sbagliato" + Game.Voice, said);
                // Digits outside 1 to 5, letters and Ctrl+digit all leave the cell unchanged.
                foreach (Keys other in new Keys[] { Keys.D0, Keys.D6, Keys.NumPad0, Keys.NumPad6, Keys.A, Keys.Control | Keys.D4 }) {
                    game.Press(other);
                    Assert.Equal(wrong, game.Cell(1, 1).Value);
                }
                // With a top clue cell current, a digit goes into the playing cell below it, at
                // (1,3).
                game.Field<DataGridView>("dataGridView1").CurrentCell = game.Cell(0, 3);
                game.Press(Keys.D3);
                Assert.Equal(3, game.Cell(1, 3).Value);
            }
        }

        [Fact]
        public void InSilentModeTheRealTimeCheckPlaysSounds() {
            // With silent on, the real-time check plays OK or error instead of speaking, so Spoken
            // stays empty.
            using (Game game = Game.Start(Game.Italian, SkipIntro, "SILENT=True")) {
                int right = game.Board[0, 0];
                game.Press(Keys.D0 + right);
                Assert.Equal("OK", game.TakeSound());
                game.Press(Keys.D0 + right % 5 + 1);
                Assert.Equal("error", game.TakeSound());
                Assert.Equal("", game.Spoken);
            }
        }

        [Theory]
        [InlineData(false, true, "goodresult")]
        [InlineData(false, false, "failure")]
        [InlineData(true, true, "Completato")]
        [InlineData(true, false, "Errori")]
        public void TheLastCellTellsTheOutcomeAndARightGridStopsInput(bool silent, bool allRight, string outcome) {
            // The real-time check is off, so only the last cell reports anything. Silent mode
            // shows the outcome in a dialog, starting with the outcome and a newline. Otherwise no
            // dialog appears and the outcome is played as a sound.
            using (Game game = Game.Start(Game.Italian, SkipIntro, "REALTIMECHECK=False", "SILENT=" + silent)) {
                DataGridView grid = game.Field<DataGridView>("dataGridView1");
                string shown = Game.Answer("OK", () => {
                    for (int i = 1; i <= 5; i++) {
                        for (int j = 1; j <= 5; j++) {
                            int value = game.Board[i - 1, j - 1];
                            if (!allRight && i == 5 && j == 5) { value = value % 5 + 1; }
                            grid.CurrentCell = game.Cell(i, j);
                            game.Press(Keys.D0 + value);
                        }
                    }
                });
                if (silent) { Assert.StartsWith(outcome + "\n", shown); }
                else {
                    Assert.Null(shown);
                    Assert.Equal(outcome, game.TakeSound());
                }
                // After a correct grid input stops, so Delete leaves (5,5) filled. After a wrong
                // grid it clears the cell.
                game.Press(Keys.Delete);
                Assert.Equal(allRight, game.Cell(5, 5).Value != null);
            }
        }

        [Fact]
        public void DeleteAndBackspaceClearTheCell() {
            using (Game game = Spoken()) {
                foreach (Keys key in new Keys[] { Keys.Delete, Keys.Back }) {
                    game.Press(Keys.D1);
                    // Each key clears the 1 entered just before it and announces the deletion.
                    Assert.Equal("Cancellato" + Game.Voice, game.Say(key));
                    Assert.Null(game.Cell(1, 1).Value);
                }
            }
        }

        [Fact]
        public void CtrlRReadsTheCluesCtrlPThePositionAndCtrlStopsThem() {
            using (Game game = Spoken()) {
                // The cursor moves to row 2, column 3, and 3 is entered there.
                game.Press(Keys.Down, Keys.Right, Keys.Right, Keys.D3);
                string said = game.Say(Keys.Control | Keys.R);
                // Ctrl+R says the value, then the north, south, west and east clues of the current
                // column and row.
                Assert.Equal("valore 3" + Game.Voice +
                    "Nord: " + game.Cell(0, 3).Value + Game.Voice + "Sud: " + game.Cell(6, 3).Value + Game.Voice +
                    "Ovest: " + game.Cell(2, 0).Value + Game.Voice + "Est: " + game.Cell(2, 6).Value + Game.Voice, said);
                said = game.Say(Keys.Control | Keys.P);
                Assert.Equal("riga 2" + Game.Voice + "colonna 3" + Game.Voice + "valore 3" + Game.Voice, said);
                // The Control press sent through PressSoon cuts the next reading short before the
                // east clue. The reading after that is complete again.
                game.PressSoon(Ctrl);
                Assert.DoesNotContain("Est:", game.Say(Keys.Control | Keys.R));
                Assert.Contains("Est:", game.Say(Keys.Control | Keys.R));
            }
        }

        [Fact]
        public void CtrlSCtrlKAndCtrlTSwitchTheirBoxAndSaySo() {
            using (Game game = Spoken()) {
                Assert.Equal("Modalità silenziosa attivata" + Game.Voice, game.Say(Keys.Control | Keys.S));
                Assert.True(Box(game, "silentCB").Checked);
                Assert.Equal("Modalità silenziosa disattivata" + Game.Voice, game.Say(Keys.Control | Keys.S));
                Assert.False(Box(game, "silentCB").Checked);
                // Ctrl+K says the intro is on while it unchecks skipIntroCB, because the box means
                // skip.
                Assert.Equal("Intro attivata" + Game.Voice, game.Say(Keys.Control | Keys.K));
                Assert.False(Box(game, "skipIntroCB").Checked);
                Assert.Equal("Intro disattivata" + Game.Voice, game.Say(Keys.Control | Keys.K));
                Assert.True(Box(game, "skipIntroCB").Checked);
                Assert.Equal("Riscontro in tempo reale disattivato" + Game.Voice, game.Say(Keys.Control | Keys.T));
                Assert.False(Box(game, "RealTimecheckCB").Checked);
                int wrong = game.Board[0, 0] % 5 + 1;
                // With the real-time check off, only the entry is announced and the colour stays
                // unchanged.
                Assert.Equal("Immesso " + wrong + Game.Voice, game.Say(Keys.D0 + wrong));
                Assert.NotEqual(Color.Red, game.Cell(1, 1).Style.ForeColor);
                Assert.Equal("Riscontro in tempo reale attivato" + Game.Voice, game.Say(Keys.Control | Keys.T));
                Assert.True(Box(game, "RealTimecheckCB").Checked);
            }
        }

        [Fact]
        public void HelpIsSpokenOrShownInTheHelpDialog() {
            using (Game game = Spoken()) {
                string said = game.Say(Keys.Control | Keys.H);
                Assert.StartsWith("Premi Control per interrompere help" + Game.Voice, said);
                Assert.EndsWith("Control VI per la versione" + Game.Voice, said);
                // The menu item shows the help in a dialog instead of speaking it.
                string shown = Game.Answer("OK", () => game.Field<ToolStripMenuItem>("aiutoToolStripMenuItem").PerformClick());
                Assert.Contains("Control Q: uscire", shown);
                game.Press(Keys.Control | Keys.S);
                // Once silent mode is on, Ctrl+H shows the same text as the menu.
                Assert.Equal(shown, Game.Answer("OK", () => game.Press(Keys.Control | Keys.H)));
            }
        }

        [Fact]
        public void VersionIsSpokenOrShownInTheVersionDialog() {
            // The version comes from the entry assembly. Speech joins major and minor with the
            // spoken word for the point, while the dialog uses a dot.
            Version v = Assembly.GetEntryAssembly().GetName().Version;
            using (Game game = Spoken()) {
                Assert.Equal("Grattacieli di Marco Bianchi e Paolo Verdi. versione " + v.Major + "punto" + v.Minor + Game.Voice, game.Say(Keys.Control | Keys.V));
                string shown = Game.Answer("OK", () => game.Field<ToolStripMenuItem>("versioneToolStripMenuItem").PerformClick());
                Assert.Contains("di Marco Bianchi e Paolo Verdi", shown);
                Assert.Contains("Versione " + v.Major + "." + v.Minor, shown);
                game.Press(Keys.Control | Keys.S);
                // In silent mode Ctrl+V shows the same dialog as the menu item.
                Assert.Equal(shown, Game.Answer("OK", () => game.Press(Keys.Control | Keys.V)));
            }
        }
    }
}
