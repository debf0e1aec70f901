using System;
using System.Windows.Forms;
using SelroTro.Zwrotnica;

namespace SelroTro.Ogolne
{
    /// <summary>
    /// Teksty programu (tabela komunikaty) i okna komunikatów.
    /// </summary>
    public class CLKomunikaty
    {
        public string ZwrocTekst(int nr)
        {
            return Convert.ToString(ZWBaza.ZwrocWartosc("SELECT tekst FROM komunikaty WHERE nr = @p0", nr));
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
