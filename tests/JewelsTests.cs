using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Jewels.Tests
{
    // The forms run on the test's thread under Mono's Windows Forms, one test at a time.
    public class JewelsTests : IDisposable
    {
        /// <summary>Game window whose clicks the test gives by board cell.</summary>
        class Game : GameForm
        {
            public Game(string file, int limit) : base(file, limit) { }

            public new void Click(int col, int row)
            {
                OnMouseClick(new MouseEventArgs(MouseButtons.Left, 1, col * 40 + 20, row * 40 + 60, 0));
            }
        }

        // Refill queues of columns 0 to 7; with the boards below they make no new run.
        static readonly string[] Queues = { "12", "23", "34", "45", "56", "61", "12", "23" };

        // Column i holds ((i + 2 * row) % 6) + 1: no run of three.
        static readonly string[] Plain = { "13513513", "24624624", "35135135", "46246246", "51351351", "62462462", "13513513", "24624624" };

        // Plain but for column 0 ending 1, 1, 3 and column 1 ending 1: swapping cells (0, 7) and
        // (1, 7) makes a run of three 1s in column 0.
        static readonly string[] Swappable = { "13513113", "24624621", "35135135", "46246246", "51351351", "62462462", "13513513", "24624624" };

        static string BoardFile(params string[] columns)
        {
            string path = Path.GetTempFileName();
            File.WriteAllLines(path, columns.Concat(Queues));
            return path;
        }

        static object Get(object o, string name)
        {
            for (Type t = o.GetType(); ; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
                if (f != null) return f.GetValue(o);
            }
        }

        static string[] Columns(GameForm game)
        {
            byte[,] board = (byte[,])Get(game, "board");
            return Enumerable.Range(0, 8).Select(c => string.Concat(Enumerable.Range(0, 8).Select(r => board[c, r]))).ToArray();
        }

        /// <summary>Message boxes shown during the test, as "title|text"; each is closed as it shows.</summary>
        List<string> shown = new List<string>();
        System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 50 };

        public JewelsTests()
        {
            closer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        shown.Add(f.Text + "|" + Get(f, "msgbox_text"));
                        f.Close();
                    }
            };
            closer.Start();
        }

        public void Dispose()
        {
            closer.Dispose();
            // A failed test leaves its windows open, the newest last; they must not meet the next test.
            foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().ToArray())
                f.Close();
        }

        static void Pump(int ms)
        {
            for (DateTime end = DateTime.Now.AddMilliseconds(ms); DateTime.Now < end; Thread.Sleep(10))
                Application.DoEvents();
        }

        static StartScreen Start(string file, string limit)
        {
            StartScreen s = new StartScreen();
            s.Show();
            ((TextBox)Get(s, "tBoxFile")).Text = file;
            ((TextBox)Get(s, "tBoxTimeLimit")).Text = limit;
            return s;
        }

        static void Press(StartScreen s)
        {
            ((Button)Get(s, "btnStart")).PerformClick();
        }

        [Fact]
        public void StartOpensTheGameWithTheFileAndLimitAndComesBackWhenItCloses()
        {
            StartScreen s = Start(BoardFile(Plain), "2:30");
            Press(s);

            GameForm game = Application.OpenForms.OfType<GameForm>().Single();
            Assert.Equal(Plain, Columns(game));
            Assert.Equal(Queues, ((List<byte>[])Get(game, "refillLists")).Select(q => string.Concat(q)));
            System.Windows.Forms.Timer timer = (System.Windows.Forms.Timer)Get(game, "timer1");
            Assert.True(timer.Enabled);
            Assert.Equal(150000, timer.Interval);
            Assert.False(s.Visible);

            game.Close();
            Assert.True(s.Visible);
            s.Close();
        }

        [Fact]
        public void StartRefusesAMissingFileAndMalformedLimits()
        {
            string file = BoardFile(Plain);
            string badTime = "|Neplatný formát času. Správně je minuty:sekundy";
            var cases = new[]
            {
                new[] { file + ".missing", "1:00", "|Soubor s hrací plochou neexistuje" },
                new[] { file, "130", badTime },
                new[] { file, "a:10", badTime },
                new[] { file, "5:", badTime },
            };
            foreach (string[] c in cases)
            {
                StartScreen s = Start(c[0], c[1]);
                Press(s);

                Assert.Empty(Application.OpenForms.OfType<GameForm>());
                Assert.True(s.Visible);
                s.Close();
            }
            Assert.Equal(cases.Select(c => c[2]), shown);
        }

        [Fact]
        public void UntickedLimitDisablesTheFieldAndStartsWithoutALimit()
        {
            StartScreen s = Start(BoardFile(Plain), "x");
            CheckBox box = (CheckBox)Get(s, "chBoxTimeLimit");
            TextBox limit = (TextBox)Get(s, "tBoxTimeLimit");

            box.Checked = false;
            Assert.False(limit.Enabled);
            Press(s);
            GameForm game = Application.OpenForms.OfType<GameForm>().Single();
            Assert.False(((System.Windows.Forms.Timer)Get(game, "timer1")).Enabled);
            game.Close();

            box.Checked = true;
            Assert.True(limit.Enabled);
            s.Close();
        }

        [Fact]
        public void PlaySelectsSwapsClearsFallsRefillsOrUndoes()
        {
            Game game = new Game(BoardFile(Swappable), 0);
            Point noPoint = new Point(-1, -1);

            game.Click(0, 7);
            Assert.Equal(new Point(0, 7), Get(game, "selected"));
            game.Click(0, 8);
            Assert.Equal(noPoint, Get(game, "selected"));

            // No run: the swap is undone.
            game.Click(0, 0);
            game.Click(1, 0);
            Assert.Equal(Swappable, Columns(game));
            Assert.Equal(0, Get(game, "Points"));
            Assert.Equal(noPoint, Get(game, "selected"));

            // Column 0 gets 1, 1, 1 at the bottom: the gems above fall three cells and the gaps
            // take 1, 2 and, wrapping, 1 again from the queue, bottom gap first.
            game.Click(0, 7);
            game.Click(1, 7);
            Assert.Equal("12113513", Columns(game)[0]);
            Assert.Equal("24624623", Columns(game)[1]);
            Assert.Equal(3, Get(game, "Points"));
            Assert.Equal(noPoint, Get(game, "selected"));
            game.Close();
        }

        [Fact]
        public void RowOfFourAndLShapeClearWholeAndScoreOnePointPerGemAndRun()
        {
            var cases = new[]
            {
                // Row 7 holds 5 in columns 2, 3 and 5, and column 4 holds 5 above it: swapping (4, 6)
                // and (4, 7) makes a row of four. Columns 2 to 5 fall one cell and take one gem each.
                new
                {
                    Board = new[] { "13513513", "24624624", "35135135", "46246245", "51351351", "62462465", "13513513", "24624624" },
                    Swap = new[] { new Point(4, 6), new Point(4, 7) },
                    After = new[] { "13513513", "24624624", "33513513", "44624624", "55135131", "66246246", "13513513", "24624624" },
                },
                // Row 4, columns 0, 1 and 3, and column 2, rows 2 and 3, hold 3: swapping (2, 4) and
                // (3, 4) makes an L of five whose corner lies in both runs.
                new
                {
                    Board = new[] { "13513513", "24623624", "35335135", "46243246", "51351351", "62462462", "13513513", "24624624" },
                    Swap = new[] { new Point(2, 4), new Point(3, 4) },
                    After = new[] { "11351513", "22462624", "34335135", "46245246", "51351351", "62462462", "13513513", "24624624" },
                },
            };
            foreach (var c in cases)
            {
                Game game = new Game(BoardFile(c.Board), 0);
                game.Click(c.Swap[0].X, c.Swap[0].Y);
                game.Click(c.Swap[1].X, c.Swap[1].Y);

                Assert.Equal(c.After, Columns(game));
                Assert.Equal(6, Get(game, "Points"));
                game.Close();
            }
        }

        [Fact]
        public void TimeLimitEndsTheGameOnceAndStopsPlay()
        {
            Game game = new Game(BoardFile(Swappable), 100);
            Pump(600);

            Assert.Equal(new[] { "Konec hry|Uplynul časový limit" }, shown);
            game.Click(0, 7);
            game.Click(1, 7);
            Assert.Equal(Swappable, Columns(game));
            game.Close();
        }
    }
}
