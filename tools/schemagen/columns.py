#!/usr/bin/env python3
"""The columns that the entities' own SQL texts name on their tables beyond the mapped ones (tools/schemagen/columns.tsv).

usage: python3 tools/schemagen/columns.py SCHEMA.sql CALLS.tsv [CALLS.tsv ...] > tools/schemagen/columns.tsv
SCHEMA.sql: its schemagen block gives each entity its table (CREATE TABLE X ( -- EntityA, EntityB), the table's mapped
columns (those before the "-- not mapped" line that Program.cs writes ahead of the added ones) and the views over it.
CALLS.tsv: entity, call, logged line ("batch: T-SQL" or "rpc: sp_executesql N'stmt', N'decls', @p=value, ..."), as
tools/sweep/sweep OUT --reads CALLS.tsv writes it. For each statement of an entity on its table or a view over it
(INSERT/UPDATE/DELETE target, FROM/JOIN source) it takes the columns named on it: insert lists, update sets, select
lists, WHERE/ON/HAVING/ORDER BY/GROUP BY terms; unqualified ones only where that table is the statement's one source.
A column is typed by the values written or compared with it (0/1, 'true'/'false' bit; other whole numbers int; with a
decimal point decimal(18,4); date texts and GETDATE()-like datetime; other text nvarchar(max)), the widest where they
differ; with no value but NULL, nvarchar(max).
Out: table, column, type, entities, evidence (the first call and statement that names it); sorted.
"""
import re
import sys

KW = set("""ADD ALL ALTER AND ANY APPLY AS ASC BETWEEN BY CASE COLLATE CROSS CURRENT_DATE CURRENT_TIME CURRENT_TIMESTAMP
CURRENT_USER DEFAULT DELETE DELETED DESC DISTINCT ELSE END ESCAPE EXCEPT EXEC EXECUTE EXISTS FALSE FETCH FIRST FOR FROM
FULL GROUP HAVING IN INNER INSERT INSERTED INTERSECT INTO IS JOIN LEFT LIKE NEXT NOLOCK NOT NULL OFFSET ON ONLY OPTION OR
ORDER OUTER OUTPUT OVER PARTITION PERCENT RIGHT ROW ROWS SELECT SESSION_USER SET SOME SYSTEM_USER THEN TIES TOP TRUE
UNION UPDATE USER VALUES WHEN WHERE WITH""".split())
STARTS = {"SELECT", "INSERT", "UPDATE", "DELETE", "EXEC", "EXECUTE", "DECLARE", "IF", "WHILE", "RETURN", "PRINT", "MERGE",
          "TRUNCATE", "CREATE", "DROP", "ALTER", "SET"}
SPLITS = {";", "UNION", "EXCEPT", "INTERSECT", "GO"}
CLAUSES = {"FROM", "WHERE", "GROUP", "HAVING", "ORDER", "INTO", "OPTION", "FOR", "OUTPUT", "VALUES", "SET", "OFFSET"}
FIRST_ARG_NOT_EXPR = {"DATEADD", "DATEDIFF", "DATEDIFF_BIG", "DATEPART", "DATENAME", "DATETRUNC", "CONVERT", "TRY_CONVERT"}
NOW = {"GETDATE", "GETUTCDATE", "SYSDATETIME", "SYSUTCDATETIME", "SYSDATETIMEOFFSET", "CURRENT_TIMESTAMP", "DATEADD", "NOW"}
HINTS = {"NOLOCK", "READUNCOMMITTED", "READPAST", "UPDLOCK", "ROWLOCK", "PAGLOCK", "TABLOCK", "HOLDLOCK", "NOWAIT"}
ARITH = {"+", "-", "*", "/", "%", "&", "|", "^", "~", "."}
CMP = {"=", "<>", "!=", "<", ">", "<=", ">="}
RANK = {"bit": 0, "int": 1, "decimal": 2, "nvarchar": 3}
OPS = set("( ) , . ; = < > + - * / % & | ^ ~".split()) | CMP | {"!<", "!>"}
NAME = r"""(?:\[(?:[^\]]|\]\])*\]?|"[^"]*"?|[^\W\d][\w$#@]*|\#[\w$#]*)"""
TOKEN = re.compile(r"""\s+|--[^\n]*|/\*.*?\*/|(?P<str>N?'(?:[^']|'')*'?)|(?P<hex>0x[0-9A-Fa-f]*)
  |(?P<num>(?:\d+\.?\d*|\.\d+)(?:[eE][-+]?\d+)?)|(?P<var>@@?[\w$#]*)
  |(?P<name>%s(?:\s*\.\s*(?:%s|\*|(?=\.)))*)|(?P<op><=|>=|<>|!=|!<|!>|.)""" % (NAME, NAME), re.S | re.X)
PART = re.compile(r"""\s*(?:\[((?:[^\]]|\]\])*)\]?|"([^"]*)"?|([^\s.\["\]]*))\s*(?:\.|$)""")  # a dotted name's parts, db..x's empty one too


class Tok:
    def __init__(self, kind, text, pos):
        self.kind, self.text, self.pos = kind, text, pos
        self.parts = [next(g for g in m.groups() if g is not None).replace("]]", "]") for m in PART.finditer(text) if m.end() > m.start()] if kind == "name" else []
        self.word = text.upper() if kind == "name" and not text.startswith(("[", '"')) and len(self.parts) == 1 else None

    def __repr__(self): return self.text


def tokens(text):
    return [Tok(m.lastgroup, m.group(), m.start()) for m in TOKEN.finditer(text) if m.lastgroup]


def norm(parts):
    """A table's name as Program.cs names it: no database, no dbo."""
    parts = list(parts)[-2:]
    if len(parts) == 2 and parts[0].lower() in ("dbo", ""): parts = parts[1:]
    return ".".join(parts)


def close(ts, i):
    """Index of the ) that closes the ( at i."""
    d = 0
    for j in range(i, len(ts)):
        d += ts[j].text == "("
        d -= ts[j].text == ")"
        if d == 0: return j
    return len(ts) - 1


def split(ts, seps):
    """ts cut at the depth-0 tokens whose text or word is in seps (the separators left out)."""
    out, cur, d = [], [], 0
    for t in ts:
        if d == 0 and (t.text in seps or t.word in seps):
            out.append(cur); cur = []; continue
        d += (t.text == "(") - (t.text == ")")
        cur.append(t)
    out.append(cur)
    return out


def statements(ts):
    """Each statement of a token list, subqueries ( SELECT ... ) taken out as statements of their own."""
    flat, subs, i = [], [], 0
    while i < len(ts):
        if ts[i].text == "(" and i + 1 < len(ts) and ts[i + 1].word in ("SELECT", "WITH"):
            j = close(ts, i)
            subs += statements(ts[i + 1:j])
            flat.append(Tok("sub", "(...)", ts[i].pos)); i = j + 1
        else:
            flat.append(ts[i]); i += 1
    out, cur, d = [], [], 0
    for t in flat:
        if d == 0 and (t.text in SPLITS or t.word in SPLITS):
            out.append(cur); cur = []; continue
        if d == 0 and t.word in STARTS and not (t.word == "SET" and cur and cur[0].word == "UPDATE" and not any(x.word == "SET" for x in cur)):
            out.append(cur); cur = []
        d += (t.text == "(") - (t.text == ")")
        cur.append(t)
    out.append(cur)
    return [s for s in out if s] + subs


def clauses(st):
    """The statement's head and its depth-0 clauses: [(word, tokens)]."""
    out, d = [(st[0].word, [])], 0
    for i, t in enumerate(st[1:], 1):
        nxt = st[i + 1].word if i + 1 < len(st) else None
        if d == 0 and t.word in CLAUSES and (t.word not in ("GROUP", "ORDER") or nxt == "BY"):
            out.append((t.word, [])); continue
        d += (t.text == "(") - (t.text == ")")
        if not (t.word == "BY" and out[-1][0] in ("GROUP", "ORDER") and not out[-1][1]): out[-1][1].append(t)
    return out


def sources(ts):
    """The FROM clause's sources: [(name or None, alias or None, ON tokens)]."""
    out = []
    for item in split(ts, {",", "JOIN", "APPLY"}):
        item = [t for t in item if t.word not in ("INNER", "LEFT", "RIGHT", "FULL", "OUTER", "CROSS")]
        if not item: continue
        on = next((i for i, t in enumerate(item) if t.word == "ON"), len(item))
        src, cond = item[:on], item[on + 1:]
        if not src: continue
        call = len(src) > 1 and src[1].text == "("  # a function, or a table with (NOLOCK)-like hints
        args, rest = (src[2:close(src, 1)], src[close(src, 1) + 1:]) if call else ([], src[1:])
        name = norm(src[0].parts) if src[0].kind == "name" and (not call or args and all(x.word in HINTS or x.text == "," for x in args)) else None
        alias, i = None, 0
        while i < len(rest):
            t = rest[i]
            if t.text == "(": i = close(rest, i) + 1; continue
            if t.kind == "name" and t.word not in KW and len(t.parts) == 1: alias = t.parts[0]; break
            i += 1
        out.append((name, alias, cond))
    return out


def value(ts, j, params):
    """(type or None, end) of the simple operand at ts[j] (a literal, NULL, @param, TRUE/FALSE, a date function); None where it is more."""
    if j >= len(ts): return None, j
    t, typ, end = ts[j], None, j + 1
    if t.text in ("-", "+") and j + 1 < len(ts) and ts[j + 1].kind == "num":
        typ = "decimal" if re.search(r"[.eE]", ts[j + 1].text) else "int"; end = j + 2
    elif t.kind == "num": typ = "decimal" if re.search(r"[.eE]", t.text) else "bit" if t.text in ("0", "1") else "int"
    elif t.kind == "str": typ = text_type(t.text)
    elif t.kind == "var": typ = params.get(t.text.lower())
    elif t.word in ("TRUE", "FALSE"): typ = "bit"
    elif t.word == "CURRENT_TIMESTAMP": typ = "datetime"
    elif t.kind == "name" and j + 1 < len(ts) and ts[j + 1].text == "(":
        end = close(ts, j + 1) + 1
        typ = "datetime" if t.parts[-1].upper() in NOW else "nvarchar" if t.parts[-1].upper() == "NEWID" else None
    elif t.word != "NULL": return None, j
    if end < len(ts) and ts[end].text in ARITH: return None, end
    return typ, end


def text_type(s):
    s = re.sub(r"^N?'|'$", "", s).replace("''", "'")
    if s.lower() in ("true", "false"): return "bit"
    if re.fullmatch(r"\d{4}-\d\d-\d\d([ T]\d\d:\d\d(:\d\d(\.\d+)?)?)?|\d{1,2}/\d{1,2}/\d{4}( \d{1,2}:\d\d(:\d\d)?( ?[AP]M)?)?", s.strip()): return "datetime"
    return "nvarchar"


def sql_type(decl):
    d = decl.lower()
    for words, typ in (("bit", "bit"), ("int bigint smallint tinyint", "int"), ("decimal numeric money smallmoney float real", "decimal"),
                       ("date datetime datetime2 smalldatetime", "datetime"), ("char varchar nchar nvarchar text ntext uniqueidentifier", "nvarchar")):
        if re.match(r"(%s)\b" % "|".join(words.split()), d): return typ
    return None


def refs(ts, select=False):
    """The column references of an expression clause (a select list where select): name tokens."""
    skip = set()
    for item in split(ts, {","}) if select else []:
        if len(item) > 1 and item[0].kind == "name" and item[1].text == "=": skip.add(id(item[0]))  # alias = expr
        if alias(item): skip.add(id(item[-1]))
    out = []
    for i, t in enumerate(ts):
        if t.kind != "name" or id(t) in skip or t.word in KW or t.parts[-1] in ("*", "") or i and ts[i - 1].word in ("AS", "COLLATE"): continue
        if i + 1 < len(ts) and ts[i + 1].text == "(":  # a function
            if t.parts[-1].upper() in FIRST_ARG_NOT_EXPR and i + 2 < len(ts): skip.add(id(ts[i + 2]))
            continue
        out.append(t)
    return out


def alias(item):
    """Whether a select item ends in an alias (expr [AS] alias)."""
    return len(item) > 1 and item[-1].kind == "name" and item[-1].word not in KW and len(item[-1].parts) == 1 \
        and (item[-2].kind in ("name", "str", "num", "var", "sub") or item[-2].text == ")")


def compares(ts, params):
    """The types that comparisons give column references: {id(name token): [type]}."""
    seen = {}
    def add(t, typ): seen.setdefault(id(t), []).append(typ)
    def operand(k): return 0 <= k < len(ts) and ts[k].kind == "name" and ts[k].word not in KW and (k < 1 or ts[k - 1].text not in ARITH)
    for i, t in enumerate(ts):
        if t.text in CMP:
            if operand(i - 1): add(ts[i - 1], value(ts, i + 1, params)[0])
            elif operand(i + 1) and (i + 2 >= len(ts) or ts[i + 2].text not in ARITH | {"("}) and i > 0 and (i < 2 or ts[i - 2].text not in ARITH):
                typ, end = value(ts, i - 1, params)
                add(ts[i + 1], typ if end == i else None)
        elif t.word in ("IN", "LIKE", "BETWEEN"):
            col = i - 1 if operand(i - 1) else i - 2 if i > 1 and ts[i - 1].word == "NOT" and operand(i - 2) else None
            if col is None: continue
            col = ts[col]
            if t.word == "LIKE": add(col, "nvarchar")
            elif t.word == "BETWEEN":
                typ, end = value(ts, i + 1, params); add(col, typ)
                if end < len(ts) and ts[end].word == "AND": add(col, value(ts, end + 1, params)[0])
            elif i + 1 < len(ts) and ts[i + 1].text == "(":
                for v in split(ts[i + 2:close(ts, i + 1)], {","}):
                    typ, end = value(v, 0, params); add(col, typ if end == len(v) else None)
    return seen


def merge(a, b):
    """The wider of two types (None: unknown): bit < int < decimal < nvarchar; datetime with another, nvarchar."""
    if a is None or b is None or a == b: return a or b
    return "nvarchar" if "datetime" in (a, b) else max(a, b, key=RANK.get)


def read_schema(path):
    """entity -> {its table}, table -> {its columns (not the added ones) and its views' alias columns}, view -> table, table -> name as written."""
    text = open(path, encoding="utf-8-sig").read()
    m = re.search(r"^-- BEGIN tables and views \(tools/schemagen\)$(.*?)^-- END tables and views", text, re.S | re.M)
    block = m.group(1) if m else ""
    owner, cols, views, names, notnull = {}, {}, {}, {}, {}
    for m in re.finditer(r"^CREATE TABLE (\S+) \( -- ([^\n]*)\n(.*?)^\)", block, re.S | re.M):
        name = norm(tokens(m.group(1))[0].parts); table = name.lower(); names[table] = name
        lines = [tokens(l) for l in m.group(3).split("    -- not mapped")[0].splitlines()]
        cols[table] = {l[0].parts[0].lower() for l in lines if l and l[0].kind == "name"}
        notnull[table] = {l[0].parts[0].lower() for l in lines if l and l[0].kind == "name" and "NOT NULL" in " ".join(x.text for x in l).upper()
                          and "PRIMARY" not in " ".join(x.text for x in l).upper()}
        for e in m.group(2).split(","): owner.setdefault(e.strip(), set()).add(table)
    for m in re.finditer(r"^CREATE VIEW (\S+) AS SELECT \*(.*) FROM (\S+)$", block, re.M):
        table = norm(tokens(m.group(3))[0].parts).lower()
        views[norm(tokens(m.group(1))[0].parts).lower()] = table
        cols.setdefault(table, set()).update(a.lower() for a in re.findall(r" AS \[([^\]]+)\]", m.group(2)))
    return owner, cols, views, names, notnull


def logged(line):
    """(text, statements, params) of a logged line: a batch's statements, or the statement of an sp_executesql with its parameters' types."""
    if not line.startswith(("batch: ", "rpc: ")): return line, [], {}
    ts = tokens(line)[2:]
    x = ts[1:] if ts and ts[0].word in ("EXEC", "EXECUTE") else ts
    if not x or x[0].kind != "name" or x[0].parts[-1].lower() != "sp_executesql":
        return line, statements(ts) if line.startswith("batch: ") else [], {}
    ts = x
    if len(ts) < 2 or ts[1].kind != "str": return line, [], {}
    body = re.sub(r"^N?'|'$", "", ts[1].text).replace("''", "'")
    decls = {}
    if len(ts) > 3 and ts[3].kind == "str":
        for d in re.sub(r"^N?'|'$", "", ts[3].text).split(","):
            p = d.split(None, 1)
            if len(p) == 2: decls[p[0].lower()] = sql_type(p[1])
    params = {t.text.lower(): decls.get(t.text.lower()) or value(ts, i + 2, {})[0]
              for i, t in enumerate(ts) if t.kind == "var" and i + 2 < len(ts) and ts[i + 1].text == "="}
    return body, statements(tokens(body)), params


def wellformed(st):
    """Whether the statement reads as T-SQL: strings, brackets and quotes closed, parentheses balanced, no stray characters,
    no #markers in names; outside a select list and FROM, no name followed by a literal or another name; WHERE and HAVING
    hold a comparison."""
    d, loose = 0, st[0].word == "SELECT"
    for i, t in enumerate(st):
        if d == 0 and t.word in CLAUSES: loose = t.word == "FROM"
        d += (t.text == "(") - (t.text == ")")
        nxt = st[i + 1] if i + 1 < len(st) else None
        if d < 0 or t.kind == "str" and not re.fullmatch(r"N?'(?:[^']|'')*'", t.text) or t.kind == "op" and t.text not in OPS \
                or t.kind == "name" and (t.text.count("[") > t.text.count("]") or t.text.count('"') % 2 or "#" in t.text[1:]) \
                or not loose and t.kind == "name" and t.word not in KW and nxt is not None and (nxt.kind in ("str", "num") or nxt.kind == "name" and nxt.word not in KW):
            return False
    return d == 0 and all(any(t.text in CMP or t.word in ("IN", "LIKE", "BETWEEN", "IS", "EXISTS") for t in ts)
                          for w, ts in clauses(st) if w in ("WHERE", "HAVING"))


def columns(st, own, views, params):
    """(table, column token, type or None) for each column the statement names on one of the entity's tables (own) or a view over it."""
    def owned(name):
        n = (name or "").lower()
        return n if n in own else views[n] if views.get(n) in own else None
    if not wellformed(st): return []
    cl = clauses(st)
    kind, head, rest = cl[0][0], cl[0][1], cl[1:]
    srcs, out, target = [], [], None
    for n, (w, ts) in enumerate(rest):
        if w == "FROM" and not (kind == "DELETE" and not head and n == 0): srcs += sources(ts)
    if kind in ("INSERT", "UPDATE", "DELETE"):  # the target: a name, or an alias of the FROM sources
        th = head or next((ts for w, ts in rest[:1] if w in ("FROM", "INTO")), [])
        t = next((x for x in th if x.kind == "name" and x.word not in KW), None)
        if t is None: return []
        target = next((s for s in srcs if s[1] and len(t.parts) == 1 and s[1].lower() == t.parts[0].lower()), None) or \
            next((s for s in srcs if not s[1] and s[0] and s[0].lower() == norm(t.parts).lower()), None)
        if target is None:
            target = (norm(t.parts), None, []); srcs.append(target)

    def resolve(t):
        if len(t.parts) == 1: return owned(srcs[0][0]) if len(srcs) == 1 else None
        q = t.parts[:-1]
        s = next((s for s in srcs if s[1] and len(q) == 1 and s[1].lower() == q[0].lower()), None) or \
            next((s for s in srcs if not s[1] and s[0] and s[0].lower() in (norm(q).lower(), ".".join(q).lower())
                  or not s[1] and s[0] and len(q) == 1 and s[0].split(".")[-1].lower() == q[0].lower()), None)
        return owned(s[0]) if s else None

    names = {s[1].lower() for s in srcs if s[1]} | {s[0].split(".")[-1].lower() for s in srcs if s[0]}
    selected = set()  # the select list's aliases, which ORDER BY may name

    def take(ts, select=False, order=False):
        types = compares(ts, params)
        for t in refs(ts, select):
            c = t.parts[-1].lower()
            if c in names or order and c in selected: continue
            tab = resolve(t)
            if tab: out.extend((tab, t, typ) for typ in types.get(id(t), []) + [None])

    if kind == "INSERT" and owned(target[0]):
        th = head or rest[0][1]
        i = next((i for i, x in enumerate(th) if x.text == "("), None)
        cs = [c[-1] for c in split(th[i + 1:close(th, i)], {","}) if c and c[-1].kind == "name"] if i is not None else []
        rows, ts = [], next((ts for w, ts in rest if w == "VALUES"), [])
        j = 0
        while j < len(ts) and ts[j].text == "(":
            k = close(ts, j); rows.append(split(ts[j + 1:k], {","})); j = k + 1 + (k + 1 < len(ts) and ts[k + 1].text == ",")
        for n, c in enumerate(cs):
            out.append((owned(target[0]), c, None))
            for r in rows:
                if len(r) == len(cs) and r[n]:
                    typ, end = value(r[n], 0, params)
                    out.append((owned(target[0]), c, "null" if len(r[n]) == 1 and r[n][0].word == "NULL" else typ if end == len(r[n]) else None))
    if kind == "SELECT":
        while head and (head[0].word in ("DISTINCT", "ALL", "PERCENT") or head[0].word == "TOP"):  # TOP n, TOP (n) [PERCENT] [WITH TIES]
            head = head[close(head, 1) + 1:] if head[0].word == "TOP" and len(head) > 1 and head[1].text == "(" else head[2:] if head[0].word == "TOP" else head[1:]
            if len(head) > 1 and head[0].word == "WITH" and head[1].word == "TIES": head = head[2:]
        for item in split(head, {","}):
            if alias(item): selected.add(item[-1].parts[-1].lower())
            if len(item) > 1 and item[0].kind == "name" and item[1].text == "=": selected.add(item[0].parts[-1].lower())
        take(head, select=True)
    for w, ts in rest:
        if w in ("WHERE", "HAVING", "GROUP"): take(ts)
        elif w == "ORDER": take(ts, order=True)
        elif w == "FROM":
            for s in sources(ts): take(s[2])
        elif w == "SET" and kind == "UPDATE":
            for a in split(ts, {","}):
                if len(a) > 2 and a[0].kind == "name" and a[1].text in ("=", "+=", "-=", "*=", "/=", "|=", "&="):
                    tab = owned(target[0]) if len(a[0].parts) == 1 else resolve(a[0])
                    typ, end = value(a, 2, params)
                    if tab: out.append((tab, a[0], "null" if len(a) == 3 and a[2].word == "NULL" and a[1].text == "=" else typ if end == len(a) and a[1].text == "=" else None))
                    take(a[2:])
    return out


def clip(text, st, t):
    """The piece of the statement around the name t."""
    a, b = st[0].pos, st[-1].pos + len(st[-1].text)
    lo, hi = max(a, t.pos - 60), min(b, t.pos + len(t.text) + 40)
    return ("..." if lo > a else "") + re.sub(r"\s+", " ", text[lo:hi]).strip() + ("..." if hi < b else "")


def main():
    owner, cols, views, names, notnull = read_schema(sys.argv[1])
    found = {}  # (table, column) -> [column as first written, type, {entity}, evidence]
    for path in sys.argv[2:]:
        for line in open(path, encoding="utf-8", errors="replace"):
            f = line.rstrip("\n").split("\t", 2)
            if len(f) < 3 or f[1] in ("table", "columns") or f[0] not in owner: continue
            text, sts, params = logged(f[2])
            for st in sts:
                for table, t, typ in columns(st, owner[f[0]], views, params):
                    col = t.parts[-1]
                    if col.lower() in notnull[table] and typ == "null":   # a mapped column that can't be NULL, which the code writes NULL to
                        found.setdefault((table, col.lower()), [col, "NULL", set(), f[1] + ": " + clip(text, st, t)])[2].add(f[0])
                    if col.lower() in cols[table] or not col.strip() or col[0] in "#@": continue
                    x = found.setdefault((table, col.lower()), [col, None, set(), f[1] + ": " + clip(text, st, t)])
                    x[1] = merge(x[1], None if typ == "null" else typ); x[2].add(f[0])
    print("# The columns that the entities' own SQL texts name on their tables beyond the mapped ones; tools/schemagen/run adds them "
          "as NULL columns (type NULL: a mapped column that can't be NULL, which the code writes NULL to, is made to take NULL). Made by: python3 tools/schemagen/columns.py src/App_Data/Schema.sql CALLS.tsv > tools/schemagen/columns.tsv "
          "(CALLS.tsv from tools/sweep/sweep OUT --reads CALLS.tsv). Columns: table, column, type, entities, evidence (call: statement).")
    for (table, c), (col, typ, ents, ev) in sorted(found.items()):
        typ = {"decimal": "decimal(18,4)", "nvarchar": "nvarchar(max)", None: "nvarchar(max)"}.get(typ, typ)
        print("\t".join((names[table], col, typ, ",".join(sorted(ents)), ev.replace("\t", " "))))


if __name__ == "__main__":
    main()
