/*
 * Tests ContainerListView without showing it. The cases cover sorting by each SortDataType, sort
 * order kept for rows added later and for child rows, traversal in visible order with a
 * FilterTextBox, check state cascading to descendants, and moving a row with its embedded control
 * to another list. Przejdz follows FirstVisibleItem and NextVisibleItem and joins the first two
 * sub-item texts. Parent rows built by Drzewo therefore read as the client name, and child rows as
 * the WZ number.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SelroTro.Komponenty.TreeList;
using Xunit;

namespace SelroTro.ListyPrzewozoweRynek.Tests
{
    public class TreeListTests
    {
        private static List<string> Przejdz(ContainerListView lista)
        {
            List<string> teksty = new List<string>();
            for (ContainerListViewItem w = lista.FirstVisibleItem; w != null; w = w.NextVisibleItem)
                teksty.Add(w.SubItems[0].Text + w.SubItems[1].Text);
            return teksty;
        }

        private static ContainerListView Lista(SortDataType typ, params string[] teksty)
        {
            ContainerListView lista = new ContainerListView();
            lista.Columns.Add("A", 100, ContentAlignment.MiddleLeft);
            // Only column 0 gets a SortDataType, and every Sort call here sorts by column 0.
            lista.Columns[0].SortDataType = typ;
            foreach (string t in teksty)
                lista.Items.Add(t);
            return lista;
        }

        private static List<string> Posortuj(SortDataType typ, SortOrder porzadek, params string[] teksty)
        {
            using (ContainerListView lista = Lista(typ, teksty))
            {
                lista.Sort(0, porzadek, true);
                return Przejdz(lista);
            }
        }

        [Fact]
        public void KazdyRodzajSortowaniaPorownujeSwojeWartosci()
        {
            // Amounts get spaces inside the integer part, so the numeric sort types must compare
            // grouped text as well as a lone "-" and an empty string.
            Func<decimal, string> kw = d => d.ToString("### ### ##0.00");
            // The three text types are expected to ignore case: "B" lands between "a" and "c",
            // whereas an ordinal comparison would put "B" first.
            foreach (SortDataType typ in new[] { SortDataType.STRING, SortDataType.Text, SortDataType.AlphaNumericCaseInsensitive })
                Assert.Equal(new[] { "a", "B", "c" }, Posortuj(typ, SortOrder.Ascending, "c", "B", "a"));
            foreach (SortDataType typ in new[] { SortDataType.DECIMAL, SortDataType.Integer, SortDataType.Numeric })
            {
                // "-" and "" sort before every number. 9 before 10, and 10 before 9 when
                // descending, show a comparison by value: as text, "9" would follow "1".
                Assert.Equal(new[] { "-", "", kw(-100), kw(-5), kw(9), kw(10), kw(1234.5m) },
                    Posortuj(typ, SortOrder.Ascending, kw(1234.5m), "-", kw(10), kw(-5), kw(9), "", kw(-100)));
                Assert.Equal(new[] { kw(10), kw(9) }, Posortuj(typ, SortOrder.Descending, kw(9), kw(10)));
            }
            // The dates cross a year boundary: d1, on 31 December 2023, must come before the
            // January 2024 values, which needs a date comparison rather than a text one.
            DateTime d1 = new DateTime(2023, 12, 31, 23, 0, 0), d2 = new DateTime(2024, 1, 2, 9, 0, 0), d3 = d2.AddHours(1);
            foreach (SortDataType typ in new[] { SortDataType.DATETIME, SortDataType.DateTime })
                Assert.Equal(new[] { d1.ToString(), d2.ToString(), d3.ToString() },
                    Posortuj(typ, SortOrder.Ascending, d3.ToString(), d1.ToString(), d2.ToString()));
            // DATEKRO gets date-only text and is checked on the same year boundary.
            Assert.Equal(new[] { d1.ToShortDateString(), d2.ToShortDateString() },
                Posortuj(SortDataType.DATEKRO, SortOrder.Ascending, d2.ToShortDateString(), d1.ToShortDateString()));
        }

        [Fact]
        public void SortObowiazujeDlaWierszyDodanychPozniejIDlaDzieci()
        {
            Func<int, int, string> d = (miesiac, dzien) => new DateTime(2024, miesiac, dzien).ToString();
            // Sort is set on an empty list. Every row added afterwards, including children, must
            // still come out in descending order.
            using (ContainerListView lista = Lista(SortDataType.DateTime))
            {
                lista.Sort(0, SortOrder.Descending, true);
                lista.Items.Add(d(3, 5));
                lista.Items.Add(d(3, 20));
                Assert.Equal(d(3, 20), lista.FirstVisibleItem.SubItems[0].Text);
                // The row is added with empty text, and its date is set afterwards.
                ContainerListViewItem nowy = lista.Items.Add("");
                nowy.SubItems[0].Text = d(3, 25);
                nowy.Items.Add(d(1, 1));
                nowy.Items.Add(d(2, 1));
                // The 25 March parent comes first, with its children 2 Feb and 1 Jan directly
                // below it, then 20 March and 5 March. Children are ordered among themselves, not
                // against top-level rows.
                Assert.Equal(new[] { d(3, 25), d(2, 1), d(1, 1), d(3, 20), d(3, 5) }, Przejdz(lista));
            }
        }

        // KLIENT A (rozwinięty): WZ/A1, WZ/A2; KLIENT B (zwinięty): WZ/B1, WZ/B2
        private static ContainerListView Drzewo()
        {
            // Column 0 holds client names and is sorted as STRING. The added column holds the WZ
            // numbers, filled only on child rows.
            ContainerListView lista = Lista(SortDataType.STRING);
            lista.Columns.Add("WZ", 100, ContentAlignment.MiddleLeft);
            foreach (string klient in new[] { "A", "B" })
            {
                ContainerListViewItem rodzic = lista.Items.Add("KLIENT " + klient);
                if (klient == "A")
                    rodzic.Expand();
                for (int i = 1; i <= 2; i++)
                    rodzic.Items.Add("").SubItems[1].Text = "WZ/" + klient + i;
            }
            return lista;
        }

        [Fact]
        public void PrzejscieIdzieRodzicPrzedDziecmiIPomijaOdfiltrowane()
        {
            string[] wszystkie = { "KLIENT A", "WZ/A1", "WZ/A2", "KLIENT B", "WZ/B1", "WZ/B2" };
            using (FilterTextBox pole = new FilterTextBox())
            using (ContainerListView lista = Drzewo())
            {
                // With no filter every row is expected, including the children of the collapsed
                // client B.
                Assert.Equal(wszystkie, Przejdz(lista));
                lista.FilterTextBox = pole;
                // The filter is lowercase and the rows uppercase, so matching ignores case. A
                // matching child brings its parent along, and a matching parent brings all its
                // children.
                pole.Text = "wz/b2";
                Assert.Equal(new[] { "KLIENT B", "WZ/B2" }, Przejdz(lista));
                pole.Text = "klient a";
                Assert.Equal(new[] { "KLIENT A", "WZ/A1", "WZ/A2" }, Przejdz(lista));
                // ResetFilter(true) is expected both to clear the attached text box and to bring
                // back every row.
                lista.ResetFilter(true);
                Assert.Equal("", pole.Text);
                Assert.Equal(wszystkie, Przejdz(lista));
            }
        }

        [Fact]
        public void KaskadaPrzenosiStanNaWszystkieWierszePodrzedne()
        {
            using (ContainerListView lista = Drzewo())
            {
                lista.CheckCascade = true;
                // wnuk sits under WZ/A1, the first child of client A, so it is a grandchild and
                // the cascade must reach two levels down.
                ContainerListViewItem rodzic = lista.FirstVisibleItem, wnuk = rodzic.NextVisibleItem.Items.Add("");
                rodzic.CheckBoxState = CheckState.Checked;
                Assert.Equal(CheckState.Checked, wnuk.CheckBoxState);
                // With CheckCascade off, unchecking the parent leaves the grandchild checked.
                lista.CheckCascade = false;
                rodzic.CheckBoxState = CheckState.Unchecked;
                Assert.Equal(CheckState.Checked, wnuk.CheckBoxState);
            }
        }

        [Fact]
        public void WierszPrzeniesionyDoInnejListyZabieraKontrolke()
        {
            using (ContainerListView dokumenty = Lista(SortDataType.STRING, "FA/1"))
            using (ContainerListView faktury = Lista(SortDataType.STRING))
            {
                ContainerListViewItem wiersz = dokumenty.FirstVisibleItem;
                CheckBox doliczyc = new CheckBox();
                // The check box is placed as the control of sub-item 4. After the move its Parent
                // must be the target list.
                wiersz.SubItems[4].ItemControl = doliczyc;
                int zmiany = 0;
                dokumenty.SelectedItemsChanged += (s, e) => zmiany++;
                // The row is selected in the source list before the move, so the move must also
                // drop it from SelectedItems.
                dokumenty.SetItemSelected(wiersz, true, true, true);
                faktury.Items.Add(wiersz);
                Assert.Empty(dokumenty.Items);
                Assert.Empty(dokumenty.SelectedItems);
                Assert.Same(faktury, doliczyc.Parent);
                Assert.Equal(new[] { "FA/1" }, Przejdz(faktury));
                // dokumenty has no rows at this point. By now exactly two SelectedItemsChanged
                // events are expected.
                dokumenty.SetItemSelected(dokumenty.FirstVisibleItem, true, true, true);
                Assert.Equal(2, zmiany);
            }
        }
    }
}
