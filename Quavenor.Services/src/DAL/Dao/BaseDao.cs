/*
 * Generic data access over SQLite: the constructor reflects once over T to fix the table name, the
 * column properties and the Id property, and every statement is built from those. The methods
 * without a DbCommand each open their own DatabaseHelper, holding the database lock for the call,
 * and hand its command to the command-level methods. Rows come back through Read and
 * ToPropertyValue; values go out through AddParameter.
 */
namespace Quavenor.Services.DAL.Dao
{
    using System;
    using System.Collections.Generic;
    using System.Data.Common;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;
    using System.Text;

    /// <summary>
    /// Maps entity T to table t_ + snake_case(class name) (BillRePayment to t_bill_re_payment) and
    /// each public read-write property of a plain type (number, bool, string, DateTime, enum) to
    /// the column of the same name; the key is the property Id. Insert keeps a non-zero Id and
    /// leaves Id out when it is 0, so the table gives the next one. The overloads taking a
    /// DbCommand clear its parameters and run on it, inside the caller's transaction.
    /// </summary>
    public abstract class BaseDao<T> : IBaseDao<T> where T : new()
    {
        private const string ID = "Id";

        /// <summary>
        /// Indexed by the integer value of EnumDBCompare in GetList, so this order must match the
        /// enum's values.
        /// </summary>
        private static readonly string[] compareOperators = { "=", "<", "<=", ">", ">=", "<>" };

        protected readonly string tableName;

        /// <summary>
        /// Indexers, properties without a setter and types IsColumnType rejects, such as lists or
        /// nested objects, are never read from or written to a row.
        /// </summary>
        private readonly PropertyInfo[] properties;

        /// <summary>
        /// Case-insensitive, so a column returned as billid still fills BillId.
        /// </summary>
        private readonly Dictionary<string, PropertyInfo> propertyByColumn;

        /// <summary>
        /// Found by name alone, not through the column filter; Insert, Update(T) and the Delete
        /// overloads rely on it.
        /// </summary>
        private readonly PropertyInfo idProperty;

        protected BaseDao()
        {
            tableName = "t_" + ToSnakeCase(typeof(T).Name);
            properties = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0 && IsColumnType(p.PropertyType))
                .ToArray();
            propertyByColumn = properties.ToDictionary(p => p.Name, StringComparer.OrdinalIgnoreCase);
            idProperty = typeof(T).GetProperty(ID);
        }

        public T Get(int id)
        {
            using (DatabaseHelper dbHelper = new DatabaseHelper())
            {
                dbHelper.AddParameter("@Id", id);
                IList<T> list = Read(dbHelper, string.Format("SELECT * FROM {0} WHERE [Id]=@Id", tableName));
                // No matching row gives default(T), which is null for a class entity.
                return list.Count > 0 ? list[0] : default(T);
            }
        }

        public IList<T> GetAll()
        {
            using (DatabaseHelper dbHelper = new DatabaseHelper())
            {
                return Read(dbHelper, string.Format("SELECT * FROM {0}", tableName));
            }
        }

        public IList<T> GetList(Dictionary<string, KeyValuePair<EnumDBCompare, object>> filter, int count)
        {
            // The cast to int? is what picks the private overload; passing count as int would call
            // this method again.
            return GetList(filter, (int?)count);
        }

        public IList<T> GetList(Dictionary<string, KeyValuePair<EnumDBCompare, object>> filter)
        {
            // Here null matches only the int? overload and means no LIMIT.
            return GetList(filter, null);
        }

        /// <summary>
        /// Rows matching every filter; at most count rows when count is given.
        /// </summary>
        private IList<T> GetList(Dictionary<string, KeyValuePair<EnumDBCompare, object>> filter, int? count)
        {
            using (DatabaseHelper dbHelper = new DatabaseHelper())
            {
                StringBuilder sql = new StringBuilder("SELECT * FROM ").Append(tableName);
                int i = 0;
                // Each filter gets its own parameter @w0, @w1 and so on, joined by AND, so two
                // entries give WHERE [A] op @w0 AND [B] op @w1; an empty filter adds no WHERE and
                // returns every row.
                foreach (var item in filter)
                {
                    string name = "@w" + i;
                    sql.Append(i == 0 ? " WHERE " : " AND ")
                        .AppendFormat("[{0}]{1}{2}", item.Key, compareOperators[(int)item.Value.Key], name);
                    dbHelper.AddParameter(name, item.Value.Value);
                    i++;
                }
                if (count.HasValue)
                {
                    // SQLite LIMIT; a count of 0 returns no rows.
                    sql.Append(" LIMIT @count");
                    dbHelper.AddParameter("@count", count.Value);
                }
                return Read(dbHelper, sql.ToString());
            }
        }

        public bool Update(T t)
        {
            using (DatabaseHelper dbHelper = new DatabaseHelper())
            {
                // True only when a row with that Id existed; no row is inserted otherwise.
                return Update(dbHelper.Command, t) > 0;
            }
        }

        public bool Update(int id, Dictionary<string, object> dictParam)
        {
            using (DatabaseHelper dbHelper = new DatabaseHelper())
            {
                return UpdateColumns(dbHelper.Command, id, dictParam) > 0;
            }
        }

        public bool Delete(T t)
        {
            return Delete(GetId(t));
        }

        public bool Delete(int id)
        {
            using (DatabaseHelper dbHelper = new DatabaseHelper())
            {
                // The cast to object selects the private Delete that returns the row count; the
                // public int overload returns nothing.
                return Delete(dbHelper.Command, (object)id) > 0;
            }
        }

        /// <summary>
        /// Sets the Id the row got on t and returns t.
        /// </summary>
        public T Insert(T t)
        {
            using (DatabaseHelper dbHelper = new DatabaseHelper())
            {
                Insert(dbHelper.Command, t);
                return t;
            }
        }

        public bool DeleteAll()
        {
            using (DatabaseHelper dbHelper = new DatabaseHelper())
            {
                // ExecuteNonQuery returns the number of rows removed, so an empty table also gives
                // true.
                return DeleteAllRows(dbHelper.Command) >= 0;
            }
        }

        public void Insert(IList<T> list)
        {
            using (DatabaseHelper dbHelper = new DatabaseHelper())
            {
                try
                {
                    // All rows go in one transaction: if any insert throws, the rollback removes
                    // the ones before it and the original exception is rethrown.
                    dbHelper.BeginTransaction();
                    Insert(dbHelper.Command, list);
                    dbHelper.CommitTransaction();
                }
                catch
                {
                    dbHelper.RollbackTransaction();
                    throw;
                }
            }
        }

        /// <summary>
        /// Replaces every row of the table with the rows of list, in one transaction.
        /// </summary>
        public void DeleteAndInsert(List<T> list)
        {
            using (DatabaseHelper dbHelper = new DatabaseHelper())
            {
                try
                {
                    dbHelper.BeginTransaction();
                    // The delete and the inserts share the transaction, so a failed insert brings
                    // the old rows back.
                    DeleteAll(dbHelper.Command);
                    Insert(dbHelper.Command, list);
                    dbHelper.CommitTransaction();
                }
                catch
                {
                    dbHelper.RollbackTransaction();
                    throw;
                }
            }
        }

        /// <summary>
        /// Returns the Id of the new row (the explicit one when o.Id is not 0) and sets it on o.
        /// </summary>
        public int Insert(DbCommand command, T o)
        {
            // Clearing is needed because one command is reused for every statement of a
            // transaction and would otherwise keep the previous call's parameters.
            command.Parameters.Clear();
            int id = GetId(o);
            StringBuilder columns = new StringBuilder();
            StringBuilder values = new StringBuilder();
            foreach (PropertyInfo property in properties)
            {
                // With Id 0 the column is left out and SQLite assigns the next rowid; a non-zero
                // Id is written as given.
                if (property == idProperty && id == 0)
                {
                    continue;
                }
                columns.Append(columns.Length == 0 ? "[" : ",[").Append(property.Name).Append("]");
                values.Append(values.Length == 0 ? "@" : ",@").Append(property.Name);
                AddParameter(command, "@" + property.Name, property.GetValue(o, null));
            }
            // For an entity with properties Id (0) and Name this gives INSERT INTO t_x([Name])
            // VALUES(@Name);SELECT last_insert_rowid(); the second statement returns the Id of the
            // inserted row, whether assigned or given.
            command.CommandText = string.Format("INSERT INTO {0}({1}) VALUES({2});SELECT last_insert_rowid();", tableName, columns, values);
            id = Convert.ToInt32(command.ExecuteScalar());
            // ToPropertyValue converts the int to the Id property's own type, which may be long or
            // nullable.
            idProperty.SetValue(o, ToPropertyValue(id, idProperty.PropertyType), null);
            return id;
        }

        public void Insert(DbCommand command, IList<T> list)
        {
            foreach (T item in list)
            {
                Insert(command, item);
            }
        }

        /// <summary>
        /// Writes every column of o to the row o.Id; returns the number of rows changed.
        /// </summary>
        public int Update(DbCommand command, T o)
        {
            command.Parameters.Clear();
            StringBuilder sets = new StringBuilder();
            foreach (PropertyInfo property in properties)
            {
                // The Id parameter is bound like the others but kept out of SET; the WHERE clause
                // uses it.
                AddParameter(command, "@" + property.Name, property.GetValue(o, null));
                if (property != idProperty)
                {
                    sets.Append(sets.Length == 0 ? "[" : ",[").Append(property.Name).Append("]=@").Append(property.Name);
                }
            }
            command.CommandText = string.Format("UPDATE {0} SET {1} WHERE [Id]=@Id", tableName, sets);
            // 0 when no row has that Id.
            return command.ExecuteNonQuery();
        }

        public void Update(DbCommand command, int id, Dictionary<string, object> dictParam)
        {
            UpdateColumns(command, id, dictParam);
        }

        public void Delete(DbCommand command, int id)
        {
            Delete(command, (object)id);
        }

        public void Delete(DbCommand command, T o)
        {
            Delete(command, idProperty.GetValue(o, null));
        }

        public void DeleteAll(DbCommand command)
        {
            DeleteAllRows(command);
        }

        /// <summary>
        /// Sets the columns named by the keys of dictParam on the row id.
        /// </summary>
        private int UpdateColumns(DbCommand command, int id, Dictionary<string, object> dictParam)
        {
            command.Parameters.Clear();
            StringBuilder sets = new StringBuilder();
            int i = 0;
            foreach (var item in dictParam)
            {
                // Columns are bound as @c0, @c1 in dictionary order and the id as @w, so {Number:
                // 2.5} on id 7 gives UPDATE t_x SET [Number]=@c0 WHERE [Id]=@w with @c0 = 2.5 and
                // @w = 7.
                string name = "@c" + i++;
                sets.Append(sets.Length == 0 ? "[" : ",[").Append(item.Key).Append("]=").Append(name);
                AddParameter(command, name, item.Value);
            }
            AddParameter(command, "@w", id);
            command.CommandText = string.Format("UPDATE {0} SET {1} WHERE [Id]=@w", tableName, sets);
            return command.ExecuteNonQuery();
        }

        private int Delete(DbCommand command, object id)
        {
            command.Parameters.Clear();
            AddParameter(command, "@Id", id);
            command.CommandText = string.Format("DELETE FROM {0} WHERE [Id]=@Id", tableName);
            return command.ExecuteNonQuery();
        }

        private int DeleteAllRows(DbCommand command)
        {
            command.Parameters.Clear();
            command.CommandText = string.Format("DELETE FROM {0}", tableName);
            return command.ExecuteNonQuery();
        }

        private int GetId(T t)
        {
            // Convert.ToInt32 accepts an int, long or nullable Id; a null Id gives 0.
            return Convert.ToInt32(idProperty.GetValue(t, null));
        }

        private static void AddParameter(DbCommand command, string name, object value)
        {
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            // A null value becomes DBNull so the column is stored as NULL.
            parameter.Value = value ?? DBNull.Value;
            command.Parameters.Add(parameter);
        }

        /// <summary>
        /// Runs sql and builds one T per row, setting the property of each column by name; NULL
        /// leaves the property at its default.
        /// </summary>
        private IList<T> Read(DatabaseHelper dbHelper, string sql)
        {
            List<T> list = new List<T>();
            using (DbDataReader reader = dbHelper.ExecuteReader(sql))
            {
                while (reader.Read())
                {
                    T t = new T();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        PropertyInfo property;
                        object value = reader.GetValue(i);
                        // Columns with no matching property are skipped, as are NULL values, which
                        // leave the property at its default.
                        if (value != DBNull.Value && propertyByColumn.TryGetValue(reader.GetName(i), out property))
                        {
                            property.SetValue(t, ToPropertyValue(value, property.PropertyType), null);
                        }
                    }
                    list.Add(t);
                }
            }
            return list;
        }

        private static object ToPropertyValue(object value, Type type)
        {
            // An int? property is filled as int; the boxed value then sets the nullable property.
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type.IsEnum)
            {
                // SQLite hands integers back as 64-bit values, so the number goes through Int64 to
                // reach the enum.
                return Enum.ToObject(type, Convert.ToInt64(value));
            }
            // A date stored as text is parsed with the invariant culture, so reading does not
            // depend on the machine's locale.
            if (type == typeof(DateTime) && value is string)
            {
                return DateTime.Parse((string)value, CultureInfo.InvariantCulture);
            }
            // Covers the rest, for example a 64-bit 3 into an int property or a double into a
            // decimal.
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        private static bool IsColumnType(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            // decimal and DateTime are not primitive types, so they are named here; a property of
            // any other type is ignored.
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime);
        }

        /// <summary>
        /// CustomBillPrintRecord gives custom_bill_print_record.
        /// </summary>
        private static string ToSnakeCase(string name)
        {
            StringBuilder result = new StringBuilder();
            foreach (char c in name)
            {
                // An underscore goes before every capital but the first character, so each capital
                // of a run starts its own word: ABCDish gives a_b_c_dish.
                if (char.IsUpper(c) && result.Length > 0)
                {
                    result.Append('_');
                }
                result.Append(char.ToLowerInvariant(c));
            }
            return result.ToString();
        }
    }
}
