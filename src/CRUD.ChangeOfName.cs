/*
 * Reads change-of-name rows and edits or deletes them in the sy_UserChangeOfName table. Reads
 * start from ChangeOfName.ALL, append a condition, run it through Utils.V and map the reader with
 * DTO.ChangeOfName. Post and Delete first await ValidateBeforePost and then ValidateData.
 * ValidateData reloads the stored row by EntryID and throws on a missing row, on a SysRowVersion
 * mismatch, or on a refused edit by someone other than the creator. Post then writes only the
 * columns whose rendered value changed.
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
		#region R
		public static async System.Threading.Tasks.Task<List<ChangeOfName>> ChangeOfName()
		{
			SqlDataReader dr = await Utils.V(Models.ChangeOfName.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

			return DTO.ChangeOfName(dr);
		}
		public static async System.Threading.Tasks.Task<List<ChangeOfName>> ChangeOfName(int nCompany)
		{
			// The argument is matched against sy.EntryID; ValidateData relies on this overload to
			// reload a single row.
			SqlDataReader dr = await Utils.V(Models.ChangeOfName.ALL() + " AND sy.EntryID=" + nCompany.ToString(CultureInfo.InvariantCulture));

			return DTO.ChangeOfName(dr);
		}

		public static async System.Threading.Tasks.Task<List<ChangeOfName>> ChangeOfName(string City, string Street)
		{
			// City must be the text null (in any case) or parse as a DateTime; otherwise it
			// throws.
			if (City.ToLower() != "null")
			{
				if (!DateTime.TryParse(City, out DateTime myDate)) {
			  throw new Exception("Exception: Invalid City");
			}
			}
			// Street may not exceed 550 characters unless it is the text null.
			if (Street.ToLower() != "null" && Street.Length>550)
			{
				throw new Exception("Exception: Street exceeding max allowed characters");
			}
			// City is appended as given. A Street of null becomes "sy.Street IS NULL"; any other
			// value becomes "sy.Street=" followed by SingleQuotesExceptNull's rendering.
			SqlDataReader dr = await Utils.V(Models.ChangeOfName.ALL() + " AND sy.City=" + City + " AND sy.Street"+ (Street.ToLower() == "null" ? " IS NULL" : "=" + Utils.SingleQuotesExceptNull(Street)));

			return DTO.ChangeOfName(dr);
		}
		public static async System.Threading.Tasks.Task<List<ChangeOfName>> ChangeOfName(string nCompany, int n, int m)
		{
			SqlDataReader dr = await Utils.V(Models.ChangeOfName.ALL(nCompany,n,m));

			return DTO.ChangeOfName(dr);
		}
		public static async System.Threading.Tasks.Task<List<ChangeOfName>> ChangeOfName(string nCompany, int n, int m,string Criteria)
		{
			// Criteria is appended directly after the paged base query.
			SqlDataReader dr = await Utils.V((Models.ChangeOfName.ALL(nCompany, n, m)) + Criteria);

			return DTO.ChangeOfName(dr);
		}
		#endregion


		public static async System.Threading.Tasks.Task<List<ChangeOfName>> Post(ChangeOfName obj)
		{
			/*Check if the old record has the same SysRowVersion as the new one 
			 * Check if it is updated by an active admin user
			 */

			await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Edit);

			// sql collects ", column=value" pieces for changed columns only; setCond holds the
			// key, ", EntryID=" followed by the rendered id.
			string sql = "", setCond = "", val = "", valNew = "";

			// obj2 is the stored row; each field of obj is compared with it as rendered text and
			// is added to sql only when the text differs.
			ChangeOfName obj2 = await ValidateData(obj);

			setCond += ", EntryID=";
			val = Utils.valNull(obj.EntryID.ToString(CultureInfo.InvariantCulture), true);
			setCond += val;
			val = Utils.valNull(Utils.ToDateString(obj.DateOfChange));
			valNew = Utils.valNull(Utils.ToDateString(obj2.DateOfChange));
			if (val != valNew) sql += ", DateOfChange=" + val;

			val = Utils.valNull(obj.Notes);
			valNew = Utils.valNull(obj2.Notes);
			if (val != valNew) sql += ", Notes=" + val;

			val = Utils.valNull(obj.BillDetailsFK.ToString(), true);
			valNew = Utils.valNull(obj2.BillDetailsFK.ToString(), true);
			if (val != valNew) sql += ", BillDetailsFK=" + val;

			val = Utils.valNull(obj.Applicant.ToString(CultureInfo.InvariantCulture), true);
			valNew = Utils.valNull(obj2.Applicant.ToString(CultureInfo.InvariantCulture), true);
			if (val != valNew) sql += ", Applicant=" + val;


			val = Utils.valNull(obj.IsExpired.ToString(CultureInfo.InvariantCulture), true);
			valNew = Utils.valNull(obj2.IsExpired.ToString(CultureInfo.InvariantCulture), true);
			if (val != valNew) sql += ", IsExpired=" + val;

			val = Utils.valNull(obj.NewNoncorporateFullName);
			valNew = Utils.valNull(obj2.NewNoncorporateFullName);
			if (val != valNew) sql += ", NewNoncorporateFullName=" + val;

			val = Utils.valNull(obj.OldNoncorporateFullName);
			valNew = Utils.valNull(obj2.OldNoncorporateFullName);
			if (val != valNew) sql += ", OldNoncorporateFullName=" + val;



			val = Utils.valNull(obj.UpdatedBy.ToString(), true);
			valNew = Utils.valNull(obj2.UpdatedBy.ToString(), true);
			if (val != valNew) sql += ", UpdatedBy=" + val;
			val = Utils.valNull(Utils.ToDateString(obj.UpdatedOn));
			valNew = Utils.valNull(Utils.ToDateString(obj2.UpdatedOn));
			if (val != valNew) sql += ", UpdatedOn=" + val;

			val = Utils.valNull(obj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			valNew = Utils.valNull(obj2.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (val != valNew) sql += ", IsDeleted=" + val;

			// The caller gets null rather than a list, and no write is sent.
			if (sql == "") return null; //No changes were made

			// Substring(2) drops the leading ", ", so EntryID 9 gives the key "EntryID=9"; a
			// rendered null key would read "EntryID IS NULL" after the replace.
			SqlDataReader dr = await Utils.K("sy_UserChangeOfName", sql.Substring(2), setCond.Substring(2).Replace("=null", " IS NULL"));

			return DTO.ChangeOfName(dr);
		}

		#region C.U.D.
		async public static System.Threading.Tasks.Task<int> Delete(ChangeOfName obj)
		{
			await BusinessLogic.ValidateBeforePost(obj,Utils.CrudAction.Delete);

			String sql = "", val = "";

			// Called only for its checks; a stale, missing or refused row throws before the delete
			// runs.
			ChangeOfName obj2 = await ValidateData(obj);
			val = obj.EntryID.ToString(CultureInfo.InvariantCulture);
			if (String.IsNullOrEmpty(val)) val = "null";


			// " AND EntryID = 9" loses its first five characters, " AND ", which leaves "EntryID =
			// 9".
			sql = sql + " AND EntryID = " + val;


			return await Utils.M("sy_UserChangeOfName", sql.Substring(5).Replace("=null", " IS NULL"));
		}
		#endregion


		private static async System.Threading.Tasks.Task<ChangeOfName> ValidateData(ChangeOfName obj)
		{

			// Reloads the row by EntryID through the overload that filters on sy.EntryID.
			List<ChangeOfName> obj2 = await ChangeOfName(obj.EntryID);

			// Zero rows and several rows both count as missing.
			if (obj2 == null || obj2.Count != 1) throw new Exception("Record does not exist");

			ChangeOfName obj1 = obj2[0];

			// The SysRowVersion the caller read must still match the stored one, so an edit based
			// on an older read is refused.
			if (obj1.SysRowVersion != obj.SysRowVersion) throw new Exception("Record was Modified by another user");



			// The ownership check runs only when UpdatedBy and CreatedBy are both set and differ.
			if (obj.UpdatedBy.HasValue && obj1.CreatedBy.HasValue && obj1.CreatedBy.Value != obj.UpdatedBy.Value)
			{
				List<Config> cfg = await DTO.Config("select IsActive= isnull(IsActive,0), IsDeleted=isnull(IsDeleted,0) from sy_User where EntryID = " + obj.UpdatedBy.Value.ToString() + "");

				// Any row for the updater's sy_User entry ends the check here and accepts the
				// stored row.
				if (cfg!=null && cfg.Count > 0){

				}else
				{
					// Looks up the creator, restricted to the current session's user and session
					// ids and to users whose IsAllowedToUpdate and IsAllowedToDelete are at least
					// 1.
					List<UserData> user = await DTO.UserData("SELECT EntryID, UserID, FirstName, SecondName, ThirdName, FourthName, UserPassword, NewPassword, MiddleName, LastName, Email, NameOfEmployees, IsAllowedToDelete, IsAllowedToList, IsAllowedToListFieldJobPositionFK, IsAllowedToListFieldName, IsAllowedToListFieldFirstName, IsAllowedToListFieldSecondName, IsAllowedToListFieldThirdName, IsAllowedToListFieldFourthName, IsAllowedToListFieldPassword, IsAllowedToListFieldNewPassword, IsAllowedToListFieldMiddleName, IsAllowedToListFieldLastName, IsAllowedToListFieldEmail, IsAllowedToListFieldNameOfEmployees, IsAllowedToListFieldIsAllowedToDelete, IsAllowedToListFieldIsAllowedToList, IsAllowedToListFieldIsAllowedToListFieldJobPositionFK, IsAllowedToListFieldIsAllowedToListFieldName, IsAllowedToListFieldIsAllowedToListFieldFirstName, IsAllowedToListFieldIsAllowedToListFieldSecondName, IsAllowedToListFieldIsAllowedToListFieldThirdName, IsAllowedToListFieldIsAllowedToListFieldFourthName, IsAllowedToListFieldIsAllowedToListFieldPassword, IsAllowedToListFieldIsAllowedToListFieldNewPassword, IsAllowedToListFieldIsAllowedToListFieldMiddleName, IsAllowedToListFieldIsAllowedToListFieldLastName, IsAllowedToListFieldIsAllowedToListFieldEmail, IsAllowedToListFieldIsAllowedToListFieldNameOfEmployees, IsAllowedToListFieldIsAllowedToListFieldIsAllowedToDelete, IsAllowedToListFieldIsAllowedToListFieldIsAllowedToList, IsAllowedToListFieldIsAllowedToListFieldIsAllowedToListFieldJobPositionFK, IsAllowedToListFieldIsAllowedToListFieldIsAllowedToListFieldName, IsAllowedToListFieldIsAllowedToListFieldIsAllowedToListFieldFirstName, IsAllowedToListFieldIsAllowedToListFieldIsAllowedToListFieldSecondName, IsAllowedToListFieldIsAllowedToListFieldIsAllowedToListFieldThirdName, IsAllowedToListFieldIsAllowedToListFieldIsAllowedToListFieldFourthName, IsAllowedToListFieldIsAllowedToListFieldIsAllowedToListFieldPassword, IsAllowedToListFieldIsAllowedToListFieldIsAllowedToListFieldNewPassword, IsAllowedToListFieldIsAllowedToListFieldIsAllowedToListFieldMiddleName, IsAllowedToListFieldIsAllowedToListFieldIsAllowedToListFieldLastName, IsAllowedToListFieldIsAllowedToListFieldIsAllowedToListFieldEmail, IsAllowedToListFieldIsAllowedToListFieldIsAllowedToListFieldNameOfEmployees, IsAllowedToListFieldIsAllowedToListFieldIsAllowedToListFieldIsAllowedToDelete, IsAllowedToListFieldIsAllowedToListFieldIsAllowedToListFieldIsAllowedToList FROM sy_User WHERE sy_User.SessionID=" + Utils.GetSessionValue(Sessions.UserEntryID,"null") + " AND sy_User.UserCurrentSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"null")) + " AND  sy_User.EntryID=" + obj1.CreatedBy.Value.ToString()	+"  AND IsAllowedToUpdate>=" + 1.ToString() + " AND IsAllowedToDelete>=" + 1.ToString()    );
					if (user != null && user.Count>0 && user[0].IsActive && !user[0].IsDeleted ) {
						DataTable dtRole=await Utils.GetDTAsync ( "SELECT Role=Sys.fn_IsRole(" + obj.UpdatedBy.Value.ToString() + "," + obj1.CreatedBy.Value.ToString() + ")",false,"","");

						// Sys.fn_IsRole is called with the updater and then the creator; no row,
						// or the value "Admin", throws the same message as a version clash.
						if (dtRole==null || dtRole.Rows.Count==0 ||  dtRole.Rows[0][0].ToString()=="Admin") {
							throw new Exception("Record was Modified by another user");
						}
						dtRole=null;

					}
					cfg=null;
					user=null;
				}

			}

			// When the creator lookup finds no active user, the method still returns the stored
			// row, which callers use as their baseline.
			return obj1;
		}
		public static async System.Threading.Tasks.Task<List<ChangeOfName>> find(string nCompany, string Criteria, int Company, int n, int m)
		{
			// Criteria must pass IsFilterCondition because it is joined verbatim between " AND "
			// and the company match; Company 4 appends " AND sy.Company=4".
			if (!IsFilterCondition(Criteria)) throw new Exception("Invalid filter");
			SqlDataReader dr = await Utils.V(Models.ChangeOfName.ALL(nCompany, n, m) + " AND " + Criteria +" AND sy.Company="+ Company.ToString(CultureInfo.InvariantCulture) );

			return DTO.ChangeOfName(dr);
		}




	}
}
