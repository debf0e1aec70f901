/*
 * Rebuilds the test database from scratch before each test. It drops the public schema with
 * everything in it and recreates it empty. It then appends the repository's schema script and the
 * sample data script, in that order, so the data lands in the new tables. All of this runs as one
 * command on a fresh connection.
 */
using System.IO;
using System.Runtime.CompilerServices;
using SelroTro.Zwrotnica;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SelroTro.ListyPrzewozoweRynek.Tests
{
    /// <summary>
    /// Pomocnik testów: baza od nowa ze schematu i danych przykładowych.
    /// </summary>
    static class Baza
    {
        public static void Wczytaj()
        {
            string repo = Katalog();
            string sql = "DROP SCHEMA public CASCADE; CREATE SCHEMA public;\n"
                + File.ReadAllText(Path.Combine(repo, "src", "Baza", "schemat.sql")) + "\n"
                + File.ReadAllText(Path.Combine(repo, "stubs", "dane_przykladowe.sql"));
            using (var con = ZWBaza.Polaczenie())
            {
                ZWBaza.Polecenie(con, null, sql).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The caller file path is filled in at compile time, so going two directories up from this
        /// file reaches the repository root whatever the working directory of the test run.
        /// </summary>
        private static string Katalog([CallerFilePath] string plik = "")
        {
            return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(plik), "..", ".."));
        }
    }
}
