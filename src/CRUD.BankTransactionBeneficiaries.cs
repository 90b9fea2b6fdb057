using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using SC = System.StringComparison;
using static ErpWeb.Services.Models.Sessions;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Summary description for CRUD
    /// </summary>
    public partial class CRUD
    {
        /// <summary>
        /// Get the first page of records
        /// </summary>
        /// <returns>A List of MetaData</returns>
        public static async Task<List<BankTransactionBeneficiaries>> BankTransactionBeneficiaries() => DTO.BankTransactionBeneficiaries(await V(ErpWeb.Services.Models.BankTransactionBeneficiaries.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));

        /// <summary>
        /// Get a record using EntryID
        /// </summary>
        /// <param name="EntryID">A number representing a unique row</param>
        /// <returns>A List of MetaData</returns>
        public static async Task<List<BankTransactionBeneficiaries>> BankTransactionBeneficiaries(int EntryID) => DTO.BankTransactionBeneficiaries(await V("EXEC BankTransactionBeneficiaries_Select @EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)));

        /// <summary>
        /// Get a record using PageIndex and PageSize and FilterText
        /// </summary>
        /// <param name="FilterText">A substring of the text to be searched</param>
        /// <param name="PageNo">A number representing the page number in the pagination</param>
        /// <param name="PageSize">A number representing the page size in a pagination</param>
        /// <returns>A List of MetaData</returns>
        public static async Task<List<BankTransactionBeneficiaries>> BankTransactionBeneficiaries(string FilterText, int PageNo, int PageSize) => DTO.BankTransactionBeneficiaries(await V(ErpWeb.Services.Models.BankTransactionBeneficiaries.ALL(FilterText, PageNo, PageSize)));

        /// <summary>
        /// Get a record using PageIndex and PageSize and orderby(FilterField) and FilterText
        /// </summary>
        /// <param name="FilterText">A substring of the text to be searched</param>
        /// <param name="FilterField">The field to order by</param>
        /// <param name="SortDirection">The sort direction</param>
        /// <param name="PageNo">A number representing the page number in the pagination</param>
        /// <param name="PageSize">A number representing the page size in a pagination</param>
        /// <returns>A List of MetaData</returns>
        public static async Task<List<BankTransactionBeneficiaries>> BankTransactionBeneficiaries(string FilterText, string FilterField, int SortDirection, int PageNo, int PageSize) => DTO.BankTransactionBeneficiaries(await V(ErpWeb.Services.Models.BankTransactionBeneficiaries.ALL(FilterText, PageNo, PageSize) + ", '" + (FilterField ?? "").Replace("'", "''") + "', " + SortDirection.ToString(CultureInfo.InvariantCulture)));

        /// <summary>
        /// Get records using RevenueFK and FromDate
        /// </summary>
        /// <param name="RevenueFK">A number or Null</param>
        /// <param name="FromDate">A number or Null</param>
        /// <returns>A List of MetaData</returns>
        public static async Task<List<BankTransactionBeneficiaries>> BankTransactionBeneficiaries(string RevenueFK, string FromDate)
        {
            if (RevenueFK.ToLower() != "null")
                if (!int.TryParse(RevenueFK, out _))
                    throw new Exception("Service RevenueFK must be a number or Null");
            if (FromDate.ToLower() != "null")
                if (!int.TryParse(FromDate, out _))
                    throw new Exception("Service FromDate must be a number or Null");
            return DTO.BankTransactionBeneficiaries(await V("EXEC BankTransactionBeneficiaries_SelectBy @RevenueFK = " + RevenueFK + ", @FromDate = " + FromDate));
        }

        /// <summary>
        /// This is a method to update a record. 
        /// </summary>
        /// <param name="X">a MetaData object</param>
        /// <returns>the updated records, or null when nothing changed</returns>
        public static async Task<List<BankTransactionBeneficiaries>> UpdateBankTransactionBeneficiaries(BankTransactionBeneficiaries X)
        {
            await BusinessLogic.ValidateBeforePost(X, Utils.CrudAction.Edit);

            string LogMsg = "", EditedFrom = "", Fld = "", Old = "";
            var Old0 = await CheckBankTransactionBeneficiaries(X);
            Fld = valNull(X.EntryID.ToString(CultureInfo.InvariantCulture), true); EditedFrom += ", " + nameof(X.EntryID) + " = " + Fld;
            Fld = valNull(X.Beneficiary.ToString(CultureInfo.InvariantCulture), true); Old = valNull(Old0.Beneficiary.ToString(CultureInfo.InvariantCulture), true); if (Fld != Old) LogMsg += ", " + nameof(X.Beneficiary) + " = " + Fld;
            Fld = valNull(X.Amount.ToString(CultureInfo.InvariantCulture), true); Old = valNull(Old0.Amount.ToString(CultureInfo.InvariantCulture), true); if (Fld != Old) LogMsg += ", " + nameof(X.Amount) + " = " + Fld;
            Fld = valNull(X.RevenueFK.ToString(), true); Old = valNull(Old0.RevenueFK.ToString(), true); if (Fld != Old) LogMsg += ", " + nameof(X.RevenueFK) + " = " + Fld;
            Fld = valNull(X.AgencyCode); Old = valNull(Old0.AgencyCode); if (Fld != Old) LogMsg += ", " + nameof(X.AgencyCode) + " = " + Fld;
            Fld = valNull(X.RevenueCode); Old = valNull(Old0.RevenueCode); if (Fld != Old) LogMsg += ", " + nameof(X.RevenueCode) + " = " + Fld;
            Fld = valNull(X.PostingChartFK.ToString(), true); Old = valNull(Old0.PostingChartFK.ToString(), true); if (Fld != Old) LogMsg += ", " + nameof(X.PostingChartFK) + " = " + Fld;
            Fld = valNull(X.Notes); Old = valNull(Old0.Notes); if (Fld != Old) LogMsg += ", " + nameof(X.Notes) + " = " + Fld;
            Fld = valNull(X.BankTransactionFK.ToString(CultureInfo.InvariantCulture), true); Old = valNull(Old0.BankTransactionFK.ToString(CultureInfo.InvariantCulture), true); if (Fld != Old) LogMsg += ", " + nameof(X.BankTransactionFK) + " = " + Fld;
            Fld = valNull(X.UpdatedBy.ToString(), true); Old = valNull(Old0.UpdatedBy.ToString(), true); if (Fld != Old) LogMsg += ", " + nameof(X.UpdatedBy) + " = " + Fld;
            Fld = valNull(ToDateString(X.UpdatedOn)); Old = valNull(ToDateString(Old0.UpdatedOn)); if (Fld != Old) LogMsg += ", " + nameof(X.UpdatedOn) + " = " + Fld;
            Fld = valNull(X.IsDeleted.ToString(CultureInfo.InvariantCulture), true); Old = valNull(Old0.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (Fld != Old) LogMsg += ", " + nameof(X.IsDeleted) + " = " + Fld;
            return LogMsg == "" ? null : DTO.BankTransactionBeneficiaries(await K("Ope.BankTransactionBeneficiaries", LogMsg.Substring(2), EditedFrom.Substring(2).Replace(", SessionID: null, SessionID: null", ", SessionID: null")));

        }


        /// <summary>
        /// This is a method to delete a record. 
        /// </summary>
        /// <param name="X">a MetaData object</param>
        /// <returns>an integer which is the number of the rows affected</returns>
        public static async Task<int> DeleteBankTransactionBeneficiaries(BankTransactionBeneficiaries X)
        {
            await BusinessLogic.ValidateBeforePost(X, Utils.CrudAction.Delete);
            string EditedFrom = "", Fld = "";
            await CheckBankTransactionBeneficiaries(X);
            Fld = X.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(Fld)) Fld = "null"; EditedFrom += ", " + nameof(X.EntryID) + " = " + Fld;

            return await M("Ope.BankTransactionBeneficiaries", EditedFrom.Substring(2).Replace(", SessionID: null, SessionID: null", ", SessionID: null"));
        }

        /// <summary>
        /// Loads the stored record, checks that it was not changed meanwhile and that the editing user may change it.
        /// </summary>
        /// <param name="X">a MetaData object</param>
        /// <returns>the stored record</returns>
        private static async Task<BankTransactionBeneficiaries> CheckBankTransactionBeneficiaries(BankTransactionBeneficiaries X)
        {
            var Detail = await BankTransactionBeneficiaries(X.EntryID);
            if (Detail == null || Detail.Count != 1) throw new Exception("The record was not found.");
            var Old0 = Detail[0];
            if (Old0.SysRowVersion != X.SysRowVersion) throw new Exception("The record was changed by another user.");
            if (X.UpdatedBy.HasValue && Old0.CreatedBy.HasValue && Old0.CreatedBy.Value != X.UpdatedBy.Value)
            {
                var Admins = await DTO.Config("WHERE ConfigKey = 'AdminUser' AND ConfigValue = '" + X.UpdatedBy.Value.ToString() + "'");
                if (Admins != null && Admins.Count > 0) return Old0;
                var Owner = await DTO.UserData("EXEC UserData_Select @UserKey = " + GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID = '" + GetSessionValue(Sessions.SessionID, "null") + "', @EntryID = " + Old0.CreatedBy.Value.ToString() + ", @PageNo = " + 1.ToString() + ", @PageSize = " + 1.ToString());
                if (Owner != null && Owner.Count > 0 && Owner[0].IsActive && !Owner[0].IsDeleted)
                {
                    var Allowed = await GetDTAsync("SELECT dbo.CanEditRecordsOf(" + X.UpdatedBy.Value.ToString() + ", " + Old0.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (Allowed == null || Allowed.Rows.Count == 0 || Allowed.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change this record.");
                }
            }
            return Old0;
        }
    }
}
