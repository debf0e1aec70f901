using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SelroTro.Komponenty.TreeList
{
    // Wiersz listy ContainerListView; jego Items to wiersze podrzędne.
    public class ContainerListViewItem
    {
        private CheckState stan = CheckState.Unchecked;
        private Color kolor = Color.Empty;
        internal ContainerListViewItemCollection Kolekcja;
        internal bool Rozwiniety;
        internal bool Widoczny = true;
        internal int Pozycja = -1;

        internal ContainerListViewItem()
        {
            Items = new ContainerListViewItemCollection(null, this);
            SubItems = new ContainerListViewSubItemCollection(this);
        }

        public ContainerListViewItemCollection Items { get; private set; }

        public ContainerListViewSubItemCollection SubItems { get; private set; }

        public object Tag { get; set; }

        public int Level
        {
            get { return Rodzic == null ? 1 : Rodzic.Level + 1; }
        }

        public Color ForeColor
        {
            get { return kolor; }
            set
            {
                kolor = value;
                Przerysuj();
            }
        }

        // Przy CheckCascade nowy stan przechodzi na wszystkie wiersze podrzędne.
        public CheckState CheckBoxState
        {
            get { return stan; }
            set
            {
                stan = value;
                if (ListView != null && ListView.CheckCascade)
                {
                    foreach (ContainerListViewItem dziecko in Items.Elementy)
                        dziecko.CheckBoxState = value;
                }
                Przerysuj();
            }
        }

        // Następny wiersz w kolejności wyświetlania: rodzic przed dziećmi, także dzieci zwiniętego rodzica,
        // bez wierszy ukrytych przez filtr.
        public ContainerListViewItem NextVisibleItem
        {
            get { return ListView == null ? null : ListView.NastepnyWidoczny(this); }
        }

        public void Expand()
        {
            Rozwiniety = true;
            if (ListView != null)
                ListView.Zmiana();
        }

        internal ContainerListViewItem Rodzic
        {
            get { return Kolekcja == null ? null : Kolekcja.Rodzic; }
        }

        internal ContainerListView ListView
        {
            get { return Kolekcja == null ? null : Kolekcja.ListView; }
        }

        internal string Tekst(int kolumna)
        {
            return kolumna < SubItems.Elementy.Count ? SubItems.Elementy[kolumna].Text : "";
        }

        internal void Przerysuj()
        {
            if (ListView != null)
                ListView.Przerysuj();
        }
    }

    public class ContainerListViewSubItem
    {
        private readonly ContainerListViewItem wiersz;
        private string tekst = "";
        private Color kolor = Color.Empty;
        private Control kontrolka;

        internal ContainerListViewSubItem(ContainerListViewItem wiersz)
        {
            this.wiersz = wiersz;
        }

        public string Text
        {
            get { return tekst; }
            set
            {
                if (tekst == (value ?? ""))
                    return;
                tekst = value ?? "";
                if (wiersz.ListView != null)
                    wiersz.ListView.Zmiana();
            }
        }

        public Color ForeColor
        {
            get { return kolor; }
            set
            {
                kolor = value;
                wiersz.Przerysuj();
            }
        }

        // Kontrolka pokazana w komórce (np. CheckBox); należy do listy, w której jest wiersz.
        public Control ItemControl
        {
            get { return kontrolka; }
            set
            {
                ContainerListView lista = wiersz.ListView;
                if (kontrolka != null && lista != null && kontrolka.Parent == lista)
                    lista.Controls.Remove(kontrolka);
                kontrolka = value;
                if (lista != null)
                {
                    lista.DolaczKontrolke(kontrolka);
                    lista.Przerysuj();
                }
            }
        }
    }

    public class ContainerListViewSubItemCollection
    {
        private readonly ContainerListViewItem wiersz;
        internal readonly List<ContainerListViewSubItem> Elementy = new List<ContainerListViewSubItem>();

        internal ContainerListViewSubItemCollection(ContainerListViewItem wiersz)
        {
            this.wiersz = wiersz;
        }

        // Brakujące komórki powstają przy pierwszym odwołaniu.
        public ContainerListViewSubItem this[int indeks]
        {
            get
            {
                while (Elementy.Count <= indeks)
                    Elementy.Add(new ContainerListViewSubItem(wiersz));
                return Elementy[indeks];
            }
        }
    }

    public class ContainerListViewItemCollection : IEnumerable<ContainerListViewItem>
    {
        private readonly ContainerListView lista;
        internal readonly ContainerListViewItem Rodzic;
        internal List<ContainerListViewItem> Elementy = new List<ContainerListViewItem>();

        internal ContainerListViewItemCollection(ContainerListView lista, ContainerListViewItem rodzic)
        {
            this.lista = lista;
            Rodzic = rodzic;
        }

        internal ContainerListView ListView
        {
            get { return lista ?? (Rodzic == null ? null : Rodzic.ListView); }
        }

        public int Count
        {
            get { return Elementy.Count; }
        }

        public ContainerListViewItem Add(string tekst)
        {
            ContainerListViewItem wiersz = new ContainerListViewItem();
            wiersz.SubItems[0].Text = tekst;
            return Add(wiersz);
        }

        // Wiersz z innej listy zostaje z niej zabrany razem z kontrolkami swoich komórek.
        public ContainerListViewItem Add(ContainerListViewItem wiersz)
        {
            ContainerListViewItemCollection stara = wiersz.Kolekcja;
            if (stara != null)
            {
                ContainerListView staraLista = stara.ListView;
                stara.Elementy.Remove(wiersz);
                wiersz.Kolekcja = null;
                if (staraLista != null)
                    staraLista.Odlaczono(wiersz, false);
            }
            wiersz.Kolekcja = this;
            Elementy.Add(wiersz);
            if (ListView != null)
                ListView.Dolaczono(wiersz);
            return wiersz;
        }

        public void Clear()
        {
            ContainerListViewItem[] usuniete = Elementy.ToArray();
            Elementy.Clear();
            foreach (ContainerListViewItem wiersz in usuniete)
            {
                wiersz.Kolekcja = null;
                if (ListView != null)
                    ListView.Odlaczono(wiersz, true);
            }
        }

        // Wiersze w porządku sortowania; wyliczane z kopii, więc pętla może zmieniać listę.
        public IEnumerator<ContainerListViewItem> GetEnumerator()
        {
            if (ListView != null)
                ListView.Przebuduj();
            return Elementy.ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
