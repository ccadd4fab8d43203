// Part of the SQL Server stand-in: turns the T-SQL that this project sends (installDB.cs, sql2.txt
// and LINQ to SQL's SQL Server 2008 output) into PostgreSQL statements.
using System.Text;

enum Kind { Word, Ident, Str, Num, Param, Sym }

class Token
{
    public Kind Kind;
    public string Text;
    public bool LineStart;
    public string Upper => Kind == Kind.Word ? Text.ToUpperInvariant() : "";
    /// <summary>The name an identifier stands for: brackets removed.</summary>
    public string Name => Kind == Kind.Ident ? Text.Substring(1, Text.Length - 2).Replace("]]", "]") : Text;
}

static class TSql
{
    static readonly HashSet<string> Starters = new(StringComparer.OrdinalIgnoreCase)
        { "SELECT", "INSERT", "UPDATE", "DELETE", "CREATE", "DROP", "ALTER", "IF", "USE" };

    static readonly Dictionary<string, string> Types = new(StringComparer.OrdinalIgnoreCase)
        { ["nvarchar"] = "varchar", ["nchar"] = "char", ["ntext"] = "text", ["datetime"] = "timestamp", ["bit"] = "boolean" };

    public static List<Token> Tokenize(string sql)
    {
        var list = new List<Token>();
        int i = 0, n = sql.Length;
        bool line = true;
        while (i < n)
        {
            char c = sql[i];
            if (c == '\n') { line = true; i++; continue; }
            if (char.IsWhiteSpace(c)) { i++; continue; }
            if (c == '-' && i + 1 < n && sql[i + 1] == '-') { while (i < n && sql[i] != '\n') i++; continue; }
            if (c == '/' && i + 1 < n && sql[i + 1] == '*') { int e = sql.IndexOf("*/", i + 2); i = e < 0 ? n : e + 2; continue; }
            int start = i;
            Kind kind;
            if (c == '[')
            {
                kind = Kind.Ident;
                for (i++; i < n; i++)
                    if (sql[i] == ']') { if (i + 1 < n && sql[i + 1] == ']') i++; else break; }
                i++;
            }
            else if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && sql[i + 1] == '\''))
            {
                kind = Kind.Str;
                if (c != '\'') { i++; start = i; }
                for (i++; i < n; i++)
                    if (sql[i] == '\'') { if (i + 1 < n && sql[i + 1] == '\'') i++; else break; }
                i++;
            }
            else if (c == '"')
            {
                kind = Kind.Ident;
                i = sql.IndexOf('"', i + 1) + 1;
            }
            else if (c == '@')
            {
                kind = Kind.Param;
                for (i++; i < n && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_' || sql[i] == '@'); i++) { }
            }
            else if (char.IsDigit(c))
            {
                kind = Kind.Num;
                for (; i < n && (char.IsDigit(sql[i]) || sql[i] == '.'); i++) { }
            }
            else if (char.IsLetter(c) || c == '_' || c == '#')
            {
                kind = Kind.Word;
                for (; i < n && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_' || sql[i] == '#' || sql[i] == '$'); i++) { }
            }
            else
            {
                kind = Kind.Sym;
                i++;
                if (i < n && "<>!".IndexOf(c) >= 0 && "=>".IndexOf(sql[i]) >= 0) i++;
            }
            string text = sql.Substring(start, i - start);
            if (kind == Kind.Ident && text[0] == '"') text = "[" + text.Substring(1, text.Length - 2) + "]";
            list.Add(new Token { Kind = kind, Text = text, LineStart = line });
            line = false;
        }
        return list;
    }

    /// <summary>Splits a command at top-level ';' and where a statement starts on a new line.</summary>
    public static List<List<Token>> Split(string sql)
    {
        var all = new List<List<Token>>();
        var cur = new List<Token>();
        int depth = 0;
        foreach (var t in Tokenize(sql))
        {
            if (t.Kind == Kind.Sym && t.Text == ";" && depth == 0)
            {
                if (cur.Count > 0) all.Add(cur);
                cur = new List<Token>();
                continue;
            }
            if (depth == 0 && t.LineStart && cur.Count > 0 && Starters.Contains(t.Text) && t.Kind == Kind.Word
                && !(cur[0].Upper == "IF" && cur[^1].Text == ")" && Match(cur, IndexOfExists(cur) + 1) == cur.Count - 1)
                && cur[^1].Upper != "ALL" && cur[^1].Upper != "UNION")
            {
                all.Add(cur);
                cur = new List<Token>();
            }
            if (t.Text == "(") depth++;
            if (t.Text == ")") depth--;
            cur.Add(t);
        }
        if (cur.Count > 0) all.Add(cur);
        return all;
    }

    static int IndexOfExists(List<Token> st) => st.FindIndex(t => t.Upper == "EXISTS");

    /// <summary>The index of the ')' that closes the '(' at open.</summary>
    public static int Match(List<Token> st, int open)
    {
        if (open < 0 || open >= st.Count || st[open].Text != "(") return -1;
        int depth = 0;
        for (int i = open; i < st.Count; i++)
        {
            if (st[i].Text == "(") depth++;
            else if (st[i].Text == ")" && --depth == 0) return i;
        }
        return -1;
    }

    public static string Translate(List<Token> st)
    {
        var sb = new StringBuilder();
        Emit(st, 0, st.Count, sb);
        return sb.ToString().Trim();
    }

    /// <summary>
    /// Writes tokens [from, to) in PostgreSQL; TOP (n) of this level becomes LIMIT n at its end, and
    /// ORDER BY sorts NULL lowest, as SQL Server does.
    /// </summary>
    static void Emit(List<Token> st, int from, int to, StringBuilder sb)
    {
        string limit = null;
        bool order = false, desc = false;
        for (int i = from; i < to; i++)
        {
            var t = st[i];
            string up = t.Upper;
            if (up == "BY" && i > from && st[i - 1].Upper == "ORDER") order = true;
            else if (up == "DESC" && order) desc = true;
            else if (t.Text == "," && order)
            {
                sb.Append(desc ? " NULLS LAST" : " NULLS FIRST");
                desc = false;
            }
            if (t.Text == "(")
            {
                int close = Match(st, i);
                sb.Append(" (");
                Emit(st, i + 1, close, sb);
                sb.Append(')');
                i = close;
            }
            else if (up == "TOP")
            {
                if (st[i + 1].Text == "(")
                {
                    int close = Match(st, i + 1);
                    var lim = new StringBuilder();
                    Emit(st, i + 2, close, lim);
                    limit = lim.ToString();
                    i = close;
                }
                else limit = st[++i].Text;
            }
            else if (up == "CONVERT" && i + 1 < to && st[i + 1].Text == "(")
            {
                int close = Match(st, i + 1), comma = i + 2, depth = 0;
                for (; comma < close; comma++)
                {
                    if (st[comma].Text == "(") depth++;
                    else if (st[comma].Text == ")") depth--;
                    else if (st[comma].Text == "," && depth == 0) break;
                }
                var type = new StringBuilder();
                Emit(st, i + 2, comma, type);
                sb.Append(" CAST(");
                Emit(st, comma + 1, close, sb);
                sb.Append(" AS ").Append(type.ToString().Trim()).Append(')');
                i = close;
            }
            else if (up == "SCOPE_IDENTITY" && i + 2 < to && st[i + 2].Text == ")")
            {
                // lastval() gives the value most recently taken from any sequence in the session,
                // while SQL Server's SCOPE_IDENTITY() gives the last identity value inserted in
                // the current scope only. An insert made by a trigger in between can therefore
                // make the two differ.
                sb.Append(" lastval()");
                i += 2;
            }
            else if (up == "IDENTITY")
            {
                sb.Append(" GENERATED BY DEFAULT AS IDENTITY");
                // The seed and increment inside IDENTITY(...) are skipped here, so the column
                // starts at 1 and steps by 1, as PostgreSQL's identity default does. SQL Server
                // uses the given seed and increment.
                if (i + 1 < to && st[i + 1].Text == "(") i = Match(st, i + 1);
            }
            else if (Types.TryGetValue(t.Text, out var pgType) && t.Kind == Kind.Word)
            {
                if (i + 3 < to && st[i + 1].Text == "(" && st[i + 2].Upper == "MAX") { sb.Append(" text"); i += 3; }
                else sb.Append(' ').Append(pgType);
            }
            else if (t.Kind == Kind.Ident || t.Kind == Kind.Word && up != "" && i + 1 < to && st[i + 1].Text == ".")
            {
                // dbo.x is x in PostgreSQL's default schema; master..sysdatabases lists the databases.
                string name = t.Name;
                if (name.Equals("master", StringComparison.OrdinalIgnoreCase) && i + 3 < to && st[i + 1].Text == "." && st[i + 2].Text == "."
                    && st[i + 3].Name.Equals("sysdatabases", StringComparison.OrdinalIgnoreCase))
                {
                    sb.Append(" (SELECT datname AS name FROM pg_database) AS sysdatabases");
                    i += 3;
                }
                else if (name.Equals("dbo", StringComparison.OrdinalIgnoreCase) && i + 1 < to && st[i + 1].Text == ".") i++;
                else Append(sb, t.Kind == Kind.Ident ? "\"" + name.ToLowerInvariant().Replace("\"", "\"\"") + "\"" : t.Text);
            }
            else if (t.Kind == Kind.Str) sb.Append(' ').Append(t.Text);
            else Append(sb, t.Text);
        }
        if (order) sb.Append(desc ? " NULLS LAST" : " NULLS FIRST");
        if (limit != null) sb.Append(" LIMIT ").Append(limit.Trim());
    }

    static void Append(StringBuilder sb, string text)
    {
        if (!(sb.Length > 0 && sb[^1] == '.') && !(text == "." || text == "," || text == ")")) sb.Append(' ');
        sb.Append(text);
    }
}
