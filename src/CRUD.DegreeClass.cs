/*
 * Reads, inserts, updates and removes degree class rows by building SQL text fragments and handing
 * them to the helpers V, I, K and M, then mapping each returned reader into DegreeClass objects.
 * Edit and Remove must first call SaveAndDeleteLogic. That method reloads the stored row, rejects
 * a stale SysRowVersion and runs an ownership check when the editor is not the creator. Edit then
 * compares each incoming field with the reloaded row, so only changed columns are written.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.Models.Common;
using static ErpWeb.Services.MyCode.Utils;
using Newtonsoft.Json.Linq;
using static ErpWeb.Services.Models.DegreeClass;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
	{
		#region SELECT

		public static async Task<List<DegreeClass>> DegreeClass()
		{
			// Fixed paging: page 1, 25 rows, empty sort text. Callers that need other pages or
			// more rows have no parameter for it here.
			return DegreeClass(await V(ALL("",1,25)));
		}
				
		public static async Task<List<DegreeClass>> DegreeClass(int ID)
		{
			// The key is appended to ByID in invariant culture, so the digits never pick up
			// culture-specific formatting. SaveAndDeleteLogic relies on this overload and expects
			// exactly one row back.
			return DegreeClass(await V(ByID+ID.ToString(CultureInfo.InvariantCulture)));
		}

        public static async Task<List<DegreeClass>> DegreeClass(string Code, string SearchText)
        {
            // The literal text null in any case is accepted and appended unquoted; anything else
            // must parse as an int, so Code can be spliced into ByFK as is. A null Code throws on
            // ToLower before the check runs.
            if (Code.ToLower() != "null" && !int.TryParse(Code, out int _)) throw new Exception("Invalid Code");
            // SearchText over 250 characters is rejected unless it is the null literal. It then
            // goes through SingleQuotesExceptNull after Code and a comma; e.g. Code "3" and
            // SearchText "abc" give ByFK + "3, " + SingleQuotesExceptNull("abc").
            if (SearchText.ToLower() != "null" && SearchText.Length > 250) throw new Exception("Invalid SearchText");
            return DegreeClass(
                await V(ByFK
                + Code
                + ", "
                + SingleQuotesExceptNull(SearchText)
        ));
        }


        #endregion

        #region CREATE

        /// <summary>
        /// After business validation, each column is appended to parallel strings: cmm the column
        /// list, c the value list, cn the column = value list, and vc the key values for
        /// SchoolDegreeFK and DegreeClassName only. Appends must keep the same column order in
        /// every list so positions line up.
        /// </summary>
        public static async Task<List<DegreeClass>> Create(DegreeClass f)
		{
			await BusinessLogic.ValidateBeforePost(f, Utils.CrudAction.Create);
			string cmm = "";
			string vc = "";//VALUE
			string val = "";
			string c = "";
			string cn = "";

			// Numeric fields pass true to valNull while text and date fields do not; keep that
			// flag when adding a column of the same kind.
			val = f.SchoolDegreeFK.ToString(CultureInfo.InvariantCulture).valNull(true);
			vc+= ", " + val; c+= ", " + val;cn+= ", SchoolDegreeFK = " + val;
			cmm += ", SchoolDegreeFK";

			val = f.DegreeClassName.valNull();
			vc+= ", " + val; c+= ", " + val;cn+= ", DegreeClassName = " + val;
			cmm += ", DegreeClassName";

			val = f.CgpaFrom.ToString().valNull(true);
			c+= ", " + val;cn+= ", CgpaFrom = " + val;
			cmm += ", CgpaFrom";

			val = f.CgpaTo.ToString().valNull(true);
			c+= ", " + val;cn+= ", CgpaTo = " + val;
			cmm += ", CgpaTo";

			val = f.CreatedBy.ToString().valNull(true);
			c+= ", " + val;cn+= ", CreatedBy = " + val;
			cmm += ", CreatedBy";

			val = f.CreatedOn.ToDateString().valNull();
			c+= ", " + val;cn+= ", CreatedOn = " + val;
			cmm += ", CreatedOn";

			// The update audit columns and IsDeleted are fixed on insert rather than taken from f,
			// so a new row always starts with no updater and IsDeleted 0.
			val = "null";
			c+= ", " + val;cn+= ", UpdatedBy = " + val;
			cmm += ", UpdatedBy";

			val = "null";
			c+= ", " + val;cn+= ", UpdatedOn = " + val;
			cmm += ", UpdatedOn";

			val = "0";
			c+= ", " + val;cn+= ", IsDeleted = " + val;
			cmm += ", IsDeleted";

			// Substring(2) drops the leading ", " from each list; e.g. cmm ", SchoolDegreeFK,
			// DegreeClassName, ..." becomes "SchoolDegreeFK, DegreeClassName, ...". Lowercase null
			// tokens in the key list are upper-cased before the call to I.
			return DegreeClass(await I("DBRes.DegreeClass", cmm.Substring(2), c.Substring(2), cn.Substring(2), vc.Substring(5).Replace("null", "NULL")));
		}

		#endregion

		#region UPDATE

		/// <summary>
		/// Only columns whose formatted value differs from the stored row are written. CreatedBy
		/// and CreatedOn are never compared, so creation audit data stays as stored.
		/// </summary>
		public static async Task<List<DegreeClass>> Edit(DegreeClass f)
		{
			await BusinessLogic.ValidateBeforePost(f, Utils.CrudAction.Edit);
			string cmm = "";
			string vc = "";//VALUE
			string val = "";
			string val2 = "";

			// Must run before the comparisons: it supplies oldRow and throws on a missing row, a
			// changed SysRowVersion or a failed ownership check, so no SET text is ever built for
			// a stale record.
			DegreeClass savedRow = await SaveAndDeleteLogic(f);
			DegreeClass oldRow = savedRow;
			savedRow = null;

			// EntryID goes only into the key list, never into cmm, so the row identity is not
			// rewritten.
			val = f.EntryID.ToString(CultureInfo.InvariantCulture).valNull(true);
			vc+= ", " + val;

			val = f.SchoolDegreeFK.ToString(CultureInfo.InvariantCulture).valNull(true);val2 = oldRow.SchoolDegreeFK.ToString(CultureInfo.InvariantCulture).valNull(true);
			// Both sides are formatted the same way before comparing. Old 4 and new 4 give equal
			// strings and add nothing, while new 5 adds ", SchoolDegreeFK = " followed by the
			// valNull form of 5.
			if (val != val2) { cmm += ", SchoolDegreeFK = " + val; }

			val = f.DegreeClassName.valNull();val2 = oldRow.DegreeClassName.valNull();
			if (val != val2) { cmm += ", DegreeClassName = " + val; }

			val = f.CgpaFrom.ToString().valNull(true);val2 = oldRow.CgpaFrom.ToString().valNull(true);
			if (val != val2) { cmm += ", CgpaFrom = " + val; }

			val = f.CgpaTo.ToString().valNull(true);val2 = oldRow.CgpaTo.ToString().valNull(true);
			if (val != val2) { cmm += ", CgpaTo = " + val; }

			val = f.UpdatedBy.ToString().valNull(true);val2 = oldRow.UpdatedBy.ToString().valNull(true);
			if (val != val2) { cmm += ", UpdatedBy = " + val; }

			val = f.UpdatedOn.ToDateString().valNull();val2 = oldRow.UpdatedOn.ToDateString().valNull();
			if (val != val2) { cmm += ", UpdatedOn = " + val; }

			val = f.IsDeleted.ToString().valNull(true);val2 = oldRow.IsDeleted.ToString().valNull(true);
			if (val != val2) { cmm += ", IsDeleted = " + val; }

			// With no changed column, K is not called and callers get null rather than an empty
			// list, so they must handle null.
			if (cmm == "") { return null; }

			return DegreeClass(await K("DBRes.DegreeClass", cmm.Substring(2), vc.Substring(5).Replace("null", "NULL")));
		}

		#endregion

		#region DELETE

		/// <summary>
		/// Deletion runs the same validation and SaveAndDeleteLogic checks as Edit, then passes
		/// only the EntryID key to M and returns its int result; the reloaded row is not otherwise
		/// used.
		/// </summary>
		public static async Task<int> Remove(DegreeClass f)
		{
			await BusinessLogic.ValidateBeforePost(f, Utils.CrudAction.Delete);
			string vc = "";//VALUE

			DegreeClass savedRow = await SaveAndDeleteLogic(f);
			DegreeClass oldRow = savedRow;
			savedRow = null;
			string vc0 = f.EntryID.ToString(CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(vc0)) { vc0 = "null"; }
			vc+= ", " + vc0;

			return await M("DBRes.DegreeClass", vc.Substring(5).Replace("null", "NULL"));
		}

		#endregion

		#region SAVE AND DELETE

		/// <summary>
		/// Gatekeeper for Edit and Remove. It returns the stored row only after the existence,
		/// row-version and ownership checks pass.
		/// </summary>
		public static async Task<DegreeClass> SaveAndDeleteLogic(DegreeClass f)
        {
			var drs = await DegreeClass(f.EntryID);
			// Zero rows and several rows for the key both count as not found.
			if (drs == null || drs.Count != 1) throw new Exception("record not found");
			DegreeClass savedRow = drs[0];
			// Optimistic concurrency: the client must send back the SysRowVersion it read, and any
			// change in between makes the save fail here.
			if (savedRow.SysRowVersion != f.SysRowVersion) throw new Exception("ROW VERSION DID NOT MATCH WITH EXISTING RECORD");
			if (f.UpdatedBy.HasValue && savedRow.CreatedBy.HasValue && savedRow.CreatedBy.Value != f.UpdatedBy.Value) // skip this check if the record is created from server side
			{
				//check if a local server user inserted the record
				var config = await Config("SELECT * FROM " + Models.Config.TableName + " WHERE " + Models.Config.EntryID + "=" + f.UpdatedBy.Value.ToString() + " AND IsLocalServer=1");
				// An updater matched by the config query with IsLocalServer=1 is allowed straight
				// away, without the user or permission lookups.
				if (config != null && config.Count > 0) return savedRow; else
				{
					//check if the authenticated user has rights to edit the record
					var ud = await UserData(Sessions.TableName + "=" + GetSessionValue(Sessions.UserEntryID, "null") + " and " + Sessions.SessionID + "=" + GetSessionValue(Sessions.SessionID, "null") + " and " + Models.UserData.EntryId + "=" + savedRow.CreatedBy.Value.ToString() + " and " + Models.UserData.IsActive + "=" + 1 + " and " + Models.UserData.IsDeleted + "=" + 1);
					if (ud != null && ud.Count > 0 && ud[0].IsActive && !ud[0].IsDeleted)
					{
						// The permission query receives the updater id and the creator id. No
						// rows, or a first cell of "0", refuses the change.
						var recs = await GetDTAsync("Get DTO.DegreeClass EntryID, " + f.UpdatedBy.Value.ToString() + ", " + savedRow.CreatedBy.Value.ToString() + " EditSavedBy");
						if (recs == null || recs.Rows.Count == 0 || recs.Rows[0][0].ToString() == "0") throw new Exception("You can not edit or delete this record.");
						recs = null;
					}
					config = null;
					ud = null;
				}
			}
			return savedRow;
        }

		#endregion
	}
}
