/*
 * Reads, updates and deletes PayHistory rows through the partial CRUD class. Reads build SQL over
 * VwPayHistory, adding a BankTransferDateText column, and map the result through DTO.PayHistory.
 * Update and delete both validate first and then call CheckPayHistory, which re-reads the stored
 * row, compares row versions and checks whether the updater may change another user's record.
 * Update then writes only the columns whose formatted value differs from the stored row, while
 * delete removes the row by EntryID through Utils.M.
 */
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the first page using the default page number and page size.
        /// </summary>
        public static async Task<List<PayHistory>> PayHistory()
        {
            System.Data.SqlClient.SqlDataReader sqldr = await Utils.V(ErpWeb.Services.Models.PayHistory.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.PayHistory(sqldr);
        }
        /// <summary>
        /// Returns at most one row; BankTransferDateText is NULL when BankTransferDate is NULL and
        /// otherwise uses SQL Server date style 106 (for example "05 Mar 2024").
        /// </summary>
        public static async Task<List<PayHistory>> PayHistory(int EntryID)
        {
            System.Data.SqlClient.SqlDataReader sqldr = await Utils.V(@"
                                select TOP 1 *,
                                (CASE WHEN A.BankTransferDate is null THEN NULL ELSE convert(varchar, A.BankTransferDate, 106) END) as BankTransferDateText
                                from VwPayHistory A
                                Where A.EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.PayHistory(sqldr);
        }

        /// <summary>
        /// Each argument is either the literal "null" in any letter case or must parse as int,
        /// otherwise it throws before querying. A "null" argument becomes ISNULL(null, A.column),
        /// which compares the column with itself, so that filter matches every row except those
        /// whose column is NULL, because NULL = NULL is not true. For example EmployeeFK "7" with
        /// the rest "null" returns the rows for employee 7.
        /// </summary>
        public static async Task<List<PayHistory>> PayHistory(string PayItemFK, string EmployeeFK, string PayRollProcessFK, string PayGradeFK, string DeductionBeneficiaryFK)
        {
            int Parsed;
            if (PayItemFK.ToLower() != "null" && !int.TryParse(PayItemFK, out Parsed)) throw new Exception("Invalid PayItemFK!");
            if (EmployeeFK.ToLower() != "null" && !int.TryParse(EmployeeFK, out Parsed)) throw new Exception("Invalid EmployeeFK!");
            if (PayRollProcessFK.ToLower() != "null" && !int.TryParse(PayRollProcessFK, out Parsed)) throw new Exception("Invalid PayRollProcessFK!");
            if (PayGradeFK.ToLower() != "null" && !int.TryParse(PayGradeFK, out Parsed)) throw new Exception("Invalid PayGradeFK!");
            if (DeductionBeneficiaryFK.ToLower() != "null" && !int.TryParse(DeductionBeneficiaryFK, out Parsed)) throw new Exception("Invalid DeductionBeneficiaryFK!");

            System.Data.SqlClient.SqlDataReader sqldr = await Utils.V(@"
                                select *,
                                (CASE WHEN A.BankTransferDate is null THEN NULL ELSE convert(varchar, A.BankTransferDate, 106) END) as BankTransferDateText
                                from VwPayHistory A
                                Where A.PayItemFK = ISNULL(" + PayItemFK + @", A.PayItemFK)
                                And A.EmployeeFK = ISNULL(" + EmployeeFK + @", A.EmployeeFK)
                                And A.PayRollProcessFK = ISNULL(" + PayRollProcessFK + @", A.PayRollProcessFK)
                                And A.PayGradeFK = ISNULL(" + PayGradeFK + @", A.PayGradeFK)
                                And A.DeductionBeneficiaryFK = ISNULL(" + DeductionBeneficiaryFK + @", A.DeductionBeneficiaryFK)");
            return DTO.PayHistory(sqldr);
        }

        /// <summary>
        /// Writes only the changed columns and returns the rows mapped from Utils.K, or null when
        /// nothing differs from the stored row.
        /// </summary>
        public static async Task<List<PayHistory>> UpdatePayHistory(PayHistory PayHistory)
        {
            // Validation with the Edit action runs before the stored row is read.
            await BusinessLogic.ValidateBeforePost(PayHistory, Utils.CrudAction.Edit);

            // Throws if the row is missing, its version differs or the updater may not change it;
            // otherwise the stored row becomes the baseline for the comparison.
            PayHistory PayHistoryOriginal = await CheckPayHistory(PayHistory);
            PayHistory _PayHistory = PayHistoryOriginal;
            PayHistoryOriginal = null;


            string UpdateClause = "", WhereClause = "", Comp1 = "", Comp2 = "";

            // Starts with " And " so that Substring(5) below removes it, leaving "EntryID = n".
            WhereClause = " And EntryID = " + Utils.valNull(PayHistory.EntryID.ToString(CultureInfo.InvariantCulture), true);

            // Both sides are formatted the same way before the string compare, so a column is
            // added only when its text differs. For example Amount 100 against a stored 100.5 adds
            // ", Amount=100".
            Comp1 = Utils.valNull(PayHistory.PayItemFK.ToString(CultureInfo.InvariantCulture), true);
            Comp2 = Utils.valNull(_PayHistory.PayItemFK.ToString(CultureInfo.InvariantCulture), true);
            if (Comp1 != Comp2) UpdateClause += ", PayItemFK=" + Comp1;

            Comp1 = Utils.valNull(PayHistory.Amount.ToString(CultureInfo.InvariantCulture), true);
            Comp2 = Utils.valNull(_PayHistory.Amount.ToString(CultureInfo.InvariantCulture), true);
            if (Comp1 != Comp2) UpdateClause += ", Amount=" + Comp1;

            Comp1 = Utils.valNull(PayHistory.CurrencyFK.ToString(), true);
            Comp2 = Utils.valNull(_PayHistory.CurrencyFK.ToString(), true);
            if (Comp1 != Comp2) UpdateClause += ", CurrencyFK=" + Comp1;

            Comp1 = Utils.valNull(PayHistory.EmployeeFK.ToString(CultureInfo.InvariantCulture), true);
            Comp2 = Utils.valNull(_PayHistory.EmployeeFK.ToString(CultureInfo.InvariantCulture), true);
            if (Comp1 != Comp2) UpdateClause += ", EmployeeFK=" + Comp1;

            Comp1 = Utils.valNull(PayHistory.PayGradeFK.ToString(CultureInfo.InvariantCulture), true);
            Comp2 = Utils.valNull(_PayHistory.PayGradeFK.ToString(CultureInfo.InvariantCulture), true);
            if (Comp1 != Comp2) UpdateClause += ", PayGradeFK=" + Comp1;

            Comp1 = Utils.valNull(PayHistory.PayRollProcessFK.ToString(CultureInfo.InvariantCulture), true);
            Comp2 = Utils.valNull(_PayHistory.PayRollProcessFK.ToString(CultureInfo.InvariantCulture), true);
            if (Comp1 != Comp2) UpdateClause += ", PayRollProcessFK=" + Comp1;

            // Dates are compared after ToDateString, so two values that format to the same text
            // count as unchanged.
            Comp1 = Utils.valNull(Utils.ToDateString(PayHistory.BankTransferDate));
            Comp2 = Utils.valNull(Utils.ToDateString(_PayHistory.BankTransferDate));
            if (Comp1 != Comp2) UpdateClause += ", BankTransferDate=" + Comp1;

            Comp1 = Utils.valNull(PayHistory.CustomerBankAccountFK.ToString(), true);
            Comp2 = Utils.valNull(_PayHistory.CustomerBankAccountFK.ToString(), true);
            if (Comp1 != Comp2) UpdateClause += ", CustomerBankAccountFK=" + Comp1;

            Comp1 = Utils.valNull(PayHistory.PostingChartFK.ToString(), true);
            Comp2 = Utils.valNull(_PayHistory.PostingChartFK.ToString(), true);
            if (Comp1 != Comp2) UpdateClause += ", PostingChartFK=" + Comp1;

            // UpdatedBy and UpdatedOn are compared like any other column, so they are written only
            // when they differ from the stored values.
            Comp1 = Utils.valNull(PayHistory.UpdatedBy.ToString(), true);
            Comp2 = Utils.valNull(_PayHistory.UpdatedBy.ToString(), true);
            if (Comp1 != Comp2) UpdateClause += ", UpdatedBy=" + Comp1;

            Comp1 = Utils.valNull(Utils.ToDateString(PayHistory.UpdatedOn));
            Comp2 = Utils.valNull(Utils.ToDateString(_PayHistory.UpdatedOn));
            if (Comp1 != Comp2) UpdateClause += ", UpdatedOn=" + Comp1;

            // IsDeleted can be changed through this update as well.
            Comp1 = Utils.valNull(PayHistory.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            Comp2 = Utils.valNull(_PayHistory.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (Comp1 != Comp2) UpdateClause += ", IsDeleted=" + Comp1;

            Comp1 = Utils.valNull(PayHistory.DeductionBeneficiaryFK.ToString(), true);
            Comp2 = Utils.valNull(_PayHistory.DeductionBeneficiaryFK.ToString(), true);
            if (Comp1 != Comp2) UpdateClause += ", DeductionBeneficiaryFK=" + Comp1;

            Comp1 = Utils.valNull(PayHistory.TransRef);
            Comp2 = Utils.valNull(_PayHistory.TransRef);
            if (Comp1 != Comp2) UpdateClause += ", TransRef=" + Comp1;

            Comp1 = Utils.valNull(PayHistory.BankTransactionFK.ToString(), true);
            Comp2 = Utils.valNull(_PayHistory.BankTransactionFK.ToString(), true);
            if (Comp1 != Comp2) UpdateClause += ", BankTransactionFK=" + Comp1;

            Comp1 = Utils.valNull(PayHistory.BankTransactionObjectFK.ToString(), true);
            Comp2 = Utils.valNull(_PayHistory.BankTransactionObjectFK.ToString(), true);
            if (Comp1 != Comp2) UpdateClause += ", BankTransactionObjectFK=" + Comp1;

            Comp1 = Utils.valNull(PayHistory.DeductionBeneficiaryAccountFK.ToString(), true);
            Comp2 = Utils.valNull(_PayHistory.DeductionBeneficiaryAccountFK.ToString(), true);
            if (Comp1 != Comp2) UpdateClause += ", DeductionBeneficiaryAccountFK=" + Comp1;

            Comp1 = Utils.valNull(PayHistory.PayGradeAmountFK.ToString(), true);
            Comp2 = Utils.valNull(_PayHistory.PayGradeAmountFK.ToString(), true);
            if (Comp1 != Comp2) UpdateClause += ", PayGradeAmountFK=" + Comp1;

            Comp1 = Utils.valNull(PayHistory.PayItemDeductionBeneficiaryFK.ToString(), true);
            Comp2 = Utils.valNull(_PayHistory.PayItemDeductionBeneficiaryFK.ToString(), true);
            if (Comp1 != Comp2) UpdateClause += ", PayItemDeductionBeneficiaryFK=" + Comp1;

            Comp1 = Utils.valNull(PayHistory.PayItemScheduleFK.ToString(), true);
            Comp2 = Utils.valNull(_PayHistory.PayItemScheduleFK.ToString(), true);
            if (Comp1 != Comp2) UpdateClause += ", PayItemScheduleFK=" + Comp1;

            Comp1 = Utils.valNull(PayHistory.PayGradeEmployeeFK.ToString(), true);
            Comp2 = Utils.valNull(_PayHistory.PayGradeEmployeeFK.ToString(), true);
            if (Comp1 != Comp2) UpdateClause += ", PayGradeEmployeeFK=" + Comp1;


            // No differing column means no database call and a null result rather than an empty
            // list.
            if (UpdateClause == "") return null;
            // Substring(2) drops the leading ", " from the SET list, and " = NULL" in the WHERE
            // text becomes " IS NULL".
            System.Data.SqlClient.SqlDataReader sqldr = await Utils.K("PayHistory", UpdateClause.Substring(2), WhereClause.Substring(5).Replace(" = NULL", " IS NULL"));
            return DTO.PayHistory(sqldr);
        }

        /// <summary>
        /// Deletes one row by EntryID and returns the int from Utils.M.
        /// </summary>
        public static async Task<int> DeletePayHistory(PayHistory PayHistory)
        {
            // Validation with the Delete action comes before the stored row is checked.
            await BusinessLogic.ValidateBeforePost(PayHistory, Utils.CrudAction.Delete);

            string WhereClause = "";
            // The stored row is not used further here; the call matters because it throws on a
            // missing row, a version mismatch or a refused permission.
            PayHistory PayHistoryOriginal = await CheckPayHistory(PayHistory);
            PayHistory _PayHistory = PayHistoryOriginal;
            PayHistoryOriginal = null;



            string EntryID = PayHistory.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID)) EntryID = "NULL";
            // The " And " prefix is removed by Substring(5) below.
            WhereClause = WhereClause + " And EntryID = " + EntryID;


            return await Utils.M("PayHistory", WhereClause.Substring(5).Replace(" = NULL", " IS NULL"));
        }

        /// <summary>
        /// Shared by update and delete; returns the stored row only after every check has passed.
        /// </summary>
        private static async Task<PayHistory> CheckPayHistory(PayHistory PayHistory)
        {
            List<PayHistory> PayHistoryList = await CRUD.PayHistory(PayHistory.EntryID);
            // Exactly one row is required; no row or several rows both throw.
            if (PayHistoryList == null || PayHistoryList.Count != 1) throw new Exception("Record not found!");
            PayHistory _PayHistory = PayHistoryList[0];
            // A differing SysRowVersion means the row changed since the caller read it, so the
            // call is refused.
            if (!(_PayHistory.SysRowVersion == PayHistory.SysRowVersion)) throw new Exception("Record has been modified by another user. Please reload it!");

            // The permission checks run only when both UpdatedBy and the stored CreatedBy have
            // values and they differ.
            if (PayHistory.UpdatedBy.HasValue && _PayHistory.CreatedBy.HasValue && _PayHistory.CreatedBy.Value != PayHistory.UpdatedBy.Value)
            {
                // A config row named AllowEditOthersRecords whose value equals the updater's id
                // allows the change at once.
                List<Config> ConfigList = await DTO.Config(" Where ConfigName = 'AllowEditOthersRecords' And ConfigValue = '" + PayHistory.UpdatedBy.Value.ToString() + "'");
                if (ConfigList != null && ConfigList.Count > 0) return _PayHistory;

                // Fetches the creator's user data through SpUserData with the session's user and
                // session ids, using "null" when the session lacks a value.
                List<UserData> UserDataList = await DTO.UserData("Exec SpUserData @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "null") + "', @EntryID = " + _PayHistory.CreatedBy.Value.ToString() + ", @PageNumber = 1, @RowsPerPage = 1");
                // FnCanModifyRecord is consulted only when the creator is found, active and not
                // deleted; otherwise the change is allowed.
                if (UserDataList != null && UserDataList.Count > 0 && UserDataList[0].IsActive && !UserDataList[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync("Select [dbo].FnCanModifyRecord(" + PayHistory.UpdatedBy.Value.ToString() + ", " + _PayHistory.CreatedBy.Value.ToString() + ")", false, "", "");
                    // No table, no rows, or "0" in the first cell refuses the change.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") throw new Exception("You are not allowed to modify a record created by another user!");
                }
            }
            return _PayHistory;
        }
    }
}
