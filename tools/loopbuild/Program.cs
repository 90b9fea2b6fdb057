// Finds the largest set of files that compiles: drops every file with an error (declarations and method bodies), then
// the files that fail without them, until the rest compiles. Used by tools/buildable-set.
using System.Collections.Concurrent;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
// usage: LoopBuild SRC REFS.txt CANDIDATES.txt OUT.txt -- drops files with errors (declarations and bodies) until the set compiles
var src = Path.GetFullPath(args[0]);
var refs = File.ReadAllLines(args[1]).Where(l => l.Trim() != "").ToList();
foreach (var f in Directory.GetFiles("/usr/lib/mono/4.8-api/Facades", "*.dll")) if (!refs.Any(r => Path.GetFileName(r) == Path.GetFileName(f))) refs.Add(f);
var cand = File.ReadAllLines(args[2]).Select(l => l.Trim()).Where(l => l != "" && File.Exists(Path.Combine(src, l))).ToHashSet();
var opts = new CSharpParseOptions(LanguageVersion.Latest);
var trees = new ConcurrentDictionary<string, SyntaxTree>();
Parallel.ForEach(cand, f => trees[f] = CSharpSyntaxTree.ParseText(File.ReadAllText(Path.Combine(src, f)), opts, f));
var mrefs = refs.Select(r => (MetadataReference)MetadataReference.CreateFromFile(r)).ToList();
for (int round = 1; ; round++) {
    var comp = CSharpCompilation.Create("ErpWeb.Services", cand.Select(f => trees[f]), mrefs,
        new CSharpCompilationOptions(OutputKind.DynamicallyLinkedLibrary, concurrentBuild: true, allowUnsafe: true));
    var bad = new ConcurrentDictionary<string, string>();
    foreach (var d in comp.GetDeclarationDiagnostics()) if (d.Severity == DiagnosticSeverity.Error && d.Location.SourceTree != null) bad.TryAdd(d.Location.SourceTree.FilePath, d.ToString());
    Parallel.ForEach(comp.SyntaxTrees, t => {
        foreach (var d in comp.GetSemanticModel(t).GetDiagnostics())
            if (d.Severity == DiagnosticSeverity.Error) { bad.TryAdd(t.FilePath, d.ToString()); break; }
    });
    Console.WriteLine($"round {round}: {cand.Count} files, {bad.Count} with errors");
    File.AppendAllLines(args[3] + ".removed", bad.Select(kv => $"round {round}\t{kv.Key}\t{kv.Value}"));
    if (bad.IsEmpty) break;
    foreach (var f in bad.Keys) cand.Remove(f);
}
File.WriteAllLines(args[3], cand.OrderBy(x => x, StringComparer.Ordinal));
