/*
 * Reads, filters, updates and deletes WsRmtBulkSendPaymentReqOut rows by building SQL text and
 * turning each result into a list through DTO.WsRmtBulkSendPaymentReqOut. Every read overload
 * builds a query string, passes it to MyCode.Utils.V and maps the result. Update and delete first
 * run BusinessLogic.ValidateBeforePost and then WsRmtBulkSendPaymentReqOut_CheckBeforePost. That
 * check reloads the stored row by EntryID, rejects stale row versions and enforces the creator's
 * user scope. Update builds its SET list only from columns whose value differs from the reloaded
 * row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Threading.Tasks;
using System.Linq.Expressions;

namespace ErpWeb.Services.Models
{   
    public partial class CRUD
    {	
		/// <summary>
		/// Uses an empty custom condition and the default page number and size from MyCode.Utils.
		/// </summary>
		public static async Task<List<WsRmtBulkSendPaymentReqOut>> WsRmtBulkSendPaymentReqOut()		
		{		
			return DTO.WsRmtBulkSendPaymentReqOut(await MyCode.Utils.V(ErpWeb.Services.Models.WsRmtBulkSendPaymentReqOut.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));		
		}
		public static async Task<List<WsRmtBulkSendPaymentReqOut>> WsRmtBulkSendPaymentReqOut(string CustomWhereCondition, int PageIndex, int PageSize)		
		{		
			return DTO.WsRmtBulkSendPaymentReqOut(await MyCode.Utils.V(ErpWeb.Services.Models.WsRmtBulkSendPaymentReqOut.ALL(CustomWhereCondition, PageIndex, PageSize)));		
		}
		/// <summary>
		/// Formats EntryID with the invariant culture, so the number in the EXEC text has no
		/// culture-specific group separators.
		/// </summary>
		public static async Task<List<WsRmtBulkSendPaymentReqOut>> WsRmtBulkSendPaymentReqOut(int EntryID)		
		{		
			return DTO.WsRmtBulkSendPaymentReqOut(await MyCode.Utils.V($"EXEC ErpWeb.GetWsRmtBulkSendPaymentReqOut {EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)}"));		
		}
		 public static async Task<int> WsRmtBulkSendPaymentReqOut_Delete(WsRmtBulkSendPaymentReqOut obj)
        {
            // Validation comes before the existence and permission checks, so a validation failure
            // throws before the row is loaded.
            await BusinessLogic.ValidateBeforePost(obj, MyCode.Utils.CrudAction.Delete);
			var where = ""; var id = "";
			// The returned row is not used here; the call is made only for its exceptions: missing
			// row, changed row version, or permission error.
			await WsRmtBulkSendPaymentReqOut_CheckBeforePost(obj);
			id = obj.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
			where = where + " AND EntryID = " + id;
		
		// Substring(5) drops the leading " AND " that starts every clause, so " AND EntryID = 7"
		// becomes "EntryID = 7".
		return await MyCode.Utils.M("[ErpWeb].[WsRmtBulkSendPaymentReqOut]", where.Substring(5).Replace(", IsDeleted = @_IsDeleted", ""));		}
		
		private static async Task<WsRmtBulkSendPaymentReqOut> WsRmtBulkSendPaymentReqOut_CheckBeforePost(WsRmtBulkSendPaymentReqOut obj)
        {
		// Reuses the EntryID read overload, so the stored row comes from the same procedure that
		// single-row reads use.
		var aa = (await WsRmtBulkSendPaymentReqOut(obj.EntryID));
            // Exactly one row must come back; no row, or two rows sharing the EntryID, both throw.
            if (aa == null || !(aa.Count == 1)) throw new Exception("Entry with the specified EntryID not found!");
			var o = aa[0];
            // Row-version check: if the row was saved after the caller read it, the versions
            // differ and the post is refused.
            if (o.SysRowVersion != obj.SysRowVersion) throw new Exception("The rows has been modified in the DB after you retrieved it in your application.");
			// The scope check runs only when both the updater and the creator are known and they
			// are different users; editing one's own row skips it.
			if (obj.UpdatedBy.HasValue && o.CreatedBy.HasValue && o.CreatedBy.Value != obj.UpdatedBy.Value) 
            {
// A Config row named after the updating user, with RecordStatus 'Schedule', bypasses the scope
// check and returns the stored row at once.
if ((await DTO.Config($"select top 1 Entryid from ErpWeb.Config where ApplicationName = 'SecuritySettings_For{obj.UpdatedBy.Value.ToString()}' and RecordStatus = 'Schedule'"))?.Count > 0) return o;
List<UserData> userData = await DTO.UserData($"EXEC ErpWeb.CurrentUser_GetUserRoleScope @UserEntryID = {MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")}, @SessionID = {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))}, " +
            $"@DataEntryCreatedBy = {o.CreatedBy.Value.ToString()}, @GrantScope = {1}, @ReportScope = {1}");
                // If the role-scope lookup returns no rows, or an inactive or deleted user, the
                // inner check is skipped and the stored row is returned without a scope test.
                if (userData != null && userData.Count > 0 && userData[0].IsActive && !userData[0].IsDeleted)
                {
                    var dt = await MyCode.Utils.GetDTAsync($"SELECT   MAX(IIF((a.address_level = c.UserScope  ), 1, 0))  FROM (SELECT ccc.Value AS address_level FROM ErpWeb.GetTableRefrences('ErpWeb', 'CurrentUserEntryID', {obj.UpdatedBy.Value.ToString()}, {o.CreatedBy.Value.ToString()}) ccc WHERE ccc.ColumnName = 'EntryID' AND ccc.RefrencedTable = 'LookupData') a cross apply (SELECT aaa.UserScope ,bbb.UserScope AS bbbUserScope  FROM ErpWeb.GetTablesRelation('ErpWeb', 'LookupData') aaa inner join ErpWeb.GetTablesRelation('ErpWeb', 'WsRmtBulkSendPaymentReqOut') bbb on bbb.ColumnName = 'WsRmtBulkSendPaymentReqHdrFK' and aaa.ColumnName = 'EntryId' WHERE aaa.CasecadeLevel = 0 and  bbb.CasecadeLevel < 0 ) c where a.address_level = c.UserScope", false, "", "");
                    // MAX over the IIF gives 1 when any referenced address level equals the scope
                    // level; a null result, no rows, or 0 all count as no permission.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() != "1") throw new Exception("Permission Error");
                }
            }
            return o;
		}
		
		public static async Task<List<WsRmtBulkSendPaymentReqOut>> WsRmtBulkSendPaymentReqOut_Update(WsRmtBulkSendPaymentReqOut obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, MyCode.Utils.CrudAction.Edit);
			// newValue and oldValue are reused for each column; fields gathers ", [Column] =
			// value" pieces for the SET list.
			var fields = ""; var where = ""; var newValue = ""; var oldValue = "";
			// o is the stored row that every old value below is read from.
			var o = await WsRmtBulkSendPaymentReqOut_CheckBeforePost(obj);
			where = where + " AND EntryID = " + ErpWeb.Services.MyCode.Utils.valNull(obj.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			newValue = ErpWeb.Services.MyCode.Utils.valNull(obj.WsRmtBulkSendPaymentReqHdrFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			oldValue = ErpWeb.Services.MyCode.Utils.valNull(o.WsRmtBulkSendPaymentReqHdrFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			// Old and new values both pass through valNull the same way, so a column is written
			// only when its formatted text differs.
			if (newValue != oldValue) fields = fields + ", [WsRmtBulkSendPaymentReqHdrFK] = " + newValue;
			newValue = ErpWeb.Services.MyCode.Utils.valNull(obj.authorizationId);
			oldValue = ErpWeb.Services.MyCode.Utils.valNull(o.authorizationId);
			if (newValue != oldValue) fields = fields + ", [authorizationId] = " + newValue;
			newValue = ErpWeb.Services.MyCode.Utils.valNull(obj.transRef);
			oldValue = ErpWeb.Services.MyCode.Utils.valNull(o.transRef);
			if (newValue != oldValue) fields = fields + ", [transRef] = " + newValue;
			// Dates are compared after ToDateString, so two values that format to the same text
			// count as unchanged.
			newValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(obj.transDate));
			oldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(o.transDate));
			if (newValue != oldValue) fields = fields + ", [transDate] = " + newValue;
			newValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(obj.paymentDate));
			oldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(o.paymentDate));
			if (newValue != oldValue) fields = fields + ", [paymentDate] = " + newValue;
			newValue = ErpWeb.Services.MyCode.Utils.valNull(obj.responseId);
			oldValue = ErpWeb.Services.MyCode.Utils.valNull(o.responseId);
			if (newValue != oldValue) fields = fields + ", [responseId] = " + newValue;
			newValue = ErpWeb.Services.MyCode.Utils.valNull(obj.responseCode);
			oldValue = ErpWeb.Services.MyCode.Utils.valNull(o.responseCode);
			if (newValue != oldValue) fields = fields + ", [responseCode] = " + newValue;
			newValue = ErpWeb.Services.MyCode.Utils.valNull(obj.status);
			oldValue = ErpWeb.Services.MyCode.Utils.valNull(o.status);
			if (newValue != oldValue) fields = fields + ", [status] = " + newValue;
			newValue = ErpWeb.Services.MyCode.Utils.valNull(obj.responseDescription);
			oldValue = ErpWeb.Services.MyCode.Utils.valNull(o.responseDescription);
			if (newValue != oldValue) fields = fields + ", [responseDescription] = " + newValue;
			// UpdatedBy is nullable, and ToString on an empty value gives "", so a missing user id
			// still goes through valNull like any other value.
			newValue = ErpWeb.Services.MyCode.Utils.valNull(obj.UpdatedBy.ToString(), true);
			oldValue = ErpWeb.Services.MyCode.Utils.valNull(o.UpdatedBy.ToString(), true);
			if (newValue != oldValue) fields = fields + ", [UpdatedBy] = " + newValue;
			newValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(obj.UpdatedOn));
			oldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(o.UpdatedOn));
			if (newValue != oldValue) fields = fields + ", [UpdatedOn] = " + newValue;
			newValue = ErpWeb.Services.MyCode.Utils.valNull(obj.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			oldValue = ErpWeb.Services.MyCode.Utils.valNull(o.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			if (newValue != oldValue) fields = fields + ", [IsDeleted] = " + newValue;
			// With no changed column, no statement is sent and null is returned rather than an
			// empty list.
			if (fields == "") return null;
            // Substring(2) drops the leading ", " of the first SET piece, for example ", [status]
            // = x" becomes "[status] = x".
            return DTO.WsRmtBulkSendPaymentReqOut(await MyCode.Utils.K("[ErpWeb].[WsRmtBulkSendPaymentReqOut]", fields.Substring(2), where.Substring(5).Replace(", IsDeleted = @_IsDeleted", "")));
		}		
		public static async Task<List<WsRmtBulkSendPaymentReqOut>> WsRmtBulkSendPaymentReqOut(string AdvanceFilterCondition, string AdvanceFilterExeption, string AdvanceFilterValue)		
		{		
			// The literal "null" (any letter case) is allowed for each parameter and passed
			// through; otherwise the condition must parse as an int and the other two values may
			// have at most 400 characters. A numeric condition goes into the EXEC text unquoted,
			// while the other two go through SingleQuotesExceptNull.
			if( AdvanceFilterCondition.ToLower() != "null" && !int.TryParse(AdvanceFilterCondition, out _)) throw new Exception("Invalid value for AdvanceFilterCondition parameter. (a number expected!)");			if (AdvanceFilterExeption.ToLower() != "null" && AdvanceFilterExeption.Length > 400) throw new Exception("Maximum allowed length for AdvanceFilterExeption parameter is 400");			if (AdvanceFilterValue.ToLower() != "null" && AdvanceFilterValue.Length > 400) throw new Exception("Maximum allowed length for AdvanceFilterValue parameter is 400");			return DTO.WsRmtBulkSendPaymentReqOut(await MyCode.Utils.V($"EXEC ErpWeb.GetWsRmtBulkSendPaymentReqOut {AdvanceFilterCondition}, {MyCode.Utils.SingleQuotesExceptNull(AdvanceFilterExeption)}, {MyCode.Utils.SingleQuotesExceptNull(AdvanceFilterValue)}"));		
		}
		public static async Task<List<WsRmtBulkSendPaymentReqOut>> WsRmtBulkSendPaymentReqOut(string CustomWhereCondition, string FilterColumn, int FilterValue, int PageIndex, int PageSize)		
		{		
			// FilterColumn goes into the SQL text as is, so it must pass IsColumnName or an
			// ArgumentException is thrown before any query is built.
			if (!IsColumnName(FilterColumn)) throw new ArgumentException("Invalid column name.", nameof(FilterColumn));
			// The extra equality is appended after the text returned by ALL, so it joins that text
			// with " AND "; FilterValue is an int formatted with the invariant culture.
			return DTO.WsRmtBulkSendPaymentReqOut(await MyCode.Utils.V(ErpWeb.Services.Models.WsRmtBulkSendPaymentReqOut.ALL(CustomWhereCondition, PageIndex, PageSize) + " AND " + FilterColumn + " = " + FilterValue.ToString(System.Globalization.CultureInfo.InvariantCulture)));		
		}
	}
}
