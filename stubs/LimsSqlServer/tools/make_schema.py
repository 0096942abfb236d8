#!/usr/bin/env python3
"""Writes stubs/LimsSqlServer/schema.sql, the tables of the stand-in for SQL Server's LIMS database.

One table an entity (src/BusinessEntities/*.cs) with every column the factories of src/ write or read for it:
the inputs of its Insert/Update factories, the reader columns of its row factories and the filters of its
Get{T}Search. The table of a factory is the entity its procedure or class name names (as the engine reads it),
else the entity of its generic interface. Types, first source that speaks: an exact read (unboxing cast,
GetDataValue<T>, (byte[])GetValue), a typed getter, the entity's property, the parameter's DbType; the most
frequent wins. Key: {T}ID (or the insert's output parameter), IDENTITY; a table without one is keyed by the inputs of its
Delete{T}.
Procedures/*.columns add "Table Column TYPE" lines for procedures written by hand.
Run from anywhere: python3 stubs/LimsSqlServer/tools/make_schema.py
"""
import glob, os, re
from collections import Counter, defaultdict

HERE = os.path.dirname(os.path.abspath(__file__))
STUB = os.path.dirname(HERE)
SRC = os.path.normpath(os.path.join(STUB, "..", "..", "src"))

SQL = {"string": "NVARCHAR(4000)", "char": "NVARCHAR(4000)", "int": "INT", "int32": "INT", "long": "BIGINT",
       "int64": "BIGINT", "short": "SMALLINT", "int16": "SMALLINT", "byte": "TINYINT", "bool": "BIT",
       "boolean": "BIT", "decimal": "DECIMAL(18, 6)", "double": "FLOAT", "float": "FLOAT", "single": "FLOAT",
       "datetime": "DATETIME", "guid": "UNIQUEIDENTIFIER", "byte[]": "VARBINARY(8000)"}
GETTER = {"GetString": "string", "GetChar": "string", "GetInt32": "int", "GetInt64": "long", "GetInt16": "short",
          "GetByte": "byte", "GetBoolean": "bool", "GetDecimal": "decimal", "GetDouble": "double",
          "GetFloat": "float", "GetDateTime": "datetime", "GetGuid": "guid", "GetBytes": "byte[]"}
DBTYPE = {"String": "string", "AnsiString": "string", "StringFixedLength": "string", "AnsiStringFixedLength": "string",
          "Xml": "string", "Int32": "int", "Int64": "long", "Int16": "short", "Byte": "byte", "Boolean": "bool",
          "Decimal": "decimal", "Currency": "decimal", "VarNumeric": "decimal", "Double": "double", "Single": "float",
          "DateTime": "datetime", "DateTime2": "datetime", "Date": "datetime", "Guid": "guid", "Binary": "byte[]"}
PLAIN = {"INTEGER": "INT", "REAL": "FLOAT", "TEXT": "NVARCHAR(4000)", "BLOB": "VARBINARY(8000)",
         "NVARCHAR": "NVARCHAR(4000)", "VARBINARY": "VARBINARY(8000)", "DECIMAL": "DECIMAL(18, 6)"}
NOT_COLUMNS = {"rcount", "actionrequired", "currentpage", "pagesize", "sortby"}


def clr(type_name):
    t = type_name.replace("System.", "").replace("?", "").replace(" ", "").lower()
    return SQL.get(t)


def read(path):
    with open(path, encoding="utf-8-sig", errors="replace") as f:
        text = f.read()
    text = re.sub(r"/\*.*?\*/", "", text, flags=re.S)
    return re.sub(r"(?m)^\s*//.*$", "", text)


files = sorted(glob.glob(os.path.join(SRC, "**", "*.cs"), recursive=True))
texts = {p: read(p) for p in files}

# Entities and their property types.
entities = {}
for path in sorted(glob.glob(os.path.join(SRC, "BusinessEntities", "*.cs"))):
    for m in re.finditer(r"\bclass\s+(\w+)[^{]*\{", texts[path]):
        props = entities.setdefault(m.group(1), {})
        for p in re.finditer(r"public\s+(?:virtual\s+)?([\w\.\[\]<>?]+)\s+(\w+)\s*\{\s*get", texts[path][m.end():]):
            props.setdefault(p.group(2).lower(), (p.group(2), p.group(1)))
by_lower = {e.lower(): e for e in entities}
by_length = sorted(entities, key=lambda e: (-len(e), e))

# String constants anywhere in src (Class.Name and Name).
consts = {}
for path in files:
    cls = None
    for m in re.finditer(r"\bclass\s+(\w+)|\bconst\s+string\s+(\w+)\s*=\s*@?\"([^\"]*)\"|static\s+readonly\s+string\s+(\w+)\s*=\s*@?\"([^\"]*)\"", texts[path]):
        if m.group(1):
            cls = m.group(1)
            continue
        name, value = (m.group(2), m.group(3)) if m.group(2) else (m.group(4), m.group(5))
        consts.setdefault(name, value)
        if cls:
            consts.setdefault(cls + "." + name, value)


def resolve(token):
    token = token.strip()
    m = re.match(r'^@?"([^"]*)"$', token)
    if m:
        return m.group(1)
    if token in consts:
        return consts[token]
    if token.split(".")[-1] in consts and "." in token:
        return consts[token.split(".")[-1]]
    m = re.match(r"^\w+Resources\.(?:Property|Parameter)(\w+)$", token)
    if m:
        return m.group(1)
    m = re.match(r"^\w+\.(\w+)Column$", token)
    return m.group(1) if m else None


def entity_of(name, verbs):
    """The entity of a procedure or factory name, as the engine reads it: verb + T [+ s/es/ies] + tail."""
    name = re.sub(r"^(dbo\.)", "", name.replace("[", "").replace("]", ""), flags=re.I)
    for verb, accept in verbs:
        if not name.lower().startswith(verb.lower()):
            continue
        rest = name[len(verb):]
        for e in by_length:
            tails = []
            if rest.lower().startswith(e.lower()):
                tail = rest[len(e):]
                tails.append(tail)
                for plural in ("s", "es"):
                    if tail.lower().startswith(plural) and (len(tail) == len(plural) or tail[len(plural)].isupper()):
                        tails.append(tail[len(plural):])
            if e.endswith("y") and rest.lower().startswith((e[:-1] + "ies").lower()):
                tails.append(rest[len(e) + 2:])
            if any(accept(t) for t in tails):
                return e
    return None


is_by = lambda t: t.lower().startswith("by")
READ_VERBS = [("GetAllFrom", lambda t: t == ""), ("GetMany", lambda t: t == "" or is_by(t)),
              ("Get", lambda t: t.lower() == "search" or is_by(t)), ("ProcessMany", lambda t: t.lower() == "xml"),
              ("Update", lambda t: t.lower() == "xml"), ("InsertAndUpdate", lambda t: t.lower() == "xml"),
              ("InsertMany", lambda t: t.lower() == "xml")]
WRITE_VERBS = [("Insert", lambda t: t == ""), ("Update", lambda t: t == "")]

columns = defaultdict(dict)        # table -> lower column -> name (first spelling seen)
filters = defaultdict(set)         # table -> lower names seen only as search filters so far
votes = defaultdict(list)          # (table, lower column) -> [(rank, sql type)]
keys = {}                          # table -> lower key column
delete_keys = {}                   # table -> lower columns the Delete{T} procedure takes
mismatch = Counter()


def add(table, name, rank=None, sql=None):
    if not name or not re.match(r"^[A-Za-z_]\w*$", name) or name.lower() in NOT_COLUMNS:
        return
    if rank is not None and rank < 3:
        filters[table].discard(name.lower())
    columns[table].setdefault(name.lower(), name)
    if sql:
        votes[(table, name.lower())].append((rank, sql))


def entity_generic(bases, kinds):
    m = re.search(r"\b(?:%s)\s*<\s*([\w\.]+)\s*>" % kinds, bases)
    if not m:
        return None
    e = m.group(1).split(".")[-1]
    return e if e in entities else None


for path in files:
    text = texts[path]
    starts = [m for m in re.finditer(r"\bclass\s+(\w+)([^{;]*)\{", text)]
    for i, m in enumerate(starts):
        block = text[m.start(): starts[i + 1].start() if i + 1 < len(starts) else len(text)]
        cls, bases = m.group(1), m.group(2)
        procs = [resolve(p) for p in re.findall(r"GetStoredProcCommand\s*\(\s*([^)]*?)\s*\)", block)]
        procs = [p for p in procs if p]
        mapper = {a.lower(): b for a, b in re.findall(r'case\s+@?"(\w+)"\s*:\s*return\s+"(\w+)"', block)}

        def column_of(table, param):
            param = param.lstrip("@")
            if mapper.get(param.lower(), "").lower() in entities.get(table, {}):
                return mapper[param.lower()]
            prop = entities.get(table, {}).get(param.lower())
            return prop[0] if prop else param[:1].upper() + param[1:]

        def params(table, search=False):
            for pm in re.finditer(r"\.Add(?:In|Out)?Parameter\s*\(\s*\w+\s*,\s*([^,]+?)\s*,\s*DbType\.(\w+)", block):
                name = resolve(pm.group(1))
                if name and search:
                    name = re.sub(r"Parameter$", "", name)  # GetPrecisionParameterSearch: {col}Parameter
                if name:
                    col = column_of(table, name)
                    if search and col.lower() not in columns[table]:
                        filters[table].add(col.lower())
                    elif not search:
                        filters[table].discard(col.lower())
                    add(table, col, 3, clr(DBTYPE.get(pm.group(2), "")) if pm.group(2) in DBTYPE else None)
                    prop = entities.get(table, {}).get(col.lower())
                    if prop and clr(prop[1]):
                        votes[(table, col.lower())].append((2, clr(prop[1])))

        # Insert and Update factories: their inputs are columns; the insert's output parameter is the key.
        generic = entity_generic(bases, r"IInsertFactory|IUpdateFactory|ISQLUpdateFactory")
        if generic or re.search(r"I(Insert|SQLUpdate|Update)Factory", bases):
            named = [entity_of(p, WRITE_VERBS) for p in procs]
            table = next((e for e in named if e), None) or generic
            if table:
                if generic and table != generic:
                    mismatch["write"] += 1
                params(table)
                for om in re.finditer(r"AddOutParameter\s*\(\s*\w+\s*,\s*([^,]+?)\s*,", block):
                    out = resolve(om.group(1))
                    if out and "Insert" in " ".join(procs):
                        keys.setdefault(table, column_of(table, out).lower())

        # Delete factories: the inputs of Delete{T} are the key of a table that has no {T}ID. The procedure's name may
        # be a local of the factory (string storedProcName = "DeleteObjectLocking"), which no constant elsewhere names.
        if re.search(r"IDeleteFactory", bases):
            local = dict(re.findall(r"\bstring\s+(\w+)\s*=\s*@?\"([^\"]*)\"", block))
            for p in [local.get(n) or resolve(n) or "" for n in re.findall(r"GetStoredProcCommand\s*\(\s*([^)]*?)\s*\)", block)]:
                table = entity_of(p, [("Delete", lambda t: t == "")])
                if table and table not in delete_keys:
                    delete_keys[table] = [column_of(table, resolve(n)).lower() for n in
                                          re.findall(r"\.AddInParameter\s*\(\s*\w+\s*,\s*([^,]+?)\s*,", block) if resolve(n)]

        # Search selection factories: their filters are columns.
        for p in procs:
            if re.match(r"^(dbo\.)?Get\w+Search$", p, re.I):
                table = entity_of(p, [("Get", lambda t: t.lower() == "search")])
                if table:
                    params(table, True)

        # Row factories: their reader columns.
        generic = entity_generic(bases, r"IDomainObjectFactory|IDomainCollectionObjectFactory")
        if generic or re.search(r"IDomain(Collection)?ObjectFactory", bases):
            table = entity_of(re.sub(r"Factory$", "", cls), READ_VERBS) or generic
            if not table:
                continue
            if generic and table != generic:
                mismatch["read"] += 1
            ordinals = {}
            token = r'(?:@?"\w+"|[\w\.]+)'
            pattern = (r"(\w+)\s*=\s*reader\.GetOrdinal\(\s*(%s)\s*\)"            # 1,2 ordinal variable
                       r"|\(\s*([\w\.\[\]?]+)\s*\)\s*\(?\s*reader\s*\[\s*(%s)\s*\]"    # 3,4 (T)reader["X"]
                       r"|\(\s*byte\s*\[\s*\]\s*\)\s*\(?\s*reader\.GetValue\(\s*(\w+)\s*\)"  # 5 (byte[])GetValue(i)
                       r"|reader\.GetDataValue\s*<\s*([\w\.\[\]?]+)\s*>\s*\(\s*(%s)\s*\)"  # 6,7
                       r"|reader\.(Get\w+)\(\s*reader\.GetOrdinal\(\s*(%s)\s*\)"        # 8,9 GetX(GetOrdinal("X"))
                       r"|reader\.(Get\w+)\(\s*(\w+)\s*\)"                             # 10,11 GetX(i)
                       r"|reader\.GetOrdinal\(\s*(%s)\s*\)"                            # 12 plain GetOrdinal
                       r"|reader\s*\[\s*(%s)\s*\]") % ((token,) * 6)                   # 13 reader["X"]
            for r in re.finditer(pattern, block):
                g = r.groups()
                if g[0]:
                    name = resolve(g[1])
                    ordinals[g[0]] = name
                    add(table, name)
                elif g[2]:
                    add(table, resolve(g[3]), 0, clr(g[2]))
                elif g[4]:
                    add(table, ordinals.get(g[4]), 0, SQL["byte[]"])
                elif g[5]:
                    add(table, resolve(g[6]), 0, clr(g[5]))
                elif g[7]:
                    add(table, resolve(g[8]), 1, clr(GETTER.get(g[7], "")) if g[7] in GETTER else None)
                elif g[9]:
                    if g[9] in GETTER and g[10] in ordinals:
                        add(table, ordinals[g[10]], 1, clr(GETTER[g[9]]))
                elif g[11]:
                    add(table, resolve(g[11]))
                elif g[12]:
                    add(table, resolve(g[12]))

# Columns of the procedures written by hand.
for path in sorted(glob.glob(os.path.join(STUB, "Procedures", "*.columns"))):
    with open(path, encoding="utf-8") as f:
        for line in f:
            parts = line.split("#")[0].split()
            if len(parts) >= 3:
                table, col, sql = parts[0], parts[1], " ".join(parts[2:]).upper()
                add(table, col, -1, PLAIN.get(sql, sql))

# A filter that is a list or a range of a column ({Col}s, json{Col}s, {Col}Start, {Col}From, ...) or a flags operator
# is no column.
for table, names in filters.items():
    for name in sorted(names):
        if name.endswith("operator"):
            del columns[table][name]
            continue
        base = re.sub(r"^(json|xml|many|multiple)(?=[a-z])", "", name)
        if any(b in columns[table] and b not in names for b in
               (base[:-1] if base.endswith("s") else None, re.sub(r"(start|end|from|to|operator)$", "", name))):
            del columns[table][name]

# Entities no factory reads or writes: their own properties.
for e in entities:
    if e not in columns:
        for lower, (name, type_name) in entities[e].items():
            if clr(type_name):
                add(e, name, 2, clr(type_name))

out = ["-- Stand-in for SQL Server holding the LIMS database: its tables (one an entity), in SQL Server types.",
       "-- Written by tools/make_schema.py from the factories of src/ and Procedures/*.columns; do not edit by hand.",
       "-- An IDENTITY key is generated on insert.", ""]
for table in sorted(columns):
    cols = columns[table]
    key = keys.get(table) if keys.get(table) in cols else (table + "ID").lower()
    if key not in cols:
        key = None
    composite = [] if key else list(dict.fromkeys(c for c in delete_keys.get(table, []) if c in cols))
    if len(composite) == 1:
        key, composite = composite[0], []
    order = ([key] if key else []) + [c for c in cols if c != key]
    lines = []
    for c in order:
        v = votes.get((table, c))
        if v:
            best = min(r for r, _ in v)
            counts = Counter(s for r, s in v if r == best)
            sql = sorted(counts.items(), key=lambda kv: (-kv[1], kv[0]))[0][0]
        else:
            sql = SQL["string"]
        identity = c == key and (c == keys.get(table) or c == (table + "ID").lower()) and sql in ("INT", "BIGINT", "SMALLINT")
        lines.append("    [%s] %s %s" % (cols[c], sql, ("IDENTITY NOT NULL PRIMARY KEY" if identity else "NOT NULL PRIMARY KEY")
                                           if c == key else "NULL"))
    if composite:
        lines.append("    PRIMARY KEY (%s)" % ", ".join("[%s]" % cols[c] for c in composite))
    out.append("CREATE TABLE [%s] (\n%s\n);\n" % (table, ",\n".join(lines)))

with open(os.path.join(STUB, "schema.sql"), "w", encoding="utf-8", newline="\n") as f:
    f.write("\n".join(out))
print("%d tables, %d columns; factory table differs from its generic entity: %s"
      % (len(columns), sum(len(c) for c in columns.values()), dict(mismatch)))
