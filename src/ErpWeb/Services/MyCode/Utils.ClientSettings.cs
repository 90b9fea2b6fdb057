/*
 * Runs the client, settings and utility procedures for the current session, building each EXEC
 * text from the session's user entry ID and session ID plus quoted arguments. GetClientSettings
 * stores the client name in the session, and both GetSysDateLocal methods load settings for
 * config1 first when that name is blank, then read the server date. The GetDT_ helpers turn a
 * one-row result into an int or a date, and AppendToFlatLogFile appends to a monthly log file.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.MyCode {
	public static partial class Utils {
		/// <summary>
		/// Returns the first cell, converted by GetDBInt32, only when the result table exists and
		/// has exactly one row; a null table, no rows or several rows all give 0.
		/// </summary>
		public static async Task<int> ClientSettingsGet(string pxsetting, string pxlockMinutes) {
			var result = await dbQuerySelect($"EXEC XClientSettingsGet {GetSessionValue(Models.Sessions.UserEntryID)}, {GetSessionValue(Models.Sessions.SessionID)}, {valNull(pxsetting)}, {valNull(pxlockMinutes)}");
			if (result.Item1 != null && result.Item1.Rows.Count == 1) {
				return GetDBInt32(result.Item1.Rows[0][0].ToString(), 0);
			}

			return 0;
		}

		public static async Task<DataTable> GetClientAppsAsync(string pxclientName, string pxappName, string pxsql) {
			var dt = await GetDTAsync(QueryTag + pxsql, false);
			return dt;
		}

		/// <summary>
		/// Makes clientName the session's client (when reload, or when the session has none) and returns its settings.
		/// </summary>
		public static async Task<DataTable> GetClientSettings(string clientName, bool reload) {
			// A blank name returns null before the session or the database is touched.
			if (string.IsNullOrWhiteSpace(clientName)) return null;
			// The session's client name is replaced only on reload or when it is empty. Without
			// reload, the first name stored stays, even when a later call passes another.
			if (reload || string.IsNullOrWhiteSpace(GetSessionValue(Models.Sessions.ClientName, ""))) SetSessionValue(Models.Sessions.ClientName, clientName, false);
			using (var reader = await XSysClientGet(clientName, "", "")) {
				return ToDataTable(reader);
			}
		}

		/// <summary>
		/// Puts message in the session's status message, which the page shows.
		/// </summary>
		public static void DisplayErrorMsg(string message) {
			SetSessionValue(Models.Sessions.StatusMessage, message, false);
		}

		public static async Task<System.Data.SqlClient.SqlDataReader> FinSubsHierGet(string pxcolCode, string pxcomCode, string pxsubCode, string pxscCode, string pxslCode) {
			// These fallbacks are shared by the EXEC builders below: an empty user ID from valNull
			// becomes globalv1, and a session ID equal to globalv2 also becomes globalv1.
			string pxuserEntryID = valNull(GetSessionValue(Models.Sessions.UserEntryID), true); if (pxuserEntryID == "") pxuserEntryID = globalv1;
			string pxsessionID = GetSessionValue(Models.Sessions.SessionID); if (pxsessionID == globalv2) pxsessionID = globalv1;
			string qqq = $"EXEC FinSubsHierGet2 {pxuserEntryID}, {pxsessionID}, " + SingleQuotes(pxcolCode) + ", " + SingleQuotes(pxcomCode) + ", " + SingleQuotes(valClean(pxsubCode)) + ", " + SingleQuotes(valClean(pxscCode)) + ", " + SingleQuotes(valClean(pxslCode));
			var dr = await V(qqq);
			return dr;
		}

		public static async Task<int> VELVINIXErrorRecordCreateImmed(string pxerrString) {
			string pxuserEntryID = valNull(GetSessionValue(Models.Sessions.UserEntryID), true); if (pxuserEntryID == "") pxuserEntryID = globalv1;
			string pxsessionID = GetSessionValue(Models.Sessions.SessionID); if (pxsessionID == globalv2) pxsessionID = globalv1;
			string qqq = $"EXEC VELVINIXErrorRecordCreateImmed {pxuserEntryID}, {pxsessionID}, {SingleQuotes(pxerrString)}";
			var dr = await dbExecutenUpdate(qqq, "", "");
			return Convert.ToInt32(dr.Item2);
		}

		public static async Task<System.Data.SqlClient.SqlDataReader> XSysClientGet(string pxclientName, string pxparam2, string pxparam3) {
			string pxuserEntryID = valNull(GetSessionValue(Models.Sessions.UserEntryID), true); if (pxuserEntryID == "") pxuserEntryID = globalv1;
			string pxsessionID = GetSessionValue(Models.Sessions.SessionID); if (pxsessionID == globalv2) pxsessionID = globalv1;
			string qqq = $"EXEC XSysClientGet {pxuserEntryID}, {pxsessionID}, " + SingleQuotes(pxclientName) + ", " + SingleQuotes(valClean(pxparam2)) + ", " + SingleQuotes(valClean(pxparam3));
			var dr = await V(qqq);
			return dr;
		}

		public static async Task<int> KeyValueSubRecordCreateModifyUpdateAsync(string pxrecordCode, string pxvalue) {
			string pxuserEntryID = valNull(GetSessionValue(Models.Sessions.UserEntryID), true); if (pxuserEntryID == "") pxuserEntryID = globalv1;
			string pxsessionID = GetSessionValue(Models.Sessions.SessionID); if (pxsessionID == globalv2) pxsessionID = globalv1;
			string qqq = $"EXEC KeyValueSubRecordCreateModifyUpdate {pxuserEntryID}, {pxsessionID}, " + SingleQuotes(pxrecordCode) + ", " + SingleQuotes(valClean(pxvalue));
			var dr = await GetExecAsync(qqq);
			return Convert.ToInt32(dr);
		}

		public static async Task<Nullable<int>> GetDT_IntNVAsync(string pxsql) { // NV: null will be assigned. rerturn nullable
			var d = await dbQuerySelect(pxsql);
			var DataTable = d.Item1; var serverError = d.Item2;
			// Exactly one row is required: a null table or no rows throws "DT has no rows", and
			// two or more rows throw "DT has more than 1 row".
			if (DataTable == null || DataTable.Rows.Count < 1) throw new Exception("DT has no rows");
			if (DataTable.Rows.Count > 1) throw new Exception("DT has more than 1 row");
			var result = DataTable.Rows[0][0].ToString();
			// A DBNull cell gives an empty string through ToString, so a row holding NULL returns
			// null instead of reaching Convert.ToInt32; a cell holding 42 returns 42.
			if (string.IsNullOrWhiteSpace(result)) return null;
			else return Convert.ToInt32(result);
		}

		public static async Task<DateTime?> GetDT_DateTimeAsync(string pxsql) {
			var d = await dbQuerySelect(pxsql);
			var DataTable = d.Item1; var serverError = d.Item2;
			if (DataTable == null || DataTable.Rows.Count < 1) throw new Exception("DT has no rows");
			if (DataTable.Rows.Count > 1) throw new Exception("DT has more than 1 row");
			var result = DataTable.Rows[0][0].ToString();
			if (string.IsNullOrWhiteSpace(result)) return null;
			else return Convert.ToDateTime(result);
		}

		public static async Task<DateTime?> GetSysDateLocalAsync() {
			string clientName = "";
			// Any exception from reading the session is discarded and leaves the name empty, which
			// then triggers the settings load.
			try { clientName = GetSessionValue(Models.Sessions.ClientName, ""); } catch (Exception e) { }
			if (string.IsNullOrWhiteSpace(clientName)) {
				await GetClientSettings(config1, false);
			}
			var dt = await GetDT_DateTimeAsync(QueryTag + "SELECT GETDATE()");
			return dt;
		}

		public static async Task<DateTime?> GetSysDateLocal() {
			string clientName = "";
			try { clientName = GetSessionValue(Models.Sessions.ClientName, ""); } catch (Exception e) { }
			if (string.IsNullOrWhiteSpace(clientName)) {
				var settings = await GetClientSettings(config1, false);
			}
			var sysDate = await GetDT_DateTimeAsync(QueryTag + "SELECT GETDATE()");
			return sysDate;
		}

		/// <summary>
		/// Declared async void with no await inside, so the whole body runs on the caller's thread
		/// before the call returns, and there is no task for the caller to await.
		/// </summary>
		public static async void AppendToFlatLogFile(string ddd) {
			//write flat file errors
			var aaa = Environment.StackTrace;
			var dirs = aaa.Split('\n')[1].Split('\\', '/');
			var appName = dirs[Math.Max(dirs.Length - 2, 0)];
			var dueError = DateTime.Now.ToString() + Environment.NewLine + appName + "  " + ddd + Environment.NewLine + Environment.NewLine;
			Action ssss = delegate {
				// The lock stops concurrent writers in this process from interleaving their
				// appends. The file name is FlatLogPath plus the year and month in yyyy-MM form
				// plus .txt, so a new file starts each month.
				lock (flatLogLock) {
					System.IO.File.AppendAllText(FlatLogPath + DateTime.Now.ToString("yyyy-MM") + ".txt", dueError);
				}
			};
			ssss.Invoke();
		}
	}
}
