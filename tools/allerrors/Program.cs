/*
 * Compiles every .cs file under the source folder with Roslyn against a list of reference
 * assemblies and writes each compile error to the output file. It then prints how many errors and
 * erring files it found. Parsing and semantic checks run in parallel into concurrent bags, and
 * sorting afterwards makes the output order stable.
 */
using System.Collections.Concurrent;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
// usage: AllErrors SRC REFS.txt SKIP.txt OUT.txt [ONLY.txt]  -- every error (declarations and method bodies) of all .cs under SRC
// (with ONLY.txt: the errors of the files it lists only, quicker)
var src = Path.GetFullPath(args[0]);
var refs = File.ReadAllLines(args[1]).Where(l => l.Trim() != "").ToList();
// Mono's facade assemblies are added unless a reference with the same file name is already listed.
foreach (var f in Directory.GetFiles("/usr/lib/mono/4.8-api/Facades", "*.dll")) if (!refs.Any(r => Path.GetFileName(r) == Path.GetFileName(f))) refs.Add(f);
// A missing skip file means nothing is skipped. Its entries are paths relative to the source
// folder.
var skip = new HashSet<string>(args.Length > 2 && File.Exists(args[2]) ? File.ReadAllLines(args[2]).Select(l => l.Trim()) : new string[0]);
var files = Directory.GetFiles(src, "*.cs", SearchOption.AllDirectories)
    .Select(f => Path.GetRelativePath(src, f))
    .Where(f => !f.StartsWith("bin/") && !f.StartsWith("obj/") && !skip.Contains(f)).ToList();
var opts = new CSharpParseOptions(LanguageVersion.Latest);
var trees = new ConcurrentBag<SyntaxTree>();
// Each tree keeps the relative path as its FilePath, which both the only-list filter and the error
// lines use.
Parallel.ForEach(files, f => trees.Add(CSharpSyntaxTree.ParseText(File.ReadAllText(Path.Combine(src, f)), opts, f)));
var comp = CSharpCompilation.Create("ErpWeb.Services", trees, refs.Select(r => MetadataReference.CreateFromFile(r)),
    new CSharpCompilationOptions(OutputKind.DynamicallyLinkedLibrary, concurrentBuild: true, allowUnsafe: true));
var diags = new ConcurrentBag<string>();
// Only the last tab-separated field of each line is used, so a line may carry other columns before
// the path.
var only = args.Length > 4 ? new HashSet<string>(File.ReadAllLines(args[4]).Select(l => l.Split('\t').Last().Trim())) : null;
Parallel.ForEach(comp.SyntaxTrees.Where(t => only == null || only.Contains(t.FilePath)), t => {
    var m = comp.GetSemanticModel(t);
    // The semantic model's diagnostics cover declarations and method bodies, and everything below
    // error severity is dropped.
    foreach (var d in m.GetDiagnostics())
        if (d.Severity == DiagnosticSeverity.Error) {
            var p = d.Location.GetLineSpan();
            diags.Add($"{p.Path}({p.StartLinePosition.Line + 1},{p.StartLinePosition.Character + 1}): error {d.Id}: {d.GetMessage()}");
        }
});
File.WriteAllLines(args[3], diags.OrderBy(x => x, StringComparer.Ordinal));
// Files with errors are counted by the distinct paths before the first '(' of each line, against
// the count of all files compiled.
Console.WriteLine($"{diags.Count} errors in {diags.Select(x => x.Substring(0, x.IndexOf('('))).Distinct().Count()} of {files.Count} files");
