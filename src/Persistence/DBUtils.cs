/*
 * A thin MySQL data layer. Query opens, reads and closes its own connection on each call, while
 * Command and Execute work on a connection and transaction that the caller owns. Arguments bind by
 * position as @p0, @p1 and so on.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using MySqlConnector;

namespace TELBELIA.Persistence.Common
{
   public static class DBUtils
   {
      private static string connectionString_;

      public static string ConnectionString
      {
         // A value set in code overrides the DayCare connection string from config, and setting
         // null falls back to config.
         get { return connectionString_ ?? ConfigurationManager.ConnectionStrings["DayCare"].ConnectionString; }
         set { connectionString_ = value; }
      }

      public static IDbConnection OpenConnection
      {
         get
         {
            var conn = new MySqlConnection(ConnectionString);
            // Returned already open; the caller must dispose it.
            conn.Open();
            return conn;
         }
      }

      public static IDbTransaction BeginTransaction(IDbConnection conn)
      {
         return conn.BeginTransaction();
      }

      public static IDbCommand Command(IDbConnection conn, IDbTransaction trans, string sql, params object[] args)
      {
         var cmd = conn.CreateCommand();
         cmd.Transaction = trans;
         cmd.CommandText = sql;
         for (int i = 0; i < args.Length; i++)
         {
            var p = cmd.CreateParameter();
            p.ParameterName = "@p" + i;
            // A null argument is sent as DBNull, so the statement sees SQL NULL.
            p.Value = args[i] ?? DBNull.Value;
            cmd.Parameters.Add(p);
         }
         return cmd;
      }

      public static List<T> Query<T>(string sql, Func<IDataRecord, T> read, params object[] args)
      {
         var list = new List<T>();
         using (var conn = OpenConnection)
         using (var cmd = Command(conn, null, sql, args))
         using (var r = cmd.ExecuteReader())
         {
            while (r.Read())
               list.Add(read(r));
         }
         return list;
      }

      // Runs a statement in the caller's transaction; no row changed is an error where notFound is given.
      public static bool Execute(IDbConnection conn, IDbTransaction trans, ref string error, string notFound, string sql, params object[] args)
      {
         try
         {
            using (var cmd = Command(conn, trans, sql, args))
            {
               if (cmd.ExecuteNonQuery() > 0 || notFound == null) return true;
               error = notFound;
            }
         }
         catch (Exception ex)
         {
            // Failures become the error text and a false result, so the caller must roll back its
            // own transaction.
            error = ex.Message;
         }
         return false;
      }

      public static string IdList<T>(IEnumerable<T> ids)
      {
         // Values are joined as text, and an empty sequence gives "NULL" so the SQL never gets an
         // empty IN ().
         return ids.Any() ? string.Join(",", ids) : "NULL";
      }

      public static int? NullableInt(IDataRecord r, int i)
      {
         return r.IsDBNull(i) ? (int?)null : Convert.ToInt32(r[i]);
      }
   }

   public static class BaseFacade<T>
   {
      public static void Copy(T from, T to)
      {
         // Copies each public read-write property; reference values are shared, not cloned.
         foreach (var p in typeof(T).GetProperties().Where(x => x.CanRead && x.CanWrite))
            p.SetValue(to, p.GetValue(from));
      }
   }
}
