/*
 * Edits, deletes and reads ProcessingFeeBill rows. Update and Delete both run
 * BusinessLogic.ValidateBeforePost and then CheckLatest. CheckLatest reloads the row by EntryID,
 * requires the SysRowVersion to match, and runs extra user and permission lookups when the editor
 * is not the creator; any of these can throw. Update then compares each incoming field with the
 * stored row and sends only the changed columns, with a ModifiedID clause, to Utils.K. Delete
 * sends a ModifiedID clause to Utils.M. The read methods build SQL text, run it through Utils.V
 * and map rows with DTO.ProcessingFeeBill.
 */
using System.Globalization;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.Controllers;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
   public partial class CRUD
    {
        public static async Task<List<ProcessingFeeBill>> Update(ProcessingFeeBill item)
		{
			// Validation and the CheckLatest concurrency check both run before any SQL text is
			// built, so a rejected edit leaves the database untouched.
			await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);
			string __DBFIELDS = "";
			string __DBVALUES = "";
			string __UPDATEDVALUES = "";
			string __TEMPVALUE = "";
			ProcessingFeeBill __DBROW = await CRUD.CheckLatest(item);
			__TEMPVALUE = Utils.valNull(item.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			// __DBVALUES carries only the row key, for example ", ModifiedID =15" for EntryID 15.
			// The leading ", " is stripped before the call to Utils.K.
			__DBVALUES = __DBVALUES + ", ModifiedID =" + __TEMPVALUE;
			__TEMPVALUE = Utils.valNull(item.BillPaymentInstructionFK.ToString(), true);
			__UPDATEDVALUES = Utils.valNull(__DBROW.BillPaymentInstructionFK.ToString(), true);
			// Both sides go through the same Utils.valNull formatting, so a column is added only
			// when the formatted texts differ. If nothing changes, __DBFIELDS stays empty.
			if (__TEMPVALUE != __UPDATEDVALUES) __DBFIELDS = __DBFIELDS + ", BillPaymentInstructionFK" + "=" + __TEMPVALUE;
			// Nullable numbers are formatted with the invariant culture and a null becomes ""
			// before Utils.valNull, so a null on both sides compares equal and the column is not
			// sent.
			__TEMPVALUE = Utils.valNull(item.ProcessingFeePercent?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			__UPDATEDVALUES = Utils.valNull(__DBROW.ProcessingFeePercent?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			if (__TEMPVALUE != __UPDATEDVALUES) __DBFIELDS = __DBFIELDS + ", ProcessingFeePercent" + "=" + __TEMPVALUE;
			__TEMPVALUE = Utils.valNull(item.ProcessingFeeMinAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			__UPDATEDVALUES = Utils.valNull(__DBROW.ProcessingFeeMinAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			if (__TEMPVALUE != __UPDATEDVALUES) __DBFIELDS = __DBFIELDS + ", ProcessingFeeMinAmount" + "=" + __TEMPVALUE;
			__TEMPVALUE = Utils.valNull(item.ProcessingFeeFixedAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			__UPDATEDVALUES = Utils.valNull(__DBROW.ProcessingFeeFixedAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			if (__TEMPVALUE != __UPDATEDVALUES) __DBFIELDS = __DBFIELDS + ", ProcessingFeeFixedAmount" + "=" + __TEMPVALUE;
			__TEMPVALUE = Utils.valNull(item.ProcessingFeeMaxAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			__UPDATEDVALUES = Utils.valNull(__DBROW.ProcessingFeeMaxAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			if (__TEMPVALUE != __UPDATEDVALUES) __DBFIELDS = __DBFIELDS + ", ProcessingFeeMaxAmount" + "=" + __TEMPVALUE;
			__TEMPVALUE = Utils.valNull(item.MinTransAmount.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			__UPDATEDVALUES = Utils.valNull(__DBROW.MinTransAmount.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			if (__TEMPVALUE != __UPDATEDVALUES) __DBFIELDS = __DBFIELDS + ", MinTransAmount" + "=" + __TEMPVALUE;
			__TEMPVALUE = Utils.valNull(item.MaxTransAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			__UPDATEDVALUES = Utils.valNull(__DBROW.MaxTransAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			if (__TEMPVALUE != __UPDATEDVALUES) __DBFIELDS = __DBFIELDS + ", MaxTransAmount" + "=" + __TEMPVALUE;
			__TEMPVALUE = Utils.valNull(item.UpdatedBy.ToString(), true);
			__UPDATEDVALUES = Utils.valNull(__DBROW.UpdatedBy.ToString(), true);
			// The property UpdatedBy is written to the column UpdatedByFK. Likewise UpdatedOn maps
			// to UpdatedDateTime and IsDeleted to Deleted, so property and column names differ
			// here.
			if (__TEMPVALUE != __UPDATEDVALUES) __DBFIELDS = __DBFIELDS + ", UpdatedByFK" + "=" + __TEMPVALUE;
			// Dates are compared after Utils.ToDateString, and Utils.valNull is called without the
			// second argument that the other fields pass.
			__TEMPVALUE = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
			__UPDATEDVALUES = Utils.valNull(Utils.ToDateString(__DBROW.UpdatedOn));
			if (__TEMPVALUE != __UPDATEDVALUES) __DBFIELDS = __DBFIELDS + ", UpdatedDateTime" + "=" + __TEMPVALUE;
			__TEMPVALUE = Utils.valNull(item.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			__UPDATEDVALUES = Utils.valNull(__DBROW.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			if (__TEMPVALUE != __UPDATEDVALUES) __DBFIELDS = __DBFIELDS + ", Deleted" + "=" + __TEMPVALUE;
			__TEMPVALUE = Utils.valNull(item.CustomerBankAccountFK.ToString(), true);
			__UPDATEDVALUES = Utils.valNull(__DBROW.CustomerBankAccountFK.ToString(), true);
			if (__TEMPVALUE != __UPDATEDVALUES) __DBFIELDS = __DBFIELDS + ", CustomerBankAccountFK" + "=" + __TEMPVALUE;
			__TEMPVALUE = Utils.valNull(item.IsAggregatorCharge.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			__UPDATEDVALUES = Utils.valNull(__DBROW.IsAggregatorCharge.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			if (__TEMPVALUE != __UPDATEDVALUES) __DBFIELDS = __DBFIELDS + ", IsAggregatorCharge" + "=" + __TEMPVALUE;
			// A null return tells the caller that no field differed, and no statement is sent.
			if (__DBFIELDS == "") return null;
			// Substring(2) removes the leading ", " from each list. In the key clause, an empty
			// quoted literal '' is turned into NULL.
			var dtReturn = await Utils.K("ProcessingFeeBill", __DBFIELDS.Substring(2), __DBVALUES.Substring(2).Replace("''", "NULL"));
		
			var objReturn = new List<ProcessingFeeBill>();
			objReturn = DTO.ProcessingFeeBill(dtReturn);
			return objReturn;
        }
		public static async Task<int> Delete(ProcessingFeeBill item)
		{
			await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);
			string __DBFIELDS = "";
			string __DBVALUES = "";
			// Called for its checks; it throws when the row is missing, stale or not editable by
			// this user, which stops the delete.
			var __DBROW = await CRUD.CheckLatest(item);
			__DBVALUES = item.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(__DBVALUES)) __DBVALUES = "";
			// Builds "ModifiedID =<id>" after stripping the leading ", ". For example, EntryID 7
			// gives "ModifiedID =7".
			__DBFIELDS = __DBFIELDS + ", ModifiedID =" + __DBVALUES;
			int result = await Utils.M("ProcessingFeeBill", __DBFIELDS.Substring(2).Replace("''", "NULL"));
			return result;
		}
		public static async Task<ProcessingFeeBill> CheckLatest(ProcessingFeeBill item)
		{
			var latestItem = await CRUD.ProcessingFeeBill(item.EntryID);
			// Exactly one stored row must exist for the EntryID; anything else throws.
			if (latestItem==null || latestItem.Count!=1) throw new Exception("ProcessingFeeBill Row specified does not exist");
			var Row = latestItem[0];

			// A different SysRowVersion means another save happened after this copy was read, so
			// the caller must reload.
			if (Row.SysRowVersion!=item.SysRowVersion) throw new Exception("ProcessingFeeBill Record mismatch, please refresh the screen and try again.");
			// Ownership checks apply only when both ids are set and the editor differs from the
			// creator.
			if( item.UpdatedBy.HasValue && Row.CreatedBy.HasValue && Row.CreatedBy.Value != item.UpdatedBy.Value){
				var dtLog = await DTO.Config(" where Code='ACTIVELOGS' AND UserFK=" + item.UpdatedBy.Value.ToString());
				// The user and permission checks run only when no ACTIVELOGS config row exists for
				// the editor. When one exists, the stored row is returned unchecked.
				if (dtLog==null || dtLog.Count == 0){
					// Session values default to "" when absent, and they are spliced into the
					// condition as they are.
					var dtUser = await DTO.UserData(" where EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID,"") + " AND SessionID='" + Utils.GetSessionValue(Sessions.SessionID,"") + "' AND  " + Row.CreatedBy.Value.ToString() + " IN (SELECT UserFK FROM vwUserSubordinates WHERE  SuperiorFK=" + (1).ToString() + " AND SubordinateFK=" + (1).ToString());
					// The & here is a non-short-circuit AND of IsActive and !IsDeleted; the
					// earlier && guards keep dtUser[0] in range.
					if (dtUser != null && dtUser.Count >0 && dtUser[0].IsActive &! dtUser[0].IsDeleted){
						var dtPermission = await Utils.GetDTAsync("SELECT TOP 1 Replace(AccessMask,'" + item.UpdatedBy.Value.ToString() + "','') FROM Auth_RoleAccess WHERE  IN (Select UserFK FROM Vw_User_GroupNRole WHERE UserFK=" + Row.CreatedBy.Value.ToString() + " AND IsDeleted=0) and RoleFK IN (SELECT AG.ROLEFK FROM AUTH_ROLEGROUP AG INNER JOIN AUTH_ReportGroup AR ON AG.RoleFK=AR.RoleFK WHERE ReportGroupFK=60001)");
						
						// The edit is refused when no permission row comes back or the first cell
						// reads "False".
						if (dtPermission == null || dtPermission.Rows.Count ==0 || dtPermission.Rows[0][0].ToString() == ("False")){
							throw new Exception("Not allowed to edit other users data");
						}
						dtPermission = null;
					}
					dtUser = null;
				}
				dtLog = null;
			}
			return Row;  
		}

		public static async Task<List<ProcessingFeeBill>> ProcessingFeeBillFirstPage()
		{
			// Returns the default first page, using Utils.PageNumberDefault and
			// Utils.PageSizeDefault with an empty filter.
			var dtReturn = await Utils.V(ErpWeb.Services.Models.ProcessingFeeBill.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
			var objReturn = new List<ProcessingFeeBill>();
			objReturn = DTO.ProcessingFeeBill(dtReturn);
			return objReturn;
        }
		public static async Task<List<ProcessingFeeBill>> ProcessingFeeBill(int entryId)
		{
			// Reads a single row by key; CheckLatest relies on this returning exactly one element.
			var dtReturn = await Utils.V("SELECT * FROM dbo.ProcessingFeeBill WHERE EntryID=" + entryId.ToString(System.Globalization.CultureInfo.InvariantCulture) + "");
			var objReturn = new List<ProcessingFeeBill>();
			objReturn = DTO.ProcessingFeeBill(dtReturn);
			return objReturn;
        }

		public static async Task<List<ProcessingFeeBill>> ProcessingFeeBillSearch(string pageNo, string firstValue, string secondValue, string pageSize)
		{
			// pageNo and pageSize must each be blank or parse as Int32, since both are joined into
			// the statement text.
			if ((pageNo.ToLower() != "" && !Int32.TryParse(pageNo, out Int32 Temp))) throw new Exception("Invalid parameter filter. Page no. should be blank or numeric");
			if ((pageSize.ToLower() != "" && !Int32.TryParse(pageSize, out Int32 Temp2))) throw new Exception("Invalid parameter filter. Page size should be blank or numeric");
			// Null search values become "" and their single quotes are doubled before joining.
			var dtReturn = await Utils.V("" + pageNo + "','" + (firstValue ?? "").Replace("'", "''") + "','" + (secondValue ?? "").Replace("'", "''") + "','" + pageSize);
			var objReturn = new List<ProcessingFeeBill>();
			objReturn = DTO.ProcessingFeeBill(dtReturn);
			return objReturn;
        }		
		public static async Task<List<ProcessingFeeBill>> ProcessingFeeBillPage(string filter, int pageNo, int pageSize)
		{
			// The filter string is passed to ProcessingFeeBill.ALL with the given page settings.
			var dtReturn = await Utils.V(ErpWeb.Services.Models.ProcessingFeeBill.ALL(filter, pageNo, pageSize));
			var objReturn = new List<ProcessingFeeBill>();
			objReturn = DTO.ProcessingFeeBill(dtReturn);
			return objReturn;
        }
		public static async Task<List<ProcessingFeeBill>> ProcessingFeeBillForUser(string filter, string condition, int superiorId, int pageNo, int pageSize)
		{		
			// The condition is spliced between AND clauses, so it must pass IsFilterCondition
			// first.
			if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
			// Limits results to active, undeleted rows created by users listed as subordinates of
			// superiorId in vwUserSubordinates.
			var dtReturn = await Utils.V(ErpWeb.Services.Models.ProcessingFeeBill.ALL(filter, pageNo, pageSize) + " AND " + condition + " AND IsDeleted=0 AND IsActive=1 AND CreatedBy IN (SELECT UserFK FROM vwUserSubordinates WHERE SuperiorFK=" + superiorId.ToString(System.Globalization.CultureInfo.InvariantCulture));
			var objReturn = new List<ProcessingFeeBill>();
			objReturn = DTO.ProcessingFeeBill(dtReturn);
			return objReturn;
        }		
		public static async Task<List<ProcessingFeeBill>> ProcessingFeeBillLookup(string filter, int excludedId, int pageNo, string pageSize)
		{
			// Returns active, undeleted rows whose EntryID differs from excludedId.
			var dtReturn = await Utils.V("SELECT * FROM ProcessingFeeBill  WHERE IsDeleted=0 AND IsActive=1 AND EntryID NOT IN ( " + excludedId.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")");
			var objReturn = new List<ProcessingFeeBill>();
			objReturn = DTO.ProcessingFeeBill(dtReturn);
			return objReturn;
        }		
    }
}
