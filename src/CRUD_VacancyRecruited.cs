/*
 * Creates, edits, deletes and reads VacancyRecruited rows by building SQL text fragments and
 * passing them to MyCode.Utils helpers. Every write runs BusinessLogic.ValidateBeforePost first.
 * Edit and delete then call GetBefore, which reloads the stored row by EntryID and enforces the
 * row-version and ownership checks before any SQL is sent. Edit writes only the columns whose
 * formatted value differs from the stored row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Globalization;
using System.Threading.Tasks;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		public static async Task<List<VacancyRecruited>> POST(VacancyRecruited C)
		{
			await BusinessLogic.ValidateBeforePost(C, MyCode.Utils.CrudAction.Create);
			// D gathers column names, G and H gather the matching values, and L gathers " And
			// col=value" terms for VacancyFK and EmploymentApplicationFK only. Every piece starts
			// with a separator that is trimmed off later.
			string L = "", F = "", G = "", H = "", D = "";

			F = MyCode.Utils.valNull(C.VacancyFK.ToString(CultureInfo.InvariantCulture), true);
			L += @" And VacancyFK=" + F; G += @", " + F;
			 D += @",VacancyFK"; H += @"
, " + F;
			F = MyCode.Utils.valNull(C.EmploymentApplicationFK.ToString(CultureInfo.InvariantCulture), true);
			L += @" And EmploymentApplicationFK=" + F; G += @", " + F;
			 D += @",EmploymentApplicationFK"; H += @"
, " + F;
			F = MyCode.Utils.valNull(MyCode.Utils.ToDateString(C.DateRecruited));
			G += @", " + F;
			 D += @",DateRecruited"; H += @"
, " + F;
			F = MyCode.Utils.valNull(C.EmployeeFK.ToString(), true);
			G += @", " + F;
			 D += @",EmployeeFK"; H += @"
, " + F;
			F = MyCode.Utils.valNull(C.Notes);
			G += @", " + F;
			 D += @",Notes"; H += @"
, " + F;
			F = MyCode.Utils.valNull(C.CreatedBy.ToString(), true);
			G += @", " + F;
			 D += @",CreatedBy"; H += @"
, " + F;
			F = MyCode.Utils.valNull(MyCode.Utils.ToDateString(C.CreatedOn));
			G += @", " + F;
			 D += @",CreatedOn"; H += @"
, " + F;
			// A new row always starts with UpdatedBy and UpdatedOn as null and IsDeleted as 0,
			// whatever the incoming object holds.
			F = @"null";
			G += @", " + F;
			 D += @",UpdatedBy"; H += @"
, " + F;
			F = @"null";
			G += @", " + F;
			 D += @",UpdatedOn"; H += @"
, " + F;
			F = @"0";
			G += @", " + F;
			 D += @",IsDeleted"; H += @"
, " + F;
			// Substring(1) drops D's leading comma, Substring(2) drops G's leading ", ", and
			// Substring(5) drops L's leading " And ". For example, " And VacancyFK=3 And
			// EmploymentApplicationFK=7" becomes "VacancyFK=3 And EmploymentApplicationFK=7".
			SqlDataReader DR = await MyCode.Utils.I("sSave_VacancyRecruited", D.Substring(1), G.Substring(2), H.Substring(2), L.Substring(5).Replace(",,", ","));
			return DTO.VacancyRecruited(DR);
		}

		public static async Task<List<VacancyRecruited>> PUT(VacancyRecruited C)
		{
			await BusinessLogic.ValidateBeforePost(C, MyCode.Utils.CrudAction.Edit);
			string L = "", F = "", G = "", D= "";
			// GetBefore throws if the row is missing, its SysRowVersion differs, or the user may
			// not edit another user's record, so no update is built in those cases.
			VacancyRecruited aBefore = await GetBefore(C);

			F = MyCode.Utils.valNull(C.EntryID.ToString(CultureInfo.InvariantCulture), true);
			// L holds only the key term; its leading comma is removed when passed on.
			L += @",EntryID=" + F;
			F = MyCode.Utils.valNull(C.VacancyFK.ToString(CultureInfo.InvariantCulture), true);
			// Both sides go through the same valNull formatting, so a change is detected by
			// comparing text. Values that format identically count as unchanged. CreatedBy and
			// CreatedOn are never compared, so this method cannot alter them.
			G = MyCode.Utils.valNull(aBefore.VacancyFK.ToString(CultureInfo.InvariantCulture), true);
			if (F != G) D += @"
, VacancyFK=" + F;
			F = MyCode.Utils.valNull(C.EmploymentApplicationFK.ToString(CultureInfo.InvariantCulture), true);
			G = MyCode.Utils.valNull(aBefore.EmploymentApplicationFK.ToString(CultureInfo.InvariantCulture), true);
			if (F != G) D += @"
, EmploymentApplicationFK=" + F;
			F = MyCode.Utils.valNull(MyCode.Utils.ToDateString(C.DateRecruited));
			G = MyCode.Utils.valNull(MyCode.Utils.ToDateString(aBefore.DateRecruited));
			if (F != G) D += @"
, DateRecruited=" + F;
			F = MyCode.Utils.valNull(C.EmployeeFK.ToString(), true);
			G = MyCode.Utils.valNull(aBefore.EmployeeFK.ToString(), true);
			if (F != G) D += @"
, EmployeeFK=" + F;
			F = MyCode.Utils.valNull(C.Notes);
			G = MyCode.Utils.valNull(aBefore.Notes);
			if (F != G) D += @"
, Notes=" + F;
			F = MyCode.Utils.valNull(C.UpdatedBy.ToString(), true);
			G = MyCode.Utils.valNull(aBefore.UpdatedBy.ToString(), true);
			if (F != G) D += @"
, UpdatedBy=" + F;
			F = MyCode.Utils.valNull(MyCode.Utils.ToDateString(C.UpdatedOn));
			G = MyCode.Utils.valNull(MyCode.Utils.ToDateString(aBefore.UpdatedOn));
			if (F != G) D += @"
, UpdatedOn=" + F;
			F = MyCode.Utils.valNull(C.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			G = MyCode.Utils.valNull(aBefore.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (F != G) D += @"
, IsDeleted=" + F;

			// When no column differs, nothing is sent and null is returned, so callers must allow
			// a null result.
			if (D =="")
				{
				//There is no change
				return null;
				}
			SqlDataReader DR = await MyCode.Utils.K("sSave_VacancyRecruited", D.Substring(2), L.Substring(1).Replace(",,", ","));
			return DTO.VacancyRecruited(DR);
		}

		public static async Task<int> DELETE(VacancyRecruited C)
		{
			await BusinessLogic.ValidateBeforePost(C, MyCode.Utils.CrudAction.Delete);
			string D = "";            
			// GetBefore runs so that a missing row, a version mismatch or a forbidden ownership
			// change stops the delete with an exception.
			VacancyRecruited aBefore = await GetBefore(C);

			string F = C.EntryID.ToString(CultureInfo.InvariantCulture); if (String.IsNullOrEmpty(F)) F = @"null";
			D += @"
, EntryID=" + F;
			

			return await MyCode.Utils.M("sDELETE_VacancyRecruited", D.Substring(3).Replace(",,", ","));
		}

		private static async Task<VacancyRecruited> GetBefore(VacancyRecruited C)
		{
			List<VacancyRecruited> O = await VacancyRecruited(C.EntryID);
			if (O == null || O.Count != 1) throw new Exception(@"Record not found.");
			VacancyRecruited aBefore = O[0];
			// The incoming SysRowVersion must match the stored one, which stops one user's save
			// from overwriting another user's newer change.
			if (aBefore.SysRowVersion != C.SysRowVersion) throw new Exception(@"The record was changed by another user. Please reload and try again.");

			// The ownership check only applies when both the updater and the creator are known and
			// are different users.
			if (C.UpdatedBy.HasValue && aBefore.CreatedBy.HasValue && aBefore.CreatedBy.Value != C.UpdatedBy.Value)
			{
				List<Config> aConfig = await DTO.Config(@"Where UserFK = " + C.UpdatedBy.Value.ToString() + @" And IsActive = 1");
				// Any active Config row for the updating user skips the ownership check.
				if (aConfig != null && aConfig.Count > 0)
				{
					return aBefore;
				}

				// Page 1 with page size 1 fetches just the creator's user record.
				List<UserData> aUser = await DTO.UserData(@"Exec sGetALL_UserData " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, @"null") + @", " + MyCode.Utils.GetSessionValue(Sessions.SessionID, @"null") + @", @wStr='Where EntryID = " + aBefore.CreatedBy.Value.ToString() + @"', @PageIndex = " + 1.ToString() + @", @PageSize = " + 1.ToString());
				// If the creator is not found, is inactive or is deleted, there is no restriction.
				// Otherwise fCanEditRecordOf decides, and a missing row or a result of "0" refuses
				// the edit.
				if (aUser != null && aUser.Count > 0 && aUser[0].IsActive && !aUser[0].IsDeleted)
				{
					DataTable DT = await MyCode.Utils.GetDTAsync(@"Select dbo.fCanEditRecordOf(" + C.UpdatedBy.Value.ToString() + @", " + aBefore.CreatedBy.Value.ToString() + @")", false, "", "");
					if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == @"0")
					{
						throw new Exception(@"You are not allowed to change a record created by another user.");
					}
				}
			}
			return aBefore;
		}

		public static async Task<List<VacancyRecruited>> VacancyRecruited()
		{
			// Uses an empty filter with the default page number and size.
			return DTO.VacancyRecruited(await MyCode.Utils.V(ErpWeb.Services.Models.VacancyRecruited.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
		}

		/// <summary>
		/// The parameter is matched against EntryID. GetBefore needs this to return exactly one
		/// row.
		/// </summary>
		public static async Task<List<VacancyRecruited>> VacancyRecruited(int VacancyRecruitedFK)
		{
			return DTO.VacancyRecruited(await MyCode.Utils.V(@"Select " + @"
	 a.EmploymentApplicationFK
	, e.EmployeeName_EN_FK_FormulaColumn_EmployeeFK
	, a.DateRecruited
	, a.Notes
	, a.EntryID
	, a.VacancyFK
	, a.EmployeeFK
	, a.CreatedBy
	, a.CreatedOn
	, a.UpdatedBy
	, a.UpdatedOn
	, a.IsActive
	, a.IsDeleted
	, a.SysRowVersion
" + @"
From Hr.VacancyRecruited a
Where EntryID = " + VacancyRecruitedFK.ToString(CultureInfo.InvariantCulture)));
		}

		public static async Task<List<VacancyRecruited>> VacancyRecruitedByVacancyFK(string VacancyFK_1, string VacancyFK_2)
		{
			int n;
			// Each bound must be an integer or the literal "null" in any letter case. It is
			// checked before being inserted into the Exec text.
			if (VacancyFK_1.ToLower() != @"null" && !int.TryParse(VacancyFK_1, out n)) throw new Exception(@"VacancyFK_1 is not a valid number.");
			if (VacancyFK_2.ToLower() != @"null" && !int.TryParse(VacancyFK_2, out n)) throw new Exception(@"VacancyFK_2 is not a valid number.");
			return DTO.VacancyRecruited(await MyCode.Utils.V(@"Exec sGetByFilter_VacancyRecruited 
 @VacancyFK_1= " + VacancyFK_1 + @"
, @VacancyFK_2= " + VacancyFK_2));
		}

	}
}
