/*
 * Reads, edits and deletes SocialMediaAccount rows in dbo.tbSocialMediaAccount. The read overloads
 * build SQL text, await V and map the result through DTO.SocialMediaAccount. NeoEntry and
 * DeleteEntry both validate through BusinessLogic and then call ValidFKPost. ValidFKPost reloads
 * the stored row, rejects a stale SysRowVersion and, when the editor is not the creator, checks
 * Config, UserData and an area lookup before returning that row. NeoEntry compares the incoming
 * object with the stored row field by field and passes only the changed fields to K. DeleteEntry
 * passes the EntryID to M.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using ErpWeb.Services.Models;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models {
	public partial class CRUD {
		public static async Task<List<SocialMediaAccount>> SocialMediaAccount() {
			// Returns the first page with an empty filter and the default page number and size
			// from Utils.
			var oSqlDataReader = await V(ErpWeb.Services.Models.SocialMediaAccount.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
			List<SocialMediaAccount> oSocialMediaAccountS = DTO.SocialMediaAccount(oSqlDataReader);
			return oSocialMediaAccountS;
		}
		public static async Task<List<SocialMediaAccount>> SocialMediaAccount(System.Int32 iEntryID) {
			// The alias SocialMediaAccount qualifies EntryID. InvariantCulture keeps culture
			// formatting out of the number.
			var oSqlDataReader = await V("SELECT * FROM dbo.tbSocialMediaAccount SocialMediaAccount WHERE SocialMediaAccount.EntryID=" + iEntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
			List<SocialMediaAccount> oSocialMediaAccounts = DTO.SocialMediaAccount(oSqlDataReader);
			return oSocialMediaAccounts;
		}
		public static async Task<List<SocialMediaAccount>> SocialMediaAccount(string sQuery, string sValue) {
			// sQuery must be the word null in any letter case or parse as an integer. sValue is
			// limited to 150 characters unless it is the word null.
			if (sQuery.ToLower() != "null") {
				if (!int.TryParse(sQuery, out int iEntryID)) throw new Exception("This method supports only the Primary Key as the query. If you need to query something else, use the SocialMediaAccount(int iEntryID, bool bIncludeChild) method and apply a WHERE clause.");
			}
			if (sValue.ToLower() != "null" && sValue.Length > 150) throw new Exception("The length of the query cannot be longer than 150 chars. Use a Store Procedure if you need a longer query.");
			// sQuery is joined unquoted as the EntryID value. sValue, after
			// SingleQuotesExceptNull, is placed after the ORDER BY clause.
			var oSqlDataReader = await V("SELECT * FROM dbo.tbSocialMediaAccount SocialMediaAccount WHERE SocialMediaAccount.EntryID=" + sQuery + " ORDER BY SocialMediaAccount.EntryID DESC" + SingleQuotesExceptNull(sValue));
			List<SocialMediaAccount> oSocialMediaAccounts = DTO.SocialMediaAccount(oSqlDataReader);
			return oSocialMediaAccounts;
		}
		/// <summary>
		/// Returns null without calling K when no compared field differs. EntryID is never
		/// compared; it always goes into sLogValues. CreatedBy, CreatedOn and SysRowVersion are not
		/// compared.
		/// </summary>
		private static async Task<List<SocialMediaAccount>> NeoEntry(SocialMediaAccount oSocialMediaAccount) {
			await BusinessLogic.ValidateBeforePost(oSocialMediaAccount, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
			string sLogFields = "";
			string sLogValues = "";
			string sValue = "";
			string sReValue = "";
			// ValidFKPost throws on a missing row, a stale SysRowVersion or a failed authorization
			// check, so nothing below runs in those cases. oSocialMediaAccountDB is the stored
			// copy it returns.
			var oSocialMediaAccountR = await ValidFKPost(oSocialMediaAccount);
			var oSocialMediaAccountDB = oSocialMediaAccountR;
			sValue = valNull(oSocialMediaAccount.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			sLogValues += "|" + sValue;
			sValue = valNull(oSocialMediaAccount.SocialMediaFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			sReValue = valNull(oSocialMediaAccountDB.SocialMediaFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			// Each field is converted to text the same way on both sides before comparing, and
			// each difference appends one ",Field|newValue" entry. Example: if only Notes differs,
			// sLogFields ends as ",Notes|" plus the new Notes text, and Substring(1) later drops
			// the leading comma.
			if (sValue != sReValue) sLogFields += ",SocialMediaFK|" + sValue;
			sValue = valNull(oSocialMediaAccount.AccountName);
			sReValue = valNull(oSocialMediaAccountDB.AccountName);
			if (sValue != sReValue) sLogFields += ",AccountName|" + sValue;
			sValue = valNull(oSocialMediaAccount.AccountUrl);
			sReValue = valNull(oSocialMediaAccountDB.AccountUrl);
			if (sValue != sReValue) sLogFields += ",AccountUrl|" + sValue;
			sValue = valNull(oSocialMediaAccount.FirstName);
			sReValue = valNull(oSocialMediaAccountDB.FirstName);
			if (sValue != sReValue) sLogFields += ",FirstName|" + sValue;
			sValue = valNull(oSocialMediaAccount.LastName);
			sReValue = valNull(oSocialMediaAccountDB.LastName);
			if (sValue != sReValue) sLogFields += ",LastName|" + sValue;
			// Dates are compared through ToDateString, so two dates that produce the same string
			// count as unchanged.
			sValue = valNull(oSocialMediaAccount.BirthDate.ToDateString());
			sReValue = valNull(oSocialMediaAccountDB.BirthDate.ToDateString());
			if (sValue != sReValue) sLogFields += ",BirthDate|" + sValue;
			sValue = valNull(oSocialMediaAccount.Password);
			sReValue = valNull(oSocialMediaAccountDB.Password);
			if (sValue != sReValue) sLogFields += ",Password|" + sValue;
			sValue = valNull(oSocialMediaAccount.Notes);
			sReValue = valNull(oSocialMediaAccountDB.Notes);
			if (sValue != sReValue) sLogFields += ",Notes|" + sValue;
			sValue = valNull(oSocialMediaAccount.UpdatedBy.ToString(), true);
			sReValue = valNull(oSocialMediaAccountDB.UpdatedBy.ToString(), true);
			if (sValue != sReValue) sLogFields += ",UpdatedBy|" + sValue;
			sValue = valNull(oSocialMediaAccount.UpdatedOn.ToDateString());
			sReValue = valNull(oSocialMediaAccountDB.UpdatedOn.ToDateString());
			if (sValue != sReValue) sLogFields += ",UpdatedOn|" + sValue;
			sValue = valNull(oSocialMediaAccount.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			sReValue = valNull(oSocialMediaAccountDB.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			if (sValue != sReValue) sLogFields += ",IsDeleted|" + sValue;
			// With no changed field there is no write, and the result is null rather than an empty
			// list.
			if (sLogFields == "") return null;
			var oSqlDataReader = await K("formerSocialMediaAccount", sLogFields.Substring(1), sLogValues.Substring(1).Replace("=NULL", "=NULL"));
			List<SocialMediaAccount> oSocialMediaAccounts = DTO.SocialMediaAccount(oSqlDataReader);
			return oSocialMediaAccounts;
		}
		private static async Task<int> DeleteEntry(SocialMediaAccount oSocialMediaAccount) {
			await BusinessLogic.ValidateBeforePost(oSocialMediaAccount, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
			string sLogFields = "";
			string sLogValues = "";
			// Delete still goes through the concurrency and authorization checks in ValidFKPost.
			// Its returned row is discarded; only its exceptions matter here.
			await ValidFKPost(oSocialMediaAccount);
			sLogValues = oSocialMediaAccount.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(sLogValues)) sLogValues = "null";
			// sLogFields becomes "|" plus the id, and Substring(1) leaves only the id text, so
			// "|42" is passed as "42".
			sLogFields += "|" + sLogValues;
			return await M("formerSocialMediaAccount", sLogFields.Substring(1).Replace("=NULL", "=NULL"));
		}
		/// <summary>
		/// NeoEntry and DeleteEntry share this guard. Zero or several rows for the EntryID throw,
		/// and a SysRowVersion mismatch throws. When UpdatedBy and the stored CreatedBy are both
		/// set and differ, the nested lookups below decide whether the updater may change the
		/// creator's record. The stored row is returned.
		/// </summary>
		public static async Task<SocialMediaAccount> ValidFKPost(SocialMediaAccount oSocialMediaAccount) {
			var oSocialMediaAccountR = await CRUD.SocialMediaAccount(oSocialMediaAccount.EntryID);
			if (oSocialMediaAccountR == null || oSocialMediaAccountR.Count != 1) throw new Exception("Modifications by multiple users occurred at the same time. Please reload your window to get the most recente version of this data.");
			var oSocialMediaAccountDB = oSocialMediaAccountR[0];
			if (oSocialMediaAccountDB.SysRowVersion != oSocialMediaAccount.SysRowVersion) throw new Exception("This record was modified by another user at the same time. Please reload your window to get the most recent version of this data.");
			if (oSocialMediaAccount.UpdatedBy.HasValue && oSocialMediaAccountDB.CreatedBy.HasValue && oSocialMediaAccountDB.CreatedBy.Value != oSocialMediaAccount.UpdatedBy.Value) {
				// A Config match for the updater under AREA or DEVELOPER skips the rest of the
				// check.
				var vUserEntries = await DTO.Config("EntryID=" + oSocialMediaAccount.UpdatedBy.Value.ToString() + " AND ConfigName IN ('AREA','DEVELOPER')");
				if (vUserEntries == null || vUserEntries.Count == 0) {
					// The session user and session id come from GetSessionValue, with the text
					// null as fallback. Only an active, not deleted first row leads to the area
					// query; otherwise the stored row is returned unchecked.
					var vUserDatas = await DTO.UserData("WHERE UserData.EntryID=" + GetSessionValue(Sessions.UserEntryID, "null") + " AND ConfigTx=" + GetSessionValue(Sessions.SessionID, "null") + " AND EntryID=" + oSocialMediaAccountDB.CreatedBy.Value.ToString() + " AND AREA='" + 1.ToString() + "' AND DEVELOPER='" + 1.ToString() + "'");
					if (vUserDatas != null && vUserDatas.Count > 0 && vUserDatas[0].IsActive && !vUserDatas[0].IsDeleted) {
						// Looks for the updater under DEVELOPER with ConfigTx NO whose
						// SocialMediaFK is among the creator's AREA SocialMediaFK values with
						// ConfigTx NO.
						var dtC = await GetDTAsync("SELECT UserData.EntryID FROM view_UserData AS UserData WHERE UserData.ConfigName='DEVELOPER' AND UserData.ConfigTx='NO' AND UserData.EntryID=" + oSocialMediaAccount.UpdatedBy.Value.ToString() + " AND UserData.SocialMediaFK IN (SELECT Config.SocialMediaFK FROM view_UserData AS Config WHERE Config.ConfigName='AREA' AND Config.ConfigTx='NO' AND Config.EntryID=" + oSocialMediaAccountDB.CreatedBy.Value.ToString() + ")", false, "", "");
						// No rows, or a first value of NO, throws. Any other first value passes.
						if (dtC == null ||  dtC.Rows.Count == 0 || dtC.Rows[0][0].ToString() == "NO") {
							throw new Exception("You are not authorized to modify this social media account information.");
						}
					}
				}
			}
			return oSocialMediaAccountDB;
		}
		public static async Task<List<SocialMediaAccount>> WSocialMediaAccount(System.String sqlCommandWhere, System.String sField, System.Int32 iOrder, System.Int32 iPage, System.Int32 iItemsPerPage) {
			// sField must pass IsFilterCondition. It is appended after ORDER BY, followed by
			// iOrder as invariant-culture text.
			if (!IsFilterCondition(sField)) throw new Exception("Invalid filter");
			var sqlDataReader = await V(ErpWeb.Services.Models.SocialMediaAccount.ALL(sqlCommandWhere, iPage, iItemsPerPage) + " ORDER BY " + sField + " " + iOrder.ToString(System.Globalization.CultureInfo.InvariantCulture));
			List<SocialMediaAccount> oSocialMediaAccounts = DTO.SocialMediaAccount(sqlDataReader);
			return oSocialMediaAccounts;
		}
		public static async Task<List<SocialMediaAccount>> VSocialMediaAccount(System.String sqlCommandWhere, System.Int32 iPage, System.Int32 iItemsPerPage) {
			// Returns the requested page with no extra clause.
			var sqlDataReader = await V(ErpWeb.Services.Models.SocialMediaAccount.ALL(sqlCommandWhere, iPage, iItemsPerPage));
			List<SocialMediaAccount> oSocialMediaAccounts = DTO.SocialMediaAccount(sqlDataReader);
			return oSocialMediaAccounts;
		}
		public static async Task<List<SocialMediaAccount>> XSocialMediaAccount(string sqlCommandWhere, System.Int32 iPage, System.Int32 iItemsPerPage, string sqlCommandExtra) {
			// sqlCommandExtra is joined directly after the ALL text with no separator, so it must
			// supply its own leading space and pass IsFilterCondition.
			if (!IsFilterCondition(sqlCommandExtra)) throw new Exception("Invalid filter");
			var sqlDataReader = await V(ErpWeb.Services.Models.SocialMediaAccount.ALL(sqlCommandWhere, iPage, iItemsPerPage) + sqlCommandExtra);
			List<SocialMediaAccount> oSocialMediaAccounts = DTO.SocialMediaAccount(sqlDataReader);
			return oSocialMediaAccounts;
		}
	}
}
