/*
 * Edits, deletes and reads case filing records. PostAsync and DeleteAsync first run the shared
 * business validation, then MyValidateBeforePost reloads the stored row by EntryID, rejects a
 * stale SysRowVersion and applies the owner, config and manager checks. PostAsync compares each
 * incoming field with that stored row and passes only the changed ones, with the key, to Utils.K.
 * DeleteAsync passes only the key to Utils.M. The read overloads build query text, run it through
 * Utils.V and map the reader with DTO.CaseFiling.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;

namespace ErpWeb.Services.Models
{

    public partial class CRUD
    {
		/// <summary>
		/// Returns null when no compared field differs from the stored row, so callers must read
		/// null as nothing saved rather than as an error.
		/// </summary>
		public static async System.Threading.Tasks.Task<List<CaseFiling>> PostAsync(CaseFiling item)
		{
			await BusinessLogic.ValidateBeforePost(item, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);

			string audit = "";
			string audX = "";
			string v = "";
			string v2 = "";
			// s is the stored row. It is loaded before any comparison because every field below is
			// compared against it, and the checks inside throw before anything is written.
			CaseFiling s = await MyValidateBeforePost(item);
			v = ErpWeb.Services.MyCode.Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
			audX = audX + ",EntryID: " + v;
			// Both sides go through valNull the same way, so the text comparison follows a change
			// of value. For example, a stored FilingTypeFK of 3 and an incoming 5 add
			// ",FilingType: 5" to audit.
			v = ErpWeb.Services.MyCode.Utils.valNull(item.FilingTypeFK.ToString(CultureInfo.InvariantCulture), true);
			v2 = ErpWeb.Services.MyCode.Utils.valNull(s.FilingTypeFK.ToString(CultureInfo.InvariantCulture), true);
			if (v != v2)
				audit = audit + ",FilingType: " + v;
			v = ErpWeb.Services.MyCode.Utils.valNull(item.ApplicationName);
			v2 = ErpWeb.Services.MyCode.Utils.valNull(s.ApplicationName);
			if (v != v2)
				audit = audit + ",ApplicationName: " + v;
			v = ErpWeb.Services.MyCode.Utils.valNull(item.FiledByApplicantFK.ToString(), true);
			v2 = ErpWeb.Services.MyCode.Utils.valNull(s.FiledByApplicantFK.ToString(), true);
			if (v != v2)
				audit = audit + ",FiledByApplicant: " + v;
			v = ErpWeb.Services.MyCode.Utils.valNull(item.FiledByDefendantFK.ToString(), true);
			v2 = ErpWeb.Services.MyCode.Utils.valNull(s.FiledByDefendantFK.ToString(), true);
			if (v != v2)
				audit = audit + ",FiledByDefendant: " + v;
			v = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(item.DateFiled));
			v2 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(s.DateFiled));
			if (v != v2)
				audit = audit + ",DateFiled: " + v;
			v = ErpWeb.Services.MyCode.Utils.valNull(item.BillDetailsFK.ToString(), true);
			v2 = ErpWeb.Services.MyCode.Utils.valNull(s.BillDetailsFK.ToString(), true);
			if (v != v2)
				audit = audit + ",BillDetails: " + v;
			v = ErpWeb.Services.MyCode.Utils.valNull(item.UpdatedBy.ToString(), true);
			v2 = ErpWeb.Services.MyCode.Utils.valNull(s.UpdatedBy.ToString(), true);
			if (v != v2)
				audit = audit + ",UpdatedBy: " + v;
			v = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(item.UpdatedOn));
			v2 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(s.UpdatedOn));
			if (v != v2)
				audit = audit + ",UpdatedOn: " + v;
			v = ErpWeb.Services.MyCode.Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			v2 = ErpWeb.Services.MyCode.Utils.valNull(s.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (v != v2)
				audit = audit + ",IsDeleted: " + v;
			// TotalMonetaryClaim is nullable and a missing value becomes an empty string on both
			// sides. Null against null therefore counts as unchanged, while null against 12.50
			// adds the field.
			v = ErpWeb.Services.MyCode.Utils.valNull(item.TotalMonetaryClaim?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			v2 = ErpWeb.Services.MyCode.Utils.valNull(s.TotalMonetaryClaim?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			if (v != v2)
				audit = audit + ",TotalMonetaryClaim: " + v;

			// Each audit entry starts with a comma that Substring(1) strips. The empty check must
			// come first, because Substring(1) on an empty string throws.
			if (audit == "")
				return null;
			SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.K("CaseFiling_Edit", audit.Substring(1), audX.Substring(5).Replace(",Y", ",1"));
			return DTO.CaseFiling(dr);			
		}
		/// <summary>
		/// Runs the Delete validation and the same stored-row checks as PostAsync. A missing row, a
		/// stale SysRowVersion or a failed owner test therefore throws before Utils.M is called,
		/// and Utils.M's int is returned unchanged.
		/// </summary>
		public static async System.Threading.Tasks.Task<int> DeleteAsync(CaseFiling item)
		{
			await BusinessLogic.ValidateBeforePost(item, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

			string audit = "";
			string audX = "";
			CaseFiling s = await MyValidateBeforePost(item);
			audX = item.EntryID.ToString(CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(audX)) audX = "null";
			audit = audit + ",EntryID: " + audX;

			return await ErpWeb.Services.MyCode.Utils.M("CaseFiling_Edit", audit.Substring(5).Replace(",Y", ",1"));
			

		}

		/// <summary>
		/// Requires exactly one stored row and a matching SysRowVersion, which is how concurrent
		/// edits are detected. When the editor differs from the creator, an active Config entry for
		/// the editor returns at once. Otherwise, if the creator's user record comes back active
		/// and not deleted, the editor needs an active SecurityInstance row for that creator with
		/// IsManager set. If no user record is returned, no manager query runs and the stored row
		/// is returned.
		/// </summary>
		private static async System.Threading.Tasks.Task<CaseFiling> MyValidateBeforePost(CaseFiling item)
		{
			List<CaseFiling> ls = await CaseFiling(item.EntryID);
			if (ls == null || ls.Count != 1)
				throw new Exception("This record no longer exists.");

			CaseFiling s = ls[0];
			if (s.SysRowVersion != item.SysRowVersion)
				throw new Exception("This record has been changed by another client.");

			if (item.UpdatedBy.HasValue && s.CreatedBy.HasValue && s.CreatedBy.Value != item.UpdatedBy.Value)
			{
				///Check for Supervisor action.
				List<Config> configs = await DTO.Config("where name = '" + Models.Config.PARAM_USERID + "' and Active = 1 and SoftDeleted = 0 and value = " + item.UpdatedBy.Value.ToString());
				if (configs != null && configs.Count > 0)
					return s; // Grant permission without check.
					
				///Check for Supervisor
				List<UserData> usrD = await DTO.UserData("select *, " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + " SupervisorUserFK, " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + " SessionID, " + s.CreatedBy.Value.ToString() + " UserDataEntryID, " + 1.ToString() + " includeIsCurrent, " + 1.ToString());
				if (usrD != null && usrD.Count > 0)
				{
					if (usrD[0].IsActive && !usrD[0].IsDeleted)
					{//Normal Supervisor
						///Check for Manager.
						DataTable dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync("select IsManager from SecurityInstance where EntryID = " + item.UpdatedBy.Value.ToString() + " and UserEntryID = " + s.CreatedBy.Value.ToString() + " and IsActive = 1 and IsDeleted = 0", false, "",""); 
						// The first cell is compared as text with "True". A missing table, no
						// rows, false or a database null all end in the owner error.
						if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() != "True") throw new Exception("Only the owner can modify this record.");
						dt = null;
					}
				}
			}
			return s;
		}

		public static async System.Threading.Tasks.Task<List<CaseFiling>> CaseFiling(string filter, int skip, int take)
        {
			SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.CaseFiling.ALL(filter, skip, take)); 
			return DTO.CaseFiling(dr);			
        }



		/// <summary>
		/// Appends cmp and the invariant-formatted user id after the ALL text as extra
		/// comma-separated arguments, and cmp goes in exactly as given.
		/// </summary>
		public static async System.Threading.Tasks.Task<List<CaseFiling>> CaseFiling(string filter, string cmp, int userEntryID, int skip, int take)
        {
			SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.CaseFiling.ALL(filter, skip, take) + "," + cmp + "," + userEntryID.ToString(CultureInfo.InvariantCulture)); 
			return DTO.CaseFiling(dr);			
        }



		public static async System.Threading.Tasks.Task<List<CaseFiling>> CaseFiling()
        {
			SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.CaseFiling.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)); 
			return DTO.CaseFiling(dr);			
        }


		///Find By primary key
		///<param name="EntryID">32 bit integer</param>
		public static async System.Threading.Tasks.Task<List<CaseFiling>> CaseFiling(int EntryID)
        {
			// MyValidateBeforePost relies on this lookup. The id is formatted with the invariant
			// culture so the text does not depend on the current culture.
			SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V("Select * FROM [CaseFiling] " +
					"Where EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)); 
			return DTO.CaseFiling(dr);			
        }


		///<param name="FilingTypeFK">Filing type</param>
		///<param name="ApplicationName">Application name</param>
		///<param name="FiledByApplicantFK">Filed by applicant</param>
		///<param name="FiledByDefendantFK">Filed by defendant</param>
		///<param name="DateFiled">Date filed</param>
		public static async System.Threading.Tasks.Task<List<CaseFiling>> CaseFilingAsync(string FilingTypeFK, string ApplicationName, string FiledByApplicantFK, string FiledByDefendantFK, string DateFiled) 
		{
		// Each argument is either the text null, in any case, which skips its check, or a value
		// that must fit its column. A C# null string throws on ToLower, so callers pass the text
		// null instead.
		int k; DateTime dt;
		// For example, FilingTypeFK "12" passes, "NULL" skips the check and "abc" throws.
		// ApplicationName may hold at most 400 characters. DateFiled is only parsed, with the
		// current culture, to check it, and its original text is what gets sent.
		if (FilingTypeFK.ToLower() != "null") if (!int.TryParse(FilingTypeFK, out k)) throw new Exception("FilingTypeFK should be of type 'Int' but the given value does not conform.");if (ApplicationName.ToLower() != "null")if (ApplicationName.Length > 400) throw new Exception("ApplicationName length should be less than or eqaul to '400'."); if (FiledByApplicantFK.ToLower() != "null") if (!int.TryParse(FiledByApplicantFK, out k)) throw new Exception("FiledByApplicantFK should be of type 'Int' but the given value does not conform.");if (FiledByDefendantFK.ToLower() != "null") if (!int.TryParse(FiledByDefendantFK, out k)) throw new Exception("FiledByDefendantFK should be of type 'Int' but the given value does not conform.");if (DateFiled.ToLower() != "null") if (!DateTime.TryParse(DateFiled, out dt)) throw new Exception("DateFiled is not valid date/time.");
		// Integer arguments are concatenated bare, while ApplicationName and DateFiled go through
		// SingleQuotesExceptNull. The order must match CaseFiling_Search's parameter order.
		SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V("exec CaseFiling_Search " + FilingTypeFK + "," + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ApplicationName) + "," + FiledByApplicantFK + "," + FiledByDefendantFK + "," + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(DateFiled));
		return DTO.CaseFiling(dr);
        }

	}
}
