using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.IO;


namespace Jewels
{    
	public partial class GameForm : Form
    {
        /// <summary>
        /// Sentinel for "nothing selected"; it lies outside the 8x8 board, so it can never equal a
        /// real cell.
        /// </summary>
        private static Point noPoint = new Point(-1, -1);
        /// <summary>
        /// Board values are 1-based colour codes: value n is drawn with colors[n - 1], so the file
        /// may only hold digits 1 to 6.
        /// </summary>
        private Color[] colors = new Color[] { Color.Red, Color.Green, Color.Blue, Color.White, Color.Yellow, Color.Violet };
        
        /// <summary>
        /// Herní hrací pole 8x8
        /// </summary>
        private byte[,] board = new byte[8, 8];
        /// <summary>
        /// Zásobník s indexy barev pro doplňení na hrací plochu
        /// </summary>
        private List<byte>[] refillLists = new List<byte>[8];
        /// <summary>
        /// Index aktivní start pozice v listech na doplňování hracího pole
        /// </summary>
        private byte[] refillIdxs = new byte[8];

        /// <summary>
        /// Souřadnice označeného polička
        /// </summary>
        private Point selected = noPoint;

        /// <summary>
        /// Body za skóre v aktuální partii
        /// </summary>
        private int Points = 0;

        /// <summary>
        /// Konstruktor hracího okna
        /// </summary>
        /// <param name="startFile">Soubor s počátečním stavem pole a listy pro doplňování</param>
        public GameForm(string startFile, int timeLimit)
        {
            InitializeComponent();
            this.Paint += new PaintEventHandler(DrawBackground);

            // Inicializuje listy pro doplňování hracího pole
            for (int i = 0; i < 8; i++)
                refillLists[i] = new List<byte>(); 

            // The file must hold at least 16 lines: 8 board lines of at least 8 digits, then 8
            // refill lines, one per column, each with at least one digit.
            using (StreamReader sr = new StreamReader(startFile))
            for (int i = 0; i < 16; i++)
            {
                string line = sr.ReadLine();
                char[] chars = line.ToCharArray();

                // Board lines are read as board[line, char], yet drawing and refilling treat the
                // first index as the column, so line i of the file appears as screen column i.
                if (i < 8)
                {
                    for (int j = 0; j < 8; j++)
                        board[i, j] = byte.Parse(chars[j].ToString());
                }
                else
                {
                    foreach (char c in chars)
                    {
                        // Line 8 + k becomes the refill queue of column k.
                        refillLists[i - 8].Add(byte.Parse(c.ToString()));
                    }
                }
            }

            // Zero means no limit. Otherwise the value is in milliseconds and the timer fires
            // once, at the end of the game.
            if (timeLimit != 0)
            {
                timer1.Interval = timeLimit;
                timer1.Start();
            }
		}
		
		private void DrawBackground(object sender, PaintEventArgs e)
        {
            e.Graphics.FillRectangle(Brushes.LightSkyBlue, 0, 0, 320, 40);

            // vykreslení panelu s poli pro doplňování rand. hodnotami
            for (int i = 0; i < 8; i++)
            {
                // Each column's strip above the board shows the next colour that will drop into
                // that column.
                using (SolidBrush b = new SolidBrush(colors[refillLists[i][refillIdxs[i]] - 1]))
                    e.Graphics.FillEllipse(b, i * 40, 0, 38, 38);
            }

            if (selected != noPoint)
                e.Graphics.FillRectangle(Brushes.CornflowerBlue, selected.X * 40, selected.Y * 40 + 40, 40, 40);

            // Vykreslení skóre
            using (Font f = new Font("Arial", 19))
                e.Graphics.DrawString(Points.ToString(), f, Brushes.Black, 0f, 360f);

            for (int i = 0; i < 8; i++)
            {
                for (int j = 0; j < 8; j++)
                {
                    // 255 marks an emptied cell. It is skipped here because colors[254] would be
                    // out of range.
                    if (board[i, j] != 255)
                    {
                        Color c = colors[board[i, j] - 1];
                        using (SolidBrush b = new SolidBrush(c))
                            e.Graphics.FillEllipse(b, i * 40, j * 40 + 40, 38, 38);
                    }
                }
            }            
        }

        /// <summary>
        /// Manipuluje s hodnotami hracího pole podle vstupu uživatele
        /// </summary>
        private void GameForm_MouseClick(object sender, MouseEventArgs e)
        {
            // zpracovává vstupy v hracím poli, nepodchytává vstupy mimo
            if (e.X < 320 && e.Y < 360 && e.Y >=40)
            {
                // Pokud není aktuálně označený žádný kámen
                if (selected == noPoint)
                {
                    // The header strip is 40 px tall, so y is shifted before dividing; a click at
                    // (85, 130) selects cell (2, 2).
                    selected = new Point(e.X / 40, (e.Y - 40) / 40);
                    this.Invalidate();
                }
                // Jinak je označený kámen a kliknutím na políčko hracího pole dochází k prohození kamenů
                else
                {
                    // The second cell is not checked for adjacency, so any two cells can be
                    // swapped.
                    Point second = new Point(e.X / 40, (e.Y - 40) / 40);

                    // Prohození barev a hledání uspoř. seskupení
                    SwitchColors(selected, second);
                    // The swap is kept only when it creates a run of three. Evaluating also clears
                    // the run and adds its points.
                    int evValue = EvaluateBoard();

                    // Pokud bylo nalezeno uspořádání, je pole opět vyplněno
                    if (evValue > 0)
                    {
                        RefillBoard();

                        // Cascades: refilling can create new runs, which are cleared and scored
                        // until the board is stable.
                        while (EvaluateBoard() > 0)
                        {
                            RefillBoard();
                        }

                        Deselect();
                    }
                    // Jinak dojde k prohození polí zpět 
                    else
                    {
                        // Swapping the same pair again restores the board when there is no match.
                        SwitchColors(selected, second);
                        Deselect();
                    }
                }
            }
            else
                Deselect();
        }

        // Posune kameny dolů na prázdná místa a zbylá prázdná místa doplní barvami ze zásobníku
        private void RefillBoard()
        {
            for (int c = 0; c < 8; c++)
            {
                // Scanning bottom-up lets each gap take the nearest gem above it, so gems keep
                // their order as they fall.
                for (int r = 7; r >= 0; r--)
                {
                    if (board[c, r] == 255)
                    {
                        int above = r - 1;
                        while (true)
                        {
                            // Doplnění hracího políčka barvou a zvětšený index na následující barvu
                            // pro doplňování je-li již konec kolekce barev nastaven index na 0
                            if (above == -1)
                            {
                                // When nothing is left above the gap, the next colour comes from
                                // this column's queue. The index wraps to 0 at the end, so the
                                // queue repeats endlessly.
                                board[c, r] = refillLists[c][refillIdxs[c]];
                                refillIdxs[c]++;
                                if (refillIdxs[c] == refillLists[c].Count)
                                    refillIdxs[c] = 0;

                                RefreshAndWait();
                                break;
                            }

                            if (board[c, above] != 255)
                            {
                                board[c, r] = board[c, above];
                                board[c, above] = 255;
                                RefreshAndWait();
                                break;
                            }
                            above--;
                        }
                    }
                }
            }
        }
        
        // Překreslí okno a krátce počká, aby bylo doplňování vidět
        private void RefreshAndWait()
        {
            // Refresh paints at once, unlike Invalidate, because the UI thread is blocked during
            // the cascade and a queued paint would only show the final state.
            this.Refresh();
            Thread.Sleep(100);
        }

        // Vrací počet bodů v seskupení
        private int EvaluateBoard()
        {
            // Counts per cell how many runs of three cover it. A gem in both a horizontal and a
            // vertical run scores 2.
            int[,] points = new int[8, 8];

            for (int i = 0; i < 8; i++)
            {
                for (int j = 0; j < 8; j++)
                {
                    CheckField(new Point(i, j), ref points);
                }
            }
            int score = 0;

            for (int i = 0; i < 8; i++)
            {
                for (int j = 0; j < 8; j++)
                {
                    // A row of four scores 6, because its two overlapping triples each add 3.
                    score += points[i, j];
                    // Pole se vyprázdní až po prohledání celé plochy
                    if (points[i, j] > 0)
                        board[i, j] = 255;
                }
            }

            // Uloží body do skóre v této partii
            Points += score;

            // Vrací získané body
            return score;
        }

        /// <summary>
        /// Zkontroluje hodnoty na hracím poli kolem políčka vodorovně a svisle a pokud je nalezeno
        /// seskupení přičte body do pole /points/
        /// </summary>
        private void CheckField(Point p, ref int[,] points)
        {
            byte startType = board[p.X, p.Y];

            // Only cells 1 to 6 can be the centre of a triple, so the neighbour indexes stay
            // within 0 to 7.
            if (p.X >= 1 && p.X <= 6)
            {
                if (board[p.X - 1, p.Y] == startType && board[p.X + 1, p.Y] == startType)
                {
                    points[p.X, p.Y]++;
                    points[p.X - 1, p.Y]++;
                    points[p.X + 1, p.Y]++;
                }
            }
            if (p.Y >= 1 && p.Y <= 6)
            {
                if (board[p.X, p.Y - 1] == startType && board[p.X, p.Y + 1] == startType)
                {
                    points[p.X, p.Y]++;
                    points[p.X, p.Y - 1]++;
                    points[p.X, p.Y + 1]++;
                }
            }
        }

        /// <summary>
        /// Prohodí barvy mezi dvěma políčky hracího pole
        /// </summary>
        private void SwitchColors(Point p1, Point p2)
        {
            byte mem = board[p1.X, p1.Y];
            board[p1.X, p1.Y] = board[p2.X, p2.Y];
            board[p2.X, p2.Y] = mem;
        }

        private void Deselect()
        {
            selected = noPoint;
            this.Invalidate();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Detaching the handler ends play but leaves the board visible. The timer stops so the
            // message appears only once.
            this.MouseClick -= new MouseEventHandler(GameForm_MouseClick);
            timer1.Stop();
            MessageBox.Show("Uplynul časový limit", "Konec hry");
        }

    }
}
