/*
 * Runs SQL against PostgreSQL through Npgsql for all the managers and the view container. Every
 * call opens its own connection from the configured connection string and disposes it when done,
 * so separate calls never share a transaction. Query and ToList map rows to objects by column
 * name. Table fills a DataTable, and Execute and Scalar return the affected-row count and a single
 * value. NEW_ID hands out the next numeric text key for the two tables it knows.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.Reflection;
using Npgsql;

namespace BibliotekaWeb.BLL
{
    /// <summary>
    /// Database helpers shared by the managers: every statement takes its values as parameters
    /// @p0, @p1, ... in the order given.
    /// </summary>
    public static class Utils
    {
        public static string ConnectionString
        {
            // Read from configuration on every access, under the name
            // BibliotekaWebConnectionString.
            get { return ConfigurationManager.ConnectionStrings["BibliotekaWebConnectionString"].ConnectionString; }
        }

        static NpgsqlCommand Command(NpgsqlConnection con, string sql, object[] args)
        {
            NpgsqlCommand cmd = new NpgsqlCommand(sql, con);
            // The position decides the name, so the third argument binds @p2; a null argument is
            // sent as DBNull.Value.
            for (int i = 0; i < args.Length; i++)
                cmd.Parameters.AddWithValue("p" + i, args[i] ?? DBNull.Value);
            return cmd;
        }

        /// <summary>Runs a select and maps each row to T; columns match properties ignoring case.</summary>
        public static List<T> Query<T>(string sql, params object[] args) where T : new()
        {
            // ToList reads the reader to the end before the connection is disposed, so the
            // returned list stays usable.
            using (NpgsqlConnection con = new NpgsqlConnection(ConnectionString))
            {
                con.Open();
                using (NpgsqlDataReader reader = Command(con, sql, args).ExecuteReader())
                    return ToList<T>(reader);
            }
        }

        public static List<T> ToList<T>(IDataReader reader) where T : new()
        {
            // Only writable properties can be filled; a read-only one is never set, even when a
            // column has its name.
            Dictionary<string, PropertyInfo> props = new Dictionary<string, PropertyInfo>(StringComparer.OrdinalIgnoreCase);
            foreach (PropertyInfo p in typeof(T).GetProperties())
                if (p.CanWrite) props[p.Name] = p;

            List<T> list = new List<T>();
            while (reader.Read())
            {
                T item = new T();
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    PropertyInfo p;
                    // SQL nulls and columns without a matching property are skipped, leaving the
                    // property at its default: null, 0, false or DateTime.MinValue.
                    if (reader.IsDBNull(i) || !props.TryGetValue(reader.GetName(i), out p)) continue;
                    object value = reader.GetValue(i);
                    // For an int? property the conversion targets int.
                    Type type = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                    // A value already of the target type goes in as it is; any other goes through
                    // Convert.ChangeType with the invariant culture, for example a bigint 13 into
                    // an int property, and an impossible conversion throws.
                    p.SetValue(item, type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, type, CultureInfo.InvariantCulture), null);
                }
                list.Add(item);
            }
            return list;
        }

        /// <summary>Runs a select into a DataTable (reports).</summary>
        public static DataTable Table(string sql, params object[] args)
        {
            using (NpgsqlConnection con = new NpgsqlConnection(ConnectionString))
            {
                con.Open();
                DataTable table = new DataTable();
                using (NpgsqlDataReader reader = Command(con, sql, args).ExecuteReader())
                    table.Load(reader);
                return table;
            }
        }

        public static int Execute(string sql, params object[] args)
        {
            using (NpgsqlConnection con = new NpgsqlConnection(ConnectionString))
            {
                con.Open();
                // Returns the number of affected rows, which the managers ignore.
                return Command(con, sql, args).ExecuteNonQuery();
            }
        }

        public static object Scalar(string sql, params object[] args)
        {
            using (NpgsqlConnection con = new NpgsqlConnection(ConnectionString))
            {
                con.Open();
                // Returns the first column of the first row, null when no row comes back and
                // DBNull when the value is SQL null.
                return Command(con, sql, args).ExecuteScalar();
            }
        }

        // Tables whose text key is handed out by NEW_ID, with their key column.
        static readonly Dictionary<string, string> KeyColumns = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "VIJESTI", "ID_VIJESTI" },
            { "KORISNICI", "ID_BIBLIOTEKE" }
        };

        /// <summary>The next free id of the table: one more than its greatest numeric key.</summary>
        public static string NEW_ID(string table, string connectionString)
        {
            string key;
            // Only table names found in KeyColumns pass, so the table and column text spliced into
            // the SQL comes from this map.
            if (!KeyColumns.TryGetValue(table, out key))
                throw new ArgumentException("NEW_ID: unknown table " + table);
            using (NpgsqlConnection con = new NpgsqlConnection(connectionString))
            {
                con.Open();
                // Only keys of one to eighteen digits count, which keeps the cast within bigint;
                // keys '7', '12' and 'A3' give 13, and a table with no all-digit key gives 1.
                string sql = "select coalesce(max(cast(" + key + " as bigint)), 0) + 1 from " + table + " where " + key + " ~ '^[0-9]{1,18}$'";
                // The result comes back as invariant text, for example "13".
                return Convert.ToString(new NpgsqlCommand(sql, con).ExecuteScalar(), CultureInfo.InvariantCulture);
            }
        }
    }
}
