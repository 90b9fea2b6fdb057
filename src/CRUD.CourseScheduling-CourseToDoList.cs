/*
 * Loads, validates and writes course-scheduling and to-do rows for the shared CRUD class. It
 * builds SQL text, runs it through Utils and maps the returned rows with DTO. The edit check loads
 * the stored row by EntryID through the parameterised lookup at the end of the file and rejects a
 * stale SysRowVersion. When the editor is not the creator, it also consults a config override, the
 * creator's user row and an ownership query before returning the stored row. The list methods
 * validate any caller text they splice into SQL before running it. The to-do insert runs
 * BusinessLogic.ValidateBeforePost and then assembles its column, value, assignment and key
 * strings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Globalization;
namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		/// <summary>
		/// Returns the stored row, and only after it passes every check. From the caller's object
		/// it uses just EntryID, SysRowVersion and UpdatedBy. Any failed check throws instead of
		/// returning.
		/// </summary>
		public static async Task<CourseScheduling> CourseScheduling(CourseScheduling CS)
		{
			List<CourseScheduling> found = await CRUD.CourseScheduling(CS.EntryID);
			List<CourseScheduling> existingList = found;
			found = null;
			// Zero matches and several matches both throw, so the indexing below always sees
			// exactly one row.
			if (existingList == null || !(existingList.Count == 1))
			{
				throw new Exception("โปรดระบุ Entry Index ให้มีจำนวนถูกต้อง.");
			}
			CourseScheduling existing = existingList[0];
			// A differing SysRowVersion means the row changed after the caller read it, so the
			// edit is refused.
			if (existing.SysRowVersion != CS.SysRowVersion)
			{
				throw new Exception("มีการแก้ไขข้อมูลไปแล้ว กรุณาตรวจสอบ!!");
			}
			// flag ends up true only when UpdatedBy and the stored CreatedBy are both set and
			// differ. CreatedBy 7 with UpdatedBy 7 gives false and skips every ownership check,
			// while UpdatedBy 9 gives true.
			bool flag;
			if (CS.UpdatedBy.HasValue)
			{
				int? createdBy = existing.CreatedBy;
				if (createdBy != null)
				{
					flag = !(createdBy.GetValueOrDefault() == CS.UpdatedBy.GetValueOrDefault());
				}
				else
				{
					flag = false;
				}
			}
			else
			{
				flag = false;
			}
			if (flag)
			{
				// An active, undeleted config row whose Val is this editor lets them change other
				// users' rows. When such a row is found, the remaining checks are skipped.
				List<Config> configResult = await DTO.Config("( ConfigName = 'IgnoreOwnership_UserEntryID.Admin.Detail' OR ConfigName LIKE 'IgnoreOwnership_UserEntryID.Admin.Detail_' ) AND Val = " + CS.UpdatedBy.Value.ToString() + " and IsActive = 1 and IsDeleted = 0");
				List<Config> ignoreOwnership = configResult;
				configResult = null;
				if (ignoreOwnership == null || ignoreOwnership.Count == 0)
				{
					// Looks up the creator's user row, passing the session user and session IDs,
					// each defaulting to the text null when unset.
					List<UserData> userResult = await DTO.UserData("SELECT * FROM [dbo].[UserData] WHERE IsActive = 1 and IsDeleted = 0 and UserID = ISNULL(" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", " + Utils.GetSessionValue(Sessions.SessionID, "null") + ") AND UserEntryID = " + existing.CreatedBy.Value.ToString() + " AND " + 1.ToString() + " = " + 1.ToString());
					List<UserData> creators = userResult;
					userResult = null;
					bool flag2;
					// The ownership query below runs only if the creator's user row exists, is
					// active and is not deleted. Otherwise the edit is allowed without it.
					if (creators != null && creators.Count > 0 && creators[0].IsActive)
					{
						flag2 = !creators[0].IsDeleted;
					}
					else
					{
						flag2 = false;
					}
					if (flag2)
					{
						// Yields '1' when the stored row's UpdatedBy is either the editor or the
						// creator, and '0' otherwise.
						DataTable ownerResult = await Utils.GetDTAsync("SELECT TOP 1 CASE WHEN (UpdatedBy IN (" + CS.UpdatedBy.Value.ToString() + ", " + existing.CreatedBy.Value.ToString() + ")) THEN '1' ELSE '0' END FROM [dbo].[CourseScheduling] WITH (NOLOCK) WHERE 1 = 1 AND EntryID = ISNULL(Convert(INT ," + existing.EntryID.ToString() + "),EntryID);", false, "", "");
						DataTable ownerTable = ownerResult;
						ownerResult = null;
						// No row and a '0' result both throw, blocking the edit.
						if (ownerTable == null || ownerTable.Rows.Count == 0 || ownerTable.Rows[0][0].ToString() == "0")
						{
							throw new Exception("ไม่มีสิทธิ์อนุญาตให้แก้ไขข้อมูลที่ไม่ได้สร้างเอง");
						}
						ownerTable = null;
					}
					creators = null;
				}
				else
				{
					ignoreOwnership = null;
				}
			}
			return existing;
		}

		public static async Task<List<CourseScheduling>> CourseScheduling()
		{
			// Unfiltered list using the default page number and page size.
			return DTO.CourseScheduling(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.CourseScheduling.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
		}

		public static async Task<List<CourseScheduling>> ST(int ProceedingDate)
		{
			// The integer is formatted with the invariant culture, so the command text carries no
			// culture-specific digits or separators.
			return DTO.CourseScheduling(await ErpWeb.Services.MyCode.Utils.V("SP FROMTABLE_SEARCH_COURSESCHEDULING_PAGINATION " + ProceedingDate.ToString(CultureInfo.InvariantCulture)));
		}

		/// <summary>
		/// Each argument is spliced into the procedure call as given, so each must be the literal
		/// text null in any casing, or parse as its type. For example, EntryID "12" and RowsCount
		/// "NULL" both pass, while "12a" throws.
		/// </summary>
		public static async Task<List<CourseScheduling>> TST(string EntryID, string RowsCount, string ProceedingDate)
		{
			int I;
			if (EntryID.ToLower() != "null" && !int.TryParse(EntryID, out I))
			{
				throw new Exception("ค่าของ EntryID ต้องเป็นตัวเลขจำนวนเต็มเท่านั้น โปรดเปลี่ยนค่า.");
			}
			if (RowsCount.ToLower() != "null" && !int.TryParse(RowsCount, out I))
			{
				throw new Exception("ค่าของ RowsCount ต้องเป็นตัวเลขจำนวนเต็มเท่านั้น โปรดเปลี่ยนค่า.");
			}
			DateTime J;
			if (ProceedingDate.ToLower() != "null" && !DateTime.TryParse(ProceedingDate, out J))
			{
				throw new Exception("ค่าของ ProceedingDate ไม่สามารถเป็น วว/ดด/ปป ได้ โปรดเปลี่ยนค่า.");
			}
			// Only ProceedingDate goes through SingleQuotesExceptNull; the two integer arguments
			// are inserted unquoted.
			return DTO.CourseScheduling(await ErpWeb.Services.MyCode.Utils.V("SP FROMTABLE_SEARCH_COURSESCHEDULING " + EntryID + ", " + RowsCount + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ProceedingDate)));
		}

		public static async Task<List<CourseScheduling>> ALLByEntryID(string EntryID, int RowsCount, int NewSkipRecords)
		{
			return DTO.CourseScheduling(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.CourseScheduling.ALL(EntryID, RowsCount, NewSkipRecords)));
		}

		/// <summary>
		/// Pages on top of whatever ALL builds: newest CreatedOn first, skipping SkipRecords rows
		/// and taking FetchRecords rows. With SkipRecords "20" and FetchRecords 10, the result is
		/// rows 21 to 30 of that ordering. A non-integer SkipRecords throws before any query runs.
		/// </summary>
		public static async Task<List<CourseScheduling>> ALLByEntryIDAndRowsCount(string EntryID, string SkipRecords, int FetchRecords, int RowsCount, int NewSkipRecords)
		{
			int skip;
			if (!int.TryParse(SkipRecords, NumberStyles.Integer, CultureInfo.InvariantCulture, out skip))
			{
				throw new Exception("ค่าของ SkipRecords ต้องเป็นตัวเลขจำนวนเต็มเท่านั้น โปรดเปลี่ยนค่า.");
			}
			return DTO.CourseScheduling(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.CourseScheduling.ALL(EntryID, RowsCount, NewSkipRecords) + " ORDER BY CreatedOn DESC OFFSET " + skip.ToString(CultureInfo.InvariantCulture) + " ROWS FETCH NEXT " + FetchRecords.ToString(CultureInfo.InvariantCulture) + " ROWS ONLY"));
		}

		public static async Task<List<CourseScheduling>> ALLByCreatedBy(string UserID, int RowsCount, int NewSkipRecords, string OrderBy)
		{
			// The ordering text is appended verbatim, so it must pass IsFilterCondition or the
			// call throws.
			if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
			return DTO.CourseScheduling(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.CourseScheduling.ALL(UserID, RowsCount, NewSkipRecords) + OrderBy));
		}

		/// <summary>
		/// Builds the insert as parallel strings: a column list, a value list, col=value
		/// assignments, and a key condition over the two foreign keys only. Each fragment starts
		/// with a separator. The final Substring(2) drops the leading ", " and Substring(5) drops
		/// the leading " AND ". For example, " AND CourseProceedingsFK = 5 AND NoncorporateFK = 8"
		/// becomes "CourseProceedingsFK = 5 AND NoncorporateFK = 8".
		/// </summary>
		public static async Task<List<CourseToDoList>> CourseToDoList(CourseToDoList CT)
		{
			await BusinessLogic.ValidateBeforePost(CT, Utils.CrudAction.Create);
			string columns = "";
			string keyValues = "";
			string value = "";
			string values = "";
			string parameters = "";
			value = Utils.valNull(CT.CourseProceedingsFK.ToString(CultureInfo.InvariantCulture), true);
			keyValues = keyValues + " AND CourseProceedingsFK = " + value;
			values = values + ", " + value;
			columns += ", CourseProceedingsFK";
			parameters = parameters + ", CourseProceedingsFK=" + value;
			value = Utils.valNull(CT.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
			keyValues = keyValues + " AND NoncorporateFK = " + value;
			values = values + ", " + value;
			columns += ", NoncorporateFK";
			parameters = parameters + ", NoncorporateFK=" + value;
			value = Utils.valNull(CT.FollowUpAction);
			values = values + ", " + value;
			columns += ", FollowUpAction";
			parameters = parameters + ", FollowUpAction=" + value;
			value = Utils.valNull(Utils.ToDateString(CT.ExpectedCompletionDate));
			values = values + ", " + value;
			columns += ", ExpectedCompletionDate";
			parameters = parameters + ", ExpectedCompletionDate=" + value;
			value = Utils.valNull(Utils.ToDateString(CT.ActualCompletionDate));
			values = values + ", " + value;
			columns += ", ActualCompletionDate";
			parameters = parameters + ", ActualCompletionDate=" + value;
			value = Utils.valNull(CT.CreatedBy.ToString(), true);
			values = values + ", " + value;
			columns += ", CreatedBy";
			parameters = parameters + ", CreatedBy=" + value;
			value = Utils.valNull(Utils.ToDateString(CT.CreatedOn));
			values = values + ", " + value;
			columns += ", CreatedOn";
			parameters = parameters + ", CreatedOn=" + value;
			// A new row always starts with UpdatedBy and UpdatedOn null and IsDeleted 0, whatever
			// the caller sent.
			value = "null";
			values = values + ", " + value;
			columns += ", UpdatedBy";
			parameters = parameters + ", UpdatedBy=" + value;
			value = "null";
			values = values + ", " + value;
			columns += ", UpdatedOn";
			parameters = parameters + ", UpdatedOn=" + value;
			value = "0";
			values = values + ", " + value;
			columns += ", IsDeleted";
			parameters = parameters + ", IsDeleted=" + value;
			// Any "ISNULL(, )" left in the key condition is rewritten to NULL before Utils.I
			// receives the table name and the four strings.
			return DTO.CourseToDoList(await Utils.I("CourseToDoList", columns.Substring(2), values.Substring(2), parameters.Substring(2), keyValues.Substring(5).Replace("ISNULL(, )", "NULL")));
		}

		/// <summary>
		/// Parameterised by-key read that the edit check above relies on.
		/// </summary>
		public static async Task<List<CourseScheduling>> CourseScheduling(int EntryID)
		{
			return DTO.CourseScheduling(await Utils.V("SELECT * FROM [dbo].[tbCourseScheduling] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
		}
	}
}
