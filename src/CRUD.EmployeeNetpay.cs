/*
 * Reads, updates and deletes EmployeeNetpay rows by building stored-procedure command text and
 * handing each result to DTO.EmployeeNetpay to get model lists. Updates and deletes first run
 * BusinessLogic.ValidateBeforePost and then EmployeeNetpaySPRead. That method reloads the stored
 * row by EntryID and throws when the posted SysRowVersion differs. It also requires a user other
 * than the creator to hold an admin role or a ViewAll grant. The update then sends only the
 * columns whose formatted value differs from the stored row.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using System.Web.Configuration;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
	{//CRUD

		#region READ
		/// <summary>
		/// Loads the first page with an empty filter, using the page number and page size defaults
		/// from Utils.
		/// </summary>
		public static async Task<List<EmployeeNetpay>> EmployeeNetpaySP()
		{
			return DTO.EmployeeNetpay(await Utils.V(ErpWeb.Services.Models.EmployeeNetpay.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
		}
		/// <summary>
		/// Returns the rows for one EntryID. The id is formatted with the invariant culture, so the
		/// command text holds plain digits whatever the server culture is. EmployeeNetpaySPRead
		/// expects exactly one row back from this call.
		/// </summary>
		public static async Task<List<EmployeeNetpay>> EmployeeNetpay(int EntryID)
		{

			return DTO.EmployeeNetpay(await Utils.V("sp_EmployeeNetpaySelect_2021 " + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)));
		}
		/// <summary>
		/// Each argument must either equal Procs.Constants.EMPTY after lowercasing or parse as an
		/// int, so only integers or that marker reach the command text. The first one that fails
		/// throws with a message looked up for Defaults.Lang. For example SortCol "2", Direc "1"
		/// and FilterCol "0" yield "sp_EmployeeNetpaySelectPaged_2021 2, 1, 0".
		/// </summary>
		public static async Task<List<EmployeeNetpay>> EmployeeNetpaySPPaged(string SortCol, string Direc, string FilterCol)
		{
			if (SortCol.ToLower() != Procs.Constants.EMPTY && !int.TryParse(SortCol, out _))
			{
				throw new Exception(ErpWeb.Services.MyCode.Utils.GetSessionErrorValue(Sessions.EmployeeNetpayAdd_InvalidColsPassed, Defaults.Lang));
			}

			if (Direc.ToLower() != Procs.Constants.EMPTY && !int.TryParse(Direc, out _))
			{
				throw new Exception(ErpWeb.Services.MyCode.Utils.GetSessionErrorValue(Sessions.EmployeeNetpayAdd_InvalidSortDirection, Defaults.Lang));
			}

			if (FilterCol.ToLower() != Procs.Constants.EMPTY && !int.TryParse(FilterCol, out _))
			{
				throw new Exception(ErpWeb.Services.MyCode.Utils.GetSessionErrorValue(Sessions.EmployeeNetpayAdd_InvalidFilterCol, Defaults.Lang));
			}

			return DTO.EmployeeNetpay(await Utils.V("sp_EmployeeNetpaySelectPaged_2021 " + SortCol + ", " + Direc + ", " + FilterCol));
		}
		/// <summary>
		/// Unlike the overload above, this one passes the filter text and the paging values
		/// straight to EmployeeNetpay.ALL without checking them.
		/// </summary>
		public static async Task<List<EmployeeNetpay>> EmployeeNetpaySPPaged(string FilterVal, int StartIndex, int PageSize)
		{
			return DTO.EmployeeNetpay(await Utils.V(ErpWeb.Services.Models.EmployeeNetpay.ALL(FilterVal, StartIndex, PageSize)));
		}
		#endregion //READ

		#region UPDATE

		/// <summary>
		/// Returns null when no compared column changed, so callers must read null as nothing saved
		/// rather than as a failure. It returns a list only after the changed columns have been
		/// sent.
		/// </summary>
		public static async Task<List<EmployeeNetpay>> UpdateEmployeeNetpaySP(EmployeeNetpay x)
		{
			//Validation check
			await BusinessLogic.ValidateBeforePost(x, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);

			string p = "";
			string v = "";
			string a = "";
			string b = "";
			// This must come before the comparisons. It supplies the stored values and throws on a
			// missing row, a stale SysRowVersion or a refused ownership check, so nothing is sent
			// in those cases.
			EmployeeNetpay r = await EmployeeNetpaySPRead(x);
			// EntryID is never compared; it only goes into v as the key of the row to change.
			a = Utils.valNull(x.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			v = v + Procs.Constants.Comma + a;
			a = Utils.valNull(x.EmployeeFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			b = Utils.valNull(r.EmployeeFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			// Each pair formats the posted and stored values the same way, so only a real change
			// adds ", Column=value" to p. For example, if GrossPay alone changed, p becomes ",
			// GrossPay=" followed by the new amount.
			if (a != b) p = p + ", EmployeeFK=" + a;
			a = Utils.valNull(x.PayRollProcessFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			b = Utils.valNull(r.PayRollProcessFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			if (a != b) p = p + ", PayRollProcessFK=" + a;
			a = Utils.valNull(x.GrossPay.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			b = Utils.valNull(r.GrossPay.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			if (a != b) p = p + ", GrossPay=" + a;
			a = Utils.valNull(x.UpdatedBy.ToString(), true);
			b = Utils.valNull(r.UpdatedBy.ToString(), true);
			if (a != b) p = p + ", UpdatedBy=" + a;
			a = Utils.valNull(Utils.ToDateString(x.UpdatedOn));
			b = Utils.valNull(Utils.ToDateString(r.UpdatedOn));
			if (a != b) p = p + ", UpdatedOn=" + a;
			a = Utils.valNull(x.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			b = Utils.valNull(r.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			if (a != b) p = p + ", IsDeleted=" + a;
			// Nullable amounts turn null into an empty string before valNull. A null on both sides
			// therefore compares equal and is not sent.
			a = Utils.valNull(x.GrossDeductions?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			b = Utils.valNull(r.GrossDeductions?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			if (a != b) p = p + ", GrossDeductions=" + a;
			a = Utils.valNull(Utils.ToDateString(x.EmailSent));
			b = Utils.valNull(Utils.ToDateString(r.EmailSent));
			if (a != b) p = p + ", EmailSent=" + a;
			a = Utils.valNull(x.IsArrears.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			b = Utils.valNull(r.IsArrears.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			if (a != b) p = p + ", IsArrears=" + a;
			a = Utils.valNull(x.ArrearsPayRollProcessFK.ToString(), true);
			b = Utils.valNull(r.ArrearsPayRollProcessFK.ToString(), true);
			if (a != b) p = p + ", ArrearsPayRollProcessFK=" + a;
			a = Utils.valNull(x.PayGradeFK.ToString(), true);
			b = Utils.valNull(r.PayGradeFK.ToString(), true);
			if (a != b) p = p + ", PayGradeFK=" + a;
			a = Utils.valNull(x.MainDeploymentFK.ToString(), true);
			b = Utils.valNull(r.MainDeploymentFK.ToString(), true);
			if (a != b) p = p + ", MainDeploymentFK=" + a;
			a = Utils.valNull(x.MaxWithdrawalAllowed?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			b = Utils.valNull(r.MaxWithdrawalAllowed?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			if (a != b) p = p + ", MaxWithdrawalAllowed=" + a;
			a = Utils.valNull(x.PayeeBankAccountFK.ToString(), true);
			b = Utils.valNull(r.PayeeBankAccountFK.ToString(), true);
			if (a != b) p = p + ", PayeeBankAccountFK=" + a;
			a = Utils.valNull(x.PaySlipUrl);
			b = Utils.valNull(r.PaySlipUrl);
			if (a != b) p = p + ", PaySlipUrl=" + a;
			a = Utils.valNull(x.JobFK.ToString(), true);
			b = Utils.valNull(r.JobFK.ToString(), true);
			if (a != b) p = p + ", JobFK=" + a;
			List<EmployeeNetpay> xReturn = null;
			// p.Substring(2) drops the leading ", " that every appended pair starts with, leaving
			// "Column=value, Column=value".
			if (p != "")
			{
				xReturn = DTO.EmployeeNetpay(await Utils.K("sp_EmployeeNetpayUpdate_2021", p.Substring(2), v.Substring(5).Replace(@"'", @"")));
			}

			return xReturn;
		}
		#endregion //UPDATE

		#region DELETE
		/// <summary>
		/// Returns the int result of Utils.M unchanged to the caller.
		/// </summary>
		public static async Task<int> DeleteEmployeeNetpaySP(EmployeeNetpay x)
		{
			//Validation check
			await BusinessLogic.ValidateBeforePost(x, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

			string p = "";
			string v = "";
			// The returned row is not used afterwards. The call stays for its row-version and
			// ownership checks, which throw before Utils.M is reached.
			EmployeeNetpay r = await EmployeeNetpaySPRead(x);
			v = x.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(v))
			{
				v = Procs.Constants.NA.ToString(System.Globalization.CultureInfo.InvariantCulture);
			}

			p = p + Procs.Constants.Comma + v;
			int xReturn = await Utils.M("sp_EmployeeNetpayUpdate_2021", p.Substring(5).Replace(@"'", @""));

			return xReturn;
		}
		#endregion //DELETE

		#region OTHERS

		/// <summary>
		/// Throws when the EntryID does not return exactly one row, or when the posted
		/// SysRowVersion differs from the stored one. This stops a save over changes made since the
		/// record was loaded. The stored row is returned for comparison.
		/// </summary>
		public static async Task<EmployeeNetpay> EmployeeNetpaySPRead(EmployeeNetpay x)
		{
			List<EmployeeNetpay> xReturn = await EmployeeNetpay(x.EntryID);
			if (xReturn == null || xReturn.Count != 1) { throw new Exception("Err - " + ErpWeb.Services.MyCode.Utils.GetSessionErrorValue(Sessions.xEmployeeNetpay_DBReadFailed, Defaults.Lang)); }
			EmployeeNetpay r = xReturn[0];
			if (r.SysRowVersion != x.SysRowVersion) { throw new Exception(ErpWeb.Services.MyCode.Utils.GetSessionErrorValue(Sessions.xEmployeeNetpay_InvalidPostOldNew, Defaults.Lang)); }

			// The ownership check runs only when UpdatedBy and the stored CreatedBy are both set
			// and differ; a missing value on either side skips it entirely.
			if (x.UpdatedBy.HasValue && r.CreatedBy.HasValue && r.CreatedBy.Value != x.UpdatedBy.Value) //Security rule 3 logic
			{//Record is created by a diff user - now check for Admin or ViewAll permission
				// A Config row whose Code is the updating user's id, with Type Role_Type and
				// ControlToEdit SECURITY_LEVEL, counts as admin and skips the remaining checks.
				List<Config> xAdmin = await DTO.Config("SELECT * FROM Config WHERE Code = '" + x.UpdatedBy.Value.ToString() + "' AND  Type = 'Role_Type' AND  ControlToEdit = 'SECURITY_LEVEL'");
				if (xAdmin == null || xAdmin.Count == 0)
				{ //The user is not an admin, we now check for ViewAll permission on this screen
					List<UserData> lstUserData = await DTO.UserData("SELECT EntryID, ViewAll FROM Security WHERE UserEntryID = " +
							ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, Defaults.Lang) + " AND SessionID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, Defaults.Lang) +
							" AND CreatedByUserFK = " + r.CreatedBy.Value.ToString() + " AND SecretKey = " + 1.ToString() + " AND IsActive = " + 1.ToString());
					// The ViewAll test runs only when the first Security row is active and not
					// deleted. Otherwise no exception is raised here and the stored row is
					// returned.
					if (lstUserData != null && lstUserData.Count > 0 && lstUserData[0].IsActive && !lstUserData[0].IsDeleted)
					{//User has Security record, lets check the viewall permission
						// A null ViewAll is read as 'f', so only a stored 't' in the first column
						// lets the update or delete go on.
						DataTable dtUsrData = await Utils.GetDTAsync("SELECT CASE WHEN ViewAll IS NULL THEN 'f' ELSE ViewAll END AS ViewAll " +
														"FROM Security WHERE UserEntryID = " + x.UpdatedBy.Value.ToString() + " AND CreatedByUserFK = " + r.CreatedBy.Value.ToString() +
														" AND IsActive = 1 AND IsDeleted = 0", false, "", "");

						if (!(dtUsrData != null && dtUsrData.Rows.Count > 0 && dtUsrData.Rows[0][0].ToString() == "t"))
						{//Last check, if user is not admin or has viewall permission, throw an exception
							throw new Exception(ErpWeb.Services.MyCode.Utils.GetSessionErrorValue(Sessions.xEmployeeNetpay_SecurityUpdDel2, Defaults.Lang));
						}
						dtUsrData = null;

					}
					lstUserData = null;
				}
				xAdmin = null;
			}

			return r;
		}

		#endregion //OTHERS

	}
}
