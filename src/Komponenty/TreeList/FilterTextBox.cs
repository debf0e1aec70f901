using System.Windows.Forms;

namespace SelroTro.Komponenty.TreeList
{
    // Pole tekstowe filtru: lista, która wskazuje je w FilterTextBox, ukrywa wiersze bez wpisanego tekstu.
    public class FilterTextBox : TextBox
    {
        public string ToolTipEraseText { get; set; }
    }
}
