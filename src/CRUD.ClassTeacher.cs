/*
 * Manages ClassTeacher rows. UPDATE and DELETE first validate through BusinessLogic and then
 * reload the stored row with EDIT, which enforces the row version and an ownership rule, before
 * passing their SQL fragments to K or M. The read methods build SELECT text or a stored procedure
 * call and map the reader through DTO.ClassTeacher. The filter and order overloads append caller
 * text to ClassTeacher.ALL only after IsFilterCondition accepts it. UPDATE sends only the columns
 * whose formatted value differs from the stored row, and returns null when nothing changed.
 */
using System;
using System.Globalization;
using System.Data.SqlClient;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.XPath;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		
		public static async Task<List<ClassTeacher>> UPDATE(ClassTeacher classTeacher)
		{
			await BusinessLogic.ValidateBeforePost(classTeacher, Utils.CrudAction.Edit);
			string setClause = "";
			string whereClause = "";
			string newValue = "";
			string oldValue = "";
			// EDIT must run before any comparison. It throws on a missing row, a changed
			// SysRowVersion or a refused ownership check, and its result is the baseline for every
			// column below.
			ClassTeacher existing = await EDIT(classTeacher);
			newValue = Utils.valNull(classTeacher.EntryID.ToString(CultureInfo.InvariantCulture), true);
			whereClause = whereClause + " and " + newValue;
			newValue = Utils.valNull(classTeacher.SchoolClassFK.ToString(CultureInfo.InvariantCulture), true);
			oldValue = Utils.valNull(existing.SchoolClassFK.ToString(CultureInfo.InvariantCulture), true);
			// A column is added as ",[Name]=value" only when the valNull forms differ, so
			// unchanged columns never reach the SET list. CreatedBy and CreatedOn are not
			// compared.
			if (newValue != oldValue)
			{
				setClause = setClause + ",[SchoolClassFK]=" + newValue;
			}
			newValue = Utils.valNull(classTeacher.TeacherFK.ToString(CultureInfo.InvariantCulture), true);
			oldValue = Utils.valNull(existing.TeacherFK.ToString(CultureInfo.InvariantCulture), true);
			if (newValue != oldValue)
			{
				setClause = setClause + ",[TeacherFK]=" + newValue;
			}
			// Dates are compared as their ToDateString text, so values that format identically
			// count as unchanged.
			newValue = Utils.valNull(Utils.ToDateString(classTeacher.DateStarted));
			oldValue = Utils.valNull(Utils.ToDateString(existing.DateStarted));
			if (newValue != oldValue)
			{
				setClause = setClause + ",[DateStarted]=" + newValue;
			}
			newValue = Utils.valNull(Utils.ToDateString(classTeacher.DateStopped));
			oldValue = Utils.valNull(Utils.ToDateString(existing.DateStopped));
			if (newValue != oldValue)
			{
				setClause = setClause + ",[DateStopped]=" + newValue;
			}
			newValue = Utils.valNull(classTeacher.UpdatedBy.ToString(), true);
			oldValue = Utils.valNull(existing.UpdatedBy.ToString(), true);
			if (newValue != oldValue)
			{
				setClause = setClause + ",[UpdatedBy]=" + newValue;
			}
			newValue = Utils.valNull(Utils.ToDateString(classTeacher.UpdatedOn));
			oldValue = Utils.valNull(Utils.ToDateString(existing.UpdatedOn));
			if (newValue != oldValue)
			{
				setClause = setClause + ",[UpdatedOn]=" + newValue;
			}
			newValue = Utils.valNull(classTeacher.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			oldValue = Utils.valNull(existing.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (newValue != oldValue)
			{
				setClause = setClause + ",[IsDeleted]=" + newValue;
			}
			// IsPrincipal is compared last; the order of these checks only sets the order of
			// columns in the SET list.
			newValue = Utils.valNull(classTeacher.IsPrincipal.ToString(CultureInfo.InvariantCulture), true);
			oldValue = Utils.valNull(existing.IsPrincipal.ToString(CultureInfo.InvariantCulture), true);
			if (newValue != oldValue)
			{
				setClause = setClause + ",[IsPrincipal]=" + newValue;
			}
			// If no column differs, the method returns null rather than an empty list and K is not
			// called.
			if (setClause == "")
			{
				return null;
			}
			// Substring(1) removes the leading comma of the SET list, and Substring(5) removes the
			// leading " and " of the where text.
			SqlDataReader reader = await Utils.K("ClassTeacher", setClause.Substring(1), whereClause.Substring(5).Replace("AND", "and"));
			return DTO.ClassTeacher(reader);
		}
		
		public static async Task<int> DELETE(ClassTeacher classTeacher)
		{
			// Validation and EDIT run only for their checks, and the reloaded row is discarded. A
			// stale version or a refused ownership check therefore stops the delete before M is
			// called.
			await BusinessLogic.ValidateBeforePost(classTeacher, Utils.CrudAction.Delete);
			string whereClause = "";
			string entryId = "";
			await EDIT(classTeacher);
			entryId = classTeacher.EntryID.ToString(CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(entryId))
			{
				entryId = "-1";
			}
			whereClause = whereClause + " and " + entryId;
			return await Utils.M("ClassTeacher", whereClause.Substring(5).Replace("AND", "and"));
		}
		
		private static async Task<ClassTeacher> EDIT(ClassTeacher classTeacher)
		{
			// Returns the stored row only after three gates pass. Exactly one row must exist,
			// SysRowVersion must match, and when the updater is not the creator, either a Config
			// entry allows the edit or the permission lookups do not refuse it.
			List<ClassTeacher> records = await CRUD.ClassTeacher(classTeacher.EntryID);
			if (records == null || records.Count != 1)
			{
				throw new Exception("Record not found");
			}
			ClassTeacher existing = records[0];
			if (existing.SysRowVersion != classTeacher.SysRowVersion)
			{
				throw new Exception("Another user has updated this record");
			}
			bool ownedByOther;
			// ownedByOther is true only when both ids are present and differ, for example
			// UpdatedBy 5 and CreatedBy 9. If either id is null, the record is treated as the
			// caller's own.
			if (classTeacher.UpdatedBy.HasValue && existing.CreatedBy.HasValue)
			{
				ownedByOther = existing.CreatedBy.Value != classTeacher.UpdatedBy.Value;
			}
			else
			{
				ownedByOther = false;
			}
			if (!ownedByOther)
			{
				return existing;
			}
			// A Config row named AllowEditingUsersCreatedBy whose Value equals the updater's id
			// lets the edit through without further checks.
			List<Config> configs = await DTO.Config("select top 1 [Value] from Config where Name='AllowEditingUsersCreatedBy' and [Value]='" + classTeacher.UpdatedBy.Value.ToString() + "'");
			if (configs != null && configs.Count > 0)
			{
				return existing;
			}
			// Calls WebAccess.SecurityTools with the session's user id, the session id, the
			// creator's id and two fixed values of 1. Missing session values fall back to an empty
			// string.
			List<UserData> owners = await DTO.UserData("WebAccess.SecurityTools '" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "','" + Utils.GetSessionValue(Sessions.SessionID, "") + "','" + existing.CreatedBy.Value.ToString() + "','" + 1.ToString() + "','" + 1.ToString());
			bool ownerActive;
			// The creator counts as active only when a row comes back that is active and not
			// deleted. A missing, inactive or deleted creator skips the mapping check, and the
			// edit is allowed.
			if (owners != null && owners.Count > 0 && owners[0].IsActive)
			{
				ownerActive = !owners[0].IsDeleted;
			}
			else
			{
				ownerActive = false;
			}
			if (ownerActive)
			{
				// Reads the PersonEmployeeMapping row for the updater and the creator. denied is
				// true when no row comes back or when the first column's text is "1".
				DataTable mapping = await Utils.GetDTAsync("select convert(sql_variant,cast(1 as bit)) a from PersonEmployeeMapping a where (a.IDPerson=" + classTeacher.UpdatedBy.Value.ToString() + " and a.IDEmployee=" + existing.CreatedBy.Value.ToString() + ")", false, "", "");
				bool denied;
				if (mapping != null && mapping.Rows.Count != 0)
				{
					denied = mapping.Rows[0][0].ToString() == "1";
				}
				else
				{
					denied = true;
				}
				if (denied)
				{
					throw new Exception("You do not have permission to edit records owned by this person");
				}
			}
			return existing;
		}
		
		public static async Task<List<ClassTeacher>> ClassTeacher()
		{
			// Loads the default page from Utils with an empty filter.
			SqlDataReader reader = await Utils.V(Models.ClassTeacher.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
			return DTO.ClassTeacher(reader);
		}
		
		public static async Task<List<ClassTeacher>> READ(int createdBy)
		{
			// Filters directly on CreatedBy, using the int formatted with the invariant culture.
			SqlDataReader reader = await Utils.V("select * from [ClassTeacher] where [CreatedBy]=" + createdBy.ToString(CultureInfo.InvariantCulture));
			return DTO.ClassTeacher(reader);
		}
		
		public static async Task<List<ClassTeacher>> READ(string id, string updatedBy, string updatedOn)
		{
			int parsedInt;
			DateTime parsedDate;
			// Each argument must be the text "null" in any casing, or else parse as int or
			// DateTime. DateTime.TryParse uses the current culture, so the accepted date formats
			// follow the server's culture. A null argument throws at ToLower.
			if (id.ToLower() != "null" && !int.TryParse(id, out parsedInt))
			{
				throw new Exception("Wrong value is set for the parameter intID");
			}
			if (updatedBy.ToLower() != "null" && !int.TryParse(updatedBy, out parsedInt))
			{
				throw new Exception("Wrong value is set for the parameter intUpdatedBy");
			}
			if (updatedOn.ToLower() != "null" && !DateTime.TryParse(updatedOn, out parsedDate))
			{
				throw new Exception("Wrong value is set for the parameter dtmUpdatedOn");
			}
			// The id and updatedBy text go into the procedure call unquoted, so "null" reaches the
			// procedure as a SQL NULL. For example, "7", "null", "null" produces
			// "ClassTeacher_Sel_EntryID 7, null, " followed by SingleQuotesExceptNull("null").
			SqlDataReader reader = await Utils.V("ClassTeacher_Sel_EntryID " + id + ", " + updatedBy + ", " + Utils.SingleQuotesExceptNull(updatedOn));
			return DTO.ClassTeacher(reader);
		}
		
		public static async Task<List<ClassTeacher>> ClassTeacher(string filter, int page, int pageSize)
		{
			SqlDataReader reader = await Utils.V(Models.ClassTeacher.ALL(filter, page, pageSize));
			return DTO.ClassTeacher(reader);
		}
		
		public static async Task<List<ClassTeacher>> ClassTeacher(string filter, string orderBy, int sortOrder, int page, int pageSize)
		{
			// orderBy must pass IsFilterCondition, and sortOrder is appended as an int after it.
			// For example, "TeacherFK" and 1 add " order by TeacherFK 1".
			if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
			SqlDataReader reader = await Utils.V(Models.ClassTeacher.ALL(filter, page, pageSize) + " order by " + orderBy + " " + sortOrder.ToString(CultureInfo.InvariantCulture));
			return DTO.ClassTeacher(reader);
		}
		
		public static async Task<List<ClassTeacher>> ClassTeacher(string filter, int page, int pageSize, string suffix)
		{
			// suffix is appended with no separator, so it must supply its own leading space.
			if (!IsFilterCondition(suffix)) throw new Exception("Invalid filter");
			SqlDataReader reader = await Utils.V(Models.ClassTeacher.ALL(filter, page, pageSize) + suffix);
			return DTO.ClassTeacher(reader);
		}

		public static async Task<List<ClassTeacher>> ClassTeacher(int EntryID)
		{
			// This is the one read in this part of CRUD that passes its value as a SqlParameter
			// rather than in the SQL text. EDIT uses it to load the stored row.
			return DTO.ClassTeacher(await Utils.V("SELECT * FROM [dbo].[tbClassTeacher] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
		}
	}
}
