/*
 * Edits, deletes and reads WsRechargeTrans rows. Update and Delete first run
 * BusinessLogic.ValidateBeforePost and then CheckBeforePost. CheckBeforePost reloads the row by
 * EntryID through GetTableData_WsRechargeTrans and rejects a different SysRowVersion. When the
 * updater is not the creator, it also applies a config, session and menu-profile permission check.
 * Update compares every field with the stored row and sends only the changed ones, keyed on
 * EntryID, while the reads return one row by id, a validated search or a page of the model's ALL
 * query, each mapped through DTO.WsRechargeTrans.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Runtime.Remoting;
using Newtonsoft.Json.Linq;
using static ErpWeb.Services.MyCode.Utils;
using System.Linq.Expressions;
using ErpWeb.Services.Models;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		//---------------------------
		public static async Task<List<WsRechargeTrans>> Update(WsRechargeTrans m)
		{
			// Validation precedes CheckBeforePost, so an invalid model is rejected before any
			// database read.
			await BusinessLogic.ValidateBeforePost(m, Utils.CrudAction.Edit);

			string SQLCode = "";
			string SQLParam = "";
			string FieldValue = "";
			string OldFieldValue = "";

			// Throws on a missing row, a different SysRowVersion or a refused permission;
			// otherwise oldRow is the stored row that each field is compared with.
			WsRechargeTrans oldRow = await CheckBeforePost(m);

			FieldValue = Utils.valNull(m.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			// For EntryID 5, SQLParam becomes " AND EntryID=5", and cutting the five-character "
			// AND " before the call leaves "EntryID=5".
			SQLParam = SQLParam + " AND EntryID=" + FieldValue;

			{ //WsRechargeRequestFK
				FieldValue = Utils.valNull(m.WsRechargeRequestFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
				OldFieldValue = Utils.valNull(oldRow.WsRechargeRequestFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
				// A column is added only when the text of the new and stored values differs. For
				// example, WsRechargeRequestFK 7 against 7 adds nothing, while 8 against 7 appends
				// ", WsRechargeRequestFK=" with the new text.
				if (FieldValue != OldFieldValue) SQLCode = SQLCode + ", WsRechargeRequestFK=" + FieldValue;
			}

			{ //CustomerFK
				FieldValue = Utils.valNull(m.CustomerFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
				OldFieldValue = Utils.valNull(oldRow.CustomerFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
				if (FieldValue != OldFieldValue) SQLCode = SQLCode + ", CustomerFK=" + FieldValue;
			}

			{ //MobileNumber
				FieldValue = Utils.valNull(m.MobileNumber.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
				OldFieldValue = Utils.valNull(oldRow.MobileNumber.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
				if (FieldValue != OldFieldValue) SQLCode = SQLCode + ", MobileNumber=" + FieldValue;
			}

			{ //DataPlanFK
				FieldValue = Utils.valNull(m.DataPlanFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
				OldFieldValue = Utils.valNull(oldRow.DataPlanFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
				if (FieldValue != OldFieldValue) SQLCode = SQLCode + ", DataPlanFK=" + FieldValue;
			}

			{ //Amount
				FieldValue = Utils.valNull(m.Amount.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
				OldFieldValue = Utils.valNull(oldRow.Amount.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
				if (FieldValue != OldFieldValue) SQLCode = SQLCode + ", Amount=" + FieldValue;
			}

			FieldValue = Utils.valNull(m.TransRef);
			OldFieldValue = Utils.valNull(oldRow.TransRef);
			if (FieldValue != OldFieldValue) SQLCode = SQLCode + ", TransRef=" + FieldValue;

			// Dates are compared after ToDateString, so values that format to the same text count
			// as unchanged.
			FieldValue = Utils.valNull(Utils.ToDateString(m.TransactionDate));
			OldFieldValue = Utils.valNull(Utils.ToDateString(oldRow.TransactionDate));
			if (FieldValue != OldFieldValue) SQLCode = SQLCode + ", TransactionDate=" + FieldValue;

			{ //IcePaymentFK
				FieldValue = Utils.valNull(m.IcePaymentFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
				OldFieldValue = Utils.valNull(oldRow.IcePaymentFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
				if (FieldValue != OldFieldValue) SQLCode = SQLCode + ", IcePaymentFK=" + FieldValue;
			}

			FieldValue = Utils.valNull(m.OrderId);
			OldFieldValue = Utils.valNull(oldRow.OrderId);
			if (FieldValue != OldFieldValue) SQLCode = SQLCode + ", OrderId=" + FieldValue;

			FieldValue = Utils.valNull(m.Status);
			OldFieldValue = Utils.valNull(oldRow.Status);
			if (FieldValue != OldFieldValue) SQLCode = SQLCode + ", Status=" + FieldValue;

			FieldValue = Utils.valNull(m.StatusCode);
			OldFieldValue = Utils.valNull(oldRow.StatusCode);
			if (FieldValue != OldFieldValue) SQLCode = SQLCode + ", StatusCode=" + FieldValue;

			FieldValue = Utils.valNull(m.Remarks);
			OldFieldValue = Utils.valNull(oldRow.Remarks);
			if (FieldValue != OldFieldValue) SQLCode = SQLCode + ", Remarks=" + FieldValue;

			FieldValue = Utils.valNull(m.OrderType);
			OldFieldValue = Utils.valNull(oldRow.OrderType);
			if (FieldValue != OldFieldValue) SQLCode = SQLCode + ", OrderType=" + FieldValue;

			FieldValue = Utils.valNull(Utils.ToDateString(m.OrderReceived));
			OldFieldValue = Utils.valNull(Utils.ToDateString(oldRow.OrderReceived));
			if (FieldValue != OldFieldValue) SQLCode = SQLCode + ", OrderReceived=" + FieldValue;

			FieldValue = Utils.valNull(Utils.ToDateString(m.OrderCompleted));
			OldFieldValue = Utils.valNull(Utils.ToDateString(oldRow.OrderCompleted));
			if (FieldValue != OldFieldValue) SQLCode = SQLCode + ", OrderCompleted=" + FieldValue;

			{ //UpdatedBy
				FieldValue = Utils.valNull(m.UpdatedBy.ToString(), true);
				OldFieldValue = Utils.valNull(oldRow.UpdatedBy.ToString(), true);
				if (FieldValue != OldFieldValue) SQLCode = SQLCode + ", UpdatedBy=" + FieldValue;
			}

			FieldValue = Utils.valNull(Utils.ToDateString(m.UpdatedOn));
			OldFieldValue = Utils.valNull(Utils.ToDateString(oldRow.UpdatedOn));
			if (FieldValue != OldFieldValue) SQLCode = SQLCode + ", UpdatedOn=" + FieldValue;

			{ //IsDeleted
				FieldValue = Utils.valNull(m.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
				OldFieldValue = Utils.valNull(oldRow.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
				if (FieldValue != OldFieldValue) SQLCode = SQLCode + ", IsDeleted=" + FieldValue;
			}

			// With no changed column, no statement is sent and null, not an empty list, is
			// returned.
			if (SQLCode == "")
			{
				return null;
			}

			// Substring(2) drops the leading ", ", so ", Amount=10, Remarks=x" becomes "Amount=10,
			// Remarks=x". Any "@CustomerFK," is removed from the where text before both go to K.
			return DTO.WsRechargeTrans(await MyCode.Utils.K("WsRechargeTrans", SQLCode.Substring(2), SQLParam.Substring(5).Replace("@CustomerFK,","")));
		}

		//-----------------
		public static async Task<int> Delete(WsRechargeTrans m)
		{
			await BusinessLogic.ValidateBeforePost(m, Utils.CrudAction.Delete);

			string SQLCode = "";
			string SQLParam = "";

			// CheckBeforePost is called for its checks only; the stored row it returns is not used
			// here.
			await CheckBeforePost(m);

			SQLParam = m.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(SQLParam))
			{
				SQLParam = "na";
			}
			// For id 12 the condition reads " AND EntryID=12", and it becomes "EntryID=12" once
			// the prefix is cut below.
			SQLCode = SQLCode + " AND EntryID=" + SQLParam;

			// M receives the table name and the single EntryID condition, and its integer result
			// is returned unchanged.
			return await MyCode.Utils.M("WsRechargeTrans", SQLCode.Substring(5).Replace("@CustomerFK,",""));
		}

		//-----------------
		private static async Task<WsRechargeTrans> CheckBeforePost(WsRechargeTrans m)
		{
			// Exactly one stored row must match the id; zero or several rows throw "No records
			// found!".
			List<WsRechargeTrans> oldRows = await WsRechargeTrans(m.EntryID);
			if (oldRows == null || oldRows.Count != 1)
			{
				throw new Exception("No records found!");
			}

			WsRechargeTrans oldRow = oldRows[0];

			// The caller must send back the SysRowVersion it read, and a different stored value
			// throws before any permission check.
			if (oldRow.SysRowVersion != m.SysRowVersion) 
			{
				throw new Exception("Another user updated!");
			}

			// The permission chain runs only when both ids are present and differ. An edit by the
			// creator, or one without UpdatedBy, returns the stored row directly.
			if (m.UpdatedBy.HasValue && oldRow.CreatedBy.HasValue && oldRow.CreatedBy.Value != m.UpdatedBy.Value)
			{ 
				// Config is queried with the pattern "CreatedByOnlySetting/<updater id>/%", and
				// any match skips every further check.
				List<Config> u1 = await DTO.Config("CreatedByOnlySetting/" + m.UpdatedBy.Value.ToString() +  "/%");
				if (u1 == null || u1.Count == 0)
				{
					// Matches the current session's user entry id and session id (the text "na"
					// when missing) together with the creator's id. It also requires an unexpired
					// ExpireDateTime, ProtocolCode 1 and IsLoggedOut 1.
					List<UserData> u = await DTO.UserData(@"SELECT Sys24HourUserList_ITSOnly.IsActive, Sys24HourUserList_ITSOnly.IsDeleted
FROM Sys24HourUserList_ITSOnly INNER JOIN
	 K2.dbo.UserData ON Sys24HourUserList_ITSOnly.sAMAccountName = dbo.UserData.ADDomainUserName
			WHERE  (UserData.UserEntryID= " + Utils.GetSessionValue(Sessions.UserEntryID, "na") + @" AND UserData.SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "na") + @"' AND UserData.UserEntryID = " + oldRow.CreatedBy.Value.ToString() + @") AND (UserData.ExpireDateTime > GETDATE()) AND (UserData.ProtocolCode = " + 1.ToString() + @") AND (UserData.IsLoggedOut = " + 1.ToString() + ")");

					// The menu check runs only when the first returned user is active and not
					// deleted; otherwise the stored row is returned without it.
					if (u != null && u.Count > 0 && u[0].IsActive && !u[0].IsDeleted)
					{
						// Returns 1 only when two conditions hold. The updater must have an active
						// menu entry with SomeTransRecords = 1 under a non-deleted profile outside
						// LoginPageSetting's ProfilesExceptCreator. The creator must have no
						// active menu entry under such a profile.
						DataTable dt = await MyCode.Utils.GetDTAsync(@"
SELECT 1 WHERE EXISTS
(SELECT TOP 1 1 FROM UserMenu UM
INNER JOIN ProfileMenu PM ON PM.MenuEntryID=UM.MenuEntryID AND PM.IsDeleted is null AND PM.ProfileName not in (Select ProfilesExceptCreator FROM LoginPageSetting) 
INNER JOIN Profile2 on Profile2.EntryID=PM.ProfileEntryID and Profile2.IsDeleted is null
WHERE UM.IsActive=1 AND UM.IsDeleted is null AND UM.UserEntryID=" + m.UpdatedBy.Value.ToString()  + @"
AND SomeTransRecords=1) AND NOT EXISTS
(SELECT TOP 1 1 FROM UserMenu UM
INNER JOIN ProfileMenu PM ON PM.MenuEntryID=UM.MenuEntryID AND PM.IsDeleted is null AND PM.ProfileName not in (Select ProfilesExceptCreator FROM LoginPageSetting) 
INNER JOIN Profile2 on Profile2.EntryID=PM.ProfileEntryID and Profile2.IsDeleted is null
WHERE UM.IsActive=1 AND UM.IsDeleted is null AND UM.UserEntryID=" + oldRow.CreatedBy.Value.ToString() + @")", false, "", "");
						// Anything other than a first cell of "1" throws, including a missing
						// table or an empty result.
						if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() != "1")
						{
							throw new Exception("You cannot update this record.");							
						}
					}
				}
			}

			return oldRow;
		}

		public static async Task<List<WsRechargeTrans>> WsRechargeTransList()
		{
			// An empty search with the default page number and size returns only one default page.
			return DTO.WsRechargeTrans(await MyCode.Utils.V(ErpWeb.Services.Models.WsRechargeTrans.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
		}

		public static async Task<List<WsRechargeTrans>> WsRechargeTrans(int EntryID)
		{
			//exec [GetTableData_WsRechargeTrans] 1
			return DTO.WsRechargeTrans(await MyCode.Utils.V("exec dbo.GetTableData_WsRechargeTrans " + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)));
		}

		//exec [GetTableData_List_Logic_WsRechargeTrans]
		public static async Task<List<WsRechargeTrans>> WsRechargeTransSearch(string SearchField, string SearchValue)
		{
			// SearchField must be "na" in any case or parse as an int, so "na", "NA" and "42" pass
			// and "4x" throws.
			if (!(SearchField.ToLower() == "na" || int.TryParse(SearchField, out _)))
			{
				throw new Exception("SearchField must be numeric!");
			}

			// SearchValue must be "na" or at most 50 characters long, so 50 passes and 51 throws.
			// A null for either parameter throws NullReferenceException from ToLower.
			if (!(SearchValue.ToLower() == "na" || SearchValue.Length <= 50)) 
			{
				throw new Exception("SearchValue cannot be greater than 50 char!");
			}

			// SearchField is placed inside single quotes as given, while SearchValue passes
			// through SingleQuotesExceptNull.
			return DTO.WsRechargeTrans(await MyCode.Utils.V("exec dbo.GetTableData_List_Logic_WsRechargeTrans '" + SearchField + "'," + MyCode.Utils.SingleQuotesExceptNull(SearchValue)));
		}

		#region INHERIT_CLASS
		public static async Task<List<WsRechargeTrans>> WsRechargeTransPaging(string SearchBy, int PageNo, int RecordsPerPage)
			{

			// SearchBy, PageNo and RecordsPerPage go to ALL in that order, matching the filter,
			// page number and page size positions the list overload fills with defaults.
			return DTO.WsRechargeTrans(await MyCode.Utils.V(ErpWeb.Services.Models.WsRechargeTrans.ALL(SearchBy, PageNo, RecordsPerPage)));
		}
		#endregion

	}
}
