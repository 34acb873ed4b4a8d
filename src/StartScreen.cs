/*
 * Checks that the board file exists and, when the checkbox is ticked, parses the min:sec limit
 * into milliseconds. It then opens a GameForm with that limit and hides this screen until the game
 * window closes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace Jewels
{
    public partial class StartScreen : Form
    {
        public StartScreen()
        {
            InitializeComponent();
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            //Validace vstupního souboru hrací plochy
            if (File.Exists(tBoxFile.Text))
            {
                // Stays 0 when the checkbox is clear; GameForm starts its timer only for a nonzero
                // limit.
                int tLimit = 0;

                //Validace času
                if (chBoxTimeLimit.Checked)
                {
                    if (!tBoxTimeLimit.Text.Contains(":"))
                    {
                        MessageBox.Show("Neplatný formát času. Správně je minuty:sekundy");
                        return;
                    }

                    // Only the first two parts are read, so in "1:2:3" the ":3" is ignored.
                    string[] sArr = tBoxTimeLimit.Text.Split(':');
                    int min, sec;

                    if (!int.TryParse(sArr[0], out min))
                    {
                        MessageBox.Show("Neplatný formát času. Správně je minuty:sekundy");
                        return;
                    }
                    if (!int.TryParse(sArr[1], out sec))
                    {
                        MessageBox.Show("Neplatný formát času. Správně je minuty:sekundy");
                        return;
                    }

                    // Převeod na milisekundy
                    tLimit = min * 60 * 1000;
                    // For example, "2:30" gives 2*60*1000 + 30*1000 = 150000 ms.
                    tLimit += sec * 1000;
                }

                GameForm f = new GameForm(tBoxFile.Text, tLimit);
                f.Show();
                // Brings this screen back when the game window closes, so another game can be
                // started.
                f.FormClosed += (object o, FormClosedEventArgs a) => { this.Show(); };
                this.Hide();
            }
            else MessageBox.Show("Soubor s hrací plochou neexistuje");
        }

        private void chBoxTimeLimit_CheckedChanged(object sender, EventArgs e)
        {
            tBoxTimeLimit.Enabled = chBoxTimeLimit.Checked;
        }
    }
}
