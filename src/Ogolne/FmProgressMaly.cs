/*
 * Small fixed wait window with a centred label and no control box, shown modelessly while a long
 * operation runs.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SelroTro.Ogolne
{
    /// <summary>
    /// Małe okno "Proszę czekać..." na czas dłuższej operacji.
    /// </summary>
    public class FmProgressMaly : Form
    {
        public FmProgressMaly()
        {
            Label labCzekaj = new Label();
            labCzekaj.Dock = DockStyle.Fill;
            labCzekaj.TextAlign = ContentAlignment.MiddleCenter;
            labCzekaj.Text = "Proszę czekać...";
            Controls.Add(labCzekaj);
            ClientSize = new Size(220, 60);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
        }

        public void Pokaz()
        {
            Show();
            // Refresh paints the window at once, without waiting for the message loop to process
            // paint messages.
            Refresh();
        }

        public void Zamknij()
        {
            // Dispose closes and frees the window, so the instance cannot be shown again.
            Dispose();
        }
    }
}
