/*
 * Drives WinForms code from tests as a user would, without letting modal dialogs block the test.
 * Zrob runs an action alongside a WinForms timer that ticks on the UI thread, also inside any
 * modal loop the action starts. On each tick it picks out newly shown modal forms, closes message
 * boxes while keeping their texts, and hands every other dialog to a callback. A static depth
 * counter lets Zrob calls nest, and only the innermost one acts. Pole and Zdarzenie use reflection
 * to read non-public fields and call protected event methods, so tests can reach controls and
 * raise events directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace SelroTro.ListyPrzewozoweRynek.Tests
{
    /// <summary>
    /// Pomocnik testów: okna jak u użytkownika; zamyka okna modalne, które otwiera test.
    /// </summary>
    static class Okna
    {
        private static int glebokosc;

        static Okna()
        {
            // Exceptions thrown in event handlers then reach the test instead of the
            // thread-exception dialog.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
        }

        /// <summary>
        /// Wykonuje akcję; okna komunikatów zamyka i zwraca ich teksty, każde inne okno modalne przekazuje do obsluz (które ma je zamknąć).
        /// Przy zagnieżdżonym wywołaniu okna obsługuje najgłębsze.
        /// </summary>
        public static List<string> Zrob(Action akcja, Action<Form> obsluz = null)
        {
            List<string> komunikaty = new List<string>();
            // Forms already open before the action count as handled, so a dialog owned by an outer
            // call, or a leftover window, is never closed or passed to obsluz here.
            HashSet<Form> obsluzone = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            Exception blad = null;
            int moja = ++glebokosc;
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                // An outer call's timer keeps ticking while a nested call runs. It stands aside,
                // so at depth 2 only the tick whose moja is 2 reacts.
                if (moja != glebokosc)
                {
                    return;
                }
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.Modal && x.Visible && !obsluzone.Contains(x)).ToList())
                {
                    // Recording the form before acting keeps the next tick from handling it a
                    // second time while its close or callback is still queued.
                    obsluzone.Add(f);
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        komunikaty.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                        // The close, like the callback below, is posted with BeginInvoke rather
                        // than run inside the Tick handler.
                        f.BeginInvoke((Action)f.Close);
                    }
                    else
                    {
                        // If obsluz throws, the exception is kept and the dialog is closed so that
                        // its modal loop can end. Zrob rethrows it, wrapped, once akcja has
                        // returned.
                        f.BeginInvoke((Action)(() =>
                        {
                            try
                            {
                                obsluz(f);
                            }
                            catch (Exception ex)
                            {
                                blad = ex;
                                f.Close();
                            }
                        }));
                    }
                }
            };
            t.Start();
            try
            {
                akcja();
                // Processes messages still queued after the action, such as posted closes, before
                // the timer is disposed.
                Application.DoEvents();
            }
            finally
            {
                // The depth is restored and the timer disposed even when akcja throws, so a failed
                // nested call does not silence the outer one.
                glebokosc--;
                t.Dispose();
            }
            if (blad != null)
            {
                throw new Exception("obsługa okna", blad);
            }
            return komunikaty;
        }

        public static T Pole<T>(object okno, string nazwa)
        {
            return (T)okno.GetType().GetField(nazwa, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(okno);
        }

        /// <summary>
        /// Zdarzenie kontrolki tak, jak wywołuje je użytkownik (np. OnSelectionChangeCommitted, OnDoubleClick).
        /// </summary>
        public static void Zdarzenie(Control kontrolka, string metoda, EventArgs e)
        {
            kontrolka.GetType().GetMethod(metoda, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(kontrolka, new object[] { e });
        }
    }
}
