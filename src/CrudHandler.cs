/*
 * Provides static data-access helpers for invoice records with tax included, plus a create path
 * for revenue bank account rows. Each read builds a SQL string, or a parameterized query, and
 * passes it to Utils.V to get a SqlDataReader. DTO.InvoiceTaxIncluded then maps that reader into a
 * list. Edit loads the stored row by EntryID and compares row versions. It can also run a
 * record-lock check against Config, tUser and dbo.CanEditRecord before returning the stored row
 * unchanged. Create validates the posted data through BusinessLogic, then builds matching column,
 * value and match strings for Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Data.SqlClient;
using System.IO;
using System.Globalization;

using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
		/// <summary>
		/// Nothing is written here; the stored record is returned only after the lookup yields
		/// exactly one row and the checks below pass.
		/// </summary>
		public static async Task<InvoiceTaxIncluded> Edit(InvoiceTaxIncluded PostedData)
		{
			List<InvoiceTaxIncluded> d = await InvoiceTaxIncluded(PostedData.EntryID);

			if (d == null || d.Count != 1) throw new Exception("Invalid Record");

			InvoiceTaxIncluded r = d[0];

			// A differing SysRowVersion means the row changed after the client loaded it, so the
			// stale edit is refused.
			if (r.SysRowVersion != PostedData.SysRowVersion) throw new Exception("The Record has been Updated by Another User!.Please Refresh Again.");

			//////////////////START Apply access control at record level , check if the user is allowed to operate on this record

			if (PostedData.UpdatedBy.HasValue && r.CreatedBy.HasValue && r.CreatedBy.Value != PostedData.UpdatedBy.Value) // record lock security
			{
				// The lock check runs only when the editor differs from the creator; this query
				// looks for an active SecurityRecordLock setting for the editor.
				List<Config> cs = await DTO.Config("Select * from Config where UserEntryId= " + PostedData.UpdatedBy.Value.ToString() + " and Name = 'SecurityRecordLock' and Status = 1");

				// If the editor has such a setting, the record is returned without the checks
				// below.
				if (cs == null || cs.Count == 0)
				{

					// Matches the current session's user row whose RoleFK equals the creator id,
					// with Status and IsActive both 1.
					List<UserData> cd1 = await DTO.UserData("Select * from tUser where EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " and SessionID = "
						+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + $@" and RoleFK = {r.CreatedBy.Value}" + " and Status = " + 1.ToString() + " and IsActive = " + 1.ToString());

					// Without an active, undeleted match, the record is returned without calling
					// CanEditRecord.
					if (cd1 != null && cd1.Count > 0 && cd1[0].IsActive && !cd1[0].IsDeleted)
					{
						DataTable dt = await Utils.GetDTAsync("Select dbo.CanEditRecord(" + PostedData.UpdatedBy.Value.ToString() + ", " + r.CreatedBy.Value.ToString() + ")", false, "", "");

						// A null table, no rows or a scalar of "0" all refuse the edit.
						if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") throw new Exception("You are not allowed to edit this record");
					}
				}
			}
			/////////////////END Apply access control at record level 

			return r;
        }

		/// <summary>
		/// Returns the default page with an empty Crt.
		/// </summary>
		public static async Task<List<InvoiceTaxIncluded>> InvoiceTaxIncluded()
        {
            SqlDataReader sdr = await Utils.V(ErpWeb.Services.Models.InvoiceTaxIncluded.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.InvoiceTaxIncluded(sdr);
        }

		public static async Task<List<InvoiceTaxIncluded>> GetOne(int EntryID)
		{
			SqlDataReader sdr = await Utils.V("Select * from InvoiceTaxIncluded where EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.InvoiceTaxIncluded(sdr);
		}

		public static async Task<List<InvoiceTaxIncluded>> GetOneLookup(string Crt, string EntryID)
		{
			// Each argument is either the text "null", compared case-insensitively, or an integer,
			// and it is spliced into the SQL as written. For example, Crt "5" with EntryID "null"
			// gives "Crt = 5 and EntryID = null".
			if(Crt.ToLower() != "null")
			{
				if(!int.TryParse(Crt,out int val))
				{
					throw new Exception("Invalid Crt");
				}
			}
			if(EntryID.ToLower() != "null")
			{
				if(!int.TryParse(EntryID,out int val))
				{
					throw new Exception("Invalid EntryID");
				}
			}

			SqlDataReader sdr = await Utils.V("Select * from InvoiceTaxIncluded where Crt = " + Crt + " and EntryID = " + EntryID);
            return DTO.InvoiceTaxIncluded(sdr);
		}
		
		public static async Task<List<InvoiceTaxIncluded>> InvoiceTaxIncluded(string Crt, int Page, int PageSize)
        {
            SqlDataReader sdr = await Utils.V(ErpWeb.Services.Models.InvoiceTaxIncluded.ALL(Crt, Page, PageSize));
            return DTO.InvoiceTaxIncluded(sdr);
        }

		public static async Task<List<InvoiceTaxIncluded>> GetPageOneLookup(string Crt, string IgnoreColumn, int IgnoreValue, int Page, int PageSize)
		{
			// The column name goes into the SQL as an identifier, so it may hold only letters,
			// digits and underscores.
			if (!string.IsNullOrEmpty(IgnoreColumn) && !IgnoreColumn.All(ch => char.IsLetterOrDigit(ch) || ch == '_'))
			{
				throw new Exception("Invalid IgnoreColumn");
			}

			// Appends an exclusion to the paged query from ALL. For example, IgnoreColumn
			// "EntryID" with IgnoreValue 7 appends " and EntryID <> 7".
			string sql  = ErpWeb.Services.Models.InvoiceTaxIncluded.ALL(Crt, Page, PageSize) + @" and " + (IgnoreColumn + " <> " + IgnoreValue.ToString(CultureInfo.InvariantCulture));

			SqlDataReader sdr = await Utils.V(sql);
            return DTO.InvoiceTaxIncluded(sdr);
		}
		
		public static async Task<List<InvoiceTaxIncluded>> InvoiceTaxIncluded(string Crt, int Page, int PageSize, string FilterExpression)
		{
			// The filter text is appended verbatim to the ALL query, so it must first pass
			// IsFilterCondition.
			if (!IsFilterCondition(FilterExpression)) throw new Exception("Invalid filter");
			SqlDataReader sdr = await Utils.V(ErpWeb.Services.Models.InvoiceTaxIncluded.ALL(Crt, Page, PageSize) + FilterExpression);
            return DTO.InvoiceTaxIncluded(sdr);
		}

		public static async Task<List<RevenueBankAccount>> Create(RevenueBankAccount PostedData)
		{
			await BusinessLogic.ValidateBeforePost(PostedData, Utils.CrudAction.Create);

			// The accumulators hold the column list, the value list, the "col = val" pairs and a
			// duplicate-match clause on RevenueFK, BankFK, DateStarted and DateStopped.
			// CustomerBankAccountFK is left out of the match clause.
			string susCols = "", whereClause = "", val = "", susVals = "", susValSql = "";

			val = Utils.valNull(PostedData.RevenueFK.ToString(CultureInfo.InvariantCulture), true);
			whereClause += " and RevenueFK = " + val; susVals += ", " + val; susCols += ", RevenueFK"; susValSql += ", RevenueFK = " + val;
			val = Utils.valNull(PostedData.BankFK.ToString(CultureInfo.InvariantCulture), true);
			whereClause += " and BankFK = " + val; susVals += ", " + val; susCols += ", BankFK"; susValSql += ", BankFK = " + val;
			val = Utils.valNull(PostedData.CustomerBankAccountFK.ToString(CultureInfo.InvariantCulture), true);
			susVals += ", " + val; susCols += ", CustomerBankAccountFK"; susValSql += ", CustomerBankAccountFK = " + val;
			val = Utils.valNull(Utils.ToDateString(PostedData.DateStarted));
			whereClause += " and DateStarted = " + val; susVals += ", " + val; susCols += ", DateStarted"; susValSql += ", DateStarted = " + val;
			val = Utils.valNull(Utils.ToDateString(PostedData.DateStopped));
			whereClause += " and DateStopped = " + val; susVals += ", " + val; susCols += ", DateStopped"; susValSql += ", DateStopped = " + val;

            val = Utils.valNull(PostedData.CreatedBy.ToString(), true);
            susVals += ", " + val; susCols += ", CreatedBy"; susValSql += ", CreatedBy = " + val;

            val = Utils.valNull(Utils.ToDateString(PostedData.CreatedOn));
            susVals += ", " + val; susCols += ", CreatedOn"; susValSql += ", CreatedOn = " + val;

            // A new row starts with no updater or update time and is not deleted.
            val = "null";
            susVals += ", " + val; susCols += ", UpdatedBy"; susValSql += ", UpdatedBy = " + val;

            val = "null";
            susVals += ", " + val; susCols += ", UpdatedOn"; susValSql += ", UpdatedOn = " + val;

            val = "0";
            susVals += ", " + val; susCols += ", IsDeleted"; susValSql += ", IsDeleted = " + val;
            
            // Substring(2) drops the leading ", " and Substring(5) drops the leading " and ". The
            // Replace applies only to the match clause, so a missing date still matches; for
            // example, "DateStopped = null" becomes "DateStopped IS NULL".
            SqlDataReader sdr = await Utils.I("RevenueBankAccount", susCols.Substring(2), susVals.Substring(2), susValSql.Substring(2), whereClause.Substring(5).Replace("= null", "IS NULL"));

            return DTO.RevenueBankAccount(sdr);
		}


		/// <summary>
		/// Edit uses this parameterized lookup to load the current row.
		/// </summary>
		public static async Task<List<InvoiceTaxIncluded>> InvoiceTaxIncluded(int EntryID)
		{
			return DTO.InvoiceTaxIncluded(await Utils.V("SELECT * FROM [dbo].[tbInvoiceTaxIncluded] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
		}
	}
}
