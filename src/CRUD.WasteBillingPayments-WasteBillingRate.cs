/*
 * Provides waste billing payment reads, an approval call, a check that a payment is unchanged and
 * editable by its updater, and an insert of a billing rate through a stored procedure. Reads send
 * either the ALL text for a page or EXEC text built with SqlText. The ALL text may be extended
 * with named arguments or a validated condition, and each reader is mapped through DTO. The check
 * compares SysRowVersion and, for a different updater, asks proc_UserData and proc_SecurityCheck
 * before returning the stored row. The insert keeps four strings in step and trims their leading
 * separators before passing them to I.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// to retrieve the first page of records
        /// </summary>
        /// <returns></returns>
        public static async Task<List<WasteBillingPayments>> WasteBillingPaymentsList()
        {
            List<WasteBillingPayments> DRList;
            // Starts from an empty first argument with the default page number and page size.
            var dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WasteBillingPayments.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            DRList = DTO.WasteBillingPayments(dr);
            return DRList;
        }

        /// <summary>
        /// to retrieve the record by using primary id
        /// </summary>
        /// <returns></returns>
        private static async Task<List<WasteBillingPayments>> WasteBillingPayments(int ByEntryID)
        {
            List<WasteBillingPayments> DRList;
            // ByEntryID is formatted with the invariant culture, so the text is "EntryID="
            // followed by plain digits, for example "EntryID=15".
            string x = "EntryID=" + ByEntryID.ToString(CultureInfo.InvariantCulture);
            var dr = await ErpWeb.Services.MyCode.Utils.V(x);
            DRList = DTO.WasteBillingPayments(dr);
            return DRList;
        }
        /// <summary>
        /// Approve the record
        /// </summary>
        /// <param name="WasteBillingPaymentsPropertyCodeL"></param>
        /// <param name="WasteBillingPaymentsAccount_No"></param>
        /// <returns></returns>
        private static async Task<List<WasteBillingPayments>> ApproveWasteBillingPayments(string
            WasteBillingPaymentsPropertyCodeL, string WasteBillingPaymentsAccount_No)
        {
            List<WasteBillingPayments> DRList;
            // Both arguments pass through SqlText, which wraps each one in single quotes and
            // doubles any quote inside, so "A'B" becomes 'A''B'.
            var dr = await ErpWeb.Services.MyCode.Utils.V("EXEC proc_Approved_WasteBillingPayments @WasteBillingPaymentsPropertyCodeL = " + SqlText(WasteBillingPaymentsPropertyCodeL) + ", @WasteBillingPaymentsAccount_No = " + SqlText(WasteBillingPaymentsAccount_No));
            DRList = DTO.WasteBillingPayments(dr);
            return DRList;
        }
        /// <summary>
        /// Checks that the record is unchanged and may be edited by the updating user, and returns the stored record
        /// </summary>
        /// <param name="WasteBillingPaymentsModel"></param>
        /// <returns></returns>
        public static async Task<WasteBillingPayments> ValidateWasteBillingPaymentsUpdate(WasteBillingPayments
            WasteBillingPaymentsModel)
        {
            // The lookup by EntryID must return exactly one row; otherwise "Invalid record
            // specified." is thrown.
            var WasteBillingPaymentsDR = await WasteBillingPayments(WasteBillingPaymentsModel.EntryID);
            List<WasteBillingPayments> WasteBillingPaymentsList = WasteBillingPaymentsDR;
            WasteBillingPaymentsDR = null;
            if (WasteBillingPaymentsList == null || WasteBillingPaymentsList.Count != 1)
                throw new Exception("Invalid record specified.");
            WasteBillingPayments PreviousWasteBillingPaymentsData = WasteBillingPaymentsList[0];
            // A differing SysRowVersion means the row changed after the caller read it, so the
            // edit is refused.
            if (PreviousWasteBillingPaymentsData.SysRowVersion != WasteBillingPaymentsModel.SysRowVersion)
                throw new Exception("Record is modified");
            // The user checks run only when the model has UpdatedBy, the stored row has CreatedBy,
            // and the two differ. Otherwise the stored row is returned without them.
            if (WasteBillingPaymentsModel.UpdatedBy.HasValue && PreviousWasteBillingPaymentsData.CreatedBy.HasValue && PreviousWasteBillingPaymentsData.CreatedBy.Value != WasteBillingPaymentsModel.UpdatedBy.Value)
            {
                // Session values default to the text NULL when absent. The session id passes
                // through SingleQuotesExceptNull, while the ids and the 1 and 0 flags are joined
                // as bare numbers.
                var UserDR = await ErpWeb.Services.Models.DTO.UserData("EXEC proc_UserData @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", @ActivityEntryID = " + PreviousWasteBillingPaymentsData.CreatedBy.Value.ToString() + ", @IsActive = " + 1.ToString() + ", @IsDeleted = " + 0.ToString() + "");
                List<UserData> UserDataList = UserDR;
                UserDR = null;
                // Only an active, non-deleted first user row leads to the security check. An empty
                // list or an inactive user ends the checks without an exception.
                if (UserDataList != null && UserDataList.Count > 0 && UserDataList[0].IsActive && !UserDataList[0].IsDeleted)
                {
                    var AccessDR = await ErpWeb.Services.MyCode.Utils.GetDTAsync("EXEC proc_SecurityCheck @Table = '" + "" + "', @UserEntryID = " + WasteBillingPaymentsModel.UpdatedBy.Value.ToString() + ", @ActivityEntryID = " + PreviousWasteBillingPaymentsData.CreatedBy.Value.ToString() + ", @Activity = '" + "" + "', @Type = '" + "" + "'", false, "", "");
                    // A null table, no rows, or a first cell equal to S.NoValue throws
                    // "Unauthorized". Any other first value lets the stored row be returned.
                    if (AccessDR == null || AccessDR.Rows.Count == 0 || AccessDR.Rows[0][0].ToString() == MyCode.Utils.S.NoValue)
                    {
                        throw new Exception("Unauthorized");
                    }
                    AccessDR = null;
                }
                UserDataList = null;
            }
            return PreviousWasteBillingPaymentsData;
        }

        /// <summary>
        /// Retrieve all records according to the page index and page size
        /// </summary>
        /// <param name="Return"></param>
        /// <param name="PageIndex"></param>
        /// <param name="PageSize"></param>
        /// <returns></returns>
        public static async Task<List<WasteBillingPayments>> WasteBillingPayments(string Return, int PageIndex, int PageSize)
        {
            List<WasteBillingPayments> WasteBillingPaymentsList;
            // Return is passed as the first argument of ALL, followed by the page index and the
            // page size.
            SqlDataReader WasteBillingPaymentsDR = await MyCode.Utils.V(ErpWeb.Services.Models.WasteBillingPayments.ALL(Return, PageIndex, PageSize));
            WasteBillingPaymentsList = DTO.WasteBillingPayments(WasteBillingPaymentsDR);

            return WasteBillingPaymentsList;
        }

        /// <summary>
        /// Retrieve the records of a page filtered by a field value
        /// </summary>
        /// <param name="Return"></param>
        /// <param name="SearchField"></param>
        /// <param name="SearchValue"></param>
        /// <param name="PageIndex"></param>
        /// <param name="PageSize"></param>
        /// <returns></returns>
        public static async Task<List<WasteBillingPayments>> WasteBillingPayments(string Return, string SearchField, int SearchValue, int PageIndex, int PageSize)
        {
            List<WasteBillingPayments> WasteBillingPaymentsList;
            // SearchField is quoted by SqlText and SearchValue is formatted with the invariant
            // culture. Both are appended as named arguments; for example, "Account_No" and 5 add
            // ", @SearchField = 'Account_No', @SearchValue = 5".
            SqlDataReader WasteBillingPaymentsDR = await MyCode.Utils.V(ErpWeb.Services.Models.WasteBillingPayments.ALL(Return, PageIndex, PageSize) + ", @SearchField = " + SqlText(SearchField) + ", @SearchValue = " + SearchValue.ToString(CultureInfo.InvariantCulture));
            WasteBillingPaymentsList = DTO.WasteBillingPayments(WasteBillingPaymentsDR);

            return WasteBillingPaymentsList;
        }

        /// <summary>
        /// Retrieve the records of a page with an added condition
        /// </summary>
        /// <param name="Return"></param>
        /// <param name="PageIndex"></param>
        /// <param name="PageSize"></param>
        /// <param name="Condition"></param>
        /// <returns></returns>
        public static async Task<List<WasteBillingPayments>> WasteBillingPayments(string Return, int PageIndex, int PageSize, string Condition)
        {
            // The condition must pass IsFilterCondition before anything is sent, and it is then
            // appended with no separator.
            if (!IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            List<WasteBillingPayments> WasteBillingPaymentsList;
            SqlDataReader WasteBillingPaymentsDR = await MyCode.Utils.V(ErpWeb.Services.Models.WasteBillingPayments.ALL(Return, PageIndex, PageSize) + Condition);
            WasteBillingPaymentsList = DTO.WasteBillingPayments(WasteBillingPaymentsDR);

            return WasteBillingPaymentsList;
        }
        /// <summary>
        /// Used to insert new record
        /// </summary>
        /// <param name="WasteBillingPaymentsModel"></param>
        /// <returns></returns>
        public static async Task<List<WasteBillingRate>> InsertWasteBillingRate(WasteBillingRate
            WasteBillingPaymentsModel)
        {
            List<WasteBillingRate> DRList;
            // Validation with CrudAction.Create runs before any string is built, so a rejected
            // model never reaches I.
            await BusinessLogic.ValidateBeforePost(WasteBillingPaymentsModel, MyCode.Utils.CrudAction.Create);
            // fields collects parameter names, values and boundaries collect the same value texts
            // in the same order, and files collects the conditions. The lists must stay aligned,
            // one entry per parameter in the same order.
            string fields, values, boundaries, files;
            fields = "";
            values = "";
            boundaries = "";
            files = "";


            string f_v = MyCode.Utils.valNull(WasteBillingPaymentsModel.AddressStreetFk.ToString(CultureInfo.InvariantCulture), true);
            values = values + ", " + f_v;
            boundaries = boundaries + ", " + f_v;
            fields = fields + ", @AddressStreetFk";
            // Only AddressStreetFk, PropertyUsageFK and StartDate are added to the condition; the
            // other columns appear only in the value lists.
            files = files + " AND AddressStreetFk = " + f_v;
            f_v = MyCode.Utils.valNull(WasteBillingPaymentsModel.PropertyUsageFK.ToString(CultureInfo.InvariantCulture), true);
            values = values + ", " + f_v;
            boundaries = boundaries + ", " + f_v;
            fields = fields + ", @PropertyUsageFK";
            files = files + " AND PropertyUsageFK = " + f_v;
            f_v = MyCode.Utils.valNull(WasteBillingPaymentsModel.MaximumOccupants.ToString(), true);
            values = values + ", " + f_v;
            boundaries = boundaries + ", " + f_v;
            fields = fields + ", @MaximumOccupants";
            f_v = MyCode.Utils.valNull(WasteBillingPaymentsModel.BillRate.ToString(CultureInfo.InvariantCulture), true);
            values = values + ", " + f_v;
            boundaries = boundaries + ", " + f_v;
            fields = fields + ", @BillRate";
            f_v = MyCode.Utils.valNull(MyCode.Utils.ToDateString(WasteBillingPaymentsModel.StartDate));
            values = values + ", " + f_v;
            boundaries = boundaries + ", " + f_v;
            fields = fields + ", @StartDate";
            files = files + " AND StartDate = " + f_v;
            f_v = MyCode.Utils.valNull(MyCode.Utils.ToDateString(WasteBillingPaymentsModel.EndDate));
            values = values + ", " + f_v;
            boundaries = boundaries + ", " + f_v;
            fields = fields + ", @EndDate";
            f_v = MyCode.Utils.valNull(WasteBillingPaymentsModel.FrequencyFK.ToString(), true);
            values = values + ", " + f_v;
            boundaries = boundaries + ", " + f_v;
            fields = fields + ", @FrequencyFK";
            f_v = WasteBillingPaymentsModel.CreatedBy.ToString();
            f_v = MyCode.Utils.valNull(f_v, true);
            values = values + ", " + f_v;
            boundaries = boundaries + ", " + f_v;
            fields = fields + ", @CreatedBy";
            f_v = MyCode.Utils.valNull(MyCode.Utils.ToDateString(WasteBillingPaymentsModel.CreatedOn));
            values = values + ", " + f_v;
            boundaries = boundaries + ", " + f_v;
            fields = fields + ", @CreatedOn";
            // The log parameters take no value from the model: two NULLs, then S.NoValue joined
            // without added quotes.
            f_v = "NULL";
            values = values + ", " + f_v;
            boundaries = boundaries + ", " + f_v;
            fields = fields + ", @LogUserEntryID";
            f_v = "NULL";
            values = values + ", " + f_v;
            boundaries = boundaries + ", " + f_v;
            fields = fields + ", @LogSessionEntryID";
            f_v = "" + MyCode.Utils.S.NoValue + "";
            values = values + ", " + f_v;
            boundaries = boundaries + ", " + f_v;
            fields = fields + ", @LogSourceCode";
            // Example: fields starts ", @AddressStreetFk, @PropertyUsageFK" and Substring(2) gives
            // "@AddressStreetFk, @PropertyUsageFK". The condition " AND AddressStreetFk = <a> AND
            // ..." loses its leading " AND " through Substring(5). Twelve parameters are sent in
            // all.
            SqlDataReader dr = await MyCode.Utils.I("proc_WasteBillingPayments_Insert", fields.Substring(2), values.Substring(2), boundaries.Substring(2), files.Substring(5).Replace("Entry", "EntryID"));
            DRList = DTO.WasteBillingRate(dr);
            return DRList;
        }

        /// <summary>
        /// Quotes a text value for use in a SQL statement
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string SqlText(string value)
        {
            // A null value becomes '' and each quote inside is doubled, so the result is always
            // one quoted SQL text literal.
            return "'" + (value ?? "").Replace("'", "''") + "'";
        }
    }

}
