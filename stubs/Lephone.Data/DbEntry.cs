// Stand-in for Lephone.Data (the DbEntry ORM), which no package registry here serves: only the
// members this project calls, written from its callers. It works through the ADO.NET provider
// that App.config's connection string names (Mono.Data.Sqlite, a SQLite file).
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Common;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Lephone.Data.Definition;

namespace Lephone.Data
{
    public static class DbEntry
    {
        public static QueryContent<T> From<T>() where T : DbObjectModel<T>, new()
        {
            return new QueryContent<T>();
        }
    }

    public class Condition
    {
        public static readonly Condition Empty = new Condition();
    }

    /// <summary>Loads every row of T's table; Where and OrderByDescending then run in memory.</summary>
    public class QueryContent<T> where T : DbObjectModel<T>, new()
    {
        private Func<T, bool> filter = o => true;
        private Func<T, long> descendingKey;

        /// <summary>
        /// This stub ignores the condition and returns every row, while the real library filters by
        /// the condition it is given.
        /// </summary>
        public QueryContent<T> Where(Condition condition)
        {
            return this;
        }

        public QueryContent<T> Where(Expression<Func<T, bool>> condition)
        {
            filter = condition.Compile();
            return this;
        }

        public QueryContent<T> OrderByDescending(Func<T, long> key)
        {
            descendingKey = key;
            return this;
        }

        public List<T> Select()
        {
            IEnumerable<T> rows = DbTable<T>.SelectAll().Where(filter);
            return (descendingKey == null ? rows : rows.OrderByDescending(descendingKey)).ToList();
        }
    }

    /// <summary>
    /// The table named after T, with Id as its key and a column per other public property; it is
    /// created when first used.
    /// </summary>
    internal static class DbTable<T> where T : DbObjectModel<T>, new()
    {
        private static readonly PropertyInfo[] Columns = typeof(T).GetProperties().Where(p => p.Name != "Id").ToArray();

        private static DbConnection Open()
        {
            DbContextAttribute context = (DbContextAttribute)Attribute.GetCustomAttribute(typeof(T), typeof(DbContextAttribute));
            ConnectionStringSettings setting = ConfigurationManager.ConnectionStrings[context == null ? "Default" : context.ContextName];
            DbConnection connection = DbProviderFactories.GetFactory(setting.ProviderName).CreateConnection();
            connection.ConnectionString = setting.ConnectionString;
            connection.Open();
            string columns = string.Concat(Columns.Select(p => ", \"" + p.Name + "\" " + (p.PropertyType != typeof(string) ? "INTEGER" :
                Attribute.IsDefined(p, typeof(AllowNullAttribute)) ? "TEXT" : "TEXT NOT NULL")));
            Execute(connection, "CREATE TABLE IF NOT EXISTS \"" + typeof(T).Name + "\" (\"Id\" INTEGER PRIMARY KEY AUTOINCREMENT" + columns + ")");
            return connection;
        }

        private static DbCommand Command(DbConnection connection, string sql, params object[] values)
        {
            DbCommand command = connection.CreateCommand();
            command.CommandText = sql;
            for (int i = 0; i < values.Length; i++)
            {
                DbParameter parameter = command.CreateParameter();
                parameter.ParameterName = "@p" + i;
                parameter.Value = values[i] ?? DBNull.Value;
                command.Parameters.Add(parameter);
            }
            return command;
        }

        private static void Execute(DbConnection connection, string sql, params object[] values)
        {
            using (DbCommand command = Command(connection, sql, values))
            {
                command.ExecuteNonQuery();
            }
        }

        public static long Insert(T item)
        {
            using (DbConnection connection = Open())
            {
                string names = string.Join(", ", Columns.Select(p => "\"" + p.Name + "\""));
                string parameters = string.Join(", ", Columns.Select((p, i) => "@p" + i));
                Execute(connection, "INSERT INTO \"" + typeof(T).Name + "\" (" + names + ") VALUES (" + parameters + ")",
                    Columns.Select(p => p.GetValue(item)).ToArray());
                using (DbCommand command = Command(connection, "SELECT last_insert_rowid()"))
                {
                    return Convert.ToInt64(command.ExecuteScalar());
                }
            }
        }

        public static void Update(T item, IEnumerable<string> columnNames)
        {
            PropertyInfo[] updated = Columns.Where(p => columnNames.Contains(p.Name)).ToArray();
            if (updated.Length == 0)
            {
                return;
            }
            using (DbConnection connection = Open())
            {
                string sets = string.Join(", ", updated.Select((p, i) => "\"" + p.Name + "\" = @p" + i));
                Execute(connection, "UPDATE \"" + typeof(T).Name + "\" SET " + sets + " WHERE \"Id\" = @p" + updated.Length,
                    updated.Select(p => p.GetValue(item)).Concat(new object[] { item.Id }).ToArray());
            }
        }

        public static void Delete(long id)
        {
            using (DbConnection connection = Open())
            {
                Execute(connection, "DELETE FROM \"" + typeof(T).Name + "\" WHERE \"Id\" = @p0", id);
            }
        }

        public static List<T> SelectAll()
        {
            List<T> rows = new List<T>();
            using (DbConnection connection = Open())
            using (DbCommand command = Command(connection, "SELECT * FROM \"" + typeof(T).Name + "\""))
            using (DbDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    T item = new T();
                    item.Id = Convert.ToInt64(reader["Id"]);
                    foreach (PropertyInfo p in Columns)
                    {
                        object value = reader[p.Name];
                        p.SetValue(item, value == DBNull.Value ? null : Convert.ChangeType(value, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType));
                    }
                    item.m_UpdateColumns.Clear();
                    rows.Add(item);
                }
            }
            return rows;
        }
    }
}
