#!/usr/bin/env python3
"""Makes the read procedures from what the stand-in logged while tools/sweep ran every built read (calls.tsv:
entity, call, logged line). A procedure whose name the reads of one entity alone call gets made: its parameters in the
names and positions its callers send, its body the entity's rows from the table its CRUD writes use: the row of the id
where one is sent, else the page PageNo/PageSize ask for, narrowed by the X_Search filters it is sent. Names that the
reads of several entities call are left out (listed in the block). Writes the block between the markers at the end of
Schema.sql. Usage: procgen.py CALLS.tsv SCHEMA.sql"""
import re, sys

BEGIN, END = '-- BEGIN read procedures (tools/procgen)', '-- END read procedures (tools/procgen)'
USER, SESSION, ID = '7071', '4242', '913'   # the values tools/sweep sends: session user, session id, the id read
KEYWORDS = {'SELECT', 'INSERT', 'UPDATE', 'DELETE', 'WITH', 'DECLARE', 'SET', 'IF', 'BEGIN', 'EXEC', 'EXECUTE', 'CREATE',
            'DROP', 'ALTER', 'TRUNCATE', 'MERGE', 'WHILE', 'PRINT', 'RETURN', 'USE', 'COMMIT', 'ROLLBACK', 'SP_EXECUTESQL', 'AND',
            'OR', 'NOT', 'WHERE', 'FROM', 'ORDER', 'GROUP', 'HAVING', 'ON', 'JOIN', 'AS', 'NULL', 'CALL', 'VALUES', 'INTO', 'TOP',
            'UNION', 'LEFT', 'INNER', 'CASE', 'END', 'DEFAULT', 'HTTP', 'HTTPS', 'GO'}
ARG = re.compile(r"^(N?'|\"|-|\+|\d|@|NULL$|DEFAULT$)", re.I)   # what an argument of a call starts with
SYSTEM = re.compile(r'^sp_(executesql|prepexec|prepare|execute|unprepare)$', re.I)
TOKEN = re.compile(r"\s*(N?'(?:[^']|'')*'|\[[^\]]*\]|\"[^\"]*\"|@@?\w+|[A-Za-z_#][\w$#]*|-?\d+(?:\.\d+)?|\S)")
SQLTYPE = {'Int32': 'int', 'Int64': 'bigint', 'Int16': 'smallint', 'Byte': 'tinyint', 'Decimal': 'decimal(18,2)',
           'Double': 'float', 'Single': 'float', 'Boolean': 'bit', 'DateTime': 'datetime', 'Guid': 'uniqueidentifier'}


def tokens(text):
    out, pos = [], 0
    while pos < len(text):
        m = TOKEN.match(text, pos)
        if not m:
            break
        out.append(m.group(1)); pos = m.end()
    return out


def bare(name):
    return name[1:-1] if name[:1] in '["' else name


def split_args(toks):
    args, cur, depth = [], [], 0
    for t in toks:
        if t == '(':
            depth += 1
        elif t == ')':
            depth -= 1
        if t == ',' and depth == 0:
            args.append(cur); cur = []
        elif t != ';' or depth:
            cur.append(t)
    if cur:
        args.append(cur)
    return args


def proc_call(toks, values):
    """(schema, name, named, positional) of a call: a dotted name, then arguments; values: RPC parameters by name."""
    parts, i = [bare(toks[0])], 1
    while i + 1 < len(toks) and toks[i] == '.':
        parts.append(bare(toks[i + 1])); i += 2
    named, positional = {}, []
    for a in split_args(toks[i:]):
        if len(a) >= 3 and a[0].startswith('@') and a[1] == '=':
            key, a = a[0], a[2:]
        else:
            key = None
        v = ' '.join(a)
        if len(a) == 1:
            v = values.get(a[0].lower(), a[0])
        if key:
            named[key] = v
        else:
            positional.append(v)
    parts = [p for p in parts if p and p != '.']   # EXEC ..name: the database and schema left empty
    if not parts or not re.match(r'^[A-Za-z_#][\w#@$ .-]*$' if toks[i - 1][:1] != '[' else r'^[\w#][\w#@$ .-]*$', parts[-1]) or parts[-1].upper() in KEYWORDS:
        return None
    # a name, then no arguments, or arguments (a bare word as one is a string, as SQL Server takes it)
    if i < len(toks) and not ARG.match(toks[i]) and not (re.match(r'^(\w+|\[[^\]]*\])$', toks[i]) and toks[i + 1:i + 2] in ([], [','])):
        return None
    return (parts[-2] if len(parts) > 1 else 'dbo'), parts[-1], named, positional


def calls_in(line):
    kind, _, text = line.partition(': ')
    values = {}
    if kind == 'rpc':
        toks = tokens(text)
        if not toks:
            return
        if toks[0].lower() != 'sp_executesql':
            c = proc_call(toks, values)
            if c:
                yield c
            return
        args = split_args(toks[1:])
        if not args or not args[0][0].upper().startswith(("N'", "'")):
            return
        for a in args[2:]:
            if len(a) == 3 and a[1] == '=':
                values[a[0].lower()] = a[2]
        text = re.sub(r"^N?'|'$", '', args[0][0]).replace("''", "'")
    toks = tokens(text)
    starts = [k + 1 for k, t in enumerate(toks) if t.upper() in ('EXEC', 'EXECUTE')]
    if toks and toks[0].upper() not in KEYWORDS and re.match(r'^[\[A-Za-z_]', toks[0]):
        starts.insert(0, 0)
    for k in starts:
        if k + 2 < len(toks) and toks[k].startswith('@') and toks[k + 1] == '=':   # EXEC @rc = name ...
            k += 2
        if k < len(toks) and not toks[k].startswith(('@', '(')):
            c = proc_call(toks[k:], values)
            if c:
                yield c


def identity(v, call):
    v = re.sub(r"^N?'(.*)'$", r'\1', v)
    if v == USER: return 'UserEntryID'
    if v == SESSION: return 'SessionID'
    if v == ID: return 'EntryID'
    if v == '-' + ID: return 'NegEntryID'   # a navigation that sends the id negated
    if call in ('ALL', 'page') and v in ('3', '1'): return 'PageNo'
    if call in ('ALL', 'page') and v in ('27', '25'): return 'PageSize'
    if call in ('ALL', 'page') and v == '': return 'Search'
    return None


TYPES = {'UserEntryID': 'int', 'SessionID': 'nvarchar(100)', 'EntryID': 'int', 'NegEntryID': 'int', 'PageNo': 'int', 'PageSize': 'int', 'Search': 'nvarchar(4000)'}


ROWS = ('RowFirst', 'RowLast', 'RowPrevious', 'RowNext')
# a where text as a value: 'and X = 1', 'where X = 1', 'X = 1', 'X in (...)' on a column of the entity: the procedure applies it to the rows
WHERE = re.compile(r"^\s*(?:(?:and|or|where)\s+)?[(\s]*(?:\w+\s*\(\s*)?(?:\[?\w+\]?\s*\.\s*)?\[?(\w+)\]?[^=<>'!]*?(=|<>|!=|<=|>=|<|>|\bin\s*\(|\blike\b|\bis\s+(not\s+)?null)", re.I | re.S)


def unquote(v):
    m = re.match(r"^N?'(.*)'$", v, re.S)
    return m.group(1).replace("''", "'") if m else v[1:-1] if re.match(r'^(\[[^\]]*\]|"[^"]*")$', v) else v   # a [bracketed] or "quoted" word is a string


def meaning_of(v, call, columns):
    m = WHERE.match(unquote(v))
    return identity(v, call) or ('Where' if m and m.group(1).lower() in set(columns) | {'entryid'} else None)


def literal(v, sqltype):
    v = unquote(v)
    return v if sqltype in ('int', 'bigint') and re.match(r'^-?\d+$', v) else "N'%s'" % v.replace("'", "''")


def embedded(p, v):
    """A text that holds the id ('First=913', an EXEC text with '@id=913'): the test that a value has its form (the text around
    the id; where the session's user or id stand before it, the part after them), the id read out of it, and the test in Python."""
    pre, post = v.split(ID, 1)
    mark = re.split(re.escape(USER) + '|' + re.escape(SESSION), pre)[-1]
    q = lambda t: "N'%s'" % t.replace("'", "''")
    if mark == pre:   # the whole text before the id
        cond = ' AND '.join(['LEFT(%s, %d) = %s' % (p, len(pre), q(pre))] * bool(pre) + ['RIGHT(%s, %d) = %s' % (p, len(post), q(post))] * bool(post))
        at = '%d' % (len(pre) + 1)
        fits = lambda t: t.startswith(pre) and t.endswith(post)
    else:
        cond = 'CHARINDEX(%s, %s) > 0' % (q(mark), p) + (' AND RIGHT(%s, %d) = %s' % (p, len(post), q(post)) if post else '')
        at = 'CHARINDEX(%s, %s) + %d' % (q(mark), p, len(mark))
        fits = lambda t: mark in t and t.endswith(post)
    return cond, '(TRY_CAST(SUBSTRING(%s, %s, LEN(%s) - %d - (%s) + 1) AS int))' % (p, at, p, len(post), at), fits


def navigation(uses, vals, params):
    """{Row kind: (condition or None, id parameter)}: the test that tells each Row* call of the procedure from its other
    calls by what they send (a value only that kind sends, an id only it sends, a parameter it leaves out, or a few of
    these together); None where it is the only call; kinds that nothing tells apart are left out."""
    types = {p.lower(): t for p, _, t in params}
    num = lambda p: p if types[p.lower()] in ('int', 'bigint') else 'TRY_CAST(%s AS int)' % p
    sent = lambda k, p: None if (vals[k].get(p.lower()) or 'NULL').upper() == 'NULL' else vals[k][p.lower()]
    out = {}
    for kind in ROWS:
        mine = [k for k, u in enumerate(uses) if u[0] == kind]
        if not mine:
            continue
        other = [k for k in range(len(uses)) if k not in mine]
        idp = next((p for p, _, _ in params if all(identity(sent(k, p) or '', kind) == 'EntryID' for k in mine)), None) \
            or next(('-' + p for p, _, _ in params if all(identity(sent(k, p) or '', kind) == 'NegEntryID' for k in mine)), None) \
            or next((embedded(p, unquote(sent(mine[0], p)))[1] for p, _, _ in params if ID in unquote(sent(mine[0], p) or '')
                     and all(unquote(sent(k, p) or '') == unquote(sent(mine[0], p)) for k in mine)), None)
        if not other:
            out[kind] = (None, idp); continue
        terms = []   # (condition, the other calls it rules out), best kinds first: a value, an id, a parameter left out
        for rank, test in enumerate(('value', 'id', 'absent')):
            for p, _, _ in params:
                got = {sent(k, p) for k in mine}
                if len(got) != 1:
                    continue
                v = got.pop()
                if test == 'absent' and v is None:
                    terms.append(('%s IS NULL' % p, {k for k in other if sent(k, p) is not None}))
                elif test == 'id' and v is not None and identity(v, kind) == 'EntryID':
                    terms.append(('%s IS NOT NULL' % p, {k for k in other if sent(k, p) is None}))
                    terms.append(('%s > 0' % num(p), {k for k in other if sent(k, p) is None or unquote(sent(k, p)).startswith('-')}))
                elif test == 'id' and v is not None and identity(v, kind) == 'NegEntryID':
                    terms.append(('%s < 0' % num(p), {k for k in other if sent(k, p) is None or not unquote(sent(k, p)).startswith('-')}))
                elif test == 'value' and v is not None and ID in unquote(v) and unquote(v) != ID:   # the id inside a text ('First=913'): its form
                    cond, _, fits = embedded(p, unquote(v))
                    terms.append((cond, {k for k in other if sent(k, p) is None or not fits(unquote(sent(k, p)))}))
                elif test == 'value' and v is not None and identity(v, kind) not in ('EntryID', 'NegEntryID', 'UserEntryID', 'SessionID'):
                    terms.append(('%s = %s' % (p, literal(v, types[p.lower()])), {k for k in other if sent(k, p) is None or unquote(sent(k, p)) != unquote(v)}))
        left, cond = set(other), []
        while left and len(cond) < 4:
            best = max(terms, key=lambda t: len(t[1] & left), default=None)   # max keeps the first of equals: the better kind
            if not best or not best[1] & left:
                break
            cond.append(best[0]); left -= best[1]
        if not left:
            out[kind] = (' AND '.join(cond), idp)
    return out


def make(name, schema, entity, uses, table, columns):
    named = {}   # named parameters as callers send them: lower name -> [name, meaning, type]
    for call, args, _ in uses:
        for p, v in args.items():
            meaning = meaning_of(v, call, columns)
            col = re.sub(r'_[12]$', '', p[1:]).lower()
            if meaning is None and call == 'Search' and col in columns:
                meaning = 'filter' + (p[-2:] if re.search(r'_[12]$', p) else '')
            sqltype = TYPES.get(meaning) or (columns[col][1] if meaning and meaning.startswith('filter') else 'nvarchar(4000)')
            if named.get(p.lower(), [0, None])[1] in (None, 'Search') and meaning:   # a use that tells what it is (an id, a page, a where text ...) names its meaning
                named[p.lower()] = [p, meaning, sqltype]
            elif p.lower() not in named:
                named[p.lower()] = [p, meaning, sqltype]
    params = []  # [name, meaning, type]: the positions callers send first, then the other names
    for k in range(max((len(pos) for _, _, pos in uses), default=0)):
        seen = [meaning_of(pos[k], call, columns) for call, _, pos in uses if k < len(pos)]
        meaning = next((m for m in ('PageNo', 'PageSize', 'EntryID', 'NegEntryID', 'UserEntryID', 'SessionID', 'Where', 'Search') if m in seen), None)
        vals = [pos[k] for _, _, pos in uses if k < len(pos)]
        p = '@' + (meaning or 'p%d' % (k + 1))
        if p.lower() in named and named[p.lower()][1] != meaning or any(x[0].lower() == p.lower() for x in params):
            p = '@p%d' % (k + 1)
        params.append(named.pop(p.lower(), None) or [p, meaning, TYPES.get(meaning) or ('int' if all(re.match(r'^-?\d+$', v) for v in vals) else 'nvarchar(4000)')])
    params += named.values()
    # what each call sends, by parameter
    vals = [dict([(p.lower(), v) for p, v in args.items()] + [(params[k][0].lower(), v) for k, v in enumerate(pos)]) for _, args, pos in uses]
    for q in params:   # a number parameter that some caller sends a word in takes text (and is read as a number where it is one)
        if q[2] in ('int', 'bigint') and any(re.match(r'^-?\d+$', unquote(v[q[0].lower()])) is None for v in vals if (v.get(q[0].lower()) or 'NULL').upper() != 'NULL'):
            q[2] = 'nvarchar(4000)'
    num = lambda p: p if p is None or p[0] == '(' else '-' + num(p[1:]) if p[0] == '-' else p if next(t for x, _, t in params if x == p) in ('int', 'bigint') else 'TRY_CAST(%s AS int)' % p
    kinds = {p: m for p, m, _ in params}
    ids = [p for p, _, _ in params if kinds.get(p) == 'EntryID']
    page = next((p for p, _, _ in params if kinds.get(p) == 'PageNo'), None)
    size = next((p for p, _, _ in params if kinds.get(p) == 'PageSize'), None)
    wheres = [(p, unquote(next(v[p.lower()] for v, u in zip(vals, uses) if meaning_of(v.get(p.lower()) or '', u[0], columns) == 'Where')))
              for p, _, _ in params if kinds.get(p) == 'Where']
    where = []
    for p, _, _ in params:
        k = kinds.get(p) or ''
        if not k.startswith('filter'):
            continue
        col, ctype = columns[re.sub(r'_[12]$', '', p[1:]).lower()]
        op = '>=' if k == 'filter_1' else '<=' if k == 'filter_2' else 'LIKE' if ctype.startswith('nvarchar') else '='
        where.append('(%s IS NULL OR [%s] %s %s)' % (p, col, op, "'%' + " + p + " + '%'" if op == 'LIKE' else p))
    nav = navigation(uses, vals, params)
    full = ('[%s].[%s]' % (schema, name)) if schema.lower() != 'dbo' else 'dbo.[%s]' % name
    out = ['-- %s: %s' % (entity, '; '.join(sorted({c for c, _, _ in uses})))]
    out += ['-- %s: no value that it alone sends tells it from the other calls' % k for k in ROWS if any(u[0] == k for u in uses) and k not in nav]
    out.append('CREATE PROCEDURE %s %s' % (full, ', '.join('%s %s = NULL' % (p, t) for p, _, t in params)))
    out.append('AS')
    # record navigation in EntryID order: the first row, the last, the row before the id, the row after it
    one = ' ORDER BY EntryID%s OFFSET 0 ROWS FETCH NEXT 1 ROWS ONLY'
    branches = []
    for kind, (cond, idp) in sorted(nav.items(), key=lambda x: ROWS.index(x[0])):
        if kind in ('RowPrevious', 'RowNext') and not idp:
            continue
        sel = 'SELECT * FROM %s%s' % (table, {'RowFirst': one % '', 'RowLast': one % ' DESC', 'RowPrevious': ' WHERE EntryID < %s' % num(idp) + one % ' DESC',
                                              'RowNext': ' WHERE EntryID > %s' % num(idp) + one % ''}[kind] if idp or kind in ('RowFirst', 'RowLast') else '')
        branches.append((cond, [sel]))
    ids = [p for p in ids if '%s IS NOT NULL' % p not in [c for c, _ in nav.values()]]   # not an id that only a navigation sends
    if ids:
        idv = num(ids[0]) if len(ids) == 1 else 'COALESCE(%s)' % ', '.join(map(num, ids))
        branches.append(('NULLIF(%s, 0) IS NOT NULL' % idv, ['SELECT * FROM %s WHERE EntryID = %s' % (table, idv)]))   # no row has EntryID 0 ('' is 0)
    body = ['DECLARE @Take int = %s' % ('CASE WHEN %s > 0 THEN %s ELSE 25 END' % (num(size), num(size)) if size else '25'),
            'DECLARE @Skip int = %s' % ('CASE WHEN %s > 1 THEN (%s - 1) * @Take ELSE 0 END' % (num(page), num(page)) if page else '0')]
    paged = 'SELECT * FROM %s%s ORDER BY EntryID OFFSET @Skip ROWS FETCH NEXT @Take ROWS ONLY' % (table, ' WHERE ' + ' AND '.join(where) if where else '')
    if wheres:   # the where texts callers send, applied to the rows as they are written ('and ...', 'or ...', 'where ...', or a bare condition)
        body.append("DECLARE @WhereText nvarchar(max) = ''")
        for p, v in wheres:
            lead = re.match(r'\s*\W*(\w*)', v).group(1).lower()
            plain = sorted({unquote(x[p.lower()]) for x, u in zip(vals, uses) if p.lower() in x and x[p.lower()].upper() != 'NULL'
                            and unquote(x[p.lower()]) and meaning_of(x[p.lower()], u[0], columns) != 'Where'})   # other values callers send there
            body += ["IF NULLIF(%s, '') IS NOT NULL%s" % (p, ' AND %s NOT IN (%s)' % (p, ', '.join(literal(x, '') for x in plain)) if plain else ''),
                     "    SET @WhereText = @WhereText + %s" % {'and': "' ' + %s" % p, 'or': "' ' + %s" % p,
                                                               'where': "' AND ' + SUBSTRING(LTRIM(%s), 6, 4000)" % p}.get(lead, "' AND ' + %s" % p)]
        body += ["IF @WhereText <> ''", "    EXEC('SELECT * FROM %s WHERE 1 = 1' + @WhereText)" % table, 'ELSE']
    body.append(('    ' if wheres else '') + paged)
    if branches and branches[0][0] is None:   # the procedure's only call is one kind of navigation
        branches, body = [], branches[0][1]
    ind = '    '
    for k, (cond, sel) in enumerate(branches):
        out.append('    %sIF %s' % ('ELSE ' if k else '', cond))
        out += ['        ' + x for x in sel]
    if branches:
        out += ['    ELSE', '    BEGIN']
        ind = '        '
    out += [ind + b for b in body]
    if branches:
        out.append('    END')
    return '\n'.join(out) + '\nGO\n'


def main():
    calls_file, schema_file = sys.argv[1], sys.argv[2]
    text = open(schema_file).read()
    head = text.split(BEGIN)[0].rstrip('\n')
    defined = set()   # the procedures the schema has already: [schema.]name
    for m in re.finditer(r'CREATE\s+(?:OR\s+ALTER\s+)?PROC(?:EDURE)?\s+(?:(\[[^\]]+\]|\w+)\.)?(\[[^\]]+\]|\w+)', head, re.I):
        sc = bare(m.group(1) or 'dbo')
        defined.add((bare(m.group(2)) if sc.lower() == 'dbo' else sc + '.' + bare(m.group(2))).lower())
    procs, tables, read, columns, names, reread = {}, {}, {}, {}, {}, []
    objects = {bare(m.group(2)).lower(): m.group(1).upper() for m in re.finditer(r'CREATE\s+(TABLE|VIEW)\s+(?:\w+\.)?(\[[^\]]+\]|\w+)', head, re.I)}
    for row in open(calls_file, encoding='utf-8'):
        entity, call, line = row.rstrip('\n').split('\t', 2)
        if call == 'table':
            names[entity] = line.split(';')
            continue
        if call == 'columns':
            columns[entity] = {c.split('=')[0].lower(): (c.split('=')[0], SQLTYPE.get(c.split('=')[1], 'nvarchar(4000)')) for c in line.split(';') if '=' in c}
            continue
        m = re.match(r'batch: \s*(?:SELECT COUNT\(\*\) FROM|INSERT INTO|UPDATE|DELETE FROM)\s+(\S+)\s', line + ' ', re.I)
        if call in ('insert', 'edit', 'delete') and m and re.match(r'^(\[[^\]]+\]|\w+)(\.(\[[^\]]+\]|\w+))*$', m.group(1)) \
                and m.group(1).upper() not in KEYWORDS:
            tables.setdefault(entity, m.group(1))
        m = re.search(r'\bFROM\s+((?:\[?\w+\]?\.)?\[?\w+\]?)\s+WHERE\s+\[?EntryID\]?\s*=', line, re.I)
        if call == 'by id' and m:
            read[entity] = m.group(1)
        if call in ('insert', 'edit', 'delete', 're-read'):
            # the by-id read that an edit or delete makes first: @EntryID there is the id (kept for a procedure that reads call too)
            reread += [(entity, name if schema.lower() == 'dbo' else schema + '.' + name) for schema, name, named, _ in calls_in(line)
                       if any(k.lower() == '@entryid' for k in named)]
            continue
        for schema, name, named, positional in calls_in(line):
            if SYSTEM.match(name):
                continue
            full = name if schema.lower() == 'dbo' else schema + '.' + name
            p = procs.setdefault(full.lower(), {'name': name, 'schema': schema, 'full': full, 'entities': {}})
            p['entities'].setdefault(entity, []).append((call, named, positional))
    for entity, full in reread:
        uses = procs.get(full.lower(), {}).get('entities', {}).get(entity)
        if uses and not any('@entryid' in (k.lower() for k in named) for _, named, _ in uses):
            uses.append(('by id', {'@EntryID': ID}, []))
    # the table the schema makes for an entity says so: CREATE TABLE dbo.X ( -- Entity
    named = {m.group(2): m.group(1) for m in re.finditer(r'^CREATE\s+TABLE\s+(\S+)\s*\(\s*--\s*(\w+)\s*$', head, re.I | re.M)}
    made, shared, glued = [], [], []
    schemas = {bare(m.group(1)).lower() for m in re.finditer(r'CREATE\s+SCHEMA\s+(\[[^\]]+\]|\w+)', head, re.I)} | {'dbo'}
    for key, p in sorted(procs.items()):
        if key in defined or (p['schema'].lower() == 'dbo' and p['name'].lower() in objects):   # a table or view holds that name
            continue
        if ID in p['name']:   # a caller glued the id to the name: a name that holds the id is no procedure's
            glued.append(p['full']); continue
        if len(p['entities']) > 1:
            shared.append(p['full']); continue
        entity, uses = next(iter(p['entities'].items()))
        # the schema's table for the entity, else the table its CRUD writes name, else the first table the schema has of the names its by-id read, [Table],
        # _TableName and class give it, else the first view of them, else the first of them
        known = [n for n in [read.get(entity)] + names.get(entity, [entity]) if n]
        short = lambda n: bare(n.split('.')[-1]).lower()
        table = named.get(entity) or tables.get(entity) or next((n for n in known if objects.get(short(n)) == 'TABLE'), None) \
            or next((n for n in known if short(n) in objects), None) or known[0]
        if p['schema'].lower() not in schemas:
            schemas.add(p['schema'].lower())
            made.append('CREATE SCHEMA [%s]\nGO\n' % p['schema'])
        made.append(make(p['name'], p['schema'], entity, uses, table, columns.get(entity, {})))
    block = [BEGIN, '-- Made by tools/procgen from the reads that built code sends (do not edit by hand).',
             '-- Left out: names that the reads of several entities call, which cannot tell the entity apart.']
    block += ['-- shared: ' + s for s in shared]
    block += ['-- id glued to the name: ' + s for s in glued]
    open(schema_file, 'w').write(head + '\n\n' + '\n'.join(block) + '\n\n' + '\n'.join(made) + END + '\n')
    print('%d procedures made (%d schemas), %d shared names left out' % (sum(m.startswith('--') for m in made), sum(not m.startswith('--') for m in made), len(shared)), file=sys.stderr)


if __name__ == '__main__':
    main()
