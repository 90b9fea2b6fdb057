/*
 * Reads JobApplicantEmail rows with an edit guard, and creates and edits JobApplicantPhone rows.
 * GetEditableJobApplicantEmail returns the stored email or throws, and runs its config, user and
 * permission queries only when the editor is not the creator. The read overloads pass their SQL to
 * Utils.V and map the reader through DTO.JobApplicantEmail. The phone methods validate first, then
 * build column strings field by field for Utils.I or, after GetJobApplicantPhoneForChange, for
 * Utils.K.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		static async Task<JobApplicantEmail> GetEditableJobApplicantEmail(JobApplicantEmail item)
		{
			List<JobApplicantEmail> l = await CRUD.JobApplicantEmail(item.EntryID);
			// No match or several matches throw.
			if (l == null || l.Count != 1) throw new Exception("خطا،ایمیل موجود نمی باشد");
			JobApplicantEmail s = l[0];
			// A SysRowVersion differing from the stored one throws before any permission query.
			if (s.SysRowVersion != item.SysRowVersion) throw new Exception("این ایمیل شما توسط فرد دیگری در حال تغییر است. با مدیر سيستم تماس بگيريد");
			// Permission checks run only when both ids are present and differ.
			if (item.UpdatedBy.HasValue && s.CreatedBy.HasValue && s.CreatedBy.Value != item.UpdatedBy.Value)
			{
				List<Config> l1 = await DTO.Config("SELECT TOP 1 Id,Title+CASE WHEN IsHidden=1 THEN '<>b>0' ELSE '' END WH FROM vw_User_Config "
				+ " WHERE IsActive=1 AND IsDeleted=0 AND EntryID=" + item.UpdatedBy.Value.ToString() + " ORDER BY RecType");
				// Any active, undeleted vw_User_Config row for the editor returns the stored row
				// at once.
				if (l1 != null && l1.Count > 0) return s;
				else
				{
					// Looks in vw_UD for the creator in the current session, with RealRcd and
					// ActualAccess equal to 1, and also counts DataUser rows that refer to the
					// session user; missing session values become NULL.
					List<UserData> l2 = await DTO.UserData("SELECT TOP 1 (SELECT COUNT(EntryID) FROM DataUser Where DataUserRef=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " GROUP BY DataUserRef) SubReportsCount,UD.* FROM vw_UD UD"
						+ " WHERE UD.IsActive=1 AND UD.IsDeleted=0 AND UD.SessionId=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) + " AND UD.EntryID=" + s.CreatedBy.Value.ToString()
						+ " AND UD.RealRcd=" + 1.ToString() + " AND UD.ActualAccess=" + 1.ToString());
					// A missing, inactive or deleted user returns the stored row with no
					// permission query, so only a found user leads to the check below.
					if (l2 == null || l2.Count == 0 || !(l2[0].IsActive) || l2[0].IsDeleted) return s;
					else
					{
						var d = await MyCode.Utils.GetDTAsync("SELECT ErpWeb.Services.SPMPermissionCheckV " + item.UpdatedBy.Value.ToString() + "," + s.CreatedBy.Value.ToString() + ",1", false, "", "");
						// Only a first cell of exactly "1" allows the edit; a null table, no rows
						// or any other value throws.
						if (d == null || d.Rows.Count == 0 || d.Rows[0][0].ToString() != "1") throw new Exception("شما دسترسی به ویرایش این سيستم را ندارید");
						d = null;
					}
					l2 = null;
				}
				l1 = null;
			}
			return s;
		}

		public static async Task<List<JobApplicantEmail>> JobApplicantEmail()
		{
			return DTO.JobApplicantEmail(await MyCode.Utils.V(Models.JobApplicantEmail.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
		}

		public static async Task<List<JobApplicantEmail>> JobApplicantEmail(int id)
		{
			return DTO.JobApplicantEmail(await MyCode.Utils.V("SELECT * FROM dbo.tbJobApplicantEmail JobApplicantEmail WHERE JobApplicantEmail.EntryID=" + id.ToString(CultureInfo.InvariantCulture)));
		}

		public static async Task<List<JobApplicantEmail>> JobApplicantEmail(string id)
		{
			// "all" in any case is accepted, and so is any text that parses as an int; anything
			// else throws, and a null id fails at ToLower.
			if (id.ToLower() != "all" && !(int.TryParse(id, out _))) throw new Exception("رکورد مورد نظر یافت نشد");
			return DTO.JobApplicantEmail(await MyCode.Utils.V("SELECT * FROM dbo.tbJobApplicantEmail JobApplicantEmail" + (id.ToLower() != "all" ? " WHERE JobApplicantEmail.EntryID=0" + id : "")));
		}

		public static async Task<List<JobApplicantEmail>> JobApplicantEmail(string w, int pn, int ps)
		{
			return DTO.JobApplicantEmail(await MyCode.Utils.V(Models.JobApplicantEmail.ALL(w, pn, ps)));
		}

		public static async Task<List<JobApplicantEmail>> JobApplicantEmail(string w, string sortBy, int sortType, int pn, int ps)
		{
			if (!IsFilterCondition(sortBy)) throw new Exception("Invalid filter");
			// sortBy must pass IsFilterCondition; sortType follows it as an invariant-format
			// number.
			return DTO.JobApplicantEmail(await MyCode.Utils.V(Models.JobApplicantEmail.ALL(w, pn, ps) + " ORDER BY " + sortBy + " " + sortType.ToString(CultureInfo.InvariantCulture)));
		}

		public static async Task<List<JobApplicantEmail>> JobApplicantEmail(string w, int pn, int ps, string suffix)
		{
			if (!IsFilterCondition(suffix)) throw new Exception("Invalid filter");
			// suffix is appended unchanged to the paged query once IsFilterCondition accepts it.
			return DTO.JobApplicantEmail(await MyCode.Utils.V(Models.JobApplicantEmail.ALL(w, pn, ps) + suffix));
		}

		public static async Task<List<JobApplicantPhone>> CreateJobApplicantPhone(JobApplicantPhone item)
		{
			// Validation runs before any string is built, so a rejected phone never reaches
			// Utils.I.
			await BusinessLogic.ValidateBeforePost(item, MyCode.Utils.CrudAction.Create);
			string names = "", values = "", tr_values = "", sql_log = "";
			// names, sql_log and tr_values gain every column in the same order, which keeps them
			// aligned; values gains only PhoneNumber.
			string v_s = MyCode.Utils.valNull(item.JobApplicantFK.ToString(CultureInfo.InvariantCulture), true);
			sql_log = sql_log + "," + v_s;
			names = names + ",JobApplicantFK";
			tr_values = tr_values + ",[JobApplicantFK]=" + v_s;
			v_s = MyCode.Utils.valNull(item.PhoneNumber.ToString(CultureInfo.InvariantCulture), true);
			// values starts with " AND ", removed by Substring(5), leaving "PhoneNumber = "
			// followed by the number as the only condition.
			values = values + " AND PhoneNumber = " + v_s;
			sql_log = sql_log + "," + v_s;
			names = names + ",PhoneNumber";
			tr_values = tr_values + ",[PhoneNumber]=" + v_s;
			v_s = MyCode.Utils.valNull(item.CreatedBy.ToString(), true);
			sql_log = sql_log + "," + v_s;
			names = names + ",CreatedBy";
			tr_values = tr_values + ",[CreatedBy]=" + v_s;
			v_s = MyCode.Utils.valNull(MyCode.Utils.ToDateString(item.CreatedOn));
			sql_log = sql_log + "," + v_s;
			names = names + ",CreatedOn";
			tr_values = tr_values + ",[CreatedOn]=" + v_s;
			// UpdatedBy, UpdatedOn and IsDeleted are fixed on create, so the item's values for
			// them are ignored.
			v_s = "NULL";
			sql_log = sql_log + "," + v_s;
			names = names + ",UpdatedBy";
			tr_values = tr_values + ",[UpdatedBy]=" + v_s;
			v_s = "NULL";
			sql_log = sql_log + "," + v_s;
			names = names + ",UpdatedOn";
			tr_values = tr_values + ",[UpdatedOn]=" + v_s;
			v_s = "0";
			sql_log = sql_log + "," + v_s;
			names = names + ",IsDeleted";
			tr_values = tr_values + ",[IsDeleted]=" + v_s;
			// Substring(1) drops the leading comma from each comma list; for example, names
			// becomes "JobApplicantFK,PhoneNumber,CreatedBy,...".
			SqlDataReader dr = await MyCode.Utils.I("JobApplicantPhone", names.Substring(1), sql_log.Substring(1), tr_values.Substring(1), values.Substring(5).Replace("<>", "<>"));
			return DTO.JobApplicantPhone(dr);
		}

		public static async Task<List<JobApplicantPhone>> EditJobApplicantPhone(JobApplicantPhone item)
		{
			await BusinessLogic.ValidateBeforePost(item, MyCode.Utils.CrudAction.Edit);
			string names = "", values = "";
			// Throws before any diff is built if the stored phone cannot be used for the change.
			JobApplicantPhone s = await CRUD.GetJobApplicantPhoneForChange(item);
			string v_s = MyCode.Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
			// The key condition has no prefix, so it is passed whole.
			values = values + "Id=" + v_s;
			string vo_s = MyCode.Utils.valNull(s.JobApplicantFK.ToString(CultureInfo.InvariantCulture), true);
			v_s = MyCode.Utils.valNull(item.JobApplicantFK.ToString(CultureInfo.InvariantCulture), true);
			// Example: stored JobApplicantFK 3 and item value 5 add ",[JobApplicantFK]=5"; equal
			// values add nothing.
			if (v_s != vo_s) names = names + ",[JobApplicantFK]=" + v_s + "";
			vo_s = MyCode.Utils.valNull(s.PhoneNumber.ToString(CultureInfo.InvariantCulture), true);
			v_s = MyCode.Utils.valNull(item.PhoneNumber.ToString(CultureInfo.InvariantCulture), true);
			if (v_s != vo_s) names = names + ",[PhoneNumber]=" + v_s;
			vo_s = MyCode.Utils.valNull(s.UpdatedBy.ToString(), true);
			v_s = MyCode.Utils.valNull(item.UpdatedBy.ToString(), true);
			if (v_s != vo_s) names = names + ",[UpdatedBy]=" + v_s + "";
			vo_s = MyCode.Utils.valNull(MyCode.Utils.ToDateString(s.UpdatedOn));
			v_s = MyCode.Utils.valNull(MyCode.Utils.ToDateString(item.UpdatedOn));
			if (v_s != vo_s) names = names + ",[UpdatedOn]=" + v_s;
			vo_s = MyCode.Utils.valNull(s.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			v_s = MyCode.Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (v_s != vo_s) names = names + ",[IsDeleted]=" + v_s + "";
			// With no changed column, null is returned and Utils.K is never called.
			if (names == "") return null;
			// Substring(1) removes the leading comma from the first changed column before the SET
			// text is passed on.
			SqlDataReader dr = await MyCode.Utils.K("JobApplicantPhone", names.Substring(1), values.Substring(0).Replace("<>", "<>"));
			return DTO.JobApplicantPhone(dr);
		}
	}
}
