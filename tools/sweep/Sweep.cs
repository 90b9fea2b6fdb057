// The sweep of the entities' record maintenance (tools/sweep; not a test, not run by CI): for each built entity it
// calls its CRUD insert, first-page read, read by id, edit and delete as a logged-in user's session would, and writes
// one TSV line a call: entity, call, method, outcome (worked, hidden, shared, host, other, none, no row), first error,
// and the project file:line that raised it (run under mono --debug for lines). It works with two rows: the second is
// read by id (it must come alone), changed and deleted, the first must stay as it was (SWEEP_SCHEMA names the schema
// whose CREATE TABLE lines give each entity's table); a "navigate" line checks the Row* builders between the two. Where the
// edit worked, a "stale edit" line tells whether an edit from the read before it (a second screen's) was refused or taken;
// the row is read again before the delete.
// With --reads it also runs each entity's ALL/Row* builders and its X_Search.Search (filters set), and writes what
// the stand-in logged for each call (entity, call, logged line) for tools/procgen.
// Usage: mono --debug Sweep.exe OUT.tsv STANDIN.log SHARED.txt [--reads CALLS.tsv] [ENTITY...]
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

static class Sweep {
	const int User = 7071, Id = 913; // values no caller writes itself, so that tools/procgen can tell them in the logged texts
	static string logFile; static long logAt; static TextWriter calls; static string entity;
	static HashSet<string> shared;
	static Dictionary<string, string> tables = new Dictionary<string, string>(); // entity -> the table Schema.sql makes for it (CREATE TABLE X ( -- Entity, ...)

	static int Main(string[] args) {
		var tsv = new StreamWriter(args[0]); logFile = args[1];
		shared = new HashSet<string>(File.Exists(args[2]) ? File.ReadAllLines(args[2]) : new string[0], StringComparer.OrdinalIgnoreCase);
		var schema = Environment.GetEnvironmentVariable("SWEEP_SCHEMA");
		if (schema != null && File.Exists(schema))
			foreach (Match m in Regex.Matches(File.ReadAllText(schema), @"^CREATE TABLE (\S+) \( -- (.+)$", RegexOptions.Multiline))
				foreach (var e in m.Groups[2].Value.Split(',')) tables[e.Trim()] = m.Groups[1].Value;
		var rest = args.Skip(3).ToList(); bool reads = rest.Count > 1 && rest[0] == "--reads";
		if (reads) { calls = new StreamWriter(rest[1]); rest = rest.Skip(2).ToList(); }
		Utils.SetSessionValue(Sessions.UserEntryID, User.ToString(), true);
		Utils.SetSessionValue(Sessions.SessionID, "4242", true);
		logAt = File.Exists(logFile) ? new FileInfo(logFile).Length : 0;
		var crud = typeof(CRUD).GetMethods(BindingFlags.Public | BindingFlags.Static).Select(m => new { m, ps = m.GetParameters(), e = Element(m.ReturnType) }).ToList();
		var byType = crud.SelectMany(x => x.ps.Select(p => p.ParameterType).Concat(new[] { x.e }).Where(t => t != null).Distinct().Select(t => new { t, x }))
			.GroupBy(y => y.t, y => y.x).ToDictionary(g => g.Key, g => g.ToList());
		var entities = byType.Keys.Where(t => t.IsClass && !t.IsAbstract && t.Namespace == typeof(CRUD).Namespace && t.GetProperty("EntryID") != null && t.GetConstructor(Type.EmptyTypes) != null)
			.Where(t => rest.Count == 0 || rest.Contains(t.Name)).OrderBy(t => t.Name).ToList();
		foreach (var t in entities) {
			entity = t.Name;
			var mine = byType[t];
			var one = mine.Where(x => x.ps.Length >= 1 && x.ps[0].ParameterType == t && x.ps.Skip(1).All(p => p.IsOptional)).Select(x => x.m).OrderBy(m => m.Name.Length).ToList();
			var byId = Pick(mine.Where(x => x.e == t && x.ps.Length == 1 && x.ps[0].ParameterType == typeof(int)).Select(x => x.m), t);
			var page = Pick(mine.Where(x => x.e == t && x.ps.All(p => p.IsOptional)).Select(x => x.m), t);
			try { Entity(tsv, t, reads, one, byId, page); }
			catch (Exception ex) { Console.Error.WriteLine(t.Name + ": " + ex); }
			tsv.Flush();
		}
		tsv.Close(); calls?.Close();
		return 0;
	}

	static void Entity(TextWriter tsv, Type t, bool reads, List<MethodInfo> one, MethodInfo byId, MethodInfo page) {
		var insert = one.FirstOrDefault(m => Kind(m.Name) == "insert") ?? one.FirstOrDefault(m => m.Name == t.Name); // CRUD.X(X) saves a new X
		var edit = one.FirstOrDefault(m => Kind(m.Name) == "edit");
		var delete = one.FirstOrDefault(m => Kind(m.Name) == "delete");
		object row = null, o = null; int id = 0;
		Tuple<string, object> r;
		try { o = New(t); } catch (Exception ex) { if (insert != null) Failed(tsv, "insert", insert, ex); }
		r = o == null && insert != null ? Tuple.Create("error", (object)null) : Call(tsv, "insert", insert, o);
		if (r.Item1 == "worked") { row = First(r.Item2, t); if (row != null) id = (int)t.GetProperty("EntryID").GetValue(row); }
		// two rows: the second is the one read, changed and deleted; the first must stay as it is
		int first = id; string table = tables.TryGetValue(t.Name, out var tn) ? tn : null, kept = null;
		if (id > 0) { row = Second(t, insert, row, table); id = (int)t.GetProperty("EntryID").GetValue(row); if (id != first) kept = Row(table, first); }
		string Other(string what) => kept != null && Row(table, first) != kept ? "the " + what + " of EntryID " + id + " changed or removed the other row (EntryID " + first + ")" : null;
		r = Call(tsv, "page", page, null, id > 0);
		if (reads || id > 0) {
			r = Call(tsv, "by id", byId, reads ? Id : id, id > 0 && !reads, reads ? null : (Func<object, string>)(x => Rows(x, t, id)));
			if (r.Item1 == "worked" && First(r.Item2, t) != null) row = First(r.Item2, t);
		} else NoRow(tsv, "by id", byId);
		if (first > 0 && id != first && !reads) Navigate(tsv, t, first, id, table);
		if (row != null) {
			var stale = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(row, null); // a second screen's copy of the read
			Change(row, t);
			r = Call(tsv, "edit", edit, row, false, x => Other("edit"));
			if (r.Item1 == "worked" && !reads) {
				if (Plain(t).Any(x => x.PropertyType == typeof(string) && x.Name != "SysRef")) { Change(stale, t, "sweep3"); StaleEdit(tsv, edit, stale, table, id); }
				else Line(tsv, "stale edit", edit, "none", "no text to change", "");
			}
			r = Call(null, "re-read", byId, id);
			if (r.Item1 == "worked" && First(r.Item2, t) != null) row = First(r.Item2, t);
			else if (table != null && t.GetProperty("SysRowVersion") != null) try { // no read by id: the version a reload would show
				using (var rd = Utils.V("SELECT SysRowVersion FROM " + table + " WHERE EntryID = @id", new SqlParameter("@id", id)).Result)
					if (rd.Read() && !rd.IsDBNull(0)) t.GetProperty("SysRowVersion").SetValue(row, Convert.ChangeType(rd.GetValue(0), Nullable.GetUnderlyingType(t.GetProperty("SysRowVersion").PropertyType) ?? t.GetProperty("SysRowVersion").PropertyType));
			} catch { }
			Call(tsv, "delete", delete, row, false, x => Other("delete"));
		} else {
			NoRow(tsv, "edit", edit);
			NoRow(tsv, "delete", delete);
		}
		if (reads) try { Builders(t); } catch { }
	}

	// The second row: a second insert with other values; where that finds and updates the first row, a copy of the first row written by SQL.
	static object Second(Type t, MethodInfo insert, object row, string table) {
		try {
			var task = Task.Run(async () => { var x = insert.Invoke(null, new[] { New(t, 2) }.Concat(insert.GetParameters().Skip(1).Select(p => p.HasDefaultValue ? p.DefaultValue : Sample(p.ParameterType, false))).ToArray());
				if (x is Task tk) { await tk; x = tk.GetType().GetProperty("Result")?.GetValue(tk); } return x; });
			var second = task.Wait(60000) ? First(task.Result, t) : null;
			if (second != null && (int)t.GetProperty("EntryID").GetValue(second) != (int)t.GetProperty("EntryID").GetValue(row)) { Logged("insert"); return second; }
		} catch { }
		Logged("insert");
		if (table == null) return row;
		try {
			var cols = new List<string>();
			using (var rd = Utils.V("SELECT * FROM " + table + " WHERE 1 = 0").Result) for (int i = 0; i < rd.FieldCount; i++) if (rd.GetName(i) != "EntryID") cols.Add("[" + rd.GetName(i) + "]");
			var list = string.Join(", ", cols);
			using (var rd = Utils.V("INSERT INTO " + table + " (" + list + ") SELECT " + list + " FROM " + table + " WHERE EntryID = @id SELECT CAST(SCOPE_IDENTITY() AS int)",
				new SqlParameter("@id", t.GetProperty("EntryID").GetValue(row))).Result) {
				if (rd.Read()) t.GetProperty("EntryID").SetValue(row, Convert.ToInt32(rd.GetValue(0)));
			}
		} catch { }
		Logged("insert");
		return row;
	}

	// An edit from the read before the last edit: refused as meant (an error, or no change to the row), or taken (the row changed).
	static void StaleEdit(TextWriter tsv, MethodInfo edit, object stale, string table, int id) {
		string before = table == null ? null : Row(table, id); Exception error = null;
		try {
			var task = Task.Run(async () => { var x = edit.Invoke(null, edit.GetParameters().Select((p, i) => i == 0 ? stale : p.HasDefaultValue ? p.DefaultValue : Sample(p.ParameterType, false)).ToArray()); if (x is Task tk) await tk; });
			if (!task.Wait(60000)) error = new TimeoutException("no answer in 60 s");
		} catch (Exception ex) { error = ex; }
		Logged("stale edit");
		while ((error is AggregateException || error is TargetInvocationException) && error.InnerException != null) error = error.InnerException;
		string after = before == null ? null : Row(table, id), message = error == null ? "" : Message(error), where = error == null ? "" : Where(error);
		if (before != null && after != before) Line(tsv, "stale edit", edit, "taken", message, where);
		else if (error != null) Line(tsv, "stale edit", edit, Outcome(error) == "other" ? "refused" : Outcome(error), message, where);
		else Line(tsv, "stale edit", edit, before == null ? "taken" : "refused", before == null ? "no error (the row was not read)" : "no change to the row", "");
	}

	// The read by id gives the row of its id alone.
	static string Rows(object result, Type t, int id) {
		var ids = (result is IEnumerable list && !(result is string) ? list.Cast<object>() : new[] { result }).Where(x => x != null && t.IsInstanceOfType(x))
			.Select(x => (int)t.GetProperty("EntryID").GetValue(x)).ToList();
		return ids.Count == 1 && ids[0] == id ? null : "the read by id of EntryID " + id + " gave " + (ids.Count == 0 ? "no row" : "EntryID " + string.Join(", ", ids.Take(5)) + (ids.Count > 5 ? " ... (" + ids.Count + " rows)" : ""));
	}

	// A row's values as text, read by SQL (null where the table is unknown or the row is gone).
	static string Row(string table, int id) {
		try {
			using (var rd = Utils.V("SELECT * FROM " + table + " WHERE EntryID = @id", new SqlParameter("@id", id)).Result) {
				if (!rd.Read()) return "(gone)";
				return string.Join("|", Enumerable.Range(0, rd.FieldCount).Select(i => rd.GetName(i) + "=" + Convert.ToString(rd.GetValue(i), System.Globalization.CultureInfo.InvariantCulture)));
			}
		} catch { return null; }
	}

	// Record navigation through the entity's Row* builders, run as the program runs them: RowFirst gives the table's first row,
	// RowLast its last, RowPrevious of the second row the first, RowNext of the first the second (EntryID order).
	static void Navigate(TextWriter tsv, Type t, int first, int second, string table) {
		var builders = t.GetMethods(BindingFlags.Public | BindingFlags.Static).Where(m => m.ReturnType == typeof(string) && m.Name.StartsWith("Row")
			&& m.GetParameters().Length >= 1 && m.GetParameters()[0].ParameterType == typeof(int) && m.GetParameters().Skip(1).All(p => p.IsOptional)).ToList();
		int? min = null, max = null;
		if (table != null) try { using (var rd = Utils.V("SELECT MIN(EntryID), MAX(EntryID) FROM " + table).Result) if (rd.Read() && !rd.IsDBNull(0)) { min = Convert.ToInt32(rd.GetValue(0)); max = Convert.ToInt32(rd.GetValue(1)); } } catch { }
		var want = new[] { Tuple.Create("RowFirst", second, min), Tuple.Create("RowLast", first, max), Tuple.Create("RowPrevious", second, (int?)first), Tuple.Create("RowNext", first, (int?)second) };
		string error = null, where = ""; int tried = 0;
		foreach (var w in want) {
			var m = builders.FirstOrDefault(b => b.Name == w.Item1); if (m == null || w.Item3 == null) continue;
			tried++;
			try {
				var task = Task.Run(async () => { using (var rd = await Utils.V((string)m.Invoke(null, new object[] { w.Item2 }.Concat(m.GetParameters().Skip(1).Select(p => p.DefaultValue)).ToArray()))) {
					var got = new List<int>(); int k = -1; for (int i = 0; i < rd.FieldCount; i++) if (rd.GetName(i).Equals("EntryID", StringComparison.OrdinalIgnoreCase)) k = i;
					while (k >= 0 && rd.Read()) got.Add(Convert.ToInt32(rd.GetValue(k))); return got; } });
				if (!task.Wait(60000)) throw new TimeoutException("no answer in 60 s");
				var ids = task.Result;
				if (ids.Count != 1 || ids[0] != w.Item3) { error = w.Item1 + "(" + w.Item2 + ") gave " + (ids.Count == 0 ? "no row" : "EntryID " + string.Join(", ", ids.Take(5))) + ", not " + w.Item3; break; }
			} catch (Exception ex) {
				while ((ex is AggregateException || ex is TargetInvocationException) && ex.InnerException != null) ex = ex.InnerException;
				error = w.Item1 + ": " + Message(ex); where = Where(ex); if (Outcome(ex) != "other") { Logged("navigate"); Line(tsv, "navigate", null, Outcome(ex), error, where); return; }
				break;
			}
		}
		Logged("navigate");
		if (tried == 0) Line(tsv, "navigate", null, "none", "no Row* builders", "");
		else Line(tsv, "navigate", null, error == null ? "worked" : "other", error ?? "", where);
	}

	// The entity's ALL/Row* builders (pageNo 3, pageSize 27, id 913) and its X_Search.Search with every filter set, run as the program runs them.
	static void Builders(Type t) {
		var ta = t.GetCustomAttributes(true).FirstOrDefault(a => a.GetType().Name == "TableAttribute");
		string tn = null; try { tn = t.GetProperty("_TableName")?.GetValue(Activator.CreateInstance(t)) as string; } catch { }
		calls.WriteLine(entity + "\ttable\t" + string.Join(";", new[] { ta?.GetType().GetProperty("Name").GetValue(ta) as string, tn, t.Name }.Where(n => !string.IsNullOrEmpty(n))));
		calls.WriteLine(entity + "\tcolumns\t" + string.Join(";", Plain(t).Where(p => !p.GetCustomAttributes(true).Any(a => a.GetType().Name == "NotMappedAttribute")).Select(p => p.Name + "=" + (Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType).Name)));
		foreach (var m in t.GetMethods(BindingFlags.Public | BindingFlags.Static).Where(m => m.ReturnType == typeof(string) && (m.Name == "ALL" || m.Name.StartsWith("Row")))) {
			int ints = 0;
			var a = m.GetParameters().Select(p => p.ParameterType == typeof(int) ? (object)(m.Name == "ALL" ? (ints++ == 0 ? 3 : 27) : Id) : p.ParameterType == typeof(string) ? "" : p.HasDefaultValue ? p.DefaultValue : null).ToArray();
			Run(m.Name, () => Utils.V((string)m.Invoke(null, a)));
		}
		var st = t.Assembly.GetType(t.FullName + "_Search"); var search = st?.GetMethod("Search", Type.EmptyTypes);
		if (search == null || search.ReturnType != typeof(string) || st.GetConstructor(Type.EmptyTypes) == null) return;
		var s = Activator.CreateInstance(st);
		foreach (var p in Plain(st)) {
			var v = Sample(p.PropertyType, true);
			if (v != null) try { p.SetValue(s, v); } catch { }
		}
		Run("Search", () => Utils.V((string)search.Invoke(s, null)));
	}

	static void Run(string call, Func<Task<SqlDataReader>> f) {
		try { var task = Task.Run(f); if (task.Wait(60000)) task.Result.Dispose(); } catch { }
		Logged(call);
	}

	static Tuple<string, object> Call(TextWriter tsv, string call, MethodInfo m, object arg, bool wantRow = false, Func<object, string> check = null) {
		if (m == null) { Line(tsv, call, null, "none", "no such CRUD method", ""); return Tuple.Create("none", (object)null); }
		var ps = m.GetParameters();
		var a = ps.Select((p, i) => i == 0 && arg != null ? arg : p.HasDefaultValue ? p.DefaultValue : Sample(p.ParameterType, false)).ToArray();
		object result = null; Exception error = null;
		try {
			var task = Task.Run(async () => {
				var r = m.Invoke(null, a);
				if (r is Task tk) { await tk; r = tk.GetType().GetProperty("Result")?.GetValue(tk); }
				return r;
			});
			if (!task.Wait(60000)) error = new TimeoutException("no answer in 60 s");
			else result = task.Result;
		} catch (Exception ex) { error = ex; }
		Logged(call);
		if (error != null) { Failed(tsv, call, m, error); return Tuple.Create("error", (object)null); }
		if (wantRow && First(result, Element(m.ReturnType)) == null) { Line(tsv, call, m, "other", "no row returned", ""); return Tuple.Create("other", result); }
		var wrong = check?.Invoke(result);
		if (wrong != null) { Line(tsv, call, m, "other", wrong, ""); return Tuple.Create("other", result); }
		Line(tsv, call, m, "worked", "", ""); return Tuple.Create("worked", result);
	}

	static void Failed(TextWriter tsv, string call, MethodInfo m, Exception error) {
		while ((error is AggregateException || error is TargetInvocationException || error is TypeInitializationException) && error.InnerException != null) error = error.InnerException;
		Line(tsv, call, m, Outcome(error), Message(error), Where(error));
	}

	static string Outcome(Exception e) {
		for (var x = e; x != null; x = x.InnerException) {
			if (x is NotSupportedException && x.Message.Contains("hidden")) return "hidden";
			var sql = x as SqlException;
			if (sql != null && sql.Number == 2812) { var n = Regex.Match(sql.Errors[0].Message, "'([^']*)'").Groups[1].Value; if (shared.Contains(n)) return "shared"; }
			if (x is System.Net.WebException || x is System.Net.Mail.SmtpException || x.GetType().Name == "HttpRequestException" || (x is System.Net.Sockets.SocketException && sql == null)) return "host";
		}
		return "other";
	}

	static string Message(Exception e) {
		var sql = e as SqlException;
		var text = sql != null ? "SqlException " + sql.Number + ": " + sql.Errors[0].Message : e.GetType().Name + ": " + e.Message;
		return Regex.Replace(text, @"\s+", " ");
	}

	// The first frame in a project file, past the data layer and the hidden-string holders (the frames of each inner
	// exception first: the deepest is where it started). Exception.StackTrace takes seconds under Mono here: frames are read.
	static string Where(Exception e) {
		var frames = new List<string>();
		for (var x = e; x != null; x = x.InnerException)
			frames.InsertRange(0, (new System.Diagnostics.StackTrace(x, true).GetFrames() ?? new System.Diagnostics.StackFrame[0])
				.Select(f => new { f = f.GetFileName()?.Replace('\\', '/'), n = f.GetFileLineNumber() }).Where(y => y.f != null && y.f.Contains("/src/"))
				.Select(y => "src/" + y.f.Substring(y.f.LastIndexOf("/src/") + 5) + ":" + y.n));
		return frames.FirstOrDefault(f => !Regex.IsMatch(f, @"Utils\.Data\.cs|src/A/")) ?? frames.FirstOrDefault() ?? "";
	}

	static void NoRow(TextWriter tsv, string call, MethodInfo m) {
		if (m == null) Line(tsv, call, null, "none", "no such CRUD method", ""); else Line(tsv, call, m, "no row", "the insert gave no row", "");
	}

	static void Line(TextWriter tsv, string call, MethodInfo m, string outcome, string error, string where) {
		tsv?.WriteLine(string.Join("\t", entity, call, m == null ? "" : "CRUD." + m.Name + "(" + Sig(m) + ")", outcome, error, where));
	}

	// What the stand-in logged since the last call, put down for the entity and call.
	static void Logged(string call) {
		if (!File.Exists(logFile)) return;
		using (var f = new FileStream(logFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) {
			f.Position = logAt; var text = new StreamReader(f).ReadToEnd(); logAt = f.Length;
			if (calls != null) foreach (var l in text.Split('\n').Where(l => l.Length > 0)) calls.WriteLine(entity + "\t" + call + "\t" + l);
		}
	}

	// What a CRUD method taking the record does, by the words of its name (Create, AddX, PostY, DELETE, U, ...).
	static string Kind(string name) {
		string W(string words) => @"(^|[a-z_])(" + words + @")d?([A-Z_]|$)|(^|[a-z_])(" + words.ToUpperInvariant() + ")$";
		if (Regex.IsMatch(name, "Valid|Check|Verify|Get|Before|After|Exist", RegexOptions.IgnoreCase)) return "";
		if (name == "D" || Regex.IsMatch(name, W("Delete|Remove"))) return "delete";
		if (name == "U" || name == "E" || Regex.IsMatch(name, W("Edit|Update|Put|Modify"))) return "edit";
		if (name == "C" || Regex.IsMatch(name, W("Create|Insert|Post|Add|Save|New"))) return "insert";
		return "";
	}

	static MethodInfo Pick(IEnumerable<MethodInfo> ms, Type t) => ms.OrderBy(m => m.Name == t.Name ? 0 : 1).ThenBy(m => m.GetParameters().Length).ThenBy(m => m.Name.Length).FirstOrDefault();

	static string Sig(MethodInfo m) => string.Join(", ", m.GetParameters().Select(p => p.ParameterType.Name));

	static Type Element(Type t) {
		if (t == null) return null;
		if (t.IsGenericType && (t.GetGenericTypeDefinition() == typeof(Task<>) || typeof(IEnumerable).IsAssignableFrom(t))) return Element(t.GetGenericArguments()[0]);
		return t.IsClass && t != typeof(string) ? t : null;
	}

	static object First(object r, Type t) {
		if (r is IEnumerable list && !(r is string)) return list.Cast<object>().FirstOrDefault(x => x != null && t.IsInstanceOfType(x));
		return r != null && t.IsInstanceOfType(r) ? r : null;
	}

	// A new record as a user fills it: every plain property set (numbers 1, dates today, texts "sweep"), made by and for the session's user.
	static object New(Type t, int n = 1) {
		var o = Activator.CreateInstance(t);
		foreach (var p in Plain(t).Where(p => p.Name != "EntryID" && p.Name != "SysRowVersion")) {
			var v = Sample(p.PropertyType, true, n);
			if (p.Name == "CreatedBy" || p.Name == "UpdatedBy") v = User;
			if (p.Name == "IsDeleted") v = false;
			if (v != null) try { p.SetValue(o, v); } catch { }
		}
		return o;
	}

	static void Change(object row, Type t, string text = "sweep2") {
		var p = Plain(t).FirstOrDefault(x => x.PropertyType == typeof(string) && x.Name != "SysRef");
		try { p?.SetValue(row, text); } catch { }
		try { t.GetProperty("UpdatedBy")?.SetValue(row, User); } catch { }
	}

	// The properties that hold a record's values (instance ones; not the procedure names the builders use).
	static IEnumerable<PropertyInfo> Plain(Type t) => t.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanWrite && p.GetIndexParameters().Length == 0 && !p.Name.StartsWith("_") && !p.Name.Contains("SysDataSP") && Sample(p.PropertyType, true) != null);

	// n = 2: the second row's values (numbers 2, dates tomorrow, texts "sweepb")
	static object Sample(Type t, bool nullable, int n = 1) {
		var u = Nullable.GetUnderlyingType(t);
		if (u != null) { if (!nullable) return null; t = u; }
		if (t == typeof(int)) return n; if (t == typeof(long)) return (long)n; if (t == typeof(short)) return (short)n; if (t == typeof(byte)) return (byte)n;
		if (t == typeof(decimal)) return n + 0.5m; if (t == typeof(double)) return n + 0.5; if (t == typeof(float)) return n + 0.5f;
		if (t == typeof(bool)) return false; if (t == typeof(DateTime)) return DateTime.Today.AddDays(n - 1); if (t == typeof(string)) return n == 1 ? "sweep" : "sweepb";
		if (t == typeof(Guid)) return Guid.NewGuid();
		return null;
	}
}
