// Stand-in for the maker's data framework: carries the given T-SQL over to SQLite, and values
// to and from SQLite's storage (dates as 'yyyy-MM-dd HH:mm:ss' text, with '.fff' where there are
// milliseconds; bools as 0/1).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace welrobex.Common.Data
{
    public static class SqlDialect
    {
        public const string DateFormat = "yyyy-MM-dd HH:mm:ss";
        private static bool registered;

        private static readonly (Regex, string)[] Rules =
        {
            // GETDATE() - n (or + n) is the moment n days before (after) now.
            (new Regex(@"\bGETDATE\s*\(\s*\)\s*([-+])\s*(\d+(?:\.\d+)?)(?![\w.])", RegexOptions.IgnoreCase), "DATEADD('day', $1$2, GETDATE())"),
            (new Regex(@"\bdbo\.", RegexOptions.IgnoreCase), ""),
            (new Regex(@"\bWITH\s*\(\s*NOLOCK\s*\)", RegexOptions.IgnoreCase), ""),
            (new Regex(@"\bISNULL\s*\(", RegexOptions.IgnoreCase), "IFNULL("),
            (new Regex(@"\bGETDATE\s*\(\s*\)", RegexOptions.IgnoreCase), "datetime('now','localtime')"),
            (new Regex(@"\bNEWID\s*\(\s*\)", RegexOptions.IgnoreCase), "random()"),
            (new Regex(@"\bLEN\s*\(", RegexOptions.IgnoreCase), "LENGTH("),
            (new Regex(@"\b(LEFT|RIGHT)\s*\(", RegexOptions.IgnoreCase), "$1STR("),
            (new Regex(@"\bSUBSTRING\s*\(", RegexOptions.IgnoreCase), "substr("),
            (new Regex(@"\b(DATEDIFF|DATEADD|DATEPART)\s*\(\s*(\w+)\s*,", RegexOptions.IgnoreCase), "$1('$2',"),
            (new Regex(@"\bCONVERT\s*\(\s*(?:DATE|DATETIME)\s*,", RegexOptions.IgnoreCase), "TODATE("),
            (new Regex(@"\bCONVERT\s*\(\s*N?VARCHAR\s*(?:\(\s*\w+\s*\))?\s*,", RegexOptions.IgnoreCase), "TOTEXT("),
            (new Regex(@"\bCAST\s*\(([^()]*(?:\([^()]*\)[^()]*)*)\s+AS\s+DATE\s*\)", RegexOptions.IgnoreCase), "TODATE($1)"),
            (new Regex(@"\bDELETE\s+(?!FROM\b)(\[[^\]]+\]|\w+)\s+WHERE\b", RegexOptions.IgnoreCase), "DELETE FROM $1 WHERE"),
            (new Regex(@"(?<![\w@'])N'(?!')", RegexOptions.None), "'"),
            // The database's table function of the companies a user may see: the user's CMP permissions.
            (new Regex(@"\b(?:isys|welrobex)_UserCompanies\s*\(([^()]*)\)", RegexOptions.IgnoreCase),
                "(SELECT USP_Code AS CMP_Code FROM [User Permissions] WHERE USP_Name = $1 AND USP_Type = 'CMP')"),
            (new Regex(@"\bSCOPE_IDENTITY\s*\(\s*\)|@@IDENTITY", RegexOptions.IgnoreCase), "last_insert_rowid()"),
        };

        private static readonly Regex DayText = Compared(@"'\d{8}'");
        private static readonly Regex Top = new Regex(@"\bSELECT\s+(DISTINCT\s+)?TOP\s*\(?\s*(\d+)\s*\)?\s+", RegexOptions.IgnoreCase);
        private static readonly Regex Literal = new Regex(@"'(?:[^']|'')*'");

        public static string Translate(string sql)
        {
            if (sql == null)
                return null;
            sql = WithoutComments(sql);
            sql = DayText.Replace(sql, m => { DateTime day; return IsDay(m.Value.Trim('\''), out day) ? "'" + ToDb(day) + "'" : m.Value; });
            foreach (var (pattern, replacement) in Rules)
                sql = pattern.Replace(sql, replacement);
            // + beside a string literal joins strings in T-SQL: || in SQLite.
            sql = Literal.Replace(sql, m => "\u0001" + m.Value + "\u0001");
            sql = Regex.Replace(sql, @"\+\s*\u0001|\u0001\s*\+", m => m.Value.Replace("+", "||")).Replace("\u0001", "");
            sql = SelectAliases(sql);
            for (var top = Top.Match(sql); top.Success; top = Top.Match(sql))
                sql = MoveTopToLimit(sql, top);
            return sql;
        }

        private static readonly Regex From = new Regex(@"\G(?<!\w)FROM\b", RegexOptions.IgnoreCase);

        /// <summary>
        /// Where the SELECT level that starts at start ends: the parenthesis that closes it, a ';'
        /// or the end of the text, or (untilFrom) its FROM. Its top-level commas go into commas.
        /// </summary>
        private static int LevelEnd(string sql, int start, bool untilFrom, List<int> commas = null)
        {
            int depth = 0, i = start;
            for (bool quoted = false; i < sql.Length; i++)
            {
                char c = sql[i];
                if (c == '\'')
                    quoted = !quoted;
                else if (quoted)
                    continue;
                else if (c == '(')
                    depth++;
                else if (c == ')' && depth-- == 0)
                    break;
                else if (depth > 0)
                    continue;
                else if (c == ';' || (untilFrom && From.IsMatch(sql, i)))
                    break;
                else if (c == ',' && commas != null)
                    commas.Add(i);
            }
            return i;
        }

        /// <summary>
        /// SELECT TOP n ... becomes SELECT ... LIMIT n, the LIMIT put where that SELECT ends: at the
        /// parenthesis that closes its subquery, or at the end of its statement.
        /// </summary>
        private static string MoveTopToLimit(string sql, Match top)
        {
            int end = LevelEnd(sql, top.Index + top.Length, false);
            return sql.Substring(0, top.Index) + "SELECT " + top.Groups[1].Value + sql.Substring(top.Index + top.Length, end - top.Index - top.Length).TrimEnd()
                + " LIMIT " + top.Groups[2].Value + (end < sql.Length ? " " : "") + sql.Substring(end);
        }

        private static readonly Regex Select = new Regex(@"\bSELECT\b", RegexOptions.IgnoreCase);
        private static readonly Regex AliasItem = new Regex(@"^(\s*(?:DISTINCT\s+)?)(\[\w+\]|[A-Za-z_]\w*)\s*=(?!=)\s*(.+?)\s*$", RegexOptions.Singleline);

        /// <summary>T-SQL's "SELECT alias = expression" becomes "SELECT expression AS alias".</summary>
        private static string SelectAliases(string sql)
        {
            foreach (Match select in Select.Matches(sql).Cast<Match>().Reverse())
            {
                int start = select.Index + select.Length;
                var items = new List<int>();
                int end = LevelEnd(sql, start, true, items);
                items.Insert(0, start - 1);
                items.Add(end);
                var parts = new List<string>();
                for (int i = 0; i + 1 < items.Count; i++)
                {
                    string item = sql.Substring(items[i] + 1, items[i + 1] - items[i] - 1);
                    var alias = AliasItem.Match(item);
                    parts.Add(alias.Success ? alias.Groups[1].Value + alias.Groups[3].Value + " AS " + alias.Groups[2].Value + " " : item);
                }
                sql = sql.Substring(0, start) + string.Join(",", parts) + sql.Substring(end);
            }
            return sql;
        }

        /// <summary>The SQL without its -- comments, so that a quote in a comment pairs with nothing.</summary>
        private static string WithoutComments(string sql)
        {
            if (!sql.Contains("--"))
                return sql;
            var text = new System.Text.StringBuilder(sql.Length);
            for (int i = 0; i < sql.Length; i++)
            {
                int end = sql[i] == '\'' ? sql.IndexOf('\'', i + 1) : sql[i] == '[' ? sql.IndexOf(']', i + 1) : -1;
                if (sql[i] == '-' && i + 1 < sql.Length && sql[i + 1] == '-')
                {
                    // The comment runs to the end of its line; the line break stays.
                    i = sql.IndexOf('\n', i);
                    if (i < 0)
                        break;
                    text.Append('\n');
                }
                else if (end > i)
                {
                    text.Append(sql, i, end - i + 1);
                    i = end;
                }
                else
                    text.Append(sql[i]);
            }
            return text.ToString();
        }

        /// <summary>The operand where it is compared: beside =, &lt;, &gt;, or in BETWEEN ... AND ....</summary>
        private static Regex Compared(string operand)
        {
            return new Regex(@"(?<=(?:[=<>]|\bBETWEEN|\bAND)\s*)" + operand + @"(?!\w)|(?<![\w@])" + operand + @"(?=\s*(?:[=<>!]|BETWEEN\b))", RegexOptions.IgnoreCase);
        }

        private static bool IsDay(string text, out DateTime day)
        {
            return DateTime.TryParseExact(text, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out day);
        }

        /// <summary>
        /// A parameter's value for the SQL. A 'yyyyMMdd' text that the SQL compares is that day, as
        /// SQL Server converts it for the date column it meets.
        /// </summary>
        public static object ToDb(object value, string sql, string name)
        {
            DateTime day;
            return value is string && IsDay((string)value, out day) && Compared(Regex.Escape(name)).IsMatch(sql) ? ToDb(day) : ToDb(value);
        }

        public static object ToDb(object value)
        {
            if (value == null || value == DBNull.Value)
                return DBNull.Value;
            if (value is DateTime)
                return ((DateTime)value).ToString(((DateTime)value).Millisecond == 0 ? DateFormat : DateFormat + ".fff", CultureInfo.InvariantCulture);
            if (value is bool)
                return (bool)value ? 1L : 0L;
            if (value is char)
                return value.ToString();
            if (value is decimal)
                return (double)(decimal)value;
            if (value is Enum)
                return Convert.ToInt64(value);
            if (value is TimeSpan || value is Guid)
                return value.ToString();
            return value;
        }

        public static object FromDb(object value, Type type)
        {
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || value == DBNull.Value)
                return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
            if (target.IsInstanceOfType(value))
                return value;
            if (target == typeof(DateTime))
                return value is string ? DateTime.Parse((string)value, CultureInfo.InvariantCulture) : Convert.ToDateTime(value);
            if (target == typeof(char))
            {
                string text = Convert.ToString(value, CultureInfo.InvariantCulture);
                return text.Length > 0 ? text[0] : '\0';
            }
            if (target == typeof(bool))
                return value is string ? ((string)value == "1" || ((string)value).Equals("true", StringComparison.OrdinalIgnoreCase)) : Convert.ToInt64(value) != 0;
            if (target == typeof(TimeSpan))
                return TimeSpan.Parse(Convert.ToString(value, CultureInfo.InvariantCulture));
            if (target == typeof(Guid))
                return new Guid(Convert.ToString(value, CultureInfo.InvariantCulture));
            if (target.IsEnum)
                return Enum.ToObject(target, Convert.ToInt64(value));
            if (target == typeof(string) && value is byte[])
                return System.Text.Encoding.UTF8.GetString((byte[])value);
            return Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
        }

        /// <summary>Registers the SQL Server functions that the given SQL uses and SQLite lacks.</summary>
        public static void RegisterFunctions()
        {
            if (registered)
                return;
            registered = true;
            SqliteFunction.RegisterFunction(typeof(DateDiffFunction));
            SqliteFunction.RegisterFunction(typeof(DateAddFunction));
            SqliteFunction.RegisterFunction(typeof(DatePartFunction));
            SqliteFunction.RegisterFunction(typeof(ToDateFunction));
            SqliteFunction.RegisterFunction(typeof(ToTextFunction));
            SqliteFunction.RegisterFunction(typeof(IsNumericFunction));
            SqliteFunction.RegisterFunction(typeof(LeftFunction));
            SqliteFunction.RegisterFunction(typeof(RightFunction));
        }

        private static DateTime? Date(object value)
        {
            return value == null || value == DBNull.Value ? (DateTime?)null : (DateTime)FromDb(value, typeof(DateTime));
        }

        private static string Unit(object unit)
        {
            switch (Convert.ToString(unit).ToLowerInvariant())
            {
                case "yy": case "yyyy": case "year": return "year";
                case "mm": case "m": case "month": return "month";
                case "wk": case "ww": case "week": return "week";
                case "hh": case "hour": return "hour";
                case "mi": case "n": case "minute": return "minute";
                case "ss": case "s": case "second": return "second";
                case "dw": case "weekday": return "weekday";
                default: return "day";
            }
        }

        [SqliteFunction(Name = "DATEDIFF", Arguments = 3, FuncType = FunctionType.Scalar)]
        private class DateDiffFunction : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                DateTime? from = Date(args[1]), to = Date(args[2]);
                if (from == null || to == null)
                    return null;
                switch (Unit(args[0]))
                {
                    case "year": return (long)(to.Value.Year - from.Value.Year);
                    case "month": return (long)((to.Value.Year - from.Value.Year) * 12 + to.Value.Month - from.Value.Month);
                    case "week": return (long)Math.Floor((to.Value.Date - from.Value.Date).TotalDays / 7);
                    case "hour": return (long)Math.Floor((to.Value - from.Value).TotalHours);
                    case "minute": return (long)Math.Floor((to.Value - from.Value).TotalMinutes);
                    case "second": return (long)(to.Value - from.Value).TotalSeconds;
                    default: return (long)(to.Value.Date - from.Value.Date).TotalDays;
                }
            }
        }

        [SqliteFunction(Name = "DATEADD", Arguments = 3, FuncType = FunctionType.Scalar)]
        private class DateAddFunction : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                DateTime? date = Date(args[2]);
                if (date == null || args[1] == null || args[1] == DBNull.Value)
                    return null;
                double n = Convert.ToDouble(args[1]);
                DateTime result;
                switch (Unit(args[0]))
                {
                    case "year": result = date.Value.AddYears((int)n); break;
                    case "month": result = date.Value.AddMonths((int)n); break;
                    case "week": result = date.Value.AddDays(7 * n); break;
                    case "hour": result = date.Value.AddHours(n); break;
                    case "minute": result = date.Value.AddMinutes(n); break;
                    case "second": result = date.Value.AddSeconds(n); break;
                    default: result = date.Value.AddDays(n); break;
                }
                return ToDb(result);
            }
        }

        [SqliteFunction(Name = "DATEPART", Arguments = 2, FuncType = FunctionType.Scalar)]
        private class DatePartFunction : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                DateTime? date = Date(args[1]);
                if (date == null)
                    return null;
                switch (Unit(args[0]))
                {
                    case "year": return (long)date.Value.Year;
                    case "month": return (long)date.Value.Month;
                    case "weekday": return (long)date.Value.DayOfWeek + 1;
                    case "hour": return (long)date.Value.Hour;
                    case "minute": return (long)date.Value.Minute;
                    default: return (long)date.Value.Day;
                }
            }
        }

        /// <summary>CONVERT(date, x) and CAST(x AS DATE): the day of x, stored as dates are.</summary>
        [SqliteFunction(Name = "TODATE", Arguments = 1, FuncType = FunctionType.Scalar)]
        private class ToDateFunction : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                DateTime? date = Date(args[0]);
                return date == null ? null : date.Value.Date.ToString(DateFormat, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>CONVERT(varchar, x [, style]): x as text; style 23 gives a date as yyyy-MM-dd.</summary>
        [SqliteFunction(Name = "TOTEXT", Arguments = -1, FuncType = FunctionType.Scalar)]
        private class ToTextFunction : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (args[0] == null || args[0] == DBNull.Value)
                    return null;
                if (args.Length > 1 && Convert.ToInt32(args[1]) == 23)
                    return Date(args[0]).Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
                return Convert.ToString(args[0], CultureInfo.InvariantCulture);
            }
        }

        /// <summary>ISNUMERIC(x): 1 when x reads as a number, else 0.</summary>
        [SqliteFunction(Name = "ISNUMERIC", Arguments = 1, FuncType = FunctionType.Scalar)]
        private class IsNumericFunction : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                double number;
                return args[0] != null && args[0] != DBNull.Value && double.TryParse(Convert.ToString(args[0], CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out number) ? 1L : 0L;
            }
        }

        /// <summary>LEFT(text, n) and RIGHT(text, n): the first or last n characters.</summary>
        [SqliteFunction(Name = "LEFTSTR", Arguments = 2, FuncType = FunctionType.Scalar)]
        private class LeftFunction : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (args[0] == null || args[0] == DBNull.Value)
                    return null;
                string text = Convert.ToString(args[0], CultureInfo.InvariantCulture);
                return text.Substring(0, Math.Max(0, Math.Min(text.Length, Convert.ToInt32(args[1]))));
            }
        }

        [SqliteFunction(Name = "RIGHTSTR", Arguments = 2, FuncType = FunctionType.Scalar)]
        private class RightFunction : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (args[0] == null || args[0] == DBNull.Value)
                    return null;
                string text = Convert.ToString(args[0], CultureInfo.InvariantCulture);
                int n = Math.Max(0, Math.Min(text.Length, Convert.ToInt32(args[1])));
                return text.Substring(text.Length - n);
            }
        }
    }
}
