/*
 * Looks up program texts by number in a dictionary loaded once from table komunikaty and shared by
 * all instances. It also shows texts in warning, information or error message boxes. Each numbered
 * overload resolves its text through ZwrocTekst and passes it to the string overload.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SelroTro.Zwrotnica;

namespace SelroTro.Ogolne
{
    /// <summary>
    /// Teksty programu (tabela komunikaty) i okna komunikatów.
    /// </summary>
    public class CLKomunikaty
    {
        private static Dictionary<int, string> teksty;

        /// <summary>
        /// Tekst numer nr; tabela komunikaty wczytywana raz na program
        /// </summary>
        public string ZwrocTekst(int nr)
        {
            if (teksty == null)
            {
                // A duplicate nr in the table makes ToDictionary throw; the cache then stays null,
                // and the next call queries again.
                teksty = ZWBaza.ZwrocTabele("SELECT nr, tekst FROM komunikaty").Rows.Cast<DataRow>().ToDictionary(r => (int)r["nr"], r => (string)r["tekst"]);
            }
            string tekst;
            // Unknown numbers give an empty string rather than an exception.
            return teksty.TryGetValue(nr, out tekst) ? tekst : "";
        }

        public void Uwaga(int nr)
        {
            Uwaga(ZwrocTekst(nr));
        }

        public void Uwaga(string tekst)
        {
            MessageBox.Show(tekst, "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public void Informacja(int nr)
        {
            Informacja(ZwrocTekst(nr));
        }

        public void Informacja(string tekst)
        {
            MessageBox.Show(tekst, "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public void Blad(int nr)
        {
            Blad(ZwrocTekst(nr));
        }

        public void Blad(string tekst)
        {
            MessageBox.Show(tekst, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
