/*
 * Reads, searches, edits and deletes WsElvedorGetAccountInOther rows, using stored procedures and
 * objects addressed through App.DATABASE_WSGTBAPIWRAPPER. Reads pass query text to Utils.V and map
 * the reader with DTO. Edit and Delete both first call the private single-object overload. It
 * reloads the row by EntryID, rejects a stale SysRowVersion and, when another user acts, checks a
 * config flag, the session user and role access. Edit then sends only the changed columns to
 * Utils.K, while Delete sends an EntryID condition to Utils.M.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
namespace ErpWeb.Services.Models {
	public partial class CRUD {
		public static async Task<List<WsElvedorGetAccountInOther>> WsElvedorGetAccountInOther() {
			var dr = await Utils.V(ErpWeb.Services.Models.WsElvedorGetAccountInOther.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
			return DTO.WsElvedorGetAccountInOther(dr);
		} //WsElvedorGetAccountInOther
		public static async Task<List<WsElvedorGetAccountInOther>> WsElvedorGetAccountInOther(int EntryID) {
			// The stored procedure is named under the wrapper database and receives the id as its
			// one positional argument.
			var dr = await Utils.V(App.DATABASE_WSGTBAPIWRAPPER + ".[WsElvedorGetAccountInOtherGetByEntryID] " + EntryID.ToString(CultureInfo.InvariantCulture));
			return DTO.WsElvedorGetAccountInOther(dr);
		} //WsElvedorGetAccountInOther
		public static async Task<List<WsElvedorGetAccountInOther>> WsElvedorGetAccountInOtherSearch(string EntryIDSearch, string WsElvedorApiFKSearch, string BankcodeSearch) {
			// Each filter accepts "null" in any letter case as no filter. Otherwise EntryIDSearch
			// must parse as an int, WsElvedorApiFKSearch may hold at most 20 characters, and
			// BankcodeSearch at most 50. A null reference throws on ToLower.
			if (EntryIDSearch.ToLower() != "null" && !int.TryParse(EntryIDSearch, out var EntryIDSearchInt)) { throw new Exception("EntryIDSearch cannot be converted integer"); }
			if (WsElvedorApiFKSearch.ToLower() != "null" && WsElvedorApiFKSearch.Length > 20) { throw new Exception("WsElvedorApiFKSearch column cannot be more than 20 characters"); }
			if (BankcodeSearch.ToLower() != "null" && BankcodeSearch.Length > 50) { throw new Exception("BankcodeSearch column cannot be more than 50 characters"); }
			// Arguments are positional, in the order id, api key, bank code. Only the two text
			// values are quoted by SingleQuotesExceptNull; the id is written bare.
			var dr = await Utils.V(App.DATABASE_WSGTBAPIWRAPPER + ".[WsElvedorGetAccountInOtherSearchSelect] " + EntryIDSearch + ", " + Utils.SingleQuotesExceptNull(WsElvedorApiFKSearch) + ", " + Utils.SingleQuotesExceptNull(BankcodeSearch));
			return DTO.WsElvedorGetAccountInOther(dr);
		} //WsElvedorGetAccountInOther Search
		public static async Task<List<WsElvedorGetAccountInOther>> WsElvedorGetAccountInOther(string filter, int pageNumber, int pageSize) {
			var dr = await Utils.V(ErpWeb.Services.Models.WsElvedorGetAccountInOther.ALL(filter, pageNumber, pageSize));
			return DTO.WsElvedorGetAccountInOther(dr);
		} //WsElvedorGetAccountInOther
		public static async Task<List<WsElvedorGetAccountInOther>> WsElvedorGetAccountInOther(string filter, string orderBy, int OtherFilter, int pageNumber, int pageSize) {
			if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
			// Only orderBy goes through IsFilterCondition. OtherFilter is an int written after it.
			var dr = await Utils.V(ErpWeb.Services.Models.WsElvedorGetAccountInOther.ALL(filter, pageNumber, pageSize) + " ORDER BY " + orderBy + " " + OtherFilter.ToString(CultureInfo.InvariantCulture));
			return DTO.WsElvedorGetAccountInOther(dr);
		} //WsElvedorGetAccountInOther

		/// <summary>
		/// Returns the integer from Utils.M. The stored row is loaded first for its checks, so a
		/// stale record or a refused cross-user access throws before the delete runs.
		/// </summary>
		public static async Task<int> Delete(WsElvedorGetAccountInOther O) {
			await BusinessLogic.ValidateBeforePost(O, Utils.CrudAction.Delete);
			string qry = "";
			string crID = "";
			var oldValue = await WsElvedorGetAccountInOther(O);
			crID = O.EntryID.ToString(CultureInfo.InvariantCulture);
			if (String.IsNullOrEmpty(crID)) { crID = "null";}
			qry = qry + " AND EntryID = " + crID;
			// qry starts with " AND ", which Substring(5) removes, leaving "EntryID = n".
			return await Utils.M(App.DATABASE_WSGTBAPIWRAPPER, qry.Substring(5).Replace("RowVersion = @RowVersion", "RowVersion = getdate()"));
		} //Delete function
		/// <summary>
		/// Returns the stored row. Edit compares its fields against this copy; Delete uses the call
		/// only for its checks.
		/// </summary>
		private static async Task<WsElvedorGetAccountInOther> WsElvedorGetAccountInOther(WsElvedorGetAccountInOther O) {
			List<WsElvedorGetAccountInOther> L = await WsElvedorGetAccountInOther(O.EntryID);
			if (L == null || L.Count != 1) { throw new Exception("Recond not found. Please refresh the screen or contact Administrator"); }
			WsElvedorGetAccountInOther OldValue = L[0];
			if (!(OldValue.SysRowVersion == O.SysRowVersion)) {
				throw new Exception("Page is outdated. You need to refresh the page and enter the data again.");
			}

			if (O.UpdatedBy.HasValue && OldValue.CreatedBy.HasValue && OldValue.CreatedBy.Value != O.UpdatedBy.Value) {
				// A Config row for the updater, with key IsDifferentUserMustEditCreatedRecord and
				// value True, lets the edit through at once.
				List<Config> configList = await DTO.Config("Select ConfigKey from Config Where ConfigKey ='IsDifferentUserMustEditCreatedRecord' And ConfigValue ='True' And FK_UserEntryID ='" + O.UpdatedBy.Value.ToString() + "'");
				if (configList != null && configList.Count > 0) {
					return OldValue;
				}
				List<UserData> UserDataList = await DTO.UserData(
					" Select FirstName, LastName, Email, PhoneNo,ConfigKey,isnull(CreateDissallowed,0) as CreateDissallowed,isnull(UpdateDissallowed,0) as UpdateDissallowed,isnull(DeleteDissallowed,0) as DeleteDissallowed," +
					" isnull(ApproveDissallowed,0) as ApproveDissallowed, isnull(UnApproveDissallowed,0) as UnApproveDissallowed, isnull(PrintingDissallowed,0) as PrintingDissallowed," +
					" U.EntryID, RoleID, IsActive, IsDeleted, KeepMeLoggedIn, ReceiveEmailForApproval, IsMFAUser, Sys_UserHaveAccessTo_ERPModule.Header_HTML ,Sys_UserHaveAccessTo_ERPModule.Footer_HTML " +
					" From User_ " +
					" Left Join Sys_UserHaveAccessTo_ERPModule on Sys_UserHaveAccessTo_ERPModule.FK_UserEntryID = User_.EntryID" +
					" And Sys_UserHaveAccessTo_ERPModule.FK_ERPModuleEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "" +
					" Where User_.EntryID = '" + Utils.GetSessionValue(Sessions.SessionID, "null") + "' " +
					" and Roleid = " + OldValue.CreatedBy.Value.ToString() + " And IsActive = " + 1.ToString() + " and User_.IsDeleted <> " + 1.ToString());
				// The role check runs only for an active, non-deleted row from the user lookup. An
				// empty result falls through to return the stored row.
				if (UserDataList != null && UserDataList.Count > 0 && UserDataList[0].IsActive && !UserDataList[0].IsDeleted) {
					// Passes only when vtbl_RoleAccess holds a row linking the updater to the
					// creator's role with IsDifferentRoleMustEditCreatedRecord set, so that the
					// select returns 1.
					var x = await Utils.GetDTAsync("select top 1 1 from vtbl_RoleAccess where FK_UserEntryID = " + O.UpdatedBy.Value.ToString() + " and FK_RoleID = " + OldValue.CreatedBy.Value.ToString() + " and IsDifferentRoleMustEditCreatedRecord = 1", false, "", "");
					if (x == null || x.Rows.Count == 0 || x.Rows[0][0].ToString() != "1") {
						throw new Exception("Entered by user's role and logged on user's role is different, so you cannot edit entered user's record");
					}
					x = null;
				}
				UserDataList = null;
				configList = null;
			}

			return OldValue;

		} //WsElvedorGetAccountInOther old value
		/// <summary>
		/// Returns null without touching the database when no compared field differs; callers must
		/// allow for that null.
		/// </summary>
		public static async Task<List<WsElvedorGetAccountInOther>> Edit(WsElvedorGetAccountInOther O) {
			await BusinessLogic.ValidateBeforePost(O, Utils.CrudAction.Edit);
			string qry = "";
			string whereQry = "";
			string newValue = "";
			string oldValue = "";
			WsElvedorGetAccountInOther OldRecord = await WsElvedorGetAccountInOther(O);

			// EntryID only feeds the where text and never appears in the SET list.
			newValue = Utils.valNull(O.EntryID.ToString(CultureInfo.InvariantCulture), true);
			whereQry = whereQry + " AND EntryID = " + newValue;

			// Each field's new and stored values are formatted the same way and compared as text,
			// so only changed columns are added. CreatedBy and CreatedOn are not compared and stay
			// as stored.
			newValue = Utils.valNull(O.WsElvedorApiFK.ToString(CultureInfo.InvariantCulture), true);
			oldValue = Utils.valNull(OldRecord.WsElvedorApiFK.ToString(CultureInfo.InvariantCulture), true);
			if (newValue != oldValue) qry = qry + ", WsElvedorApiFK = " + newValue;

			newValue = Utils.valNull(O.Bankcode);
			oldValue = Utils.valNull(OldRecord.Bankcode);
			if (newValue != oldValue) qry = qry + ", Bankcode = " + newValue;

			newValue = Utils.valNull(O.AccountNumber);
			oldValue = Utils.valNull(OldRecord.AccountNumber);
			if (newValue != oldValue) qry = qry + ", AccountNumber = " + newValue;

			newValue = Utils.valNull(O.Hash);
			oldValue = Utils.valNull(OldRecord.Hash);
			if (newValue != oldValue) qry = qry + ", Hash = " + newValue;

			newValue = Utils.valNull(O.Responsecode);
			oldValue = Utils.valNull(OldRecord.Responsecode);
			if (newValue != oldValue) qry = qry + ", Responsecode = " + newValue;

			newValue = Utils.valNull(O.Responsedesc);
			oldValue = Utils.valNull(OldRecord.Responsedesc);
			if (newValue != oldValue) qry = qry + ", Responsedesc = " + newValue;

			newValue = Utils.valNull(O.AccountName);
			oldValue = Utils.valNull(OldRecord.AccountName);
			if (newValue != oldValue) qry = qry + ", AccountName = " + newValue;

			newValue = Utils.valNull(O.UpdatedBy.ToString(), true);
			oldValue = Utils.valNull(OldRecord.UpdatedBy.ToString(), true);
			if (newValue != oldValue) qry = qry + ", UpdatedBy = " + newValue;

			newValue = Utils.valNull(Utils.ToDateString(O.UpdatedOn));
			oldValue = Utils.valNull(Utils.ToDateString(OldRecord.UpdatedOn));
			if (newValue != oldValue) qry = qry + ", UpdatedOn = " + newValue;

			newValue = Utils.valNull(O.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			oldValue = Utils.valNull(OldRecord.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (newValue != oldValue) qry = qry + ", IsDeleted = " + newValue;

			if (qry == "") {
				return null;
			}

			// For example, if only Bankcode changed, qry is ", Bankcode = " plus the formatted
			// value, and Substring(2) leaves "Bankcode = ...". whereQry " AND EntryID = 7" becomes
			// "EntryID = 7".
			var dr = await Utils.K(App.DATABASE_WSGTBAPIWRAPPER, qry.Substring(2), whereQry.Substring(5).Replace("RowVersion = @RowVersion", "RowVersion = getdate()"));
			return DTO.WsElvedorGetAccountInOther(dr);

		} //Edit function
	} //class
} //namespace
