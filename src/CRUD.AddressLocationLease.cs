/*
 * Reads, searches, updates and deletes rows of tbl_AddressLocationLease. Update and delete both
 * call AddressLocationLeasePost first. It reloads the row by EntryID, refuses a stale
 * SysRowVersion and checks the updater's access, throwing before any write. The update then
 * compares each incoming field with that stored copy and writes only the columns that differ.
 * Reads pass SQL text to V, and writes go through K and M with a key clause starting with
 * Const.sqlAddParam.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

		/// <summary>
		/// The list holds zero or one rows for a real key. AddressLocationLeasePost requires
		/// exactly one.
		/// </summary>
		public static async Task<List<AddressLocationLease>> AddressLocationLease(int EntryID)
		{
			SqlDataReader dr = await Utils.V("select * from dbo.tbl_AddressLocationLease where EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
			return DTO.AddressLocationLease(dr);
		}

		public static async Task<List<AddressLocationLease>> AddressLocationLease()
		{
			SqlDataReader dr = await Utils.V(Models.AddressLocationLease.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
			return DTO.AddressLocationLease(dr);
		}

		public static async Task<List<AddressLocationLease>>AddressLocationLease(string EntryID,int PageNo=1,int PageSize=25)
		{
			// Only the paging values reach ALL, and the keyword passed is always empty.
			SqlDataReader dr = await Utils.V(Models.AddressLocationLease.ALL("", PageNo, PageSize));
			return DTO.AddressLocationLease(dr);
		}

		/// <summary>
		/// Each argument must be the literal "0" or parse: integers for the three keys and a
		/// DateTime for TenancyStartDate. Otherwise the call throws before touching the database.
		/// </summary>
		public static async Task<List<AddressLocationLease>> AddressLocationLease(string AddressLocationFK, string LandlordFK, string TenantFK, string TenancyStartDate)
		{
			int number;
			DateTime date;
			if (AddressLocationFK.ToLower() != "0" && !int.TryParse(AddressLocationFK, out number)) throw new Exception("Invalid AddressLocationFK");
			if (LandlordFK.ToLower() != "0" && !int.TryParse(LandlordFK, out number)) throw new Exception("Invalid LandlordFK");
			if (TenantFK.ToLower() != "0" && !int.TryParse(TenantFK, out number)) throw new Exception("Invalid TenantFK");
			if (TenancyStartDate.ToLower() != "0" && !DateTime.TryParse(TenancyStartDate, out date)) throw new Exception("Invalid TenancyStartDate");

			// Only a date other than "0" is wrapped in quotes. For example, ("12","0","7","0")
			// produces exec dbo.AddressLocationLeaseFind 12,0,7,0.
			SqlDataReader dr = await Utils.V("exec dbo.AddressLocationLeaseFind " + AddressLocationFK + "," + LandlordFK + "," + TenantFK + "," + (TenancyStartDate.ToLower() != "0" ? "'" + TenancyStartDate + "'" : TenancyStartDate));
			return DTO.AddressLocationLease(dr);
		}

		public static async Task<int> AddressLocationLeaseDelete(AddressLocationLease obj)
		{
			// Validation runs before the access checks, so a rejected delete never loads the
			// stored row.
			await BusinessLogic.ValidateBeforePost(obj,Utils.CrudAction.Delete);

			string sqlQuery = "", checkExisting = "";

			// Called for its checks: it throws when the row is missing or stale, or when the
			// updater fails the supervisor check.
			AddressLocationLease r = await CRUD.AddressLocationLeasePost(obj);

			checkExisting = obj.EntryID.ToString(CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(checkExisting)) { checkExisting = "0"; }
			// The key clause is Const.sqlAddParam followed by the EntryID. Substring(5) removes
			// the first five characters of that prefix, and Const.Constant1 is replaced by
			// Const.Constant2 before M runs.
			sqlQuery = sqlQuery + Const.sqlAddParam + checkExisting;

			return await Utils.M("tbl_AddressLocationLease", sqlQuery.Substring(5).Replace(Const.Constant1, Const.Constant2));
		}

		/// <summary>
		/// Returns the stored row that update and delete compare against, after all concurrency and
		/// access checks pass.
		/// </summary>
		public static async Task<AddressLocationLease>AddressLocationLeasePost(AddressLocationLease obj)
		{
			List<AddressLocationLease> l;
			l = await CRUD.AddressLocationLease(obj.EntryID);
			if(l == null || l.Count != 1) throw new Exception("Error while updating data, record does not exist");
			if(l[0].SysRowVersion != obj.SysRowVersion) throw new Exception("Error while updating data, record has been edited by other user.");
            // Checks run only when UpdatedBy and CreatedBy are both set and differ; the creator
            // editing their own row skips them.
            if (obj.UpdatedBy.HasValue && l[0].CreatedBy.HasValue && l[0].CreatedBy.Value != obj.UpdatedBy.Value)
            {
                // A Config row whose Id is the updater and whose Category is 'User Type' ends the
                // checks, and the stored row is returned.
                List<Config> cfg = await DTO.Config("select * from tbl_Config where Id=" + obj.UpdatedBy.Value.ToString() + " and Category='User Type'");
                if (cfg == null || cfg.Count == 0)
                {
                    // Missing session values default to "0". The lookup is limited to the
                    // creator's EntryID with ReadAll=1 and IsActive=1.
                    List<UserData> u = await DTO.UserData("select * from dbo.UsersData() where LoginEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + " and SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "0") + "' and EntryID=" + l[0].CreatedBy.Value.ToString() + " and ReadAll=" + 1.ToString() + " and IsActive=" + 1.ToString());
                    if (u != null && u.Count > 0 && u[0].IsActive && !u[0].IsDeleted)
                    {
                        // fnSupervisors must return "1"; a null or empty table or any other value
                        // throws. For updater 5 and creator 9 the query is select
                        // dbo.fnSupervisors(5,2,0,0,9).
                        DataTable dt = await Utils.GetDTAsync("select dbo.fnSupervisors(" + obj.UpdatedBy.Value.ToString() + ",2,0,0," + l[0].CreatedBy.Value.ToString() + ")", false, "", "");
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString()!="1") throw new Exception("You don't have access.");
                        dt = null;
                    }
                    u = null;
                }
                cfg = null;
            }
            return l[0];
		}

		/// <summary>
		/// Builds a SET list containing only changed columns, keyed by EntryID, and returns null
		/// when nothing differs.
		/// </summary>
		public static async Task<List<AddressLocationLease>>AddressLocationLeaseUpdate(AddressLocationLease obj)
		{
			await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Edit);

			string sqlQuery = "", checkExisting = "", A = "", B = "";

            // Throws before any comparison if the row is missing, stale or not editable by this
            // updater.
            AddressLocationLease bS = await CRUD.AddressLocationLeasePost(obj);

			A = Utils.valNull(obj.EntryID.ToString(CultureInfo.InvariantCulture), true);
			checkExisting = checkExisting + Const.sqlAddParam + A;

			// A is the incoming value and B the stored one, normalised by the same valNull call.
			// Equal values therefore give equal text and are skipped. For example, an unchanged
			// AddressLocationFK of 3 appends nothing.
			A = Utils.valNull(obj.AddressLocationFK.ToString(CultureInfo.InvariantCulture), true); B = Utils.valNull(bS.AddressLocationFK.ToString(CultureInfo.InvariantCulture), true);
			if (A != B) sqlQuery = sqlQuery + ", " + Const.tbl_AddressLocationLease.AddressLocationFK + "=" + A;
				
			A = Utils.valNull(obj.LandlordFK.ToString(CultureInfo.InvariantCulture), true); B = Utils.valNull(bS.LandlordFK.ToString(CultureInfo.InvariantCulture), true);
			if (A != B) sqlQuery = sqlQuery + ", " + Const.tbl_AddressLocationLease.LandlordFK + "=" + A;
				
			A = Utils.valNull(obj.TenantFK.ToString(CultureInfo.InvariantCulture), true); B = Utils.valNull(bS.TenantFK.ToString(CultureInfo.InvariantCulture), true);
			if (A != B) sqlQuery = sqlQuery + ", " + Const.tbl_AddressLocationLease.TenantFK + "=" + A;
				
			// Dates are compared as ToDateString text, so only a difference in that text counts as
			// a change.
			A = Utils.valNull(Utils.ToDateString(obj.TenancyStartDate)); B = Utils.valNull(Utils.ToDateString(bS.TenancyStartDate));
			if (A != B) sqlQuery = sqlQuery + ", [TenancyStartDate]=" + A;
				
			A = Utils.valNull(Utils.ToDateString(obj.TenancyEndDate)); B = Utils.valNull(Utils.ToDateString(bS.TenancyEndDate));
			if (A != B) sqlQuery = sqlQuery + ", [TenancyEndDate]=" + A;
				
			// Null amounts become "" on both sides, so null against null compares equal and is not
			// written.
			A = Utils.valNull(obj.TotalRentalAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true); B = Utils.valNull(bS.TotalRentalAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			if (A != B) sqlQuery = sqlQuery + ", " + Const.tbl_AddressLocationLease.TotalRentalAmount + "=" + A;
				
			A = Utils.valNull(Utils.ToDateString(obj.DateRegistered)); B = Utils.valNull(Utils.ToDateString(bS.DateRegistered));
			if (A != B) sqlQuery = sqlQuery + ", [DateRegistered]=" + A;
				
			A = Utils.valNull(obj.StampDuty?.ToString(CultureInfo.InvariantCulture) ?? "", true); B = Utils.valNull(bS.StampDuty?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			if (A != B) sqlQuery = sqlQuery + ", " + Const.tbl_AddressLocationLease.StampDuty + "=" + A;
				
			A = Utils.valNull(obj.BillDetailsFK.ToString(), true); B = Utils.valNull(bS.BillDetailsFK.ToString(), true);
			if (A != B) sqlQuery = sqlQuery + ", " + Const.tbl_AddressLocationLease.BillDetailsFK + "=" + A;
				
			A = Utils.valNull(obj.Notes); B = Utils.valNull(bS.Notes);
			if (A != B) sqlQuery = sqlQuery + ", [Notes]=" + A;
				
			// UpdatedBy and UpdatedOn are diffed like any other field, so an unchanged value is
			// not rewritten.
			A = Utils.valNull(obj.UpdatedBy.ToString(), true); B = Utils.valNull(bS.UpdatedBy.ToString(), true);
			if (A != B) sqlQuery = sqlQuery + ", " + Const.sqlUpdateBy + "=" + A;
				
			A = Utils.valNull(Utils.ToDateString(obj.UpdatedOn)); B = Utils.valNull(Utils.ToDateString(bS.UpdatedOn));
			if (A != B) sqlQuery = sqlQuery + ", " + Const.sqlUpdateOn + "=" + A;
				
			A = Utils.valNull(obj.IsDeleted.ToString(CultureInfo.InvariantCulture), true); B = Utils.valNull(bS.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (A != B) sqlQuery = sqlQuery + ", " + Const.tbl_AddressLocationLease.IsDeleted + "=" + A;
				
			A = Utils.valNull(obj.LeaseAgentFK.ToString(), true); B = Utils.valNull(bS.LeaseAgentFK.ToString(), true);
			if (A != B) sqlQuery = sqlQuery + ", " + Const.tbl_AddressLocationLease.LeaseAgentFK + "=" + A;
				
			A = Utils.valNull(obj.LeaseLawyerFK.ToString(), true); B = Utils.valNull(bS.LeaseLawyerFK.ToString(), true);
			if (A != B) sqlQuery = sqlQuery + ", " + Const.tbl_AddressLocationLease.LeaseLawyerFK + "=" + A;
				
			A = Utils.valNull(obj.AgencyFees?.ToString(CultureInfo.InvariantCulture) ?? "", true); B = Utils.valNull(bS.AgencyFees?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			if (A != B) sqlQuery = sqlQuery + ", " + Const.tbl_AddressLocationLease.AgencyFees + "=" + A;
				
			A = Utils.valNull(obj.LegalFees?.ToString(CultureInfo.InvariantCulture) ?? "", true); B = Utils.valNull(bS.LegalFees?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			if (A != B) sqlQuery = sqlQuery + ", " + Const.tbl_AddressLocationLease.LegalFees + "=" + A;
				
			A = Utils.valNull(obj.Wht?.ToString(CultureInfo.InvariantCulture) ?? "", true); B = Utils.valNull(bS.Wht?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			if (A != B) sqlQuery = sqlQuery + ", " + Const.tbl_AddressLocationLease.Wht + "=" + A;
				
			A = Utils.valNull(obj.TotalRentalAmountIceCheckFK.ToString(), true); B = Utils.valNull(bS.TotalRentalAmountIceCheckFK.ToString(), true);
			if(A != B) sqlQuery = sqlQuery + ", " + Const.tbl_AddressLocationLease.TotalRentalAmountIceCheckFK + "=" + A;
				
			A = Utils.valNull(obj.AgencyFeesIcePaymentFK.ToString(), true); B = Utils.valNull(bS.AgencyFeesIcePaymentFK.ToString(), true);
			if (A != B) sqlQuery = sqlQuery + ", " + Const.tbl_AddressLocationLease.AgencyFeesIcePaymentFK + "=" + A;
				
			A = Utils.valNull(obj.LegalFeesIcePaymentFK.ToString(), true); B = Utils.valNull(bS.LegalFeesIcePaymentFK.ToString(), true);
			if (A != B) sqlQuery = sqlQuery + ", " + Const.tbl_AddressLocationLease.LegalFeesIcePaymentFK + "=" + A;
				
			A = Utils.valNull(obj.WhtIcePaymentFK.ToString(), true); B = Utils.valNull(bS.WhtIcePaymentFK.ToString(), true);
			if (A != B) sqlQuery = sqlQuery + ", " + Const.tbl_AddressLocationLease.WhtIcePaymentFK + "=" + A;

			// With no changed column, no write happens and null is returned, so callers must allow
			// for null.
			if (sqlQuery == "") return null;
			// Substring(2) strips the leading ", " from the first changed column before the SET
			// list is passed to K.
			SqlDataReader dr = await Utils.K("tbl_AddressLocationLease", sqlQuery.Substring(2), checkExisting.Substring(5).Replace(Const.Constant1, Const.Constant2));

			return DTO.AddressLocationLease(dr);
		}

	}
}
