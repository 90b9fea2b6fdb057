/*
 * Reads, creates, edits and deletes VehicleAccidentReportInvolving rows by assembling SQL text and
 * mapping the returned rows through DTO.VehicleAccidentReportInvolving. The getters filter by
 * EntryID or by the three foreign keys. Every write first awaits BusinessLogic.ValidateBeforePost
 * with its CrudAction. Edit and Delete then pass through the private overload, which reloads the
 * stored row and enforces row-version and ownership rules before any change SQL is built.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models {
	public partial class CRUD {
		#region VehicleAccidentReportInvolving
		#region Getters
		/// <summary>
		/// Unfiltered read: passes an empty filter with the default page number and page size from
		/// Utils.
		/// </summary>
		public static async Task<List<VehicleAccidentReportInvolving>> VehicleAccidentReportInvolving() => DTO.VehicleAccidentReportInvolving(await Utils.V(Models.VehicleAccidentReportInvolving.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
		/// <summary>
		/// EntryID is formatted with the invariant culture, so the query always gets plain digits.
		/// </summary>
		public static async Task<List<VehicleAccidentReportInvolving>> VehicleAccidentReportInvolving(Int32 EntryID) => DTO.VehicleAccidentReportInvolving(await Utils.V("SELECT * FROM VehicleAccidentReportInvolving WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)));
		/// <summary>
		/// Each argument must be non-null, because ToLower is called on it directly.
		/// </summary>
		public static async Task<List<VehicleAccidentReportInvolving>> VehicleAccidentReportInvolving(string VehicleAccidentReportFK, string VehicleFK, string DriverFK) {
			int Parsed;
			// A key is accepted only if it is "null" in any letter case or parses as an int. For
			// example, "NULL" becomes IS NULL, "7" becomes = 7 and "7a" throws before any query is
			// built. Parsed is discarded.
			if (VehicleAccidentReportFK.ToLower() != "null" && !int.TryParse(VehicleAccidentReportFK, out Parsed)) throw new Exception("Invalid VehicleAccidentReportFK.");
			if (VehicleFK.ToLower() != "null" && !int.TryParse(VehicleFK, out Parsed)) throw new Exception("Invalid VehicleFK.");
			if (DriverFK.ToLower() != "null" && !int.TryParse(DriverFK, out Parsed)) throw new Exception("Invalid DriverFK.");
			return DTO.VehicleAccidentReportInvolving(await Utils.V("SELECT * FROM VehicleAccidentReportInvolving WHERE VehicleAccidentReportFK" + (VehicleAccidentReportFK.ToLower() == "null" ? " IS NULL" : " = " + VehicleAccidentReportFK) + " AND VehicleFK" + (VehicleFK.ToLower() == "null" ? " IS NULL" : " = " + VehicleFK) + " AND DriverFK" + (DriverFK.ToLower() == "null" ? " IS NULL" : " = " + DriverFK)));
		}
		/// <summary>
		/// Concurrency and ownership gate shared by Edit and Delete. It returns the stored row E so
		/// callers can diff against it, and throws if the write must not proceed.
		/// </summary>
		private static async Task<VehicleAccidentReportInvolving> VehicleAccidentReportInvolving(VehicleAccidentReportInvolving R) {
			var L = await VehicleAccidentReportInvolving(R.EntryID);
			// Exactly one stored row must match EntryID; zero rows or a null list both throw.
			if (L == null || L.Count != 1) throw new Exception("Record not found.");
			var E = L[0];
			// The caller's SysRowVersion must equal the stored one. If another save changed the
			// row after R was loaded, this throws.
			if (E.SysRowVersion != R.SysRowVersion) throw new Exception("The record has been modified by another user.");
			// The ownership check applies only when UpdatedBy is set, the stored row has a
			// creator, and the two users differ.
			if (R.UpdatedBy.HasValue && E.CreatedBy.HasValue && E.CreatedBy.Value != R.UpdatedBy.Value) {
				var CFG = await DTO.Config(" WHERE ConfigName = 'EditOthersRecords' AND UserFK = " + R.UpdatedBy.Value.ToString() + " AND IsDeleted = 0");
				// An undeleted EditOthersRecords config entry for the updating user allows the
				// edit without further checks.
				if (CFG != null && CFG.Count > 0) return E;
				// Looks up the creator's user record, page 1 with size 1, passing the current
				// session's user and session IDs (or NULL if absent).
				var U = await DTO.UserData("EXEC UserData_Select @CurrentUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", @EntryID = " + E.CreatedBy.Value.ToString() + ", @PageNumber = " + 1.ToString() + ", @PageSize = " + 1.ToString());
				// If the creator is missing, inactive or deleted, this block is skipped and the
				// edit is allowed.
				if (U != null && U.Count > 0 && U[0].IsActive && !U[0].IsDeleted) {
					var DT = await Utils.GetDTAsync("SELECT dbo.fnCanEditRecordOf(" + R.UpdatedBy.Value.ToString() + ", " + E.CreatedBy.Value.ToString() + ")", false, "", "");
					// A null table, no rows, or a result of "0" from dbo.fnCanEditRecordOf all
					// refuse the change.
					if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "0") throw new Exception("You are not allowed to change records created by another user.");
				}
			}
			return E;
		}
		#endregion
		public static async Task<List<VehicleAccidentReportInvolving>> Create(VehicleAccidentReportInvolving R) {
			await BusinessLogic.ValidateBeforePost(R, Utils.CrudAction.Create);
			// Each accumulator gets a leading ", " or " AND " per column, which is trimmed later
			// with Substring(2) or Substring(5).
			string SqlC = "", KEY = "", WH = "", valNEW = "", valUPD = "";
			// Only the three foreign keys go into KEY. Notes and the audit columns appear only in
			// the value and assignment lists.
			WH = Utils.valNull(R.VehicleAccidentReportFK.ToString(CultureInfo.InvariantCulture), true);
			KEY = KEY + " AND VehicleAccidentReportFK = " + WH;
			valNEW = valNEW + ", " + WH;
			SqlC = SqlC + ", VehicleAccidentReportFK";
			valUPD = valUPD + ", VehicleAccidentReportFK = " + WH;
			WH = Utils.valNull(R.VehicleFK.ToString(CultureInfo.InvariantCulture), true);
			KEY = KEY + " AND VehicleFK = " + WH;
			valNEW = valNEW + ", " + WH;
			SqlC = SqlC + ", VehicleFK";
			valUPD = valUPD + ", VehicleFK = " + WH;
			WH = Utils.valNull(R.DriverFK.ToString(), true);
			KEY = KEY + " AND DriverFK = " + WH;
			valNEW = valNEW + ", " + WH;
			SqlC = SqlC + ", DriverFK";
			valUPD = valUPD + ", DriverFK = " + WH;
			WH = Utils.valNull(R.Notes);
			valNEW = valNEW + ", " + WH;
			SqlC = SqlC + ", Notes";
			valUPD = valUPD + ", Notes = " + WH;
			// CreatedBy and CreatedOn come from R. UpdatedBy and UpdatedOn are forced to NULL and
			// IsDeleted to 0, whatever R holds.
			WH = Utils.valNull(R.CreatedBy.ToString(), true);
			valNEW = valNEW + ", " + WH;
			SqlC = SqlC + ", CreatedBy";
			valUPD = valUPD + ", CreatedBy = " + WH;
			WH = Utils.valNull(Utils.ToDateString(R.CreatedOn));
			valNEW = valNEW + ", " + WH;
			SqlC = SqlC + ", CreatedOn";
			valUPD = valUPD + ", CreatedOn = " + WH;
			WH = "NULL";
			valNEW = valNEW + ", " + WH;
			SqlC = SqlC + ", UpdatedBy";
			valUPD = valUPD + ", UpdatedBy = " + WH;
			WH = "NULL";
			valNEW = valNEW + ", " + WH;
			SqlC = SqlC + ", UpdatedOn";
			valUPD = valUPD + ", UpdatedOn = " + WH;
			WH = "0";
			valNEW = valNEW + ", " + WH;
			SqlC = SqlC + ", IsDeleted";
			valUPD = valUPD + ", IsDeleted = " + WH;
			// Substring(5) drops the leading " AND ", so KEY starts with "VehicleAccidentReportFK
			// = ...".
			var LRKEY = await Utils.I("VehicleAccidentReportInvolving", SqlC.Substring(2), valNEW.Substring(2), valUPD.Substring(2), KEY.Substring(5).Replace("NULL'", "NULL"));
			return DTO.VehicleAccidentReportInvolving(LRKEY);
		}
		public static async Task<List<VehicleAccidentReportInvolving>> Edit(VehicleAccidentReportInvolving R) {
			await BusinessLogic.ValidateBeforePost(R, Utils.CrudAction.Edit);
			string valNEW = "", KEY = "", WH = "", WHOLD = "";
			// Runs the gate first, so a stale row version or a refused ownership check throws
			// before any SQL is built.
			var E = await (VehicleAccidentReportInvolving(R));
			// The WHERE condition uses EntryID alone.
			WH = Utils.valNull(R.EntryID.ToString(CultureInfo.InvariantCulture), true);
			KEY = KEY + " AND EntryID = " + WH;
			WH = Utils.valNull(R.VehicleAccidentReportFK.ToString(CultureInfo.InvariantCulture), true);
			WHOLD = Utils.valNull(E.VehicleAccidentReportFK.ToString(CultureInfo.InvariantCulture), true);
			// Only columns whose rendered value differs from the stored row are added. For
			// example, if only Notes changed, valNEW becomes ", Notes = ..." and Substring(2)
			// leaves "Notes = ...". CreatedBy and CreatedOn are never compared or updated.
			if (WH != WHOLD) valNEW = valNEW + ", VehicleAccidentReportFK = " + WH;
			WH = Utils.valNull(R.VehicleFK.ToString(CultureInfo.InvariantCulture), true);
			WHOLD = Utils.valNull(E.VehicleFK.ToString(CultureInfo.InvariantCulture), true);
			if (WH != WHOLD) valNEW = valNEW + ", VehicleFK = " + WH;
			WH = Utils.valNull(R.DriverFK.ToString(), true);
			WHOLD = Utils.valNull(E.DriverFK.ToString(), true);
			if (WH != WHOLD) valNEW = valNEW + ", DriverFK = " + WH;
			WH = Utils.valNull(R.Notes);
			WHOLD = Utils.valNull(E.Notes);
			if (WH != WHOLD) valNEW = valNEW + ", Notes = " + WH;
			WH = Utils.valNull(R.UpdatedBy.ToString(), true);
			WHOLD = Utils.valNull(E.UpdatedBy.ToString(), true);
			if (WH != WHOLD) valNEW = valNEW + ", UpdatedBy = " + WH;
			WH = Utils.valNull(Utils.ToDateString(R.UpdatedOn));
			WHOLD = Utils.valNull(Utils.ToDateString(E.UpdatedOn));
			if (WH != WHOLD) valNEW = valNEW + ", UpdatedOn = " + WH;
			WH = Utils.valNull(R.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			WHOLD = Utils.valNull(E.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (WH != WHOLD) valNEW = valNEW + ", IsDeleted = " + WH;
			// With nothing changed, the method returns null rather than an empty list, so callers
			// must handle null.
			if (valNEW == "") return null;
			var LRKEY = await Utils.K("VehicleAccidentReportInvolving", valNEW.Substring(2), KEY.Substring(5).Replace("NULL'", "NULL"));
			return DTO.VehicleAccidentReportInvolving(LRKEY);
		}
		public static async Task<int> Delete(VehicleAccidentReportInvolving R) {
			await BusinessLogic.ValidateBeforePost(R, Utils.CrudAction.Delete);
			string SqlC = "", KEY = "";
			// Deletion goes through the same version and ownership gate as Edit. E itself is not
			// used afterwards.
			var E = await (VehicleAccidentReportInvolving(R));
			// The row is identified by EntryID only.
			KEY = R.EntryID.ToString(CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(KEY)) KEY = "NULL";
			SqlC = SqlC + " AND EntryID = " + KEY;
			return await Utils.M("VehicleAccidentReportInvolving", SqlC.Substring(5).Replace("NULL'", "NULL"));
		}
		#endregion
	}
}
