/*
 * Reads DealerPlateNumberDetails rows by default page, employee, name, search filters or id,
 * checks an edit against the stored row, and builds the insert call for an employee net pay
 * record. Reads hand the reader from Utils.V to DTO.DealerPlateNumberDetails. The check method
 * relies on DealerPlateNumberDetails(int) at the end of the class and returns the stored row
 * rather than the submitted one.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		public async static Task<DealerPlateNumberDetails> UpdateDealerPlateNumberDetails(DealerPlateNumberDetails updatedDealerPlateNumberDetails)
		{
			// The update is refused unless exactly one stored row matches EntryID and its
			// SysRowVersion equals the submitted one.
			List<DealerPlateNumberDetails> DealerPlateNumberDetailsIn = await DealerPlateNumberDetails(updatedDealerPlateNumberDetails.EntryID);
			if (DealerPlateNumberDetailsIn == null || DealerPlateNumberDetailsIn.Count != 1) throw new Exception("ERR1488892");
			DealerPlateNumberDetails oldDealerPlateNumberDetails = DealerPlateNumberDetailsIn[0];
			if (oldDealerPlateNumberDetails.SysRowVersion != updatedDealerPlateNumberDetails.SysRowVersion) throw new Exception("ERR1488973");

            // Further checks run only when both UpdatedBy and CreatedBy are set and differ.
            if (updatedDealerPlateNumberDetails.UpdatedBy != null && oldDealerPlateNumberDetails.CreatedBy != null && oldDealerPlateNumberDetails.CreatedBy.Value != updatedDealerPlateNumberDetails.UpdatedBy.Value)
            {
                List<Config> o = await DTO.Config("" + updatedDealerPlateNumberDetails.UpdatedBy.Value + "");
                if (o == null || o.Count == 0)
                {
                    List<UserData> p = await DTO.UserData("" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "" + Utils.GetSessionValue(Sessions.SessionID, "") + "" + oldDealerPlateNumberDetails.CreatedBy.Value + "" + 1 + "" + 1);
                    // Only an active, undeleted user record leads to the supervisor query. A
                    // missing or inactive user lets the edit pass.
                    if (p != null && p.Count > 0 && p[0].IsActive == true && p[0].IsDeleted == false)
                    {
                        DataTable dtSupervisor = await Utils.GetDTAsync("" + updatedDealerPlateNumberDetails.UpdatedBy.Value + "" + oldDealerPlateNumberDetails.CreatedBy.Value + "");
                        // Throws when the supervisor query returns no table, no rows, or "1" in
                        // the first cell.
                        if (dtSupervisor == null || dtSupervisor.Rows.Count == 0 || dtSupervisor.Rows[0][0].ToString() == "1")
                        {
                            throw new Exception("ERR1489108");
                        }
                        dtSupervisor = null;
                    }
                    o = null;
                    p = null;
                }
            }
            return oldDealerPlateNumberDetails;

		}

		public async static Task<List<DealerPlateNumberDetails>> GetDealerPlateNumberDetails()
		{
			SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.DealerPlateNumberDetails.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
			return DTO.DealerPlateNumberDetails(dr);
		}

		public async static Task<List<DealerPlateNumberDetails>> GetDealerPlateNumberDetails(int EmployeeFK)
		{
			// Joins EmployeePosition to Occupation for one employee. CodeName is built as code, "
			// - ", then name, e.g. "12 - Driver".
			SqlDataReader dr = await Utils.V("Select o.Code, o.Name As Occupation, ep.From_, ep.To_, ep.IsActing, o.Code + ' - ' + o.Name As CodeName From EmployeePosition ep Inner Join Occupation o on ep.OccupationFK = o.EntryID WHere ep.EmployeeFK = " + EmployeeFK.ToString(CultureInfo.InvariantCulture));
			return DTO.DealerPlateNumberDetails(dr);
		}

		public async static Task<List<DealerPlateNumberDetails>> GetDealerPlateNumberDetails(string Name)
		{
			// A Name longer than 50 characters throws. An empty Name passes, and a null Name
			// throws at ToLower.
			if (Name.ToLower() != "" && Name.Length > 50) throw new Exception("Err17022125");
			SqlDataReader dr = await Utils.V("Select * From DealerPlateNumberDetails Where Name = " + Utils.SingleQuotesExceptNull(Name));
			return DTO.DealerPlateNumberDetails(dr);
		}

		public async static Task<List<DealerPlateNumberDetails>> GetDealerPlateNumberDetails(string Name, int pageIndex, int pageSize)
		{
			SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.DealerPlateNumberDetails.ALL(Name, pageIndex, pageSize));
			return DTO.DealerPlateNumberDetails(dr);
		}

		public async static Task<List<DealerPlateNumberDetails>> GetDealerPlateNumberDetails(string search, string filter, int SubjectDetailFK, int pageIndex, int pageSize)
		{
			// SubjectDetailFK is appended with invariant formatting after the caller's filter.
			SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.DealerPlateNumberDetails.ALL(search, pageIndex, pageSize) + "" + filter + "  AND SubjectDetailFK = " + SubjectDetailFK.ToString(CultureInfo.InvariantCulture));
			return DTO.DealerPlateNumberDetails(dr);
		}

		public async static Task<List<DealerPlateNumberDetails>> GetDealerPlateNumberDetails(string search, int pageIndex, int pageSize, string filter)
		{
			// filter is appended only after IsFilterCondition accepts it.
			if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
			SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.DealerPlateNumberDetails.ALL(search, pageIndex, pageSize) + filter);
			return DTO.DealerPlateNumberDetails(dr);
		}

		public async static Task<List<EmployeeNetpay>> CreateEmployeeNetpay(EmployeeNetpay newEmployeeNetpay)
		{
			// Validation runs before any string building, so a rejected record never reaches
			// Utils.I.
			await BusinessLogic.ValidateBeforePost(newEmployeeNetpay, Utils.CrudAction.Create);
			string columns = "";
			string keyFilter = "";
			string value = "";
			string values = "";
			string pairs = "";

			value = Utils.valNull(newEmployeeNetpay.EmployeeFK.ToString(CultureInfo.InvariantCulture), true);
			// keyFilter receives only EmployeeFK, PayRollProcessFK and ArrearsPayRollProcessFK.
			// These three form the match condition, and all other fields go only into values and
			// pairs.
			keyFilter += "" + value;
			values += "" + value;
			columns += "";
			pairs += "" + value;

			value = Utils.valNull(newEmployeeNetpay.PayRollProcessFK.ToString(CultureInfo.InvariantCulture), true);
			keyFilter += "" + value;
			values += "" + value;
			columns += "";
			pairs += "" + value;

			value = Utils.valNull(newEmployeeNetpay.GrossPay.ToString(CultureInfo.InvariantCulture), true);
			values += "" + value;
			columns += "";
			pairs += "" + value;

			value = Utils.valNull(newEmployeeNetpay.CreatedBy.ToString(), true);
			values += "" + value;
			columns += "";
			pairs += "" + value;

			value = Utils.valNull(Utils.ToDateString(newEmployeeNetpay.CreatedOn));
			values += "" + value;
			columns += "";
			pairs += "" + value;

			value = "";
			values += "" + value;
			columns += "";
			pairs += "" + value;

			value = "";
			values += "" + value;
			columns += "";
			pairs += "" + value;

			// A fixed "1" is written for this slot rather than model data.
			value = "1";
			values += "" + value;
			columns += "";
			pairs += "" + value;

			// A null GrossDeductions becomes an empty string before valNull, and
			// MaxWithdrawalAllowed below is handled the same way.
			value = Utils.valNull(newEmployeeNetpay.GrossDeductions?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			values += "" + value;
			columns += "";
			pairs += "" + value;

			value = Utils.valNull(Utils.ToDateString(newEmployeeNetpay.EmailSent));
			values += "" + value;
			columns += "";
			pairs += "" + value;

			value = Utils.valNull(newEmployeeNetpay.IsArrears.ToString(CultureInfo.InvariantCulture), true);
			values += "" + value;
			columns += "";
			pairs += "" + value;

			value = Utils.valNull(newEmployeeNetpay.ArrearsPayRollProcessFK.ToString(), true);
			keyFilter += "" + value;
			values += "" + value;
			columns += "";
			pairs += "" + value;

			value = Utils.valNull(newEmployeeNetpay.PayGradeFK.ToString(), true);
			values += "" + value;
			columns += "";
			pairs += "" + value;

			value = Utils.valNull(newEmployeeNetpay.MainDeploymentFK.ToString(), true);
			values += "" + value;
			columns += "";
			pairs += "" + value;

			value = Utils.valNull(newEmployeeNetpay.MaxWithdrawalAllowed?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			values += "" + value;
			columns += "";
			pairs += "" + value;

			value = Utils.valNull(newEmployeeNetpay.PayeeBankAccountFK.ToString(), true);
			values += "" + value;
			columns += "";
			pairs += "" + value;

			value = Utils.valNull(newEmployeeNetpay.PaySlipUrl);
			values += "" + value;
			columns += "";
			pairs += "" + value;

			value = Utils.valNull(newEmployeeNetpay.JobFK.ToString(), true);
			values += "" + value;
			columns += "";
			pairs += "" + value;

			// The first two characters of columns, values and pairs and the first five of
			// keyFilter are cut off before the call. Substring throws if a list is shorter than
			// that.
			SqlDataReader dr = await Utils.I("tbEmployeeNetpay", columns.Substring(2), values.Substring(2), pairs.Substring(2), keyFilter.Substring(5));
			return DTO.EmployeeNetpay(dr);
		}


		public static async Task<List<DealerPlateNumberDetails>> DealerPlateNumberDetails(int EntryID)
		{
			// EntryID is passed as a SqlParameter, and the result feeds the single-row check
			// above.
			return DTO.DealerPlateNumberDetails(await Utils.V("SELECT * FROM [dbo].[tbDealerPlateNumberDetails] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
		}
	}
}
