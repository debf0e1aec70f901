/*
 * Opens a new PostgreSQL connection from the SelroTro connection string for each call. Positional
 * arguments are bound to parameters p0, p1 and so on, matching @p0, @p1 in the SQL.
 */
using System.Configuration;
using System.Data;
using Npgsql;

namespace SelroTro.Zwrotnica
{
    /// <summary>
    /// Połączenie z bazą (PostgreSQL) i zapytania z parametrami @p0, @p1...
    /// </summary>
    public static class ZWBaza
    {
        /// <summary>
        /// Returns an already opened connection, which the caller owns and must dispose.
        /// </summary>
        public static NpgsqlConnection Polaczenie()
        {
            NpgsqlConnection con = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["SelroTro"].ConnectionString);
            con.Open();
            return con;
        }

        public static NpgsqlCommand Polecenie(NpgsqlConnection con, NpgsqlTransaction tr, string sql, params object[] parametry)
        {
            NpgsqlCommand cmd = new NpgsqlCommand(sql, con, tr);
            for (int i = 0; i < parametry.Length; i++)
            {
                // Argument i becomes parameter p{i}, so the order of arguments must follow the
                // numbering used in the SQL.
                cmd.Parameters.AddWithValue("p" + i, parametry[i]);
            }
            return cmd;
        }

        public static DataTable ZwrocTabele(string sql, params object[] parametry)
        {
            using (NpgsqlConnection con = Polaczenie())
            using (NpgsqlDataAdapter da = new NpgsqlDataAdapter(Polecenie(con, null, sql, parametry)))
            {
                DataTable dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
        }

        /// <summary>
        /// Returns the first column of the first row, or null when the query returns no rows.
        /// </summary>
        public static object ZwrocWartosc(string sql, params object[] parametry)
        {
            using (NpgsqlConnection con = Polaczenie())
            {
                return Polecenie(con, null, sql, parametry).ExecuteScalar();
            }
        }
    }
}
