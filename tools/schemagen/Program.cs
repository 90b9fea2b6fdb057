// Writes the tables and views of src/App_Data/Schema.sql from the built entities (see tools/schemagen/run).
// usage: SchemaGen SRC REFS.txt OUT.sql [REPORT.tsv] [COLUMNS.tsv]
// The built files are src/**/*.cs less the <Compile Remove> list of src/ErpWeb.Services.csproj. An entity is a class of a
// Models namespace with an EntryID property (not an X_Search class); its columns are its public settable properties of a
// SQL type (not [NotMapped], not navigation), EntryID int IDENTITY primary key, SysRowVersion bigint NOT NULL DEFAULT 0.
// Its table is named as most of its CRUD writes (the constant table argument of Utils.I/K/M; K/M only where an insert or
// another of its names agrees) and by-id reads (first FROM) name it, on a tie as its insert does; else by its [Table]
// name, _TableName, class name; names of other entities' classes and of hand-written procedures are not taken. Every
// other name its reads use ([Table], _TableName, _SelectSQL, its CRUD reads, its class name where any SQL text reads it)
// becomes a view over it (the _SelectSQL one also gives the [_Column] names it selects). Objects that the rest of
// Schema.sql declares stay as they are. COLUMNS.tsv (tools/schemagen/columns.tsv, made by columns.py from the sweep's
// logged SQL) lists columns that the entities' own SQL texts name on their tables beyond the mapped ones: each table
// gets those it lacks, "<type> NULL", after the mapped columns and a "-- not mapped" line; a mapped column listed with type NULL
// (one that can't be NULL, which the entities' SQL writes NULL to) takes NULL. Each table with SysRowVersion (here or in the hand-written
// part) gets an AFTER UPDATE trigger that raises it by one in each row that an UPDATE changes without setting SysRowVersion itself.
using System.Collections.Concurrent;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;

var src = Path.GetFullPath(args[0]);
var refs = File.ReadAllLines(args[1]).Where(l => l.Trim() != "").ToList();
foreach (var f in Directory.GetFiles("/usr/lib/mono/4.8-api/Facades", "*.dll")) if (!refs.Any(r => Path.GetFileName(r) == Path.GetFileName(f))) refs.Add(f);
var removed = XDocument.Load(Path.Combine(src, "ErpWeb.Services.csproj")).Descendants().Where(e => e.Name.LocalName == "Compile")
    .Select(e => (string)e.Attribute("Remove")).Where(r => r != null).SelectMany(r => r.Split(';')).ToHashSet();
var files = Directory.GetFiles(src, "*.cs", SearchOption.AllDirectories).Select(f => Path.GetRelativePath(src, f))
    .Where(f => !f.StartsWith("bin/") && !f.StartsWith("obj/") && !removed.Contains(f)).OrderBy(f => f, StringComparer.Ordinal).ToList();
var opts = new CSharpParseOptions(LanguageVersion.Latest);
var trees = new SyntaxTree[files.Count]; // in file order, so that each run writes the same text
Parallel.For(0, files.Count, i => trees[i] = CSharpSyntaxTree.ParseText(File.ReadAllText(Path.Combine(src, files[i])), opts, files[i]));
var comp = CSharpCompilation.Create("ErpWeb.Services", trees, refs.Select(r => MetadataReference.CreateFromFile(r)),
    new CSharpCompilationOptions(OutputKind.DynamicallyLinkedLibrary, concurrentBuild: true, allowUnsafe: true));

IEnumerable<INamedTypeSymbol> All(INamespaceSymbol n) => n.GetTypeMembers().Concat(n.GetNamespaceMembers().SelectMany(All));
var entities = All(comp.Assembly.GlobalNamespace)
    .Where(t => t.TypeKind == TypeKind.Class && !t.IsStatic && !t.Name.EndsWith("_Search") && t.ContainingNamespace.Name == "Models"
                && Props(t).Any(p => p.Name == "EntryID"))
    .ToDictionary(t => t, t => new Entity(t), SymbolEqualityComparer.Default);

IEnumerable<IPropertySymbol> Props(INamedTypeSymbol t)
{
    var seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
    for (var b = t; b != null && b.SpecialType != SpecialType.System_Object; b = b.BaseType)
        foreach (var p in b.GetMembers().OfType<IPropertySymbol>())
            if (!p.IsStatic && !p.IsIndexer && p.DeclaredAccessibility == Accessibility.Public && seen.Add(p.Name)) yield return p;
}

INamedTypeSymbol EntityOf(ITypeSymbol t)
{
    if (t is INamedTypeSymbol n)
    {
        if (entities.ContainsKey(n.OriginalDefinition)) return n.OriginalDefinition;
        foreach (var a in n.TypeArguments) { var e = EntityOf(a); if (e != null) return e; }
    }
    return null;
}

// ---- CRUD writes (Utils.I/K/M with a constant table) and reads (FROM names in the constant SQL of methods that return an entity)
var fromRx = new Regex(@"\bFROM\s+((?:\[[^\]]+\]|[\w#]+)(?:\s*\.\s*(?:\[[^\]]+\]|[\w#]+))*)", RegexOptions.IgnoreCase);
var lk = new object();
var readAnywhere = new HashSet<string>(StringComparer.OrdinalIgnoreCase); // names after FROM or JOIN in any string of the built files
var joinRx = new Regex(@"\b(?:FROM|JOIN)\s+((?:\[[^\]]+\]|[\w#]+)(?:\s*\.\s*(?:\[[^\]]+\]|[\w#]+))*)", RegexOptions.IgnoreCase);
Parallel.ForEach(comp.SyntaxTrees, tree =>
{
    var root = tree.GetRoot();
    foreach (var lit in root.DescendantTokens().Where(k => k.IsKind(SyntaxKind.StringLiteralToken) || k.IsKind(SyntaxKind.InterpolatedStringTextToken)))
        foreach (Match mm in joinRx.Matches(lit.ValueText))
            if (Valid(mm.Groups[1].Value)) lock (lk) readAnywhere.Add(Name(mm.Groups[1].Value));
    var calls = root.DescendantNodes().OfType<InvocationExpressionSyntax>().Where(i => i.Expression is MemberAccessExpressionSyntax m &&
        (m.Name.Identifier.Text, i.ArgumentList.Arguments.Count) is ("I", 5) or ("K", 3) or ("M", 2)).ToList();
    var methods = root.DescendantNodes().OfType<MethodDeclarationSyntax>().Where(m => m.Parent is ClassDeclarationSyntax c && c.Identifier.Text == "CRUD").ToList();
    if (calls.Count == 0 && methods.Count == 0) return;
    var model = comp.GetSemanticModel(tree);
    foreach (var call in calls)
    {
        if (model.GetSymbolInfo(call).Symbol is not IMethodSymbol ms || ms.ContainingType.Name != "Utils") continue;
        if (model.GetConstantValue(call.ArgumentList.Arguments[0].Expression).Value is not string table) continue;
        var method = call.Ancestors().OfType<MethodDeclarationSyntax>().FirstOrDefault();
        if (method == null || model.GetDeclaredSymbol(method) is not IMethodSymbol m) continue;
        var e = m.Parameters.Select(p => EntityOf(p.Type)).FirstOrDefault(x => x != null) ?? EntityOf(m.ReturnType);
        if (e == null) continue;
        if (Valid(table)) lock (lk) entities[e].Writes.Add((ms.Name, Name(table)));
    }
    foreach (var method in methods)
    {
        if (model.GetDeclaredSymbol(method) is not IMethodSymbol m) continue;
        var e = EntityOf(m.ReturnType); if (e == null) continue;
        if (!m.Parameters.Any(p => p.Type.SpecialType == SpecialType.System_Int32)) continue; // a read by id
        var first = method.DescendantNodes().OfType<LiteralExpressionSyntax>().Where(l => l.IsKind(SyntaxKind.StringLiteralExpression))
            .Select(l => fromRx.Match(l.Token.ValueText)).FirstOrDefault(x => x.Success && Valid(x.Groups[1].Value));
        if (first != null) lock (lk) entities[e].Reads.Add(Name(first.Groups[1].Value));
    }
});

// a table name as SQL names one: up to three parts, each a word or [bracketed], and no keyword
static bool Valid(string s) => Regex.IsMatch(s.Trim(), @"^(\[[^\].]+\]|[A-Za-z_][\w$]*)(\s*\.\s*(\[[^\].]+\]|[A-Za-z_][\w$]*)){0,2}$")
    && !Keywords.Contains(Name(s).Split('.').Last());

static string Name(string s)
{
    var parts = Regex.Matches(s, @"\[([^\]]+)\]|([^\s.\[\]]+)").Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value).ToList();
    if (parts.Count == 3) parts.RemoveAt(0); // the database's name
    if (parts.Count > 1 && parts[0].Equals("dbo", StringComparison.OrdinalIgnoreCase)) parts.RemoveAt(0);
    return string.Join(".", parts);
}

// ---- names from the entity's own declarations
foreach (var e in entities.Values)
{
    var ta = e.Type.GetAttributes().FirstOrDefault(a => a.AttributeClass?.Name == "TableAttribute");
    if (ta != null && ta.ConstructorArguments.FirstOrDefault().Value is string tn)
    {
        var schema = ta.NamedArguments.FirstOrDefault(a => a.Key == "Schema").Value.Value as string;
        e.TableAttr = Valid(tn) ? Name(schema == null ? tn : schema + "." + tn) : null;
    }
    e.TableNameProp = Literal(e.Type, "_TableName");
    var sel = Literal(e.Type, "_SelectSQL");
    if (e.TableNameProp != null && !Valid(e.TableNameProp)) e.TableNameProp = null; else if (e.TableNameProp != null) e.TableNameProp = Name(e.TableNameProp);
    if (sel != null && fromRx.Match(sel) is { Success: true } sm && Valid(sm.Groups[1].Value))
    {
        e.SelectFrom = Name(sm.Groups[1].Value);
        e.SelectAliases = Regex.Matches(sel.Substring(0, sm.Index), @"\[_(\w+)\]").Select(x => x.Groups[1].Value).ToList();
    }
}

string Literal(INamedTypeSymbol t, string prop)
{
    foreach (var p in t.GetMembers(prop).OfType<IPropertySymbol>())
        foreach (var r in p.DeclaringSyntaxReferences)
        {
            var lit = r.GetSyntax().DescendantNodes().OfType<LiteralExpressionSyntax>().FirstOrDefault(l => l.IsKind(SyntaxKind.StringLiteralExpression));
            if (lit != null && lit.Token.ValueText.Trim() != "") return lit.Token.ValueText;
        }
    return null;
}

// ---- columns
foreach (var e in entities.Values)
    foreach (var p in Props(e.Type))
    {
        if (p.SetMethod == null || p.Name.StartsWith("_")) continue;
        if (p.GetAttributes().Any(a => a.AttributeClass?.Name is "NotMappedAttribute" or "ScriptIgnoreAttribute_")) continue;
        var col = p.GetAttributes().FirstOrDefault(a => a.AttributeClass?.Name == "ColumnAttribute")?.ConstructorArguments.FirstOrDefault().Value as string ?? p.Name;
        if (col == e.Type.Name + "_") col = e.Type.Name; // a member can't take its class's name: the column does
        if (col.Equals("EntryID", StringComparison.OrdinalIgnoreCase)) continue;
        if (col.Equals("SysRowVersion", StringComparison.OrdinalIgnoreCase)) { e.Columns.Add(("SysRowVersion", "bigint NOT NULL DEFAULT 0")); continue; }
        var type = SqlType(p.Type, p, out bool nullable);
        if (type == null) continue; // navigation or a collection
        // a number or bit that can't be NULL takes 0 where an insert leaves it out (IsDeleted, flags, counters); a date the time of the insert, a Guid a new one
        e.Columns.Add((col, type + (nullable ? " NULL" : " NOT NULL") + (nullable ? "" : type is "int" or "bigint" or "smallint" or "tinyint" or "bit" or "decimal(18,4)" or "float" or "real" ? " DEFAULT 0"
            : type == "datetime" ? " DEFAULT GETDATE()" : type == "uniqueidentifier" ? " DEFAULT NEWID()" : "")));
    }

// columns that a DTO reader reads by position (Prop = Utils.GetDB...(rdr[3])) come first, in that order
var byIndex = new Dictionary<string, List<string>>(StringComparer.Ordinal);
foreach (var tree in comp.SyntaxTrees)
    foreach (var oc in tree.GetRoot().DescendantNodes().OfType<ObjectCreationExpressionSyntax>().Where(o => o.Initializer != null))
    {
        var pos = oc.Initializer.Expressions.OfType<AssignmentExpressionSyntax>().Select(a => (Prop: (a.Left as IdentifierNameSyntax)?.Identifier.Text,
            Index: a.Right.DescendantNodesAndSelf().OfType<ElementAccessExpressionSyntax>().Select(x => x.ArgumentList.Arguments.Count == 1
                && x.ArgumentList.Arguments[0].Expression is LiteralExpressionSyntax l && l.Token.Value is int i ? i : -1).FirstOrDefault(i => i >= 0, -1)))
            .Where(x => x.Prop != null && x.Index >= 0).OrderBy(x => x.Index).Select(x => x.Prop).ToList();
        var type = oc.Type is QualifiedNameSyntax q ? q.Right.Identifier.Text : (oc.Type as IdentifierNameSyntax)?.Identifier.Text;
        if (type != null && pos.Count > 1) byIndex[type] = pos;
    }
foreach (var e in entities.Values)
    if (byIndex.TryGetValue(e.Type.Name, out var pos))
        e.Columns = e.Columns.OrderBy(c => pos.FindIndex(x => x.Equals(c.Name, StringComparison.OrdinalIgnoreCase)) is int i && i >= 0 ? i : int.MaxValue).ToList();

static string SqlType(ITypeSymbol t, IPropertySymbol p, out bool nullable)
{
    nullable = !t.IsValueType;
    if (t is INamedTypeSymbol n && n.OriginalDefinition.SpecialType == SpecialType.System_Nullable_T) { nullable = true; t = n.TypeArguments[0]; }
    if (t.TypeKind == TypeKind.Enum) return "int";
    int len = p.GetAttributes().Where(a => a.AttributeClass?.Name is "StringLengthAttribute" or "MaxLengthAttribute")
        .Select(a => a.ConstructorArguments.FirstOrDefault().Value is int i ? i : 0).FirstOrDefault();
    switch (t.SpecialType)
    {
        case SpecialType.System_Int32: return "int";
        case SpecialType.System_Int64: return "bigint";
        case SpecialType.System_Int16: return "smallint";
        case SpecialType.System_Byte: return "tinyint";
        case SpecialType.System_Boolean: return "bit";
        case SpecialType.System_Decimal: return "decimal(18,4)";
        case SpecialType.System_Double: return "float";
        case SpecialType.System_Single: return "real";
        case SpecialType.System_DateTime: return "datetime";
        case SpecialType.System_Char: return "nchar(1)";
        case SpecialType.System_String: return len > 0 && len <= 4000 ? $"nvarchar({len})" : "nvarchar(max)";
    }
    if (t is IArrayTypeSymbol a && a.ElementType.SpecialType == SpecialType.System_Byte) return "varbinary(max)";
    return t.ToDisplayString() switch { "System.Guid" => "uniqueidentifier", "System.TimeSpan" => "time", "System.DateTimeOffset" => "datetimeoffset", _ => null };
}

// columns that the entities' own SQL texts name beyond the mapped ones: table -> (column, type)
var unmapped = new Dictionary<string, List<(string Name, string Type)>>(StringComparer.OrdinalIgnoreCase);
if (args.Length > 4 && File.Exists(args[4]))
    foreach (var f in File.ReadLines(args[4]).Where(l => !l.StartsWith('#')).Select(l => l.Split('\t')).Where(f => f.Length > 2))
    {
        if (!unmapped.TryGetValue(Name(f[0]), out var l)) unmapped[Name(f[0])] = l = new();
        l.Add((f[1], f[2]));
    }

// ---- names: the table, and the views over it
var ents = entities.Values.OrderBy(e => e.Type.Name, StringComparer.Ordinal).ToList();
var outPath = Path.GetFullPath(args[2]);
const string Begin = "-- BEGIN tables and views (tools/schemagen)", End = "-- END tables and views (tools/schemagen)";
var old = File.Exists(outPath) ? File.ReadAllText(outPath) : "";
int bi = old.IndexOf(Begin), ei = old.IndexOf(End);
string before = bi >= 0 ? old.Substring(0, bi) : old, after = bi >= 0 && ei > bi ? old.Substring(ei + End.Length).TrimStart('\n') : "";
if (bi < 0) { int pi = old.IndexOf("-- BEGIN read procedures (tools/procgen)"); if (pi >= 0) { before = old.Substring(0, pi); after = old.Substring(pi); } }
// objects the hand-written part of Schema.sql declares stay as they are
var handWritten = before + Regex.Replace(after, @"-- BEGIN read procedures \(tools/procgen\)[\s\S]*?(-- END read procedures \(tools/procgen\)|$)", ""); // procgen's block follows the tables
HashSet<string> Declared(string kinds) => new(Regex.Matches(handWritten, @"^\s*CREATE\s+(?:" + kinds + @")\s+([^\s(]+)", RegexOptions.Multiline | RegexOptions.IgnoreCase)
    .Select(m => Name(m.Groups[1].Value)), StringComparer.OrdinalIgnoreCase);
var procs = Declared("PROC|PROCEDURE");
var taken = Declared("TABLE|VIEW|PROC|PROCEDURE");
var classNames = new HashSet<string>(ents.Select(e => e.Type.Name), StringComparer.OrdinalIgnoreCase);
foreach (var e in ents) e.Reads.RemoveAll(r => classNames.Contains(r) && !r.Equals(e.Type.Name, StringComparison.OrdinalIgnoreCase)); // another entity's
var tables = new Dictionary<string, List<Entity>>(StringComparer.OrdinalIgnoreCase);
foreach (var e in ents)
{
    // the name that most of its writes and by-id reads use (an edit's or a delete's only where an insert or another of its
    // names agrees; not another entity's class name nor a hand-written procedure); on a tie, the insert's
    var own = e.Reads.Append(e.TableAttr).Append(e.TableNameProp).Append(e.SelectFrom).Append(e.Type.Name).Where(n => n != null).ToHashSet(StringComparer.OrdinalIgnoreCase);
    var writes = e.Writes.Where(w => !procs.Contains(w.Table) && !(classNames.Contains(w.Table) && !w.Table.Equals(e.Type.Name, StringComparison.OrdinalIgnoreCase))).ToList();
    var inserts = writes.Where(w => w.Call == "I").Select(w => w.Table).ToHashSet(StringComparer.OrdinalIgnoreCase);
    var named = writes.Select(w => w.Table).Where(n => inserts.Contains(n) || own.Contains(n)).Concat(e.Reads).ToList();
    e.Table = named.GroupBy(x => x, StringComparer.OrdinalIgnoreCase).OrderByDescending(g => g.Count()).ThenByDescending(g => inserts.Contains(g.Key))
        .ThenBy(g => g.Key, StringComparer.Ordinal).Select(g => g.Key).FirstOrDefault() ?? e.TableAttr ?? e.TableNameProp ?? e.Type.Name;
    if (taken.Contains(e.Table)) continue;
    if (!tables.TryGetValue(e.Table, out var l)) tables[e.Table] = l = new List<Entity>();
    l.Add(e);
}
var views = new Dictionary<string, Entity>(StringComparer.OrdinalIgnoreCase);
foreach (var e in ents.Where(e => tables.ContainsKey(e.Table)))
    foreach (var v in e.Reads.Append(e.TableAttr).Append(e.TableNameProp).Append(e.SelectFrom).Append(readAnywhere.Contains(e.Type.Name) ? e.Type.Name : null))
        if (v != null && !tables.ContainsKey(v) && !taken.Contains(v) && !views.ContainsKey(v)) { views[v] = e; e.Views.Add(v); }

static string Q(string name) => string.Join(".", (name.Contains('.') ? name : "dbo." + name).Split('.')
    .Select(p => Regex.IsMatch(p, @"^[A-Za-z_][\w]*$") && !Reserved.Contains(p) ? p : "[" + p.Replace("]", "]]") + "]"));
var sb = new StringBuilder();
sb.Append(Begin).Append("\n-- Made by tools/schemagen/run from the built entities: one table per entity under the name its CRUD writes use,\n")
  .Append("-- a view for each other name its reads use, and a trigger per table that raises SysRowVersion on each update.\n")
  .Append("-- Edit the generator, not this block.\n");
foreach (var schema in tables.Keys.Concat(views.Keys).Where(n => n.Contains('.')).Select(n => n.Split('.')[0]).Distinct(StringComparer.OrdinalIgnoreCase).OrderBy(x => x, StringComparer.Ordinal))
    sb.Append($"CREATE SCHEMA {Q(schema + ".x").Split('.')[0]}\nGO\n");
int nt = 0, nv = 0, nc = 0;
foreach (var (table, es) in tables.OrderBy(k => k.Key, StringComparer.Ordinal))
{
    var cols = new List<(string Name, string Decl)>();
    foreach (var e in es)
        foreach (var c in e.Columns)
            if (!cols.Any(x => x.Name.Equals(c.Name, StringComparison.OrdinalIgnoreCase)))
                cols.Add(es.All(o => o.Columns.Any(x => x.Name.Equals(c.Name, StringComparison.OrdinalIgnoreCase))) ? c : (c.Name, c.Decl.Replace(" NOT NULL", " NULL")));
    var u = unmapped.TryGetValue(table, out var ul) ? ul : new();
    foreach (var c in u.Where(c => c.Type == "NULL")) // a mapped column that can't be NULL, which the entities' SQL writes NULL to, takes NULL
        for (int i = 0; i < cols.Count; i++) if (cols[i].Name.Equals(c.Name, StringComparison.OrdinalIgnoreCase)) cols[i] = (cols[i].Name, cols[i].Decl.Replace(" NOT NULL", " NULL"));
    sb.Append($"CREATE TABLE {Q(table)} ( -- {string.Join(", ", es.Select(e => e.Type.Name))}\n    EntryID int IDENTITY(1,1) NOT NULL PRIMARY KEY");
    foreach (var c in cols) sb.Append($",\n    {Q("x." + c.Name).Substring(2)} {c.Decl}");
    var more = u.Where(c => c.Type != "NULL" && !c.Name.Equals("EntryID", StringComparison.OrdinalIgnoreCase))
        .Where(c => !cols.Any(x => x.Name.Equals(c.Name, StringComparison.OrdinalIgnoreCase))).DistinctBy(c => c.Name, StringComparer.OrdinalIgnoreCase).ToList();
    for (int i = 0; i < more.Count; i++)
        sb.Append(i == 0 ? ",\n    -- not mapped: named by the entities' SQL (tools/schemagen/columns.tsv)\n    " : ",\n    ").Append($"{Q("x." + more[i].Name).Substring(2)} {more[i].Type} NULL");
    sb.Append("\n)\nGO\n"); nt++; nc += more.Count;
}
foreach (var (view, e) in views.OrderBy(k => k.Key, StringComparer.Ordinal))
{
    var aliases = view.Equals(e.SelectFrom, StringComparison.OrdinalIgnoreCase)
        ? e.SelectAliases.Where(a => a.Equals("EntryID", StringComparison.OrdinalIgnoreCase) || e.Columns.Any(c => c.Name.Equals(a, StringComparison.OrdinalIgnoreCase))).Distinct(StringComparer.OrdinalIgnoreCase).ToList()
        : new List<string>();
    sb.Append($"CREATE VIEW {Q(view)} AS SELECT *{string.Concat(aliases.Select(a => $", {a} AS [_{a}]"))} FROM {Q(e.Table)}\nGO\n"); nv++;
}
// each UPDATE of a row raises its SysRowVersion by one, unless the statement sets SysRowVersion itself: one AFTER UPDATE
// trigger per table with the column (the tables above and the hand-written ones with EntryID)
var versioned = tables.Where(k => k.Value.Any(e => e.Columns.Any(c => c.Name == "SysRowVersion"))).Select(k => k.Key)
    .Concat(Regex.Matches(handWritten, @"^\s*CREATE\s+TABLE\s+([^\s(]+)\s*\(((?:(?!^GO\b)[\s\S])*?)^\)", RegexOptions.Multiline | RegexOptions.IgnoreCase)
        .Where(m => Regex.IsMatch(m.Groups[2].Value, @"^\s*\[?SysRowVersion\]?\s", RegexOptions.Multiline | RegexOptions.IgnoreCase) && Regex.IsMatch(m.Groups[2].Value, @"^\s*\[?EntryID\]?\s", RegexOptions.Multiline | RegexOptions.IgnoreCase))
        .Select(m => Name(m.Groups[1].Value)))
    .Distinct(StringComparer.OrdinalIgnoreCase).OrderBy(x => x, StringComparer.Ordinal).ToList();
foreach (var table in versioned)
{
    var trigger = (table.Contains('.') ? table.Substring(0, table.LastIndexOf('.') + 1) : "") + "TR_" + table.Split('.').Last() + "_SysRowVersion";
    sb.Append($"CREATE TRIGGER {Q(trigger)} ON {Q(table)} AFTER UPDATE AS\nBEGIN\n    SET NOCOUNT ON\n    IF NOT UPDATE(SysRowVersion)\n")
      .Append($"        UPDATE {Q(table)} SET SysRowVersion = ISNULL(SysRowVersion, 0) + 1 WHERE EntryID IN (SELECT EntryID FROM inserted)\nEND\nGO\n");
}
sb.Append(End).Append('\n');
File.WriteAllText(outPath, before.TrimEnd('\n') + "\n\n" + sb + (after.Length > 0 ? "\n" + after : ""));
Console.WriteLine($"{outPath}: {nt} tables, {nv} views, {versioned.Count} SysRowVersion triggers, {nc} columns from {(args.Length > 4 ? args[4] : "no COLUMNS.tsv")}");

// ---- report
Console.WriteLine($"{files.Count} files, {ents.Count} entities; with writes {ents.Count(e => e.Writes.Count > 0)}, reads {ents.Count(e => e.Reads.Count > 0)}, [Table] {ents.Count(e => e.TableAttr != null)}, _TableName {ents.Count(e => e.TableNameProp != null)}, _SelectSQL {ents.Count(e => e.SelectFrom != null)}");
if (args.Length > 3)
    File.WriteAllLines(args[3], ents.Select(e => string.Join("\t", e.Type.ToDisplayString(), string.Join(",", e.Writes.Select(w => w.Call + ":" + w.Table)), string.Join(",", e.Reads), e.TableAttr, e.TableNameProp, e.SelectFrom, e.Columns.Count)));

partial class Program
{
    static readonly HashSet<string> Keywords = new(StringComparer.OrdinalIgnoreCase)
    { "ADD", "ALL", "ALTER", "AND", "AS", "BEGIN", "BY", "CASE", "CREATE", "DELETE", "DROP", "END", "EXEC", "EXECUTE", "FROM", "GROUP", "IN", "INSERT",
      "GO", "INTO", "JOIN", "KEY", "NOT", "NULL", "ON", "OR", "ORDER", "PROCEDURE", "SELECT", "SET", "TABLE", "UPDATE", "USER", "VALUES", "VIEW", "WHERE", "WITH" };
    // words that SQL Server or SQLite (the stand-in) reserve: such a name is written [bracketed]
    static readonly HashSet<string> Reserved = new(Keywords.Concat(("ABORT ACTION AFTER ANALYZE ASC ATTACH AUTOINCREMENT BEFORE BETWEEN CASCADE CAST CHECK " +
        "COLLATE COLUMN COMMIT CONFLICT CONSTRAINT CROSS CURRENT CURRENT_DATE CURRENT_TIME CURRENT_TIMESTAMP DATABASE DEFAULT DEFERRABLE DEFERRED DESC DETACH " +
        "DISTINCT DO EACH ELSE ESCAPE EXCEPT EXCLUDE EXCLUSIVE EXISTS EXPLAIN FAIL FILTER FIRST FOLLOWING FOR FOREIGN FULL GENERATED GLOB GROUPS HAVING IF IGNORE " +
        "IMMEDIATE INDEX INDEXED INITIALLY INNER INSTEAD INTERSECT IS ISNULL LAST LEFT LIKE LIMIT MATCH MATERIALIZED NATURAL NO NOTHING NOTNULL NULLS OF OFFSET " +
        "OTHERS OUTER OVER PARTITION PLAN PRAGMA PRECEDING PRIMARY QUERY RAISE RANGE RECURSIVE REFERENCES REGEXP REINDEX RELEASE RENAME REPLACE RESTRICT RETURNING " +
        "RIGHT ROLLBACK ROW ROWS SAVEPOINT TEMP TEMPORARY THEN TIES TO TRANSACTION TRIGGER UNBOUNDED UNION UNIQUE USING VACUUM VIRTUAL WHEN WINDOW WITHOUT " +
        "BACKUP BREAK BROWSE BULK CLOSE CLUSTERED CONTAINS CONTINUE CONVERT CURSOR DBCC DENY DISK DISTRIBUTED DOUBLE DUMP ERRLVL EXIT FETCH FILE FILLFACTOR " +
        "FUNCTION GOTO GRANT HOLDLOCK IDENTITY IDENTITYCOL KILL LINENO LOAD MERGE NATIONAL NOCHECK NONCLUSTERED NULLIF OFF OFFSETS OPEN OPTION PERCENT PIVOT " +
        "PRINT PROC PUBLIC RAISERROR READ READTEXT RECONFIGURE REPLICATION RESTORE RETURN REVERT REVOKE ROWCOUNT ROWGUIDCOL RULE SAVE SCHEMA SESSION_USER " +
        "SHUTDOWN SOME STATISTICS SYSTEM_USER TABLESAMPLE TEXTSIZE TOP TRAN TRUNCATE UNPIVOT UPDATETEXT USE VARYING WAITFOR WHILE WRITETEXT").Split(' ')),
        StringComparer.OrdinalIgnoreCase);
}

class Entity
{
    public INamedTypeSymbol Type; public Entity(INamedTypeSymbol t) { Type = t; }
    public List<(string Call, string Table)> Writes = new(); public List<string> Reads = new();
    public string Table; public List<string> Views = new();
    public string TableAttr, TableNameProp, SelectFrom; public List<string> SelectAliases = new();
    public List<(string Name, string Decl)> Columns = new();
}
