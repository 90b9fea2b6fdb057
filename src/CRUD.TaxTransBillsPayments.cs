/*
 * Reads, creates, edits and deletes TaxTransBillsPayments rows as part of the shared CRUD class,
 * with documentation warning 1591 switched off for the file. Each write first awaits
 * BusinessLogic.ValidateBeforePost. Edit and Delete then call GetCurrentTaxTransBillsPayments,
 * which loads the stored row, refuses a changed SysRowVersion and checks the right to change
 * another user's record. Reads pass SQL text to Utils.V. Writes build comma or AND lists, trim
 * them and hand them to Utils.I, Utils.K or Utils.M, and the reader is mapped through
 * DTO.TaxTransBillsPayments. Every catch holds a bare throw, which rethrows with the original
 * stack trace.
 */
#pragma warning disable 1591

using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Dynamic;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
		
		
		public static async Task<List<TaxTransBillsPayments>> TaxTransBillsPayments ()
		{
			try
			{
				// Runs ALL with an empty search and the default page number and page size from
				// Utils.
				return DTO.TaxTransBillsPayments(await Utils.V(ErpWeb.Services.Models.TaxTransBillsPayments.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
			}
			catch (Exception)
			{
				throw;
			}
		}
		
		
        public static async Task<List<TaxTransBillsPayments>> TaxTransBillsPayments(int EntryID )
        {
            try
            {
                // The id is formatted with the invariant culture, so the filter is always a plain
                // integer.
                return DTO.TaxTransBillsPayments(
				await Utils.V("SELECT * FROM TaxTransBillsPayments WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)));
            }
            catch (Exception)
            {
                throw;
            }
        }
		
        public static async Task<List<TaxTransBillsPayments>> Create(TaxTransBillsPayments TaxTransBillsPayments)
        {
			
            try
            {
                //validate accesses
				await BusinessLogic.ValidateBeforePost(TaxTransBillsPayments, Utils.CrudAction.Create);
				
				/*INSERTION STRINGS*/
				string strFields = ""; // for INSERT table(fields...)
				// The lists grow in step, one piece per column and always in the same column
				// order. strFields gets the name, strValsInsert the value, strAudit a "Column =
				// value" pair, and strSqlValue an " AND Column = value" condition.
				string strValsInsert = ""; // for the VALUES(vals....) in insert
				string strSqlValue = ""; // for the field = value conditions
				string strValue = ""; // temp for values in when looping
				string strAudit = ""; // for the auditing of this
				
				strValue = Utils.valNull(TaxTransBillsPayments.TaxTransBillsFK.ToString(CultureInfo.InvariantCulture),true);
				strSqlValue = strSqlValue + " AND TaxTransBillsFK = " + strValue;
				strValsInsert = strValsInsert + ", " + strValue;
				strFields = strFields + ", TaxTransBillsFK";
				strAudit = strAudit + ", TaxTransBillsFK = " + strValue;
				// A missing nullable value becomes an empty string before valNull, just as Edit
				// renders it when comparing.
				strValue = Utils.valNull(TaxTransBillsPayments.PayerNuban?.ToString(CultureInfo.InvariantCulture) ?? "",true);
				strSqlValue = strSqlValue + " AND PayerNuban = " + strValue;
				strValsInsert = strValsInsert + ", " + strValue;
				strFields = strFields + ", PayerNuban";
				strAudit = strAudit + ", PayerNuban = " + strValue;
				strValue = Utils.valNull(TaxTransBillsPayments.PayeeNuban?.ToString(CultureInfo.InvariantCulture) ?? "",true);
				strSqlValue = strSqlValue + " AND PayeeNuban = " + strValue;
				strValsInsert = strValsInsert + ", " + strValue;
				strFields = strFields + ", PayeeNuban";
				strAudit = strAudit + ", PayeeNuban = " + strValue;
				strValue = Utils.valNull(TaxTransBillsPayments.AmountPaid?.ToString(CultureInfo.InvariantCulture) ?? "",true);
				strSqlValue = strSqlValue + " AND AmountPaid = " + strValue;
				strValsInsert = strValsInsert + ", " + strValue;
				strFields = strFields + ", AmountPaid";
				strAudit = strAudit + ", AmountPaid = " + strValue;
				strValue = Utils.valNull(Utils.ToDateString(TaxTransBillsPayments.DatePaid));
				strSqlValue = strSqlValue + " AND DatePaid = " + strValue;
				strValsInsert = strValsInsert + ", " + strValue;
				strFields = strFields + ", DatePaid";
				strAudit = strAudit + ", DatePaid = " + strValue;
				strValue = Utils.valNull(TaxTransBillsPayments.PmtRef);
				strSqlValue = strSqlValue + " AND PmtRef = " + strValue;
				strValsInsert = strValsInsert + ", " + strValue;
				strFields = strFields + ", PmtRef";
				strAudit = strAudit + ", PmtRef = " + strValue;
				// From CreatedBy onward, fields go only into the column, value and audit lists, so
				// strSqlValue holds just the six business fields.
				strValue = Utils.valNull(TaxTransBillsPayments.CreatedBy.ToString(),true);
				strValsInsert = strValsInsert + ", " + strValue;
				strFields = strFields + ", CreatedBy";
				strAudit = strAudit + ", CreatedBy = " + strValue;
				strValue = Utils.valNull(Utils.ToDateString(TaxTransBillsPayments.CreatedOn));
				strValsInsert = strValsInsert + ", " + strValue;
				strFields = strFields + ", CreatedOn";
				strAudit = strAudit + ", CreatedOn = " + strValue;
				// New rows always start with UpdatedBy and UpdatedOn null and IsDeleted 0,
				// whatever the item carries.
				strValue = "null";
				strValsInsert = strValsInsert + ", " + strValue;
				strFields = strFields + ", UpdatedBy";
				strAudit = strAudit + ", UpdatedBy = " + strValue;
				strValue = "null";
				strValsInsert = strValsInsert + ", " + strValue;
				strFields = strFields + ", UpdatedOn";
				strAudit = strAudit + ", UpdatedOn = " + strValue;
				strValue = "0";
				strValsInsert = strValsInsert + ", " + strValue;
				strFields = strFields + ", IsDeleted";
				strAudit = strAudit + ", IsDeleted = " + strValue;
				
				// Substring(2) removes the leading ", " from the three comma lists, and
				// Substring(5) removes the first " AND " from the conditions. Replace then strips
				// any "UPDATE TaxTransBillsPayments SET " text from that condition string.
				return DTO.TaxTransBillsPayments(await Utils.I("TaxTransBillsPayments", strFields.Substring(2), strValsInsert.Substring(2), strAudit.Substring(2), strSqlValue.Substring(5).Replace("UPDATE TaxTransBillsPayments SET ", "")));
            }
            catch (Exception)
            {
                throw;
            }
			
        }
		
        public static async Task<List<TaxTransBillsPayments>> Edit( TaxTransBillsPayments TaxTransBillsPayments)
        {
            try
            {
                
				//validate accesses
				await BusinessLogic.ValidateBeforePost(TaxTransBillsPayments, Utils.CrudAction.Edit);
				
				
				/*UPDATION STRINGS*/
				string strAudit = ""; // for the auditing of this
				// strValue holds only the EntryID condition. strAudit collects the changed "Column
				// = value" pieces, each new value checked against the stored copy through the same
				// Utils.valNull rendering.
				string strValue = ""; // for the entryid condition
				string strNewVal = "";
				string strCurVal = "";
				
				// Throws if the row is missing or duplicated, has changed since it was read, or
				// belongs to another user the caller may not edit for.
				TaxTransBillsPayments b4cnge = await GetCurrentTaxTransBillsPayments(TaxTransBillsPayments);
				
				strNewVal = Utils.valNull(TaxTransBillsPayments.EntryID.ToString(CultureInfo.InvariantCulture),true);
				strValue = strValue + " AND EntryID = " + strNewVal;
				
				strNewVal = Utils.valNull(TaxTransBillsPayments.TaxTransBillsFK.ToString(CultureInfo.InvariantCulture),true);
				strCurVal = Utils.valNull(b4cnge.TaxTransBillsFK.ToString(CultureInfo.InvariantCulture),true);
				if (strNewVal != strCurVal) strAudit = strAudit + ", TaxTransBillsFK = " + strNewVal;
				strNewVal = Utils.valNull(TaxTransBillsPayments.PayerNuban?.ToString(CultureInfo.InvariantCulture) ?? "",true);
				strCurVal = Utils.valNull(b4cnge.PayerNuban?.ToString(CultureInfo.InvariantCulture) ?? "",true);
				if (strNewVal != strCurVal) strAudit = strAudit + ", PayerNuban = " + strNewVal;
				strNewVal = Utils.valNull(TaxTransBillsPayments.PayeeNuban?.ToString(CultureInfo.InvariantCulture) ?? "",true);
				strCurVal = Utils.valNull(b4cnge.PayeeNuban?.ToString(CultureInfo.InvariantCulture) ?? "",true);
				if (strNewVal != strCurVal) strAudit = strAudit + ", PayeeNuban = " + strNewVal;
				strNewVal = Utils.valNull(TaxTransBillsPayments.AmountPaid?.ToString(CultureInfo.InvariantCulture) ?? "",true);
				strCurVal = Utils.valNull(b4cnge.AmountPaid?.ToString(CultureInfo.InvariantCulture) ?? "",true);
				if (strNewVal != strCurVal) strAudit = strAudit + ", AmountPaid = " + strNewVal;
				strNewVal = Utils.valNull(Utils.ToDateString(TaxTransBillsPayments.DatePaid));
				strCurVal = Utils.valNull(Utils.ToDateString(b4cnge.DatePaid));
				if (strNewVal != strCurVal) strAudit = strAudit + ", DatePaid = " + strNewVal;
				strNewVal = Utils.valNull(TaxTransBillsPayments.PmtRef);
				strCurVal = Utils.valNull(b4cnge.PmtRef);
				if (strNewVal != strCurVal) strAudit = strAudit + ", PmtRef = " + strNewVal;
				// UpdatedBy and UpdatedOn count as changes like any other field, so a new
				// UpdatedOn alone produces an update.
				strNewVal = Utils.valNull(TaxTransBillsPayments.UpdatedBy.ToString(),true);
				strCurVal = Utils.valNull(b4cnge.UpdatedBy.ToString(),true);
				if (strNewVal != strCurVal) strAudit = strAudit + ", UpdatedBy = " + strNewVal;
				strNewVal = Utils.valNull(Utils.ToDateString(TaxTransBillsPayments.UpdatedOn));
				strCurVal = Utils.valNull(Utils.ToDateString(b4cnge.UpdatedOn));
				if (strNewVal != strCurVal) strAudit = strAudit + ", UpdatedOn = " + strNewVal;
				strNewVal = Utils.valNull(TaxTransBillsPayments.IsDeleted.ToString(CultureInfo.InvariantCulture),true);
				strCurVal = Utils.valNull(b4cnge.IsDeleted.ToString(CultureInfo.InvariantCulture),true);
				if (strNewVal != strCurVal) strAudit = strAudit + ", IsDeleted = " + strNewVal;
				
				
				// An empty strAudit means every field matched the stored copy. Null is returned
				// without calling Utils.K, so callers must treat null as no change.
				if (strAudit=="") return null;
				
                return DTO.TaxTransBillsPayments(
				await Utils.K("TaxTransBillsPayments", strAudit.Substring(2), strValue.Substring(5).Replace("UPDATE TaxTransBillsPayments SET ", "")));
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static async Task<int> Delete(TaxTransBillsPayments TaxTransBillsPayments)
        {
			
            try
            {
				//validate accesses
				await BusinessLogic.ValidateBeforePost(TaxTransBillsPayments, Utils.CrudAction.Delete);
				
				string strEntryID = "";
				
				//get the old copy for the entryid
				TaxTransBillsPayments b4cnge = await GetCurrentTaxTransBillsPayments(TaxTransBillsPayments);
				// Deletion keys only on EntryID. For id 42, the text " AND EntryID = 42" loses "
				// AND ", and Utils.M receives "EntryID = 42". The stored copy is loaded first, so
				// the version and rights checks still apply, and the int from Utils.M is returned
				// as it is.
				strEntryID = TaxTransBillsPayments.EntryID.ToString(CultureInfo.InvariantCulture);
				if (string.IsNullOrEmpty(strEntryID)) strEntryID = "null";
				
				
				
				string strAudit = ""; // for the auditing of this
				strAudit = strAudit + " AND EntryID = " + strEntryID;
				
				
                return await Utils.M("TaxTransBillsPayments", strAudit.Substring(5).Replace("UPDATE TaxTransBillsPayments SET ", ""));
				
				
            }
            catch (Exception)
            {
                throw;
            }
			
        }

        /// <summary>
        /// Loads the stored copy by EntryID and returns it only after three checks. Anything other
        /// than exactly one row throws. A SysRowVersion different from the caller's means another
        /// save came in between. When UpdatedBy and the stored CreatedBy both have values and
        /// differ, a Config row with key EditOthersRecords for the updater allows the change at
        /// once. Otherwise, if the creator is an active, non-deleted user, dbo.CanEditFor(updater,
        /// creator) must not return false in any letter case, and an empty result also throws. An
        /// unknown, inactive or deleted creator skips that last check.
        /// </summary>
        private static async Task<TaxTransBillsPayments> GetCurrentTaxTransBillsPayments(TaxTransBillsPayments item)
        {
            //get the stored copy
            List<TaxTransBillsPayments> lstCurrent = await CRUD.TaxTransBillsPayments(item.EntryID);
            if (lstCurrent == null || lstCurrent.Count != 1) throw new Exception("The record could not be found.");
            TaxTransBillsPayments current = lstCurrent[0];
            if (current.SysRowVersion != item.SysRowVersion) throw new Exception("The record has been changed by another user.");
            
            //changes to a record created by another user
            if (item.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != item.UpdatedBy.Value)
            {
                List<Config> lstConfig = await DTO.Config("UserFK = " + item.UpdatedBy.Value.ToString() + " AND ConfigKey = 'EditOthersRecords'");
                if (lstConfig != null && lstConfig.Count > 0) return current;
                
                // The session's user id and session id fall back to the text null when absent;
                // page and page size are both fixed at 1.
                List<UserData> lstUser = await DTO.UserData("RequestedBy = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "null") + "' AND EntryID = " + current.CreatedBy.Value.ToString() + " AND Page = " + "1" + " AND PageSize = " + "1");
                if (lstUser != null && lstUser.Count > 0 && lstUser[0].IsActive && !lstUser[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync("SELECT dbo.CanEditFor(" + item.UpdatedBy.Value.ToString() + ", " + current.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || string.Equals(dt.Rows[0][0].ToString(), "false", StringComparison.OrdinalIgnoreCase))
                    {
                        throw new Exception("You are not permitted to change a record created by another user.");
                    }
                }
            }
            
            return current;
        }

    }
}
#pragma warning restore 1591
