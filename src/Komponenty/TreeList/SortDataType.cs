using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;

namespace SelroTro.Komponenty.TreeList
{
    // Porównanie komórek kolumny przy sortowaniu; nazwy jednego rodzaju porównują tak samo: tekst (STRING, Text,
    // AlphaNumericCaseInsensitive), liczby "### ### ##0.00" (DECIMAL, Integer, Numeric), data i czas (DATETIME, DateTime), data (DATEKRO).
    public enum SortDataType
    {
        STRING,
        DECIMAL,
        DATETIME,
        DATEKRO,
        Text,
        DateTime,
        Integer,
        Numeric,
        AlphaNumericCaseInsensitive
    }

    public class ContainerListViewColumnHeader
    {
        private readonly ContainerListView lista;
        private SortDataType typ = SortDataType.STRING;
        internal readonly string Tekst;
        internal readonly int Szerokosc;
        internal readonly ContentAlignment Wyrownanie;

        internal ContainerListViewColumnHeader(ContainerListView lista, string tekst, int szerokosc, ContentAlignment wyrownanie)
        {
            this.lista = lista;
            Tekst = tekst ?? "";
            Szerokosc = Math.Max(0, szerokosc);
            Wyrownanie = wyrownanie;
        }

        public SortDataType SortDataType
        {
            get { return typ; }
            set
            {
                typ = value;
                lista.Zmiana();
            }
        }
    }

    public class ContainerListViewColumnHeaderCollection
    {
        private readonly ContainerListView lista;
        private readonly List<ContainerListViewColumnHeader> kolumny = new List<ContainerListViewColumnHeader>();

        internal ContainerListViewColumnHeaderCollection(ContainerListView lista)
        {
            this.lista = lista;
        }

        public ContainerListViewColumnHeader this[int indeks]
        {
            get { return kolumny[indeks]; }
        }

        internal int Count
        {
            get { return kolumny.Count; }
        }

        public ContainerListViewColumnHeader Add(string tekst, int szerokosc, ContentAlignment wyrownanie)
        {
            ContainerListViewColumnHeader kolumna = new ContainerListViewColumnHeader(lista, tekst, szerokosc, wyrownanie);
            kolumny.Add(kolumna);
            lista.Zmiana();
            return kolumna;
        }

        public void Clear()
        {
            kolumny.Clear();
            lista.UsunietoKolumny();
        }
    }

    // Klucz sortowania komórki i jego porównanie; brak klucza (null: pusta komórka, "-") jest najmniejszy.
    internal sealed class PorownanieKomorek : IComparer<object>
    {
        internal static readonly PorownanieKomorek Instancja = new PorownanieKomorek();

        internal static object Klucz(string tekst, SortDataType typ)
        {
            switch (typ)
            {
                case SortDataType.DECIMAL:
                case SortDataType.Integer:
                case SortDataType.Numeric:
                    decimal liczba;
                    string bezSpacji = new string(tekst.Where(z => !char.IsWhiteSpace(z)).ToArray());
                    if (decimal.TryParse(bezSpacji, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.CurrentCulture, out liczba))
                        return liczba;
                    return null;
                case SortDataType.DATETIME:
                case SortDataType.DateTime:
                case SortDataType.DATEKRO:
                    DateTime data;
                    if (DateTime.TryParse(tekst, CultureInfo.CurrentCulture, DateTimeStyles.None, out data))
                        return typ == SortDataType.DATEKRO ? data.Date : data;
                    return null;
                default:
                    return tekst;
            }
        }

        public int Compare(object a, object b)
        {
            if (a == null || b == null)
                return a == null ? (b == null ? 0 : -1) : 1;
            string tekst = a as string;
            if (tekst != null)
                return string.Compare(tekst, (string)b, StringComparison.CurrentCultureIgnoreCase);
            return ((IComparable)a).CompareTo(b);
        }
    }
}
