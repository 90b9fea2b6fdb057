/*
 * Reads BalanceCheck records, checks a BalanceCheck edit against row-version and cross-user
 * ownership rules, and inserts a Bank row. Each read passes the reader from Utils.V to
 * DTO.BalanceCheck. InsertBank validates with the Create action, then grows four strings in step:
 * column names, values, a chain of "and Column = value" conditions, and a separate condition that
 * starts from BankName. These are trimmed of their leading separators and passed to Utils.I, and
 * the reader that comes back is mapped by DTO.Bank.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored BalanceCheck only when exactly one row exists, its SysRowVersion
        /// matches the caller's, and the ownership rules below allow the edit. Otherwise it throws.
        /// </summary>
        static public async Task<BalanceCheck> ValidateBalanceCheck(BalanceCheck ET)
        {
            List<BalanceCheck> l = await BalanceCheck(ET.EntryID);
            // Zero rows and more than one row both throw the same message.
            if (l == null || l.Count != 1) throw new Exception("Δεν βρέθηκε/ηκαν εγγραφή/ές προς ενημέρωση");
            BalanceCheck bankDB = l[0];
            if (bankDB.SysRowVersion != ET.SysRowVersion) throw new Exception("Η πληροφορία παραλήφθηκε από άλλο χρήστη, προσπαθήστε ξανά");
            // Ownership checks apply only when UpdatedBy and CreatedBy are both set and differ.
            if (ET.UpdatedBy.HasValue && bankDB.CreatedBy.HasValue && bankDB.CreatedBy.Value != ET.UpdatedBy.Value)
            {
                // Any config row returned for this query ends the check at once and the stored
                // record is returned.
                List<Config> li = await DTO.Config("select * from config where parameter = 'CentralUserId' and value <> '" + ET.UpdatedBy.Value + "'");
                if (li != null && li.Count > 0) return bankDB;
                // Session user id and session id have single quotes doubled before being placed in
                // quotes, with "null" passed as the default for each. The creator id and the
                // constants 1 are appended unquoted.
                List<UserData> uList = await DTO.UserData("select * from usr where EntryId='" + Utils.GetSessionValue(Sessions.UserEntryID, "null").Replace("'", "''") + "'" +
                    @" and usr.sessionlog='" + Utils.GetSessionValue(Sessions.SessionID, "null").Replace("'", "''") + "' and usr.pk = " + bankDB.CreatedBy.Value + " and UsrCat = " + 1 + " and RecordStatus=" + 1);
                // Only an active, non-deleted first user row leads to the count check. In any
                // other case the stored record is returned.
                if (uList != null && uList.Count > 0 && uList[0].IsActive && !uList[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync(@"select count(*) from bank where recordstatus = 1 and CreatedBy in (" + ET.UpdatedBy.Value +
                    "," + bankDB.CreatedBy.Value + ")", false, "", "");
                    // The count covers bank rows with recordstatus 1 created by either id. For
                    // updater 7 and creator 9 the list is "(7,9)". No table, no rows, or a count
                    // of "0" throws, and any other count allows the edit.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("Η πληροφορία έχει δημιουργηθεί από άλλο χρήστη εκτός ομίλου");
                    }
                    dt = null;
                }
                li = null;
                uList = null;
            }

            return bankDB;
        }

        /// <summary>
        /// First page, using Utils.PageNumberDefault and Utils.PageSizeDefault with an empty
        /// filter.
        /// </summary>
        static public async Task<List<BalanceCheck>> BalanceCheck()
        {
            SqlDataReader _EntryList = await Utils.V(Models.BalanceCheck.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.BalanceCheck(_EntryList);
        }

        static public async Task<List<BalanceCheck>> BalanceCheck(int EntryID)
        {
            SqlDataReader _EntryList = await Utils.V(@"select " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.BalanceCheck(_EntryList);
        }

        /// <summary>
        /// Each argument equal to "null" in any case becomes an IS NULL test. Otherwise the
        /// argument must fit its limit (150, 100 or 50 characters) and is compared after
        /// Utils.SingleQuotesExceptNull. A null reference throws from ToLower.
        /// </summary>
        static public async Task<List<BalanceCheck>> BalanceCheck(string BankName, string CentralBankCode, string NIPCode)
        {
            if (BankName.ToLower() != "null" && BankName.Length > 150) throw new Exception("BankName length > 150");
            if (CentralBankCode.ToLower() != "null" && CentralBankCode.Length > 100) throw new Exception("CentralBankCode length > 100");
            if (NIPCode.ToLower() != "null" && NIPCode.Length > 50) throw new Exception("NIPCode length > 50");

            SqlDataReader _EntryList = await Utils.V(@"select * from bank where BankName"
                + (BankName.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(BankName)) + @" and CentralBankCode" + (CentralBankCode.ToLower() == "null" ? " IS NULL" : "= " + Utils.SingleQuotesExceptNull(CentralBankCode)) + @" and NIPCode" + (NIPCode.ToLower() == "null" ? " IS NULL" : "=" + Utils.SingleQuotesExceptNull(NIPCode)));
            return DTO.BalanceCheck(_EntryList);
        }

        static public async Task<List<BalanceCheck>> BalanceCheck(string Filter, int Page, int PageSize)
        {
            SqlDataReader _EntryList = await Utils.V(Models.BalanceCheck.ALL(Filter, Page, PageSize));
            return DTO.BalanceCheck(_EntryList);
        }

        /// <summary>
        /// FieldName must pass IsColumnName. FieldValue is an int formatted invariantly and is
        /// joined to the ALL text with " and ".
        /// </summary>
        static public async Task<List<BalanceCheck>> BalanceCheck(string Filter, string FieldName, int FieldValue, int Page, int PageSize)
        {
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            SqlDataReader _EntryList = await Utils.V(Models.BalanceCheck.ALL(Filter, Page, PageSize) + @" and " + FieldName + @" = " + FieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.BalanceCheck(_EntryList);
        }

        /// <summary>
        /// Condition is appended with no separator after passing IsFilterCondition, so it must
        /// supply its own leading space.
        /// </summary>
        static public async Task<List<BalanceCheck>> BalanceCheck(string Filter, int Page, int PageSize, string Condition)
        {
            if (!IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            SqlDataReader _EntryList = await Utils.V(Models.BalanceCheck.ALL(Filter, Page, PageSize) + Condition);
            return DTO.BalanceCheck(_EntryList);
        }

        public static async Task<List<Bank>> InsertBank(Bank ET)
        {
            // updateON collects column names and updateOV the matching values. v3 chains "and
            // Column = value" conditions, and whereValues collects a second condition. All four
            // start with a separator that is stripped before the call.
            await BusinessLogic.ValidateBeforePost(ET, Utils.CrudAction.Create); string updateON = "", updateOV = "", v1 = "", whereValues = "", v3 = "";

            v1 = Utils.valNull(ET.BankName);
            updateON += ",BankName";
            updateOV += "," + v1;
            // whereValues starts with two spaces and the syscode text, and is extended only by the
            // AddressCountryFK block. The other fields add only to v3.
            whereValues += @"  syscode = upper('" + v1;
            v3 += @"and BankName = " + v1;


            {
                v1 = Utils.valNull(ET.AddressCountryFK.ToString(CultureInfo.InvariantCulture), true);
                updateON += ",AddressCountryFK";
                updateOV += "," + v1;
                whereValues += @"and AddressCountryFK = " + v1;
                v3 += @"and AddressCountryFK = " + v1;
            }

            v1 = Utils.valNull(ET.CentralBankCode);
            updateON += ",CentralBankCode";
            updateOV += "," + v1;
            v3 += @"and CentralBankCode = " + v1;

            v1 = Utils.valNull(ET.CustomerFK.ToString(), true);
            updateON += ",CustomerFK";
            updateOV += "," + v1;
            v3 += @"and customerfk = " + v1;

            v1 = Utils.valNull(ET.CreatedBy.ToString(), true);
            updateON += ",CreatedBy";
            updateOV += "," + v1;
            v3 += @"and createdby = " + v1;


            v1 = Utils.valNull(Utils.ToDateString(ET.CreatedOn));
            updateON += ",CreatedOn";
            updateOV += "," + v1;
            v3 += @"and CreatedOn = " + v1;

            // Session and RecordStatus are always written as null and Mode as 0, whatever the
            // incoming Bank holds.
            v1 = "null";
            updateON += ",Session";
            updateOV += "," + v1;
            v3 += @"and Session = " + v1;

            v1 = "null";
            updateON += ",RecordStatus";
            updateOV += "," + v1;
            v3 += @"and RecordStatus = " + v1;
            v1 = "0";
            updateON += ",Mode";
            updateOV += "," + v1;
            v3 += @"and Mode = " + v1;

            {
                v1 = Utils.valNull(ET.IsInactive.ToString(CultureInfo.InvariantCulture), true);
                updateON += ",IsInactive";
                updateOV += "," + v1;
                v3 += @"and IsInactive = " + v1;
            }
            v1 = Utils.valNull(ET.NIPCode);
            updateON += ",NIPCode";
            updateOV += "," + v1;
            v3 += @"and NIPCode = " + v1;




            // v3 begins "and BankName = ...", so Substring(4) removes "and " and leaves "BankName
            // = ...". The whereValues string has its first five characters removed and every
            // double space deleted.
            SqlDataReader BankList = await Utils.I("bank", updateON.Substring(1), updateOV.Substring(1), v3.Substring(4), whereValues.Substring(5).Replace("  ", ""));
            return DTO.Bank(BankList);
        }

    }
}
