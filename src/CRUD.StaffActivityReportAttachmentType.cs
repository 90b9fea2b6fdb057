/*
 * Handles the attachment-type lookup table Project.StaffActivityReportAttachmentType. It offers
 * plain SELECT queries by id, by name fragment and for all rows, plus create, edit and delete
 * through Utils.I, K and M. Edit and Delete call GetRecordForChange after validation; it reloads
 * the row, rejects a stale SysRowVersion and, when someone other than the creator edits, runs
 * role, session and row-access checks. Create fills the audit columns itself, and Edit sends only
 * the columns whose formatted value changed.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Threading.Tasks;

#pragma warning disable IDE1006 // Naming Styles

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		/// <summary>
		/// تغییر کنید StaffActivityReportAttachmentType نام جدول را در عبارت
		/// </summary>
		public async static Task<List<StaffActivityReportAttachmentType>> StaffActivityReportAttachmentType(int EntryID)
		{
			// EntryID is formatted with the invariant culture, so the condition carries no
			// culture-specific digits or separators.
			var SQL = "SELECT * FROM [Project.StaffActivityReportAttachmentType] WHERE EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture);
			var result = await Utils.V(SQL);
			return DTO.StaffActivityReportAttachmentType(result);
		}

		/// <summary>
		/// Searches StaffActivityReportAttachmentType
		/// </summary>
		public async static Task<List<StaffActivityReportAttachmentType>> StaffActivityReportAttachmentType(string Search)
		{
			// Only the length is enforced: a search longer than 150 characters throws, while an
			// empty one passes and produces the pattern %%.
			if (Search.ToLower() != "" && Search.Length > 150)
			{
				throw new Exception("Search value of the StaffActivityReportAttachmentType is null or empty!");
			}
			// The search text is wrapped in % on both sides, so a name matches when it contains
			// the text anywhere; for Search = "img" the pattern is %img%.
			var SQL = "SELECT * FROM [Project.StaffActivityReportAttachmentType] WHERE StaffActivityReportAttachmentTypeName LIKE " + Utils.SingleQuotesExceptNull("%" + Search + "%");
			var result = await Utils.V(SQL);
			return DTO.StaffActivityReportAttachmentType(result);
		}

		/// <summary>
		/// Returns all StaffActivityReportAttachmentType
		/// </summary>
		public async static Task<List<StaffActivityReportAttachmentType>> StaffActivityReportAttachmentType()
		{
			var result = await Utils.V(ErpWeb.Services.Models.StaffActivityReportAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
			return DTO.StaffActivityReportAttachmentType(result);
		}

		/// <summary>
		/// Builds five parallel fragments in one pass: a column list, a value list, "column =
		/// value" pairs, and a condition holding only the name. Each starts with a separator that
		/// is cut off before Utils.I is called.
		/// </summary>
		public async static Task<List<StaffActivityReportAttachmentType>> Create(StaffActivityReportAttachmentType objStaffActivityReportAttachmentType)
		{
			await BusinessLogic.ValidateBeforePost(objStaffActivityReportAttachmentType, Utils.CrudAction.Create);
			var SQL = "";
			var Param2 = "";
			var Param = "";
			var Param1 = "";
			var SQL2 = "";

			// Only the name goes into the condition Param2, so the name is the single column that
			// condition can match on.
			Param = Utils.valNull(objStaffActivityReportAttachmentType.StaffActivityReportAttachmentTypeName); Param2 = Param2 + " AND " + "StaffActivityReportAttachmentTypeName" + " = " + Param; Param1 = Param1 + ", " + Param; SQL = SQL + ", " + "StaffActivityReportAttachmentTypeName"; SQL2 = SQL2 + ", " + "StaffActivityReportAttachmentTypeName" + " = " + Param; // آیتم رشته‌ای یا آرایه‌ای
			Param = Utils.valNull(objStaffActivityReportAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true); Param1 = Param1 + ", " + Param; SQL = SQL + ", " + "IsRequired"; SQL2 = SQL2 + ", " + "IsRequired" + " = " + Param; // آیتم عددی یا باینری
			Param = Utils.valNull(objStaffActivityReportAttachmentType.CreatedBy.ToString(), true); Param1 = Param1 + ", " + Param; SQL = SQL + ", " + "CreatedBy"; SQL2 = SQL2 + ", " + "CreatedBy" + " = " + Param; // آیتم عددی یا باینری
			Param = Utils.valNull(Utils.ToDateString(objStaffActivityReportAttachmentType.CreatedOn)); Param1 = Param1 + ", " + Param; SQL = SQL + ", " + "CreatedOn"; SQL2 = SQL2 + ", " + "CreatedOn" + " = " + Param; // آیتم تاریخی
			// UpdatedBy, UpdatedOn and IsDeleted ignore the object's values: a new row always
			// starts with no update stamp and IsDeleted 0.
			Param = "NULL"; Param1 = Param1 + ", " + Param; SQL = SQL + ", " + "UpdatedBy"; SQL2 = SQL2 + ", " + "UpdatedBy" + " = " + Param; // آیتم عددی یا باینری
			Param = "NULL"; Param1 = Param1 + ", " + Param; SQL = SQL + ", " + "UpdatedOn"; SQL2 = SQL2 + ", " + "UpdatedOn" + " = " + Param; // آیتم تاریخی
			Param = "0"; Param1 = Param1 + ", " + Param; SQL = SQL + ", " + "IsDeleted"; SQL2 = SQL2 + ", " + "IsDeleted" + " = " + Param; // آیتم عددی یا باینری

			// Substring(2) removes the leading ", " of the three lists and Substring(5) removes
			// the leading " AND " of the condition. Any quoted 'NULL' in the condition becomes a
			// bare Null.
			var result = await Utils.I("Project.StaffActivityReportAttachmentType", SQL.Substring(2), Param1.Substring(2), SQL2.Substring(2), Param2.Substring(5).Replace("'NULL'", "Null"));
			return DTO.StaffActivityReportAttachmentType(result);
		}



		/// <summary>
		/// Returns the stored row for an Edit or Delete. It throws if the EntryID does not give
		/// exactly one row, or if the row version differs from the one the caller read.
		/// </summary>
		async static Task<StaffActivityReportAttachmentType> GetRecordForChange(StaffActivityReportAttachmentType objStaffActivityReportAttachmentType)
		{
			var tmpStaffActivityReportAttachmentType = await CRUD.StaffActivityReportAttachmentType(objStaffActivityReportAttachmentType.EntryID);
			if (tmpStaffActivityReportAttachmentType == null || tmpStaffActivityReportAttachmentType.Count != 1)
				throw new Exception("ركورد مورد نظر یافت نشد.");
			var item = tmpStaffActivityReportAttachmentType[0];

			// prevent db overwrite
			if (item.SysRowVersion != objStaffActivityReportAttachmentType.SysRowVersion)
				throw new Exception("ركورد توسط كاربر ديگري تغيير كرده است.");

			// prevent unsafe edit that requires further checks
			if (objStaffActivityReportAttachmentType.UpdatedBy.HasValue && item.CreatedBy.HasValue && item.CreatedBy.Value != objStaffActivityReportAttachmentType.UpdatedBy.Value)
			{
				// A row here means the editor's Base_User RolesList contains 15 or 8 between
				// semicolons, and such a user skips the remaining checks. The delimiters matter:
				// ";3;15;" matches but ";150;" does not.
				var tmpConfig = await DTO.Config("SELECT * FROM Base_User WHERE EntryID=" + objStaffActivityReportAttachmentType.UpdatedBy.Value.ToString() + " AND (RolesList LIKE '%;15;%' OR RolesList LIKE '%;8;%')");
				if (tmpConfig == null || tmpConfig.Count == 0)
				{
					// The WHERE clause filters the same UserEntryID column by the session's user
					// id and by the creator's id. It also requires the session id, an active entry
					// and a logged-in state, so a row comes back only when the logged-in session
					// belongs to the record's creator.
					var tmpUserData = await DTO.UserData("SELECT TOP 1 XfrontUserNameItemsTbl.UserName,XfrontUserNameItemsTbl.UserEntryID,XfrontUserNameItemsTbl.DepartmentEntryID,Base_User.IsDeleted,Base_User.IsActive,Base_User.LanguageCultureName,Base_User.CompanyEntryID,Base_User.BranchEntryID,Base_User.FiscalYearEntryID, XfrontUserNameItemsTbl.SessionID FROM [XfrontUserNameItems] XfrontUserNameItemsTbl INNER JOIN Base_User ON XfrontUserNameItemsTbl.UserEntryID=Base_User.EntryID WHERE (XfrontUserNameItemsTbl.UserEntryID = N'" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "') AND (SessionID = N'" + Utils.GetSessionValue(Sessions.SessionID, "") + "') AND (UserEntryID = " + item.CreatedBy.Value.ToString() + ") AND (XfrontUserNameItemsTbl.IsActive = " + 1.ToString() + ") AND XfrontUserNameItemsTbl.IsLoggedIn = " + 1.ToString());
					// Without such a row, or with an inactive or deleted user, no further check
					// runs and the stored row is returned.
					if (tmpUserData != null && tmpUserData.Count > 0 && tmpUserData[0].IsActive && !tmpUserData[0].IsDeleted)
					{
						// check if there is a proper row access between staff
						var tmpDataTable = await Utils.GetDTAsync("SELECT dbo.[ACO19CanAccessThisRecordFull](" + objStaffActivityReportAttachmentType.UpdatedBy.Value.ToString() + ", " + item.CreatedBy.Value.ToString() + ")", false, "", "");
						// The scalar function's result is read as text. An empty result or "0"
						// blocks the change; any other value allows it.
						if (tmpDataTable == null || tmpDataTable.Rows.Count == 0 || tmpDataTable.Rows[0][0].ToString() == "0")
							throw new Exception("ركورد توسط كاربر تحت نظارت شما ايجاد شده است.");
					}
				}
			}

			return item;
		}
		/// <summary>
		/// Compares the caller's object with the stored row and sends only the changed columns.
		/// Name, IsRequired, UpdatedBy, UpdatedOn and IsDeleted are compared; CreatedBy and
		/// CreatedOn are never sent.
		/// </summary>
		public async static Task<List<StaffActivityReportAttachmentType>> Edit(StaffActivityReportAttachmentType objStaffActivityReportAttachmentType)
		{
			await BusinessLogic.ValidateBeforePost(objStaffActivityReportAttachmentType, Utils.CrudAction.Edit);
			var SQL = "";
			var SQL2 = "";
			var Param = ""; var Param2 = "";
			// Runs after validation, so a stale row version or a failed access check throws before
			// any SQL is built.
			var dbStaffActivityReportAttachmentType = await GetRecordForChange(objStaffActivityReportAttachmentType);

			// EntryID is the only term of the key condition; its leading " AND " is removed by
			// Substring(5) at the call.
			Param = Utils.valNull(objStaffActivityReportAttachmentType.EntryID.ToString(CultureInfo.InvariantCulture), true); SQL = SQL + " AND " + "EntryID" + " = " + Param; // آیتم عددی
			Param = Utils.valNull(objStaffActivityReportAttachmentType.StaffActivityReportAttachmentTypeName); Param2 = Utils.valNull(dbStaffActivityReportAttachmentType.StaffActivityReportAttachmentTypeName); if (Param != Param2) { SQL2 = SQL2 + ", " + "StaffActivityReportAttachmentTypeName" + " = " + Param; } // آیتم رشته‌ای یا آرایه‌ای
			Param = Utils.valNull(objStaffActivityReportAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true); Param2 = Utils.valNull(dbStaffActivityReportAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true); if (Param != Param2) { SQL2 = SQL2 + ", " + "IsRequired" + " = " + Param; } // آیتم عددی یا باینری
			Param = Utils.valNull(objStaffActivityReportAttachmentType.UpdatedBy.ToString(), true); Param2 = Utils.valNull(dbStaffActivityReportAttachmentType.UpdatedBy.ToString(), true); if (Param != Param2) { SQL2 = SQL2 + ", " + "UpdatedBy" + " = " + Param; } // آیتم عددی یا باینری
			Param = Utils.valNull(Utils.ToDateString(objStaffActivityReportAttachmentType.UpdatedOn)); Param2 = Utils.valNull(Utils.ToDateString(dbStaffActivityReportAttachmentType.UpdatedOn)); if (Param != Param2) { SQL2 = SQL2 + ", " + "UpdatedOn" + " = " + Param; } // آیتم تاریخی
			Param = Utils.valNull(objStaffActivityReportAttachmentType.IsDeleted.ToString(CultureInfo.InvariantCulture), true); Param2 = Utils.valNull(dbStaffActivityReportAttachmentType.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (Param != Param2) { SQL2 = SQL2 + ", " + "IsDeleted" + " = " + Param; } // آیتم عددی یا باینری
			// Null, not an empty list, signals that nothing differed and no update was sent.
			if (SQL2 == "") { return null; } // No Need To Update

			// Utils.K receives the table name, the change list without its leading ", ", and the
			// key condition.
			var result = await Utils.K("Project.StaffActivityReportAttachmentType", SQL2.Substring(2), SQL.Substring(5).Replace("'NULL'", "Null"));
			return DTO.StaffActivityReportAttachmentType(result);
		}

		/// <summary>
		/// Deletes by EntryID after the same validation and GetRecordForChange checks as Edit, and
		/// returns the int from Utils.M unchanged.
		/// </summary>
		public async static Task<int> Delete(StaffActivityReportAttachmentType objStaffActivityReportAttachmentType)
		{
			await BusinessLogic.ValidateBeforePost(objStaffActivityReportAttachmentType, Utils.CrudAction.Delete);
			var SQL = "";
			var Param = "";
			var dbStaffActivityReportAttachmentType = await GetRecordForChange(objStaffActivityReportAttachmentType);

			Param = objStaffActivityReportAttachmentType.EntryID.ToString(CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(Param)) { Param = "NULL"; }
			SQL = SQL + " AND EntryID = " + Param;
			// For EntryID 12 the condition ends up as "EntryID = 12" once the leading " AND " is
			// removed.
			SQL = SQL.Substring(5).Replace("'NULL'", "Null");

			var result = await Utils.M("Project.StaffActivityReportAttachmentType", SQL);
			return result;
		}
	}
}
