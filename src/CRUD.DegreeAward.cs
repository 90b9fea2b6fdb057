/*
 * Reads DegreeAward rows in several filtered forms, and updates or deletes a single row after
 * checking concurrency and ownership. Update and Delete both await
 * BusinessLogic.ValidateBeforePost and then call VerifyEditRights. VerifyEditRights reloads the
 * row through the EntryID overload and throws when that row is missing, stale, or owned by someone
 * the editor may not act for. Update compares each column of the incoming record with the stored
 * row and sends only the changed assignments to Utils.K. Delete sends just the EntryID condition
 * to Utils.M.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		public static async Task<List<DegreeAward>> DegreeAward()
		{
			return DTO.DegreeAward(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.DegreeAward.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
		}

		public static async Task<List<DegreeAward>> DegreeAward(string where, int top, int skip)
		{
			return DTO.DegreeAward(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.DegreeAward.ALL(where, top, skip)));
		}

		public static async Task<List<DegreeAward>> DegreeAward(string where, string column, int value, int top, int skip)
		{
			// The column text is concatenated into the SQL, so only names accepted by IsColumnName
			// get through. The value is an int formatted with the invariant culture.
			if (!IsColumnName(column)) throw new ArgumentException("Invalid column name.", nameof(column));
			return DTO.DegreeAward(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.DegreeAward.ALL(where, top, skip) + " AND " + column + " = " + value.ToString(CultureInfo.InvariantCulture)));
		}

		public static async Task<List<DegreeAward>> DegreeAward(string where, int top, int skip, string suffix)
		{
			if (!IsFilterCondition(suffix)) throw new Exception("Invalid filter");
			return DTO.DegreeAward(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.DegreeAward.ALL(where, top, skip) + suffix));
		}

		public static async Task<List<DegreeAward>> DegreeAward(string DegreeClassFK, string StudentFK, string AcademicPeriodFK)
		{
			// Each argument is either "top 1000", in any letter case, which drops that filter, or
			// an integer. For example, ("5", "top 1000", "12") gives WHERE 1 = 1 AND DegreeClassFK
			// = 5 AND AcademicPeriodFK = 12. The 1 = 1 lets every optional clause start with AND.
			if (!(DegreeClassFK.ToLower() == "top 1000" || int.TryParse(DegreeClassFK, out var i))) throw new Exception("Invalid DegreeClassFK parameter");
			if (!(StudentFK.ToLower() == "top 1000" || int.TryParse(StudentFK, out i))) throw new Exception("Invalid StudentFK parameter");
			if (!(AcademicPeriodFK.ToLower() == "top 1000" || int.TryParse(AcademicPeriodFK, out i))) throw new Exception("Invalid AcademicPeriodFK parameter");
			return DTO.DegreeAward(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [DegreeAward] WITH (NOLOCK) WHERE 1 = 1" + (DegreeClassFK.ToLower() == "top 1000" ? "" : " AND DegreeClassFK = " + DegreeClassFK) + (StudentFK.ToLower() == "top 1000" ? "" : " AND StudentFK = " + StudentFK) + (AcademicPeriodFK.ToLower() == "top 1000" ? "" : " AND AcademicPeriodFK = " + AcademicPeriodFK)));
		}

		public static async Task<List<DegreeAward>> DegreeAward(int entryId)
		{
			return DTO.DegreeAward(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [DegreeAward] WITH (NOLOCK) WHERE EntryID = " + entryId.ToString(CultureInfo.InvariantCulture)));
		}

		/// <summary>
		/// Returns the stored row q, not the incoming record, once the editor is allowed; otherwise
		/// it throws.
		/// </summary>
		public static async Task<DegreeAward> VerifyEditRights(DegreeAward record)
		{
			var list = await DegreeAward(record.EntryID);
			if (list == null || list.Count != 1) throw new Exception("Invalid data. One record expected");
			DegreeAward q = list[0];
			// A different SysRowVersion means the row changed after the client read it, so the
			// edit is refused.
			if (!(q.SysRowVersion == record.SysRowVersion)) throw new Exception("Record updated. Please refresh to get current record.");
			// Ownership checks apply only when UpdatedBy and CreatedBy are both set and differ.
			if (record.UpdatedBy.HasValue && q.CreatedBy.HasValue && q.CreatedBy.Value != record.UpdatedBy.Value)
			{
				List<Config> delegates = await DTO.Config("SELECT TOP 1 * FROM Config WITH (NOLOCK) WHERE ConfigKey = 'APN_Alert.Admin_is_Delegate' AND UserDataFK = " + record.UpdatedBy.Value.ToString() + " AND isDeleted = 0");
				// An editor listed under the admin-delegate Config key may edit any record, and
				// the method returns at once.
				if (delegates != null && delegates.Count > 0)
				{
					return q;
				}
				// Finds the session user only if the creator is assigned workflow role 1 in
				// workflow version 1. "top 1000" is passed as the fallback for both session
				// values.
				List<UserData> users = await DTO.UserData("SELECT TOP 1 UserData.* From UserData WITH (NOLOCK)  INNER JOIN AssignedWorkflowRole ON AssignedWorkflowRole.UserDataFK = UserData.EntryID WHERE UserData.EntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "top 1000") + " AND UserData.SessionID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "top 1000") + " AND AssignedWorkflowRole.UserDataFK =" + q.CreatedBy.Value.ToString() + " AND UserData.isActive <> 0 AND UserData.isDeleted = 0 AND AssignedWorkflowRole.WorkflowRolesFK = " + 1.ToString() + " AND AssignedWorkflowRole.WorkflowVersionFK = " + 1.ToString());
				// Without such an active, undeleted user, the method falls through and returns q.
				if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
				{
					// Returns the editor's EntryID only when the editor and the creator share the
					// same LoginUsername.
					DataTable B2 = await ErpWeb.Services.MyCode.Utils.GetDTAsync("SELECT TOP 1 [EntryID] from [UserData] Where UserData.EntryID = " + record.UpdatedBy.Value.ToString() + " AND UserData.LoginUsername = (Select LoginUsername from UserData Where UserData.EntryID = " + q.CreatedBy.Value.ToString() + ")", false, "", "");
					// No row, or a first cell whose text is "1", ends in the exception below.
					if (B2 == null || B2.Rows.Count == 0 || B2.Rows[0][0].ToString() == "1")
					{
						throw new Exception("To edit data, you must be the delegate of the original creator or the original creator.");
					}
				}
			}
			return q;
		}

		/// <summary>
		/// Returns null, writing nothing, when no column differs from the stored row.
		/// </summary>
		public static async Task<List<DegreeAward>> Update(DegreeAward record)
		{
			await BusinessLogic.ValidateBeforePost(record, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
			string changes = "";
			string where = "";
			string newValue = "";
			string oldValue = "";
			// Must run before the comparisons: it supplies the stored values and enforces the edit
			// checks.
			DegreeAward current = await VerifyEditRights(record);
			newValue = ErpWeb.Services.MyCode.Utils.valNull(record.EntryID.ToString(CultureInfo.InvariantCulture), true);
			where = where + " AND EntryID = " + newValue;
			// Both sides are rendered through valNull, so the comparison is on SQL text. For
			// example, if the stored and sent DegreeClassFK render as 4 and 7, ", DegreeClassFK =
			// 7" is added.
			newValue = ErpWeb.Services.MyCode.Utils.valNull(record.DegreeClassFK.ToString(CultureInfo.InvariantCulture), true);
			oldValue = ErpWeb.Services.MyCode.Utils.valNull(current.DegreeClassFK.ToString(CultureInfo.InvariantCulture), true);
			if (newValue != oldValue) changes = changes + ", DegreeClassFK = " + newValue;
			newValue = ErpWeb.Services.MyCode.Utils.valNull(record.StudentFK.ToString(CultureInfo.InvariantCulture), true);
			oldValue = ErpWeb.Services.MyCode.Utils.valNull(current.StudentFK.ToString(CultureInfo.InvariantCulture), true);
			if (newValue != oldValue) changes = changes + ", StudentFK = " + newValue;
			newValue = ErpWeb.Services.MyCode.Utils.valNull(record.AcademicPeriodFK.ToString(CultureInfo.InvariantCulture), true);
			oldValue = ErpWeb.Services.MyCode.Utils.valNull(current.AcademicPeriodFK.ToString(CultureInfo.InvariantCulture), true);
			if (newValue != oldValue) changes = changes + ", AcademicPeriodFK = " + newValue;
			newValue = ErpWeb.Services.MyCode.Utils.valNull(record.UpdatedBy.ToString(), true);
			oldValue = ErpWeb.Services.MyCode.Utils.valNull(current.UpdatedBy.ToString(), true);
			if (newValue != oldValue) changes = changes + ", UpdatedBy = " + newValue;
			newValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(record.UpdatedOn));
			oldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(current.UpdatedOn));
			if (newValue != oldValue) changes = changes + ", UpdatedOn = " + newValue;
			newValue = ErpWeb.Services.MyCode.Utils.valNull(record.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			oldValue = ErpWeb.Services.MyCode.Utils.valNull(current.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (newValue != oldValue) changes = changes + ", IsDeleted = " + newValue;
			if (changes == "")
			{
				return null;
			}
			// Substring(2) drops the first ", " from changes. Substring(5) drops the leading " AND
			// " from where, leaving "EntryID = n".
			SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.K("DegreeAward", changes.Substring(2), where.Substring(5).Replace("WHERE", ""));
			return DTO.DegreeAward(reader);
		}

		public static async Task<int> Delete(DegreeAward record)
		{
			await BusinessLogic.ValidateBeforePost(record, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
			// VerifyEditRights is awaited for its checks and exceptions; its result is not used
			// afterwards.
			var degreeAward = await VerifyEditRights(record);
			string text = "";
			var text2 = record.EntryID.ToString(CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(text2))
			{
				text2 = "top 1000";
			}
			// Builds " AND EntryID = n", and Substring(5) leaves the bare condition. The int from
			// Utils.M is returned to the caller.
			string value = text + " AND EntryID = " + text2;
			return await ErpWeb.Services.MyCode.Utils.M("DegreeAward", value.Substring(5).Replace("WHERE", ""));
		}
	}
}
