// Stands in for the maker's SOA framework (SOA.Persistent): the attributes and the database
// context the project calls, written from its callers, over MySqlConnector and MariaDB
// running in sql_mode=ORACLE,EMPTY_STRING_IS_NULL in place of Oracle.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using MySqlConnector;

namespace SOA.Persistent
{
    /// <summary>
    /// Maps classes marked with TableAttribute and properties marked with PersistentAttribute onto
    /// a MySqlConnector connection that is switched to Oracle mode as it opens. Every command is
    /// bound to the current transaction, if any, and gets its arguments as parameters p0, p1 and so
    /// on. Query returns rows with upper-cased column names, and Query&lt;T&gt; copies each
    /// non-null column into the writable property whose upper-cased Persistent name or property
    /// name matches; Insert builds its column list from Persistent properties only. Dispose rolls
    /// back any open transaction before closing.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class TableAttribute : Attribute
    {
        public TableAttribute(string name) { Name = name; }
        public string Name { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class PersistentAttribute : Attribute
    {
        public PersistentAttribute(string name, bool isKey = false) { Name = name; IsKey = isKey; }
        public string Name { get; private set; }
        public bool IsKey { get; set; }
    }

    public interface IDbContext : IDisposable
    {
        DataTable Query(string sql, params object[] args);
        IList<T> Query<T>(string sql, params object[] args);
        T QuerySingle<T>(string sql);
        int Execute(string sql, params object[] args);
        int Insert<T>(T entity);
        void BeginTransaction();
        void Commit();
        void Rollback();
    }

    internal class DbContext : IDbContext
    {
        private readonly MySqlConnection connection;
        private MySqlTransaction transaction;

        internal DbContext(string connectionString)
        {
            connection = new MySqlConnection(connectionString);
            connection.Open();
            Command("SET SESSION sql_mode = 'ORACLE,EMPTY_STRING_IS_NULL'", new object[0]).ExecuteNonQuery();
        }

        private MySqlCommand Command(string sql, object[] args)
        {
            var command = new MySqlCommand(sql, connection, transaction);
            for (int i = 0; args != null && i < args.Length; i++)
                command.Parameters.AddWithValue("p" + i, args[i] ?? DBNull.Value);
            return command;
        }

        public DataTable Query(string sql, params object[] args)
        {
            var table = new DataTable();
            // Oracle returns what it reads: no NOT NULL or key checks on a result (a column of a
            // left-joined table is null where nothing joins, whatever its table declares), and no
            // two rows made one because they share the value of a column that is a key in its table.
            new DataSet { EnforceConstraints = false }.Tables.Add(table);
            new MySqlDataAdapter(Command(sql, args)).Fill(table);
            foreach (DataColumn column in table.Columns)
                column.ColumnName = column.ColumnName.ToUpperInvariant();
            return table;
        }

        public IList<T> Query<T>(string sql, params object[] args)
        {
            var table = Query(sql, args);
            var list = new List<T>();
            foreach (DataRow row in table.Rows)
            {
                T item = Activator.CreateInstance<T>();
                foreach (PropertyInfo property in typeof(T).GetProperties())
                {
                    string name = ColumnName(property);
                    if (!property.CanWrite || !table.Columns.Contains(name) || row[name] == DBNull.Value)
                        continue;
                    Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                    property.SetValue(item, Convert.ChangeType(row[name], type));
                }
                list.Add(item);
            }
            return list;
        }

        public T QuerySingle<T>(string sql)
        {
            return Query<T>(sql).FirstOrDefault();
        }

        public int Execute(string sql, params object[] args)
        {
            try
            {
                return Command(sql, args).ExecuteNonQuery();
            }
            catch (MySqlException e) when (e.ErrorCode == MySqlErrorCode.DuplicateKeyEntry)
            {
                // Oracle's driver names a unique-key violation ORA-00001; the code looks for that.
                throw new InvalidOperationException("ORA-00001: " + e.Message, e);
            }
        }

        public int Insert<T>(T entity)
        {
            // A list handed in whole is stored element by element.
            if (entity is System.Collections.IEnumerable list && !(entity is string))
                return list.Cast<object>().Sum(element => Insert(element));
            var properties = entity.GetType().GetProperties().Where(p => p.GetCustomAttribute<PersistentAttribute>() != null).ToArray();
            string table = entity.GetType().GetCustomAttribute<TableAttribute>()?.Name ?? entity.GetType().Name;
            string sql = string.Format("INSERT INTO {0} ({1}) VALUES ({2})", table,
                string.Join(",", properties.Select(ColumnName)),
                string.Join(",", properties.Select((p, i) => "@p" + i)));
            return Execute(sql, properties.Select(p => p.GetValue(entity)).ToArray());
        }

        private static string ColumnName(PropertyInfo property)
        {
            var persistent = property.GetCustomAttribute<PersistentAttribute>();
            return (persistent != null ? persistent.Name : property.Name).ToUpperInvariant();
        }

        public void BeginTransaction()
        {
            transaction = connection.BeginTransaction();
        }

        public void Commit()
        {
            if (transaction != null) transaction.Commit();
            transaction = null;
        }

        public void Rollback()
        {
            if (transaction != null) transaction.Rollback();
            transaction = null;
        }

        public void Dispose()
        {
            Rollback();
            connection.Dispose();
        }
    }
}
