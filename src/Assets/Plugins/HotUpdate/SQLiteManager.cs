/*
 * Maps plain objects to SQLite rows by reflection: each public instance field becomes a column,
 * and one field chosen by the caller is the primary key. SQLiteManager hands out one
 * SQLiteDbAccess per database file, cached by full path. Each access opens a fresh connection for
 * every call and creates a table the first time that access uses it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Microsoft.Data.Sqlite;
using Zenlarel;

// SQLite 数据库管理：每个名字对应 databasePath 下的一个 name.db 文件
public class SQLiteManager
{
    private static SQLiteManager s_Instance;
    private Dictionary<string, SQLiteDbAccess> m_DbAccesses = new Dictionary<string, SQLiteDbAccess>();

    public static SQLiteManager Instance
    {
        get
        {
            if (s_Instance == null)
            {
                s_Instance = new SQLiteManager();
            }
            return s_Instance;
        }
    }

    public SQLiteDbAccess GetDbAccess(string name)
    {
        // Plain concatenation adds no separator, so databasePath "/data/db/" and name "save" give
        // "/data/db/save.db".
        string path = SettingManager.Instance.databasePath + name + ".db";
        SQLiteDbAccess access;
        if (!m_DbAccesses.TryGetValue(path, out access))
        {
            PathUtil.CheckDirectory(path);
            access = new SQLiteDbAccess(path);
            m_DbAccesses.Add(path, access);
        }
        return access;
    }
}

// 以对象的公有字段为列读写一张表
public class SQLiteDbAccess
{
    private string m_ConnectionString;
    /// <summary>
    /// Names of tables already created through this instance. After the first call for a table,
    /// EnsureTable does nothing, even if a later call passes a type with other fields.
    /// </summary>
    private HashSet<string> m_CheckedTables = new HashSet<string>();

    public SQLiteDbAccess(string path)
    {
        // With pooling off, disposing a connection closes it instead of returning it to a pool.
        m_ConnectionString = new SqliteConnectionStringBuilder { DataSource = path, Pooling = false }.ToString();
    }

    // 插入或按 keyField 更新一行
    public void UpsertItem<T>(string table, T item, string keyField)
    {
        // Only public instance fields are mapped, not properties. The same field array supplies
        // the column names, the parameters and the EnsureTable columns.
        FieldInfo[] fields = typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance);
        using (var connection = Open())
        {
            EnsureTable(connection, table, fields, keyField);
            var columns = new List<string>();
            var values = new List<string>();
            var updates = new List<string>();
            var command = connection.CreateCommand();
            foreach (var field in fields)
            {
                columns.Add(Quote(field.Name));
                values.Add("@" + field.Name);
                if (field.Name != keyField)
                {
                    // In an SQLite upsert, excluded is the row that failed to insert, so on a key
                    // clash every non-key column takes the new value.
                    updates.Add(Quote(field.Name) + " = excluded." + Quote(field.Name));
                }
                // A null field value is bound as DBNull, so SQLite stores NULL.
                command.Parameters.AddWithValue("@" + field.Name, field.GetValue(item) ?? DBNull.Value);
            }
            // Fields id and score with keyField id give INSERT INTO "t" ("id", "score") VALUES
            // (@id, @score) ON CONFLICT("id") DO UPDATE SET "score" = excluded."score". A type
            // with only the key field gets DO NOTHING. ON CONFLICT relies on keyField being the
            // PRIMARY KEY that EnsureTable declares.
            command.CommandText = string.Format("INSERT INTO {0} ({1}) VALUES ({2}) ON CONFLICT({3}) DO {4}",
                Quote(table), string.Join(", ", columns), string.Join(", ", values), Quote(keyField),
                updates.Count > 0 ? "UPDATE SET " + string.Join(", ", updates) : "NOTHING");
            command.ExecuteNonQuery();
        }
    }

    // 按 keyField 读取一行，没有时返回 null
    public T GetItem<T>(string table, string key, string keyField) where T : class, new()
    {
        FieldInfo[] fields = typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance);
        using (var connection = Open())
        {
            EnsureTable(connection, table, fields, keyField);
            var command = connection.CreateCommand();
            command.CommandText = string.Format("SELECT * FROM {0} WHERE {1} = @key", Quote(table), Quote(keyField));
            // The key is always bound as a string. For an INTEGER key column, SQLite applies the
            // column's numeric affinity in the comparison.
            command.Parameters.AddWithValue("@key", key);
            using (var reader = command.ExecuteReader())
            {
                // When no row matches, the result is null, which the class constraint allows.
                if (!reader.Read())
                {
                    return null;
                }
                T item = new T();
                foreach (var field in fields)
                {
                    // Columns are looked up by field name. Convert.ChangeType turns SQLite's long,
                    // double and string values back into the field's type, and a NULL column
                    // leaves the field at its default.
                    object value = reader[field.Name];
                    if (value != DBNull.Value)
                    {
                        field.SetValue(item, Convert.ChangeType(value, field.FieldType));
                    }
                }
                return item;
            }
        }
    }

    private SqliteConnection Open()
    {
        var connection = new SqliteConnection(m_ConnectionString);
        connection.Open();
        return connection;
    }

    /// <summary>
    /// Chooses column types: string becomes TEXT, float and double become REAL, and every other
    /// type becomes INTEGER.
    /// </summary>
    private void EnsureTable(SqliteConnection connection, string table, FieldInfo[] fields, string keyField)
    {
        if (m_CheckedTables.Contains(table))
        {
            return;
        }
        var columns = new List<string>();
        foreach (var field in fields)
        {
            string type = field.FieldType == typeof(string) ? "TEXT" : (field.FieldType == typeof(float) || field.FieldType == typeof(double)) ? "REAL" : "INTEGER";
            columns.Add(Quote(field.Name) + " " + type + (field.Name == keyField ? " PRIMARY KEY" : string.Empty));
        }
        var command = connection.CreateCommand();
        command.CommandText = string.Format("CREATE TABLE IF NOT EXISTS {0} ({1})", Quote(table), string.Join(", ", columns));
        command.ExecuteNonQuery();
        // The table is cached only after the statement succeeds, so a failed create is tried again
        // on the next call.
        m_CheckedTables.Add(table);
    }

    private static string Quote(string name)
    {
        // Doubles any embedded quotes so every name stays one SQL identifier: a"b becomes "a""b".
        return "\"" + name.Replace("\"", "\"\"") + "\"";
    }
}
