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
            sql = StatementForms(sql);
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


        #region Batches and statement forms

        private static readonly HashSet<string> StatementWords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            { "SELECT", "INSERT", "UPDATE", "DELETE", "CREATE", "DROP", "DECLARE", "SET" };
        // After these a statement word goes on with the statement: compound SELECTs, CREATE ... AS SELECT, upserts.
        private static readonly HashSet<string> Continuing = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            { "UNION", "ALL", "EXCEPT", "INTERSECT", "AS", "DO" };

        /// <summary>
        /// The statements of a batch. T-SQL needs no ';' between them: a statement also ends where a
        /// top-level SELECT, INSERT, UPDATE, DELETE, CREATE, DROP, DECLARE or SET begins the next,
        /// unless it goes on with this one (a member of a compound SELECT, the rows of an INSERT,
        /// the SET of an UPDATE).
        /// </summary>
        public static List<string> Statements(string sql)
        {
            var statements = new List<string>();
            int depth = 0, start = 0;
            string first = null, previous = null;
            bool waiting = false; // an INSERT or WITH waiting for its rows, an UPDATE for its SET
            for (int i = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                if (c == '\'' || c == '"' || c == '[' || (c == '-' && i + 1 < sql.Length && sql[i + 1] == '-'))
                {
                    int close = sql.IndexOf(c == '[' ? "]" : c == '-' ? "\n" : c.ToString(), i + 1, StringComparison.Ordinal);
                    i = close < 0 ? sql.Length : close;
                }
                else if (c == '(')
                    depth++;
                else if (c == ')')
                    depth--;
                else if (depth == 0 && c == ';')
                {
                    statements.Add(sql.Substring(start, i - start));
                    start = i + 1;
                    first = null;
                    waiting = false;
                }
                else if (depth == 0 && IsWordChar(c) && (i == 0 || !(IsWordChar(sql[i - 1]) || sql[i - 1] == '.')))
                {
                    int end = i;
                    while (end < sql.Length && IsWordChar(sql[end]))
                        end++;
                    string word = sql.Substring(i, end - i).ToUpperInvariant();
                    if (first != null && StatementWords.Contains(word) && !waiting && !Continuing.Contains(previous))
                    {
                        statements.Add(sql.Substring(start, i - start));
                        start = i;
                        first = null;
                    }
                    if ((first == null && (word == "INSERT" || word == "UPDATE" || word == "WITH" || word == "REPLACE")) || (previous == "DO" && word == "UPDATE"))
                        waiting = true;
                    else if (word == "SELECT" || word == "VALUES" || word == "SET" || word == "DEFAULT")
                        waiting = false;
                    first = first ?? word;
                    previous = word;
                    i = end - 1;
                }
            }
            statements.Add(sql.Substring(start));
            return statements.Where(s => !string.IsNullOrWhiteSpace(s)).ToList();
        }

        private static bool IsWordChar(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_' || c == '@' || c == '#' || c == '$';
        }

        private static readonly Regex SetOption = new Regex(@"^\s*SET\s+\w+\s+(ON|OFF)\s*$", RegexOptions.IgnoreCase);
        private static readonly Regex SetVariable = new Regex(@"^\s*SET\s+(?:(@\w+)\s*=|CONTEXT_INFO\b)(.+)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex Declare = new Regex(@"^\s*DECLARE\s", RegexOptions.IgnoreCase);
        private static readonly Regex Declared = new Regex(@"^\s*(@\w+)\s+(?:AS\s+)?\w+(?:\s*\([^()]*\))?\s*(?:=(.+))?$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex SelectVariables = new Regex(@"^\s*SELECT\s+(?=@\w+\s*=(?!=))", RegexOptions.IgnoreCase);
        private static readonly Regex Assigned = new Regex(@"^\s*(@\w+)\s*=(.+)$", RegexOptions.Singleline);

        /// <summary>
        /// A statement that sets variables: DECLARE @a type [= e], ...; SET @a = e; SELECT @a = e, ...
        /// [FROM ...]; SET CONTEXT_INFO e (whose value is kept nowhere). Gives the SELECT of their
        /// values, a column a variable in the order of names; "" for a session option such as
        /// SET NOCOUNT ON, which has nothing to do here; null for any other statement.
        /// </summary>
        public static string Assignment(string statement, List<string> names)
        {
            var values = new List<string>();
            int end = statement.Length;
            Match match;
            if (SetOption.IsMatch(statement))
                return "";
            if ((match = SetVariable.Match(statement)).Success)
            {
                if (match.Groups[1].Success)
                    names.Add(match.Groups[1].Value);
                values.Add(match.Groups[2].Value);
            }
            else if ((match = Declare.Match(statement)).Success)
                foreach (string item in Items(statement, match.Length, false, out end))
                {
                    var declared = Declared.Match(item);
                    names.Add(declared.Groups[1].Value);
                    values.Add(declared.Groups[2].Success ? declared.Groups[2].Value : "NULL");
                }
            else if ((match = SelectVariables.Match(statement)).Success)
                foreach (string item in Items(statement, match.Length, true, out end))
                {
                    var assigned = Assigned.Match(item);
                    names.Add(assigned.Groups[1].Value);
                    values.Add(assigned.Groups[2].Value);
                }
            else
                return null;
            return "SELECT " + string.Join(", ", values) + " " + statement.Substring(end);
        }

        /// <summary>The top-level items of a list from start (see LevelEnd); end is where the list ends.</summary>
        private static List<string> Items(string sql, int start, bool untilFrom, out int end)
        {
            var commas = new List<int> { start - 1 };
            end = LevelEnd(sql, start, untilFrom, commas);
            commas.Add(end);
            var items = new List<string>();
            for (int i = 0; i + 1 < commas.Count; i++)
                items.Add(sql.Substring(commas[i] + 1, commas[i + 1] - commas[i] - 1));
            return items;
        }

        private static readonly (Regex, string)[] TypeRules =
        {
            (new Regex(@"\bAS\s+VARBINARY\s*(?:\(\s*\w+\s*\))?", RegexOptions.IgnoreCase), "AS BLOB"),
            (new Regex(@"\b(N?VARCHAR)\s*\(\s*MAX\s*\)", RegexOptions.IgnoreCase), "$1"),
            (new Regex(@"\bCAST\s*\(([^()]*(?:\([^()]*\)[^()]*)*)\s+AS\s+TIME\s*\)", RegexOptions.IgnoreCase), "time($1)"),
            // Dates are stored as text in one form, which a date written into the SQL is put into below.
            (new Regex(@"\bCAST\s*\(([^()]*(?:\([^()]*\)[^()]*)*)\s+AS\s+DATETIME\s*\)", RegexOptions.IgnoreCase), "($1)"),
        };
        private static readonly Regex TempTable = new Regex(@"(?<![\w\[#@])#(\w+)");
        private static readonly Regex CreateTemp = new Regex(@"^(\s*CREATE\s+)TABLE\s+(?=\[#)", RegexOptions.IgnoreCase);
        // A date written into the SQL text as the client writes it (DateTime.ToString()), compared as a date.
        private static readonly Regex DateLiteral = new Regex(@"'(\d{1,2}[./-]\d{1,2}[./-]\d{4}(?: [\d:]+(?: ?[AP]M)?)?) ?'");
        private static readonly Regex ParenthesisedSelect = new Regex(@"(^\s*|\b(?:UNION(?:\s+ALL)?|EXCEPT|INTERSECT)\s*)\(\s*(?=SELECT\b)", RegexOptions.IgnoreCase);

        /// <summary>
        /// The forms of a statement that SQLite lacks: casts to VARBINARY, VARCHAR(MAX), TIME and DATETIME,
        /// dates written as text, #temporary tables (temporary in SQLite too), a SELECT in
        /// parentheses (as a statement or a member of a compound SELECT), UPDATE/DELETE with a FROM
        /// join, FOR XML PATH(''), APPLY.
        /// </summary>
        private static string StatementForms(string sql)
        {
            foreach (var (pattern, replacement) in TypeRules)
                sql = pattern.Replace(sql, replacement);
            sql = CreateTemp.Replace(OutsideLiterals(sql, text => TempTable.Replace(text, "[#$1]")), "$1TEMP TABLE ");
            sql = ParenthesisedSelect.Replace(sql, "$1SELECT * FROM (");
            sql = DateLiteral.Replace(sql, m => DateTime.TryParse(m.Groups[1].Value, CultureInfo.CurrentCulture, DateTimeStyles.None, out DateTime date)
                ? "'" + ToDb(date) + "'" : m.Value);
            return Applies(XmlPaths(JoinedWrite(sql)));
        }

        private static string OutsideLiterals(string sql, Func<string, string> change)
        {
            var text = new System.Text.StringBuilder();
            int last = 0;
            foreach (Match literal in Literal.Matches(sql))
            {
                text.Append(change(sql.Substring(last, literal.Index - last))).Append(literal.Value);
                last = literal.Index + literal.Length;
            }
            return text.Append(change(sql.Substring(last))).ToString();
        }

        private static readonly Regex UpdateSet = new Regex(@"^\s*UPDATE\s+(\[[^\]]+\]|\w+)\s+SET\b", RegexOptions.IgnoreCase);
        private static readonly Regex DeleteFrom = new Regex(@"^\s*DELETE\s+(?:FROM\s+)?(\[[^\]]+\]|\w+)\s+(?=FROM\b)", RegexOptions.IgnoreCase);

        /// <summary>
        /// UPDATE t SET ... FROM joins [WHERE ...] and DELETE [FROM] t FROM joins [WHERE ...]: the rows
        /// of t that the joins select (t named again in the joins is t itself, as in T-SQL).
        /// </summary>
        private static string JoinedWrite(string sql)
        {
            var update = UpdateSet.Match(sql);
            var match = update.Success ? update : DeleteFrom.Match(sql);
            int from = update.Success ? LevelEnd(sql, match.Length, true) : match.Length;
            if (!match.Success || !From.IsMatch(sql, from))
                return sql;
            string table = match.Groups[1].Value;
            return (update.Success ? sql.Substring(0, from) : "DELETE FROM " + table + " ")
                + "WHERE " + table + ".rowid IN (SELECT " + table + ".rowid " + sql.Substring(from) + ")";
        }

        private static readonly Regex ForXmlPath = new Regex(@"\s+FOR\s+XML\s+PATH\s*\(\s*''\s*\)\s*$", RegexOptions.IgnoreCase);

        /// <summary>(SELECT x FROM ... FOR XML PATH('')): the rows' x joined into one text.</summary>
        private static string XmlPaths(string sql)
        {
            foreach (Match select in Select.Matches(sql).Cast<Match>().Reverse())
            {
                int start = select.Index + select.Length, end = LevelEnd(sql, start, false);
                var xml = ForXmlPath.Match(sql, start, end - start);
                if (!xml.Success)
                    continue;
                int from = LevelEnd(sql, start, true);
                sql = sql.Substring(0, start) + " group_concat(" + sql.Substring(start, from - start) + ", '') " + sql.Substring(from, xml.Index - from) + sql.Substring(end);
            }
            return sql;
        }

        private static readonly Regex Apply = new Regex(@"\b(?:OUTER|CROSS)\s+APPLY\s*\(\s*SELECT\b", RegexOptions.IgnoreCase);
        private static readonly Regex ApplyAlias = new Regex(@"\G\)\s*(?:AS\s+)?(\[\w+\]|\w+)", RegexOptions.IgnoreCase);
        private static readonly Regex ItemName = new Regex(@"^\s*(?:(.+?)\s+AS\s+|(?:\w+\.)?)(?:\[(\w+)\]|(\w+))\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);

        /// <summary>
        /// OUTER/CROSS APPLY (SELECT e AS c, ... FROM ...) AS x: SQLite has no lateral join, so each
        /// use of x.c (or c) in the statement becomes the correlated subquery (SELECT e FROM ...).
        /// Right for an APPLY that gives one row an outer row (an aggregate), as those of the given SQL do.
        /// </summary>
        private static string Applies(string sql)
        {
            for (var apply = Apply.Match(sql); apply.Success; apply = Apply.Match(sql))
            {
                int from, end = LevelEnd(sql, apply.Index + apply.Length, false);
                var alias = ApplyAlias.Match(sql, end);
                var items = Items(sql, apply.Index + apply.Length, true, out from);
                string rest = sql.Substring(from, end - from);
                sql = sql.Remove(apply.Index, alias.Index + alias.Length - apply.Index);
                string x = Regex.Escape(alias.Groups[1].Value.Trim('[', ']'));
                foreach (string item in items)
                {
                    var named = ItemName.Match(item);
                    string name = Regex.Escape(named.Groups[2].Success ? named.Groups[2].Value : named.Groups[3].Value);
                    string subquery = "(SELECT " + (named.Groups[1].Success ? named.Groups[1].Value : item) + " " + rest + ")";
                    var use = new Regex(@"(?<![\w.\]@#])(?<!\bAS\s+)(?:\[?" + x + @"\]?\.)?(?:\[" + name + @"\]|" + name + @"(?![\w\]]))", RegexOptions.IgnoreCase);
                    sql = OutsideLiterals(sql, text => use.Replace(text, m => subquery));
                }
            }
            return sql;
        }

        #endregion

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
            SqliteFunction.RegisterFunction(typeof(GetDateFunction));
            SqliteFunction.RegisterFunction(typeof(DatePartFunction));
            SqliteFunction.RegisterFunction(typeof(ToDateFunction));
            SqliteFunction.RegisterFunction(typeof(ToTextFunction));
            SqliteFunction.RegisterFunction(typeof(IsNumericFunction));
            SqliteFunction.RegisterFunction(typeof(LeftFunction));
            SqliteFunction.RegisterFunction(typeof(RightFunction));
            SqliteFunction.RegisterFunction(typeof(LikeFunction));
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

        /// <summary>GETDATE(): now, to the millisecond as SQL Server keeps it, stored as dates are.</summary>
        [SqliteFunction(Name = "GETDATE", Arguments = 0, FuncType = FunctionType.Scalar)]
        private class GetDateFunction : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                return ToDb(DateTime.Now);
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
                return date == null ? null : ToDb(date.Value.Date);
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

        /// <summary>
        /// text LIKE pattern as T-SQL reads it: % and _, the character sets [abc], [0-9] and
        /// [^abc], and no regard to case. SQLite calls like(pattern, text) for the operator.
        /// </summary>
        [SqliteFunction(Name = "LIKE", Arguments = 2, FuncType = FunctionType.Scalar)]
        private class LikeFunction : SqliteFunction
        {
            private static readonly System.Collections.Concurrent.ConcurrentDictionary<string, Regex> patterns = new System.Collections.Concurrent.ConcurrentDictionary<string, Regex>();

            public override object Invoke(object[] args)
            {
                if (args[0] == null || args[0] == DBNull.Value || args[1] == null || args[1] == DBNull.Value)
                    return null;
                Regex like = patterns.GetOrAdd(Convert.ToString(args[0], CultureInfo.InvariantCulture), pattern =>
                    new Regex("^" + Regex.Replace(pattern, @"\[\^?[^\]]*\]|.", m => m.Value == "%" ? ".*" : m.Value == "_" ? "." : m.Length > 1 ? m.Value.Replace("\\", "\\\\") : Regex.Escape(m.Value), RegexOptions.Singleline) + "$",
                        RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.CultureInvariant));
                return like.IsMatch(Convert.ToString(args[1], CultureInfo.InvariantCulture)) ? 1L : 0L;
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
