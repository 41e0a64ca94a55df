// Stand-in for the maker's data framework: the data layer, doing its work on SQLite
// (Mono.Data.Sqlite) in place of SQL Server. SQL is built from the DTOs' mapping attributes;
// given T-SQL passes through SqlDialect on its way to SQLite.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using Mono.Data.Sqlite;
using welrobex.Common.Data.DataAttributes;

namespace welrobex.Common.Data
{
    /// <summary>A connection shared by several calls; the stand-in opens one a call.</summary>
    public class ConnectionShuttle
    {
    }

    /// <summary>A mapped member of a DTO: its property and its column.</summary>
    public class FieldProperty
    {
        public PropertyInfo Property { get; set; }
        public string FieldName { get; set; }
        public DataMappingAttribute Mapping { get; set; }
        public bool IsKey { get; set; }
    }

    public class DataLayer
    {
        private static readonly DataLayer instance = new DataLayer();

        public static ConnectionDetails ConnectionDetails { get; set; }

        public static DataLayer GetDataLayer { get { return instance; } }

        /// <summary>Folder of the stored procedures' SQL files (db/procedures beside the schema).</summary>
        public static string ProceduresFolder { get; set; }

        #region Connection and commands

        private static SqliteConnection Open()
        {
            if (ConnectionDetails == null)
                throw new InvalidOperationException("ConnectionDetails are not set: call ConnectionSettings.SetConnectionDetails first.");
            SqlDialect.RegisterFunctions();
            var connection = new SqliteConnection(ConnectionDetails.ConnectionString);
            connection.Open();
            return connection;
        }

        private static SqliteCommand Command(SqliteConnection connection, string sql, IEnumerable<DataParameter> parameters)
        {
            var command = connection.CreateCommand();
            foreach (var p in parameters ?? Enumerable.Empty<DataParameter>())
            {
                string name = ParameterName(p.Name);
                if (!command.Parameters.Contains(name))
                    command.Parameters.Add(new SqliteParameter(name, SqlDialect.ToDb(p.Value, sql ?? "", name)));
            }
            command.CommandText = Batch(command, sql);
            return command;
        }

        /// <summary>
        /// Carries a T-SQL batch over, statement by statement, and returns the SQLite text of what
        /// is left to run. A statement that sets variables (DECLARE, SET @v, SELECT @v = ...) runs
        /// at once, after the statements before it; its variables are then bound as parameters of
        /// the command for the statements after it. Session options (SET NOCOUNT ON) are left out.
        /// </summary>
        private static string Batch(SqliteCommand command, string sql)
        {
            if (sql == null)
                return null;
            var rest = new List<string>();
            foreach (string statement in SqlDialect.Statements(sql))
            {
                var variables = new List<string>();
                string values = SqlDialect.Assignment(statement, variables);
                if (values == null)
                    rest.Add(SqlDialect.Translate(statement));
                if (string.IsNullOrEmpty(values))
                    continue;
                if (rest.Count > 0)
                {
                    command.CommandText = string.Join("\n;\n", rest);
                    command.ExecuteNonQuery();
                    rest.Clear();
                }
                command.CommandText = SqlDialect.Translate(values);
                using (var reader = command.ExecuteReader())
                    while (reader.Read())
                        for (int i = 0; i < variables.Count; i++)
                        {
                            if (!command.Parameters.Contains(variables[i]))
                                command.Parameters.Add(new SqliteParameter(variables[i], null));
                            command.Parameters[variables[i]].Value = reader.GetValue(i);
                        }
            }
            // A batch that only sets variables leaves a statement that returns nothing.
            return rest.Count > 0 ? string.Join("\n;\n", rest) : "SELECT NULL WHERE 0";
        }

        private static string ParameterName(string name)
        {
            return "@" + (name ?? "").Trim().TrimStart('@');
        }

        private static IList Read(Type type, string sql, IEnumerable<DataParameter> parameters)
        {
            using (var connection = Open())
            using (var command = Command(connection, sql, parameters))
            using (var reader = command.ExecuteReader())
                return ReadAll(type, reader);
        }

        private static List<T> Query<T>(string sql, IEnumerable<DataParameter> parameters)
        {
            return Read(typeof(T), sql, parameters).Cast<T>().ToList();
        }

        private static object Scalar(string sql, IEnumerable<DataParameter> parameters)
        {
            using (var connection = Open())
            using (var command = Command(connection, sql, parameters))
                return command.ExecuteScalar();
        }

        private static int NonQuery(string sql, IEnumerable<DataParameter> parameters)
        {
            using (var connection = Open())
            using (var command = Command(connection, sql, parameters))
                return command.ExecuteNonQuery();
        }

        #endregion

        #region Mapping

        private static string TableName(Type type, string tableName = null)
        {
            if (!string.IsNullOrEmpty(tableName))
                return Quote(tableName);
            var mapping = type.GetCustomAttributes(typeof(TableMappingAttribute), true).FirstOrDefault() as TableMappingAttribute;
            if (mapping == null)
                throw new InvalidOperationException(type.Name + " has no TableMapping.");
            return Quote(mapping.TableName);
        }

        private static string Quote(string name)
        {
            name = name.Trim();
            return name.StartsWith("[") ? (name.EndsWith("]") ? name : name + "]") : "[" + name + "]";
        }

        public List<FieldProperty> GetKeyFieldProperties(MemberInfo[] members, object instance)
        {
            return Fields(members).Where(f => f.IsKey).ToList();
        }

        private static readonly ConcurrentDictionary<Type, List<FieldProperty>> fieldsByType = new ConcurrentDictionary<Type, List<FieldProperty>>();

        /// <summary>The mapped members of a type, read by reflection once a type.</summary>
        private static List<FieldProperty> Fields(Type type)
        {
            return fieldsByType.GetOrAdd(type, t => Fields(t.GetMembers()));
        }

        private static List<FieldProperty> Keys(Type type)
        {
            return Fields(type).Where(f => f.IsKey).ToList();
        }

        private static List<FieldProperty> Fields(MemberInfo[] members)
        {
            var fields = new List<FieldProperty>();
            foreach (var property in members.OfType<PropertyInfo>())
            {
                var mapping = property.GetCustomAttributes(typeof(DataMappingAttribute), true).FirstOrDefault() as DataMappingAttribute;
                if (mapping == null)
                    continue;
                fields.Add(new FieldProperty
                {
                    Property = property,
                    Mapping = mapping,
                    FieldName = string.IsNullOrEmpty(mapping.FieldName) ? property.Name : mapping.FieldName,
                    IsKey = property.GetCustomAttributes(typeof(TableUniqueKeyAttribute), true).Any()
                });
            }
            return fields;
        }

        /// <summary>Columns that Save writes: mapped to this table and written to the database.</summary>
        private static List<FieldProperty> WrittenFields(Type type)
        {
            string table = TableName(type);
            return Fields(type).Where(f => ((f.Mapping.WriteToDatabase && !f.Mapping.ReadOnly) || (f.IsKey && !IsNumbered(f)))
                && (string.IsNullOrEmpty(f.Mapping.DbTableName) || Quote(f.Mapping.DbTableName).Equals(table, StringComparison.OrdinalIgnoreCase))).ToList();
        }

        private static IList ReadAll(Type type, IDataReader reader)
        {
            var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(type));
            var columns = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            for (int i = reader.FieldCount - 1; i >= 0; i--)
                columns[reader.GetName(i)] = i;
            if (IsScalar(type))
            {
                while (reader.Read())
                    list.Add(SqlDialect.FromDb(reader.GetValue(0), type));
                return list;
            }
            var fields = Fields(type);
            if (fields.Count == 0)
                fields = type.GetProperties().Where(p => p.CanWrite).Select(p => new FieldProperty { Property = p, FieldName = p.Name }).ToList();
            while (reader.Read())
            {
                object item = Activator.CreateInstance(type, true);
                foreach (var field in fields)
                {
                    int index;
                    if (field.Property.CanWrite && columns.TryGetValue(field.FieldName, out index))
                        field.Property.SetValue(item, SqlDialect.FromDb(reader.GetValue(index), field.Property.PropertyType), null);
                }
                list.Add(item);
            }
            return list;
        }

        private static bool IsScalar(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime);
        }

        private static string Joins(string table, IEnumerable<JoinParameters> joins)
        {
            string sql = "";
            var joined = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { table };
            foreach (var join in joins ?? Enumerable.Empty<JoinParameters>())
            {
                string left = Quote(join.LeftTable), right = Quote(join.RightTable);
                // The join brings in whichever of its two tables the query does not hold yet.
                string added = joined.Contains(right) && !joined.Contains(left) ? left : right;
                joined.Add(added);
                sql += " " + JoinKeyword(join.Type) + " " + added + " ON " + left + ".[" + join.LeftField + "] = " + right + ".[" + join.RightField + "]";
            }
            return sql;
        }

        private static string JoinKeyword(JoinParameters.JoinType type)
        {
            switch (type)
            {
                case JoinParameters.JoinType.LeftJoin: return "LEFT JOIN";
                case JoinParameters.JoinType.RightJoin: return "RIGHT JOIN";
                case JoinParameters.JoinType.FULL_OUTER_JOIN: return "FULL OUTER JOIN";
                default: return "INNER JOIN";
            }
        }

        /// <summary>
        /// The caller's clause as it stands; with no clause, the parameters name the columns to
        /// match, each equal to its value (a name that is no column of the DTO stands for its key).
        /// </summary>
        private static string Clause(Type type, string customSQLString, DataParameter[] parameters)
        {
            if (!string.IsNullOrWhiteSpace(customSQLString))
                return " " + customSQLString;
            if (parameters == null || parameters.Length == 0)
                return "";
            var fields = Fields(type);
            var keys = Keys(type);
            return " WHERE " + string.Join(" AND ", parameters.Select(p =>
            {
                string name = ParameterName(p.Name).Substring(1);
                if (!fields.Any(f => f.FieldName.Equals(name, StringComparison.OrdinalIgnoreCase)) && keys.Count == 1)
                    name = keys[0].FieldName;
                return "[" + name + "] = " + ParameterName(p.Name);
            }));
        }

        private static string Select(Type type, string tableName, string customSQLString, IEnumerable<JoinParameters> joins, DataParameter[] parameters, int? top = null)
        {
            string table = TableName(type, tableName);
            string sql = "SELECT " + table + ".*" + ExtraColumns(type, table, joins) + " FROM " + table + Joins(table, joins) + Clause(type, customSQLString, parameters);
            // Row limits wrap the select in SQLite's LIMIT. SQL Server has no LIMIT clause and
            // takes TOP instead.
            return top.HasValue ? "SELECT * FROM (" + sql + ") LIMIT " + top.Value : sql;
        }

        /// <summary>Columns the DTO maps from joined tables, read after the main table's.</summary>
        private static string ExtraColumns(Type type, string table, IEnumerable<JoinParameters> joins)
        {
            if (joins == null || !joins.Any())
                return "";
            return ", " + string.Join(", ", joins.SelectMany(j => new[] { j.LeftTable, j.RightTable }).Select(Quote)
                .Where(t => !t.Equals(table, StringComparison.OrdinalIgnoreCase)).Distinct(StringComparer.OrdinalIgnoreCase).Select(t => t + ".*"));
        }

        #endregion

        #region Reads

        public T GetObject<T>(object key)
        {
            return (T)First(typeof(T), Select(typeof(T), null, FirstKeyClause(typeof(T), null), null, null, 1), new[] { new DataParameter("key", key) });
        }

        /// <summary>WHERE the record's first key field = @key.</summary>
        private static string FirstKeyClause(Type type, string tableName)
        {
            var keyField = Keys(type).FirstOrDefault();
            if (keyField == null)
                throw new InvalidOperationException(type.Name + " has no TableUniqueKey.");
            return "WHERE " + TableName(type, tableName) + ".[" + keyField.FieldName + "] = @key";
        }

        public T GetObject<T>(int? id = null, ConnectionShuttle shuttle = null, string tableName = null, string customSQLString = null, object customParams = null, params DataParameter[] parameters)
        {
            return (T)GetObject(typeof(T), id, shuttle, tableName, customSQLString, customParams, parameters);
        }

        public object GetObject(Type type, int? id, ConnectionShuttle shuttle, string tableName, string customSQLString, object customParams, params DataParameter[] parameters)
        {
            if (id.HasValue)
            {
                customSQLString = FirstKeyClause(type, tableName);
                parameters = new[] { new DataParameter("key", id.Value) };
            }
            return First(type, Select(type, tableName, customSQLString, null, parameters, 1), parameters);
        }

        public T GetObjectJoin<T>(ConnectionShuttle shuttle = null, string tableName = null, List<JoinParameters> joinTables = null, string customSQLString = null, object customParams = null, params DataParameter[] parameters)
        {
            return (T)First(typeof(T), Select(typeof(T), tableName, customSQLString, joinTables, parameters, 1), parameters);
        }

        private static object First(Type type, string sql, DataParameter[] parameters)
        {
            var list = Read(type, sql, parameters);
            return list.Count > 0 ? list[0] : null;
        }

        public List<T> GetObjectList<T>(ConnectionShuttle shuttle = null, string tableName = null, string customSQLString = null, object customParams = null, params DataParameter[] parameters)
        {
            return Query<T>(Select(typeof(T), tableName, customSQLString, null, parameters), parameters);
        }

        public List<T> GetObjectListJoin<T>(ConnectionShuttle shuttle = null, string tableName = null, string customSQLString = null, List<JoinParameters> joinTables = null, object customParams = null, params DataParameter[] parameters)
        {
            return Query<T>(Select(typeof(T), tableName, customSQLString, joinTables, parameters), parameters);
        }

        public List<T> GetTop<T>(int count, string tableName = null, string customSQLString = null, object customParams = null, params DataParameter[] parameters)
        {
            return Query<T>(Select(typeof(T), tableName, customSQLString, null, parameters, count), parameters);
        }

        public List<T> GetObjectListFromSQL<T>(ConnectionShuttle shuttle = null, string selectSQL = null, object customParams = null, params DataParameter[] parameters)
        {
            return Query<T>(selectSQL, parameters);
        }

        public List<T> GetUsingRawQuery<T>(string sql, params DataParameter[] parameters)
        {
            return Query<T>(sql, parameters);
        }

        public int GetCount<T>(string tableName = null, string customSQLString = null, ConnectionShuttle shuttle = null, params DataParameter[] parameters)
        {
            // A clause that is a whole SELECT counts the rows that it returns.
            if (customSQLString != null && customSQLString.TrimStart().StartsWith("SELECT", StringComparison.OrdinalIgnoreCase))
                return Convert.ToInt32(Scalar("SELECT COUNT(*) FROM (" + customSQLString + ")", parameters));
            string table = TableName(typeof(T), tableName);
            return Convert.ToInt32(Scalar("SELECT COUNT(*) FROM " + table + Clause(typeof(T), customSQLString, parameters), parameters));
        }

        public int GetCountJoin<T>(string tableName, List<JoinParameters> joinTables, string customSQLString = null, ConnectionShuttle shuttle = null, object customParams = null, params DataParameter[] parameters)
        {
            string table = TableName(typeof(T), tableName);
            return Convert.ToInt32(Scalar("SELECT COUNT(*) FROM " + table + Joins(table, joinTables) + Clause(typeof(T), customSQLString, parameters), parameters));
        }

        #endregion

        #region Writes

        /// <summary>
        /// Inserts a record whose single integer key is unset, letting the database number it;
        /// else updates the record with its key, or inserts it where there is none yet.
        /// </summary>
        public void SaveObject(object item)
        {
            Type type = item.GetType();
            var keys = Keys(type);
            var numbered = keys.Count == 1 && IsInteger(keys[0]) ? keys[0] : null;
            if (numbered != null && IsUnset(numbered.Property.GetValue(item, null)))
                Insert(item, type, numbered);
            else if ((numbered != null && IsNumbered(numbered)) || (keys.Count > 0 && Count(type, keys, item) > 0))
                UpdateObject(item);
            else
                Insert(item, type, null);
        }

        private static bool IsInteger(FieldProperty field)
        {
            Type type = Nullable.GetUnderlyingType(field.Property.PropertyType) ?? field.Property.PropertyType;
            return type == typeof(int) || type == typeof(long) || type == typeof(short);
        }

        /// <summary>An integer key whose mapping is not written: the database numbers it.</summary>
        private static bool IsNumbered(FieldProperty key)
        {
            return key.IsKey && !key.Mapping.WriteToDatabase && IsInteger(key);
        }

        /// <summary>An integer key not yet given: null, zero or below.</summary>
        private static bool IsUnset(object value)
        {
            return value == null || Convert.ToInt64(value) <= 0;
        }

        private static int Count(Type type, List<FieldProperty> keys, object item)
        {
            return Convert.ToInt32(Scalar("SELECT COUNT(*) FROM " + TableName(type) + KeyClause(keys), KeyParameters(keys, item)));
        }

        private static string KeyClause(List<FieldProperty> keys)
        {
            if (keys.Count == 0)
                throw new InvalidOperationException("The record has no TableUniqueKey.");
            return " WHERE " + string.Join(" AND ", keys.Select(k => "[" + k.FieldName + "] = @k_" + k.FieldName));
        }

        private static List<DataParameter> KeyParameters(List<FieldProperty> keys, object item)
        {
            return keys.Select(k => new DataParameter("k_" + k.FieldName, k.Property.GetValue(item, null))).ToList();
        }

        private static void Insert(object item, Type type, FieldProperty numberedKey)
        {
            var fields = WrittenFields(type).Where(f => f != numberedKey && f.Property.CanRead).ToList();
            string sql = "INSERT INTO " + TableName(type) + " (" + string.Join(", ", fields.Select(f => "[" + f.FieldName + "]")) + ") VALUES ("
                + string.Join(", ", fields.Select(f => "@v_" + f.FieldName)) + ")";
            if (fields.Count == 0)
                sql = "INSERT INTO " + TableName(type) + " DEFAULT VALUES";
            var parameters = fields.Select(f => new DataParameter("v_" + f.FieldName, f.Property.GetValue(item, null))).ToList();
            using (var connection = Open())
            {
                using (var command = Command(connection, sql, parameters))
                    command.ExecuteNonQuery();
                // The new key comes from SQLite's last_insert_rowid on the same connection. SQL
                // Server has no such function and gives the key through SCOPE_IDENTITY.
                if (numberedKey != null)
                    using (var command = Command(connection, "SELECT last_insert_rowid()", null))
                        numberedKey.Property.SetValue(item, SqlDialect.FromDb(command.ExecuteScalar(), numberedKey.Property.PropertyType), null);
            }
        }

        public void UpdateObject(object item)
        {
            Type type = item.GetType();
            var keys = Keys(type);
            var fields = WrittenFields(type).Where(f => !f.IsKey && f.Property.CanRead).ToList();
            if (fields.Count == 0)
                return;
            var parameters = KeyParameters(keys, item);
            parameters.AddRange(fields.Select(f => new DataParameter("v_" + f.FieldName, f.Property.GetValue(item, null))));
            NonQuery("UPDATE " + TableName(type) + " SET " + string.Join(", ", fields.Select(f => "[" + f.FieldName + "] = @v_" + f.FieldName)) + KeyClause(keys), parameters);
        }

        /// <summary>Sets one column (member) of the records that the clause picks to the value's value.</summary>
        public int UpdateObjectMember<T>(DataParameter value, ConnectionShuttle shuttle, string tableName, string memberName, string customSQLString, params DataParameter[] parameters)
        {
            var field = Fields(typeof(T)).FirstOrDefault(f => f.Property.Name == memberName || f.FieldName == memberName);
            var all = (parameters ?? new DataParameter[0]).ToList();
            all.Add(value);
            return NonQuery("UPDATE " + TableName(typeof(T), tableName) + " SET [" + (field != null ? field.FieldName : memberName) + "] = " + ParameterName(value.Name) + Clause(typeof(T), customSQLString, parameters), all);
        }

        public void DeleteObject(object item)
        {
            Type type = item.GetType();
            var keys = Keys(type);
            NonQuery("DELETE FROM " + TableName(type) + KeyClause(keys), KeyParameters(keys, item));
        }

        public int DeleteObject<T>(ConnectionShuttle shuttle = null, IDbTransaction transaction = null, string tableName = null, string customSQLString = null, object customParams = null, params DataParameter[] parameters)
        {
            // A clause that is a whole DELETE statement runs as it stands.
            if (customSQLString != null && customSQLString.TrimStart().StartsWith("DELETE", StringComparison.OrdinalIgnoreCase))
                return NonQuery(customSQLString, parameters);
            return NonQuery("DELETE FROM " + TableName(typeof(T), tableName) + Clause(typeof(T), customSQLString, parameters), parameters);
        }

        public int ExecuteRawQuery(string sql, params DataParameter[] parameters)
        {
            return NonQuery(sql, parameters);
        }

        #endregion

        #region Stored procedures

        /// <summary>
        /// Runs procedure name as the SQL of its file in ProceduresFolder, binding the parameters
        /// by name; a procedure without a file fails with its name.
        /// </summary>
        private static string ProcedureSql(string name)
        {
            // In this stub a procedure is an SQL file read from disk and run as a batch, not a
            // procedure stored in the database as on SQL Server. A name without a file throws
            // InvalidOperationException, whereas SQL Server reports a missing procedure as a
            // SqlException.
            string folder = ProceduresFolder ?? Environment.GetEnvironmentVariable("ITIME_PROCEDURES")
                ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "db", "procedures");
            string file = Path.Combine(folder, name + ".sql");
            if (!File.Exists(file))
                throw new InvalidOperationException("Could not find stored procedure '" + name + "'.");
            return File.ReadAllText(file);
        }

        public List<T> GetListUsingStoredProcedure<T>(string name, params DataParameter[] parameters)
        {
            return Query<T>(ProcedureSql(name), parameters);
        }

        public T GetUsingStoredProcedure<T>(string name, params DataParameter[] parameters)
        {
            return GetListUsingStoredProcedure<T>(name, parameters).FirstOrDefault();
        }

        /// <summary>
        /// Returns the output parameters, each set from the column of its name in the last row
        /// that the procedure's SQL returns.
        /// </summary>
        public List<DataParameter> ExecuteStoredProcedure(string name, params DataParameter[] parameters)
        {
            // Output parameters are filled from result columns of the same name, and the last row
            // read wins. On SQL Server, output parameters are set through the procedure's OUTPUT
            // arguments, not from its result sets.
            var outputs = (parameters ?? new DataParameter[0]).Where(p => p.Direction == DataParameter.ParamDirection.Output || p.Direction == DataParameter.ParamDirection.InputOutput).ToList();
            using (var connection = Open())
            using (var command = Command(connection, ProcedureSql(name), parameters))
            using (var reader = command.ExecuteReader())
            {
                do
                {
                    while (reader.Read())
                        for (int i = 0; i < reader.FieldCount; i++)
                            foreach (var p in outputs.Where(o => o.Name.TrimStart('@').Equals(reader.GetName(i), StringComparison.OrdinalIgnoreCase)))
                                p.Value = reader.IsDBNull(i) ? null : p.Value == null ? reader.GetValue(i) : SqlDialect.FromDb(reader.GetValue(i), p.Value.GetType());
                } while (reader.NextResult());
            }
            return outputs;
        }

        #endregion
    }
}
