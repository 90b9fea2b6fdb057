/*
 * Reads and writes InspectionAttachmentType rows in the table named by
 * TblInspectionAttachmentType. Reads come in four forms: default paging, search with paging, by
 * EntryID, and the first row matching a name. Create, Update and Delete first await
 * BusinessLogic.ValidateBeforePost. Update and Delete then call VerifyInspectionAttachmentType,
 * which must pass before any write text is built. Where clauses are built with a tab-led AND
 * prefix and trimmed, and " = null" comparisons are rewritten as IS NULL.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		/// <summary>The table of InspectionAttachmentType.</summary>
		private const string TblInspectionAttachmentType = "tbInspectionAttachmentType";

		#region CREATED_BY_BY_LOGED_IN_USER_ENTRY_ID
		/// <summary>
		/// Uses an empty search with the Utils paging defaults.
		/// </summary>
		public static async Task<List<InspectionAttachmentType>> InspectionAttachmentType()
		{
			return DTO.InspectionAttachmentType(await V(Models.InspectionAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
		}
		public static async Task<List<InspectionAttachmentType>> InspectionAttachmentType(string Search, int PageNumber, int PageSize)
		{
			return DTO.InspectionAttachmentType(await V(Models.InspectionAttachmentType.ALL(Search, PageNumber, PageSize)));
		}
		/// <summary>
		/// ID is interpolated into the text, so the result holds only rows whose EntryID equals it.
		/// </summary>
		public static async Task<List<InspectionAttachmentType>> InspectionAttachmentType(int ID)
		{
			return DTO.InspectionAttachmentType(await V("SELECT * FROM " + TblInspectionAttachmentType + $@" WHERE EntryID = {ID}"));
		}
		/// <summary>
		/// The literal "null" in any letter case selects rows whose name IS NULL and skips the
		/// length limit. Any other value longer than 150 characters throws. Otherwise the name is
		/// compared with the text from SingleQuotesExceptNull, and TOP 1 keeps at most one row. A
		/// null Value throws NullReferenceException at ToLower.
		/// </summary>
		public static async Task<List<InspectionAttachmentType>> InspectionAttachmentTypeByName(string Value)
		{
			if (Value.ToLower() != "null" && Value.Length > 150) //Always Guard Size
				throw new Exception("SQLInjection Suspecion! Value/String is tooooo long");
			return DTO.InspectionAttachmentType(await V(@" SELECT TOP 1 * FROM " + TblInspectionAttachmentType + $@" WHERE InspectionAttachmentTypeName{(Value.ToLower() == "null" ? " IS NULL" : " = " + SingleQuotesExceptNull(Value))}"));
		}
		/// <summary>
		/// Only the name goes into the match clause passed as I's last argument. IsRequired and the
		/// audit columns appear in columns, values and set. UpdatedBy and UpdatedOn are fixed to
		/// null and IsDeleted to 0.
		/// </summary>
		public static async Task<List<InspectionAttachmentType>> CreateInspectionAttachmentType(InspectionAttachmentType Value)
		{
			await BusinessLogic.ValidateBeforePost(Value, CrudAction.Create);
			string columns = "", where = "", val = "", values = "", set = "";
			val = Utils.valNull(Value.InspectionAttachmentTypeName);
			where = where + "\tAND [InspectionAttachmentTypeName] = " + val;
			values = values + ", " + val;
			columns += ", [InspectionAttachmentTypeName]";
			set = set + ", [InspectionAttachmentTypeName] = " + val;
			val = Utils.valNull(Value.IsRequired.ToString(CultureInfo.InvariantCulture), true);
			values = values + ", " + val;
			columns += ", [IsRequired]";
			set = set + ", [IsRequired] = " + val;
			val = Utils.valNull(Value.CreatedBy.ToString(), true);
			values = values + ", " + val;
			columns += ", [CreatedBy]";
			set = set + ", [CreatedBy] = " + val;
			val = Utils.valNull(Utils.ToDateString(Value.CreatedOn));
			values = values + ", " + val;
			columns += ", [CreatedOn]";
			set = set + ", [CreatedOn] = " + val;
			val = "null";
			values = values + ", " + val;
			columns += ", [UpdatedBy]";
			set = set + ", [UpdatedBy] = " + val;
			val = "null";
			values = values + ", " + val;
			columns += ", [UpdatedOn]";
			set = set + ", [UpdatedOn] = " + val;
			val = "0";
			values = values + ", " + val;
			columns += ", [IsDeleted]";
			set = set + ", [IsDeleted] = " + val;
			// Substring(5) removes the leading tab, "AND" and space. Replace turns " = null" into
			// " IS NULL" because SQL equality with NULL never matches, so a name rendered as null
			// gives "[InspectionAttachmentTypeName] IS NULL".
			return DTO.InspectionAttachmentType(await I(TblInspectionAttachmentType, columns.Substring(2), values.Substring(2), set.Substring(2), where.Substring(5).Replace(" = null", " IS NULL")));
		}
		/// <summary>
		/// Compares each field's rendered new and old value and puts only the changed ones in set.
		/// CreatedBy and CreatedOn are never included. When nothing differs, the method returns
		/// null without calling K.
		/// </summary>
		public static async Task<List<InspectionAttachmentType>> UpdateInspectionAttachmentType(InspectionAttachmentType Value)
		{
			await BusinessLogic.ValidateBeforePost(Value, CrudAction.Edit);
			string set = "", where = "", newValue = "", oldValue = "";
			var NEW = Value;
			var OLD = await VerifyInspectionAttachmentType(Value);
			newValue = Utils.valNull(NEW.EntryID.ToString(CultureInfo.InvariantCulture), true);
			where = where + "\tAND [EntryID] = " + newValue;
			newValue = Utils.valNull(NEW.InspectionAttachmentTypeName);
			oldValue = Utils.valNull(OLD.InspectionAttachmentTypeName);
			if (newValue != oldValue) set = set + ", [InspectionAttachmentTypeName] = " + newValue;
			newValue = Utils.valNull(NEW.IsRequired.ToString(CultureInfo.InvariantCulture), true);
			oldValue = Utils.valNull(OLD.IsRequired.ToString(CultureInfo.InvariantCulture), true);
			if (newValue != oldValue) set = set + ", [IsRequired] = " + newValue;
			newValue = Utils.valNull(NEW.UpdatedBy.ToString(), true);
			oldValue = Utils.valNull(OLD.UpdatedBy.ToString(), true);
			if (newValue != oldValue) set = set + ", [UpdatedBy] = " + newValue;
			newValue = Utils.valNull(Utils.ToDateString(NEW.UpdatedOn));
			oldValue = Utils.valNull(Utils.ToDateString(OLD.UpdatedOn));
			if (newValue != oldValue) set = set + ", [UpdatedOn] = " + newValue;
			newValue = Utils.valNull(NEW.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			oldValue = Utils.valNull(OLD.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (newValue != oldValue) set = set + ", [IsDeleted] = " + newValue;
			if (set == "") return null;
			return DTO.InspectionAttachmentType(await K(TblInspectionAttachmentType, set.Substring(2), where.Substring(5).Replace(" = null", " IS NULL")));
		}
		public static async Task<int> DeleteInspectionAttachmentType(InspectionAttachmentType Value)
		{
			await BusinessLogic.ValidateBeforePost(Value, CrudAction.Delete);
			string sql = "", env = "";
			// Awaited so that a missing row, a changed SysRowVersion or a refused cross-user
			// delete throws before M is called.
			var OLD = await VerifyInspectionAttachmentType(Value);
			env = Value.EntryID.ToString(CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(env)) env = "null";
			sql = sql + "\tAND [EntryID] = " + env;
			return await M(TblInspectionAttachmentType, sql.Substring(5).Replace(" = null", " IS NULL"));
		}
		/// <summary>
		/// Returns the stored row after requiring exactly one match and an equal SysRowVersion.
		/// When UpdatedBy differs from the stored CreatedBy, a SUPER_USER config row holding
		/// UpdatedBy lets the change through at once. Otherwise, if spUserData returns the creator
		/// as active and not deleted, dbo.fnCanEditRecordOf must return something other than 0. If
		/// the creator is not returned, or is inactive or deleted, the change is allowed.
		/// </summary>
		private static async Task<InspectionAttachmentType> VerifyInspectionAttachmentType(InspectionAttachmentType Value)
		{
			var found = await InspectionAttachmentType(Value.EntryID);
			if (found == null || found.Count != 1) throw new Exception("InspectionAttachmentType record was not found!");
			var existing = found[0];
			if (existing.SysRowVersion != Value.SysRowVersion) throw new Exception("InspectionAttachmentType record was changed by another user!");
			if (Value.UpdatedBy.HasValue && existing.CreatedBy.HasValue && existing.CreatedBy.Value != Value.UpdatedBy.Value)
			{
				var configs = await DTO.Config(" SELECT * FROM Globals.tblConfig WHERE ConfigName = 'SUPER_USER' AND ConfigValue = '" + Value.UpdatedBy.Value.ToString() + "'");
				if (configs != null && configs.Count > 0) return existing;
				var creators = await DTO.UserData(" EXEC dbo.spUserData @LoginUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "null") + "', @EntryID = " + existing.CreatedBy.Value.ToString() + ", @PageNumber = " + 1 + ", @PageSize = " + 1);
				if (creators != null && creators.Count > 0 && creators[0].IsActive && !creators[0].IsDeleted)
				{
					DataTable dt = await Utils.GetDTAsync(" SELECT dbo.fnCanEditRecordOf(" + Value.UpdatedBy.Value.ToString() + ", " + existing.CreatedBy.Value.ToString() + ")", false, "", "");
					// No rows, or a first cell whose text is "0", counts as a refusal.
					if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
						throw new Exception("You are not allowed to change a record created by another user!");
				}
			}
			return existing;
		}
		#endregion Create/Read/Update/Delete
	}
}
