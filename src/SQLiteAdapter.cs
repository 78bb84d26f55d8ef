using System;
using System.Data;
using System.Data.SQLite;
using System.IO;

namespace talvozo
{
    /// <summary>
    /// Ket noi SQLite toi data.db; moi lenh chay tuan tu qua mot khoa vi luong dong bo cung goi vao
    /// </summary>
    public class SQLiteAdapter
    {
        private SQLiteConnection connection;
        private readonly object locker = new object();

        public SQLiteAdapter(bool bypassSync)
        {
            // bypassSync ("bypass" on the command line): nothing that runs through here depends on it
            connection = new SQLiteConnection("Data Source=" + Path.Combine(FormMain.AppPath, "data.db") + ";Version=3;Pooling=False;");
            connection.Open();
        }

        private SQLiteCommand CreateCommand(string sql, object[] values)
        {
            SQLiteCommand command = new SQLiteCommand(sql, connection);
            if (values != null)
            {
                for (int i = 0; i < values.Length; i++)
                {
                    command.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
                }
            }
            return command;
        }

        /// <summary>
        /// Tra ve bang ket qua; loi thi tra ve bang rong (khong bao gio null)
        /// </summary>
        public DataTable ExecuteGetData(string sql, params object[] values)
        {
            DataTable data = new DataTable();
            lock (locker)
            {
                try
                {
                    using (SQLiteCommand command = CreateCommand(sql, values))
                    using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(command))
                    {
                        adapter.Fill(data);
                    }
                }
                catch (Exception exp)
                {
                    Console.Error.WriteLine("SQL: " + sql + "\n" + exp.Message);
                    Rollback();
                    data = new DataTable();
                }
            }
            return data;
        }

        /// <summary>
        /// Tra ve so dong thay doi; loi thi tra ve 0 va huy giao dich dang mo
        /// </summary>
        public int ExecuteNonQuery(string sql, params object[] values)
        {
            lock (locker)
            {
                try
                {
                    using (SQLiteCommand command = CreateCommand(sql, values))
                    {
                        return command.ExecuteNonQuery();
                    }
                }
                catch (Exception exp)
                {
                    Console.Error.WriteLine("SQL: " + sql + "\n" + exp.Message);
                    Rollback();
                    return 0;
                }
            }
        }

        private void Rollback()
        {
            try
            {
                if (!connection.AutoCommit) new SQLiteCommand("ROLLBACK;", connection).ExecuteNonQuery();
            }
            catch
            {
            }
        }
    }
}
