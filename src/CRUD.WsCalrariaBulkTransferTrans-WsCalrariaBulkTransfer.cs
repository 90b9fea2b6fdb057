/*
 * Builds and runs SQL text for the WsCalrariaBulkTransfer tables. It posts a
 * WsCalrariaBulkTransferTrans row through Utils.I, checks a stored WsCalrariaBulkTransfer row
 * before a delete, and reads rows in several ways. Every read awaits Utils.V with text from
 * SELECT_QUERY_BASE or WsCalrariaBulkTransfer.ALL and maps the reader with
 * DTO.WsCalrariaBulkTransfer. DELETE depends on the EntryID read to fetch the stored row before
 * its version and permission checks. ADD takes its column names from nameof on the properties, so
 * renaming a property renames the column in the SQL.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
		
		/// <summary>The select of the WsCalrariaBulkTransfer rows, to which the readers below add their WHERE.</summary>
		private const string SELECT_QUERY_BASE = "SELECT * FROM WsCalrariaBulkTransfer";
public static async Task<List<WsCalrariaBulkTransferTrans>> ADD(WsCalrariaBulkTransferTrans val)
{			

			// Validation with CrudAction.Create runs before any text is built, so an exception
			// there prevents the Utils.I call.
			await BusinessLogic.ValidateBeforePost(val, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
			// Each column adds ", Name" to sqlColumnNames, ", value" to sqlColumnValues2 and ",
			// Name = value" to sqlColumnNames2, all in the same order. Only
			// WsCalrariaBulkTransferFK and ScheduleId also add " AND Name = value" to
			// sqlColumnValues.
			string sqlColumnNames = "", sqlColumnValues = "", ColumnValue = "", sqlColumnValues2 = "", sqlColumnNames2 = "";
			// Numeric and boolean values are formatted with the invariant culture and pass true to
			// valNull. Text and dates use the one-argument form.
			ColumnValue = ErpWeb.Services.MyCode.Utils.valNull(val.WsCalrariaBulkTransferFK.ToString(CultureInfo.InvariantCulture), true);
			sqlColumnValues += " AND " + nameof(val.WsCalrariaBulkTransferFK) + " = " + ColumnValue;
			sqlColumnValues2 += ", " + ColumnValue;
			sqlColumnNames += ", " + nameof(val.WsCalrariaBulkTransferFK);
			sqlColumnNames2 += ", " + nameof(val.WsCalrariaBulkTransferFK) + " = " + ColumnValue;
			ColumnValue = ErpWeb.Services.MyCode.Utils.valNull(val.Amount.ToString(CultureInfo.InvariantCulture), true);			
			sqlColumnValues2 += ", " + ColumnValue;
			sqlColumnNames += ", " + nameof(val.Amount);
			sqlColumnNames2 += ", " + nameof(val.Amount) + " = " + ColumnValue;
			ColumnValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(val.PaymentDate));
			sqlColumnValues2 += ", " + ColumnValue;
			sqlColumnNames += ", " + nameof(val.PaymentDate);
			sqlColumnNames2 += ", " + nameof(val.PaymentDate) + " = " + ColumnValue;
			ColumnValue = ErpWeb.Services.MyCode.Utils.valNull(val.ScheduleId);
			// ScheduleId is the second and last column that feeds the condition list, after the
			// foreign key.
			sqlColumnValues += " AND " + nameof(val.ScheduleId) + " = " + ColumnValue;
			sqlColumnValues2 += ", " + ColumnValue;
			sqlColumnNames += ", " + nameof(val.ScheduleId);
			sqlColumnNames2 += ", " + nameof(val.ScheduleId) + " = " + ColumnValue;
			ColumnValue = ErpWeb.Services.MyCode.Utils.valNull(val.Narration);
			sqlColumnValues2 += ", " + ColumnValue;
			sqlColumnNames += ", " + nameof(val.Narration);
			sqlColumnNames2 += ", " + nameof(val.Narration) + " = " + ColumnValue;
			ColumnValue = ErpWeb.Services.MyCode.Utils.valNull(val.ReferenceNumber);
			sqlColumnValues2 += ", " + ColumnValue;
			sqlColumnNames += ", " + nameof(val.ReferenceNumber);
			sqlColumnNames2 += ", " + nameof(val.ReferenceNumber) + " = " + ColumnValue;
			ColumnValue = ErpWeb.Services.MyCode.Utils.valNull(val.BeneficiaryAccountName);
			sqlColumnValues2 += ", " + ColumnValue;
			sqlColumnNames += ", " + nameof(val.BeneficiaryAccountName);
			sqlColumnNames2 += ", " + nameof(val.BeneficiaryAccountName) + " = " + ColumnValue;
			ColumnValue = ErpWeb.Services.MyCode.Utils.valNull(val.BeneficiaryAccountNumber);
			sqlColumnValues2 += ", " + ColumnValue;
			sqlColumnNames += ", " + nameof(val.BeneficiaryAccountNumber);
			sqlColumnNames2 += ", " + nameof(val.BeneficiaryAccountNumber) + " = " + ColumnValue;
			ColumnValue = ErpWeb.Services.MyCode.Utils.valNull(val.BeneficiaryBankCode);
			sqlColumnValues2 += ", " + ColumnValue;
			sqlColumnNames += ", " + nameof(val.BeneficiaryBankCode);
			sqlColumnNames2 += ", " + nameof(val.BeneficiaryBankCode) + " = " + ColumnValue;
			ColumnValue = ErpWeb.Services.MyCode.Utils.valNull(val.Hash);
			sqlColumnValues2 += ", " + ColumnValue;
			sqlColumnNames += ", " + nameof(val.Hash);
			sqlColumnNames2 += ", " + nameof(val.Hash) + " = " + ColumnValue;
			ColumnValue = ErpWeb.Services.MyCode.Utils.valNull(val.VendorFK.ToString(CultureInfo.InvariantCulture), true);
			sqlColumnValues2 += ", " + ColumnValue;
			sqlColumnNames += ", " + nameof(val.VendorFK);
			sqlColumnNames2 += ", " + nameof(val.VendorFK) + " = " + ColumnValue;
			ColumnValue = ErpWeb.Services.MyCode.Utils.valNull(val.ResponseCode);
			sqlColumnValues2 += ", " + ColumnValue;
			sqlColumnNames += ", " + nameof(val.ResponseCode);
			sqlColumnNames2 += ", " + nameof(val.ResponseCode) + " = " + ColumnValue;
			ColumnValue = ErpWeb.Services.MyCode.Utils.valNull(val.ResponseMessage);
			sqlColumnValues2 += ", " + ColumnValue;
			sqlColumnNames += ", " + nameof(val.ResponseMessage);
			sqlColumnNames2 += ", " + nameof(val.ResponseMessage) + " = " + ColumnValue;
			ColumnValue = ErpWeb.Services.MyCode.Utils.valNull(val.IsSuccessful.ToString(CultureInfo.InvariantCulture), true);
			sqlColumnValues2 += ", " + ColumnValue;
			sqlColumnNames += ", " + nameof(val.IsSuccessful);
			sqlColumnNames2 += ", " + nameof(val.IsSuccessful) + " = " + ColumnValue;
			ColumnValue = ErpWeb.Services.MyCode.Utils.valNull(val.Errors);
			sqlColumnValues2 += ", " + ColumnValue;
			sqlColumnNames += ", " + nameof(val.Errors);
			sqlColumnNames2 += ", " + nameof(val.Errors) + " = " + ColumnValue;
			ColumnValue = ErpWeb.Services.MyCode.Utils.valNull(val.CreatedBy.ToString(), true);
			sqlColumnValues2 += ", " + ColumnValue;
			sqlColumnNames += ", " + nameof(val.CreatedBy);
			sqlColumnNames2 += ", " + nameof(val.CreatedBy) + " = " + ColumnValue;
			ColumnValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(val.CreatedOn));
			sqlColumnValues2 += ", " + ColumnValue;
			sqlColumnNames += ", " + nameof(val.CreatedOn);
			sqlColumnNames2 += ", " + nameof(val.CreatedOn) + " = " + ColumnValue;
			// AddedBy, UpdatedBy and IsDeleted ignore val entirely: the first two are always
			// written as SQL null and IsDeleted as 0.
			ColumnValue = "null";
			sqlColumnValues2 += ", " + ColumnValue;
			sqlColumnNames += ", " + nameof(val.AddedBy);
			sqlColumnNames2 += ", " + nameof(val.AddedBy) + " = " + ColumnValue;
			ColumnValue = "null";
			sqlColumnValues2 += ", " + ColumnValue;
			sqlColumnNames += ", " + nameof(val.UpdatedBy);
			sqlColumnNames2 += ", " + nameof(val.UpdatedBy) + " = " + ColumnValue;
			ColumnValue = "0";
			sqlColumnValues2 += ", " + ColumnValue;
			sqlColumnNames += ", " + nameof(val.IsDeleted);
			sqlColumnNames2 += ", " + nameof(val.IsDeleted) + " = " + ColumnValue;
			// Substring(2) drops the leading ", " and Substring(5) the leading " AND ". For
			// example, " AND WsCalrariaBulkTransferFK = F AND ScheduleId = S" becomes
			// "WsCalrariaBulkTransferFK = F AND ScheduleId = S". Any "LastEditedDate" in that
			// condition text becomes "[_now]".
			var Reader = await ErpWeb.Services.MyCode.Utils.I("WsCalrariaBulkTransferTrans", sqlColumnNames.Substring(2), sqlColumnValues2.Substring(2), sqlColumnNames2.Substring(2), sqlColumnValues.Substring(5).Replace(nameof(val.LastEditedDate), "[_now]"));
			return DTO.WsCalrariaBulkTransferTrans(Reader);
}
/// <summary>
/// Runs the version and permission checks and then returns the stored row rather than val, so
/// callers receive the database copy.
/// </summary>
public static async Task<WsCalrariaBulkTransfer> DELETE(WsCalrariaBulkTransfer val)
{
				// The EntryID overload fetches the row. A null result, no row, or more than one
				// row all throw "Record not found".
				var Result = await WsCalrariaBulkTransfer(val.EntryID);
				if (Result == null || Result.Count != 1)
				{
					throw new System.Exception("Record not found");
				}
					var val_to_delete = Result[0];
					
					// SysRowVersion must match the stored value exactly, so a caller holding an
					// older copy gets "Bad SysRowVersion".
					if(val.SysRowVersion != val_to_delete.SysRowVersion)
						{
						throw new System.Exception("Bad SysRowVersion");
						}
					// The permission checks run only when UpdatedBy and the stored CreatedBy both
					// have values and differ. A missing UpdatedBy or a user acting on their own
					// row skips them.
					if (val.UpdatedBy.HasValue&&val_to_delete.CreatedBy.HasValue && val_to_delete.CreatedBy.Value != val.UpdatedBy.Value)
						{

							// Counts gen.EntryUserRole rows that link UpdatedBy to the role read
							// from gen.Config. Any nonzero count skips every later check.
							DataTable config_as_user = await ErpWeb.Services.MyCode.Utils.GetDTAsync("select count(1) FROM gen.EntryUserRole WHERE UserRoleFK =  (SELECT ConfigValue from gen.Config WHERE ConfigCode = 'bc913553-94ae-4154-aa4d-28ae9add5e29') AND UserFK = " + val.UpdatedBy.Value.ToString() + "", false, "", "");
							if (config_as_user==null || config_as_user.Rows.Count == 0 || config_as_user.Rows[0][0].ToString() == "0")
							{
							// Looks up the session user's Entry row joined to eSl.UserData for the
							// current SessionID, requiring the stored row's creator as
							// Entry.CreatedBy and both UseFormRoleAnyTime and IsActive equal to 1.
							// Missing session values fall back to "null".
							List<UserData> UpdateUserData = await DTO.UserData("SELECT Entry.* from Entry INNER JOIN eSl.UserData  on Entry.EntryID = UserData.EntryID WHERE Entry.EntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND UserData.SessionID= "  + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) +  " AND Entry.CreatedBy = " + val_to_delete.CreatedBy.Value.ToString() + " AND UseFormRoleAnyTime = "+ 1.ToString()+" AND IsActive = "+1.ToString());
							// CheckUserID is called only when this lookup returns an active,
							// not-deleted first row. Otherwise the method goes straight on to
							// return the stored row.
							if (UpdateUserData != null && UpdateUserData.Count>0 && UpdateUserData[0].IsActive == true && !UpdateUserData[0].IsDeleted)
							{

								// The call passes the updater, the creator, 1 and 1. No row, or a
								// first value of "0", throws the permission error.
								DataTable Data = await ErpWeb.Services.MyCode.Utils.GetDTAsync("SELECT zx_security.CheckUserID (" + val.UpdatedBy.Value.ToString() + ", " + val_to_delete.CreatedBy.Value.ToString() + ", 1, 1)");
						if (Data == null || Data.Rows.Count == 0 || Data.Rows[0][0].ToString() == "0")
						{
							throw new System.Exception("You don't have permissions to update this EntryID");
						} 
							}
						}
					
							}
				return val_to_delete;
}
public static async Task<List<WsCalrariaBulkTransfer>> WsCalrariaBulkTransfer()
{
		// Passes an empty alias and the Utils default page number and size to ALL.
		var Reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsCalrariaBulkTransfer.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
		return DTO.WsCalrariaBulkTransfer(Reader);
}
public static async Task<List<WsCalrariaBulkTransfer>> WsCalrariaBulkTransfer(Int32 EntryID)
{
		// For EntryID 42 this runs "SELECT * FROM WsCalrariaBulkTransfer WHERE
		// WsCalrariaBulkTransfer.EntryID=42". DELETE relies on this overload.
		var Reader = await ErpWeb.Services.MyCode.Utils.V(SELECT_QUERY_BASE+" WHERE WsCalrariaBulkTransfer.EntryID="+EntryID.ToString(CultureInfo.InvariantCulture));
		return DTO.WsCalrariaBulkTransfer(Reader);
}
		public static async Task<List<WsCalrariaBulkTransfer>> WsCalrariaBulkTransfer(string tableAlias, int pageNumber, int pageSize)
		{
			// Alias, page number and page size go straight to ALL with no filter added.
			var Reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsCalrariaBulkTransfer.ALL(tableAlias, pageNumber, pageSize));
			return DTO.WsCalrariaBulkTransfer(Reader);
		}
		public static async Task<List<WsCalrariaBulkTransfer>> WsCalrariaBulkTransfer(string tableAlias, int pageNumber, int pageSize, string whereClause)
		{
			// whereClause is appended verbatim after the paged select, so it is rejected with
			// "Invalid filter" unless IsFilterCondition accepts it.
			if (!IsFilterCondition(whereClause)) throw new Exception("Invalid filter");
			var Reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsCalrariaBulkTransfer.ALL(tableAlias, pageNumber, pageSize) + whereClause);
			return DTO.WsCalrariaBulkTransfer(Reader);
		}
		
		public static async Task<List<WsCalrariaBulkTransfer>> WsCalrariaBulkTransfer(string filterfields, string filtervalues)
{
       // filterfields may hold at most 50 characters unless it is "null" in any letter case. A
       // null argument throws NullReferenceException at ToLower.
       if(filterfields.ToLower() != "null" && filterfields.Length > 50)
         {
			  throw new Exception("lenth of filter values is greather than 50");
         }
        if(filtervalues.ToLower() != "null")
        {
            int test;
            // filtervalues must parse as one int, so a list such as "1,2" fails int.TryParse and
            // throws. The IN clause therefore receives a single number or the text "null".
            var conStringFtVal = int.TryParse(filtervalues, out test);
            if(conStringFtVal == false)
            {
			  throw new Exception("String format error ");
            }
        }
		// With filterfields "VendorFK" and filtervalues "5", this runs "SELECT * FROM
		// WsCalrariaBulkTransfer WHERE VendorFK IN (5)".
		var Reader = await ErpWeb.Services.MyCode.Utils.V(SELECT_QUERY_BASE+" WHERE " + filterfields + " IN (" + filtervalues + ")");
		return DTO.WsCalrariaBulkTransfer(Reader);
}
        public static async Task<List<WsCalrariaBulkTransfer>> WsCalrariaBulkTransfer(string tableAlias, string filterAlias, Int32 EntryID, Int32 pageNumber, Int32 pageSize)
        {
            // filterAlias must pass IsFilterCondition before it is used as a table prefix. With
            // alias "t" and EntryID 9, the text ends in " WHERE t.EntryID=9".
            if (!IsFilterCondition(filterAlias)) throw new Exception("Invalid filter");
            var Reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsCalrariaBulkTransfer.ALL(tableAlias, pageNumber, pageSize) + " WHERE " + filterAlias + ".EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.WsCalrariaBulkTransfer(Reader);
        }

	}
}
