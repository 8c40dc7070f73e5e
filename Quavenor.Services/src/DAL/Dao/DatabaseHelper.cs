namespace Quavenor.Services.DAL.Dao
{
    using System;
    using System.Data.Common;
    using System.Data.SQLite;
    using System.IO;

    /// <summary>
    /// One connection to the database of SQLConfig.ConnectionString with one command on it. The
    /// helper holds SQLConfig.SQLiteLock from construction to Dispose, so it must be disposed on
    /// the thread that made it (a using block). A database file that does not exist yet is
    /// created with Schema.sql, the file beside this assembly.
    /// </summary>
    public class DatabaseHelper : IDisposable
    {
        public const string SCHEMA_FILE = "Schema.sql";

        private SQLiteConnection connection;
        private SQLiteCommand command;
        private SQLiteTransaction transaction;
        private bool locked;

        public DatabaseHelper()
        {
            SQLConfig.SQLiteLock.WaitOne();
            locked = true;
            try
            {
                string file = new SQLiteConnectionStringBuilder(SQLConfig.ConnectionString).DataSource;
                bool isNew = !File.Exists(file);
                connection = new SQLiteConnection(SQLConfig.ConnectionString);
                connection.Open();
                command = connection.CreateCommand();
                if (isNew)
                {
                    string schema = Path.Combine(Path.GetDirectoryName(typeof(DatabaseHelper).Assembly.Location), SCHEMA_FILE);
                    BeginTransaction();
                    ExecuteNonQuery(File.ReadAllText(schema));
                    CommitTransaction();
                }
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        /// <summary>
        /// The command on the open connection, enlisted in the current transaction.
        /// </summary>
        public DbCommand Command
        {
            get { return command; }
        }

        /// <summary>
        /// Binds value to name on Command; a parameter already there under the same name is
        /// replaced, so the last value given for a name is the one bound.
        /// </summary>
        public void AddParameter(string name, object value)
        {
            int index = command.Parameters.IndexOf(name);
            if (index >= 0)
            {
                command.Parameters.RemoveAt(index);
            }
            command.Parameters.Add(new SQLiteParameter(name, value ?? DBNull.Value));
        }

        public int ExecuteNonQuery(string sql)
        {
            command.CommandText = sql;
            return command.ExecuteNonQuery();
        }

        public DbDataReader ExecuteReader(string sql)
        {
            command.CommandText = sql;
            return command.ExecuteReader();
        }

        public object ExecuteScalar(string sql)
        {
            command.CommandText = sql;
            return command.ExecuteScalar();
        }

        public void BeginTransaction()
        {
            transaction = connection.BeginTransaction();
            command.Transaction = transaction;
        }

        public void CommitTransaction()
        {
            transaction.Commit();
            EndTransaction();
        }

        /// <summary>
        /// Rolls back the open transaction; after a commit there is none left and nothing is done.
        /// </summary>
        public void RollbackTransaction()
        {
            if (transaction != null)
            {
                transaction.Rollback();
                EndTransaction();
            }
        }

        private void EndTransaction()
        {
            transaction.Dispose();
            transaction = null;
            command.Transaction = null;
        }

        public void Dispose()
        {
            if (transaction != null)
            {
                transaction.Dispose();
                transaction = null;
            }
            if (command != null)
            {
                command.Dispose();
                command = null;
            }
            if (connection != null)
            {
                connection.Dispose();
                connection = null;
            }
            if (locked)
            {
                locked = false;
                SQLConfig.SQLiteLock.ReleaseMutex();
            }
        }
    }
}
