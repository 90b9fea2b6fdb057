/*
 * Writes and reads DivorceRegistrationFee rows, and creates DivorceRegistrationPayment rows, by
 * building SQL text from model fields. The fee voucher update first calls the validation helper.
 * That helper reloads the stored row through the EntryID lookup, compares SysRowVersion, and
 * checks edit rights when the updater is not the creator; only then is a SET fragment handed to
 * Utils.M. The lookup overloads either build a SELECT or take paged text from
 * DivorceRegistrationFee.ALL, append optional criteria, sort text or a column test, and map the
 * reader with DTO.DivorceRegistrationFee. Payment creation builds parallel column, value, update
 * and criteria strings in one pass and hands all four to Utils.I.
 */
using System;
using System.Data;
using System.Data.SqlClient;
// For JSON.Net:
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Globalization;
using System.Web.Configuration;
using System.Data.OleDb;
using System.Linq;
using System.Web;

using System.Net.Http;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns whatever Utils.M returns for the text 'VoucherID=&lt;EntryID&gt;' against
        /// DivorceRegistrationFee, so the voucher column takes the fee's own EntryID. Validation
        /// runs first and throws on a missing row, a stale SysRowVersion or a refused edit, so in
        /// those cases nothing reaches Utils.M.
        /// </summary>
        public static async Task<int> DivorceRegistrationFeeVoucherUpdate(DivorceRegistrationFee DOMObject)
        {
            string DetailsColumns = "";
            string FEntryID = "";

            // The returned stored row is discarded; the call matters only for the exceptions it
            // can throw.
            await CRUD.ValidateDivorceRegistrationFeeUpdate(DOMObject);

            FEntryID = DOMObject.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(FEntryID)) FEntryID = "NULL";


            // The leading ', ' is cut by Substring(2) below, so an EntryID of 42 becomes
            // 'VoucherID=42'.
            DetailsColumns = DetailsColumns + ", VoucherID=" + FEntryID;

            int Result = await MyCode.Utils.M("DivorceRegistrationFee", DetailsColumns.Substring(2).Replace("SET WHERE", "WHERE"));

            return (Result);
        }

        /// <summary>
        /// Reloads the stored fee by EntryID and returns it when the caller may update it. It
        /// throws a JSON-shaped status message in three cases: the lookup gives null or anything
        /// but exactly one row, the stored SysRowVersion differs from the caller's, or the security
        /// query refuses an edit by someone other than the creator.
        /// </summary>
        private static async Task<DivorceRegistrationFee> ValidateDivorceRegistrationFeeUpdate(DivorceRegistrationFee DOMObject)
        {
            var TmpDOMObject = await CRUD.DivorceRegistrationFee(DOMObject.EntryID);


            if (TmpDOMObject == null || TmpDOMObject.Count != 1)
                throw new Exception("{\"Status\":500, \"Messages\" :[{\"Type\":\"danger\",\"Message\":\"Invalid Concurrency No\"}]}");
            DivorceRegistrationFee OldDOMObject = TmpDOMObject[0];

            // The client must send back the SysRowVersion it read; a different stored value means
            // its copy is out of date, and the update stops here.
            if (OldDOMObject.SysRowVersion != DOMObject.SysRowVersion)
                throw new Exception("{\"Status\":500, \"Messages\" :[{\"Type\":\"danger\",\"Message\":\"Concurrency Issue. Please refresh the content\"}]}");

            // The permission step applies only when UpdatedBy and the stored CreatedBy are both
            // set and differ. A user editing their own record, or a record with no creator, passes
            // straight on.
            if (DOMObject.UpdatedBy != null && OldDOMObject.CreatedBy != null && OldDOMObject.CreatedBy != DOMObject.UpdatedBy)
            {
                List<UserData> SecondUserTmp = await DTO.UserData("[Use_Define_Data].cs.FGetUserAllValues(" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ",'" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL") + "'," + OldDOMObject.CreatedBy.Value.ToString() + "," + 1.ToString() + "," + 1.ToString());
                List<UserData> SecondUser = SecondUserTmp;
                // The security query runs only when the creator lookup returns at least one row
                // whose first entry is active and not deleted.
                if (SecondUser != null && SecondUser.Count > 0 && SecondUser[0].IsActive == true && SecondUser[0].IsDeleted == false)
                {
                    DataTable dt = await MyCode.Utils.GetDTAsync("SELECT [_Fun_Sys]._Fun_HeadValue.HV_YesNo FROM App_Pro_Lib.HeadValues CROSS APPLY [_User].FGetSecurityAccessRows(" + DOMObject.UpdatedBy.Value.ToString() + "," + OldDOMObject.CreatedBy.Value.ToString() + ") WHERE (App_Pro_Lib.HeadValues.HV_EN4 = _Fun_Sys._Fun_HeadValue.HV_EN4)", false, "", "");
                    // A null table, an empty table, or a first value of '1' each refuse the
                    // update.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "1")
                    {
                        throw new Exception("{\"Status\":500, \"Messages\" :[{\"Type\":\"danger\",\"Message\":\"You do not have the permission to update this record\"}]}");
                    }
                }
            }

            return (OldDOMObject);
        }


        /// <summary>
        /// Returns every row whose EntryID matches. The validation above treats any count other
        /// than one as an error.
        /// </summary>
        public static async Task<List<DivorceRegistrationFee>> DivorceRegistrationFee(int EntryID)
        {
            SqlDataReader dr = await MyCode.Utils.V(@"SELECT * from DivorceRegistrationFee where EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            List<DivorceRegistrationFee> Result = DTO.DivorceRegistrationFee(dr);
            return (Result);
        }

        public static async Task<List<DivorceRegistrationFee>> DivorceRegistrationFee()
        {
            // No criteria, with the default page number and page size, so only one page of rows
            // comes back.
            SqlDataReader dr = await MyCode.Utils.V(Models.DivorceRegistrationFee.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            List<DivorceRegistrationFee> Result = DTO.DivorceRegistrationFee(dr);
            return (Result);
        }
        /// <summary>
        /// CriteriaColumns is appended as written after the table name, so it has to carry its own
        /// WHERE or ORDER BY keyword. An empty string returns every row.
        /// </summary>
        public static async Task<List<DivorceRegistrationFee>> DivorceRegistrationFee(string CriteriaColumns)
        {
            SqlDataReader dr = await MyCode.Utils.V(@"SELECT * from DivorceRegistrationFee " + CriteriaColumns);
            List<DivorceRegistrationFee> Result = DTO.DivorceRegistrationFee(dr);
            return (Result);
        }

        public static async Task<List<DivorceRegistrationFee>> DivorceRegistrationFee(string CriteriaColumns, int PageNo, int PageSize)
        {
            SqlDataReader dr = await MyCode.Utils.V(Models.DivorceRegistrationFee.ALL(CriteriaColumns, PageNo, PageSize));
            List<DivorceRegistrationFee> Result = DTO.DivorceRegistrationFee(dr);
            return (Result);
        }

        /// <summary>
        /// ColumnName must pass IsColumnName before it is appended. The extra test is joined with '
        /// and ', so the text from ALL must be one that such a condition can follow. For example,
        /// 'Amount' with 5 adds ' and Amount = 5'.
        /// </summary>
        public static async Task<List<DivorceRegistrationFee>> DivorceRegistrationFee(string CriteriaColumns, string ColumnName, int ColumnValue, int PageNo, int PageSize)
        {
            if (!IsColumnName(ColumnName)) throw new ArgumentException("Invalid column name.", nameof(ColumnName));
            SqlDataReader dr = await MyCode.Utils.V(Models.DivorceRegistrationFee.ALL(CriteriaColumns, PageNo, PageSize) + " and " + ColumnName + " = " + ColumnValue.ToString(CultureInfo.InvariantCulture));
            List<DivorceRegistrationFee> Result = DTO.DivorceRegistrationFee(dr);
            return (Result);
        }

        /// <summary>
        /// SortColumns must pass IsFilterCondition and is appended directly after the paged query,
        /// so it needs its own leading space or keyword.
        /// </summary>
        public static async Task<List<DivorceRegistrationFee>> DivorceRegistrationFee(string CriteriaColumns, int PageNo, int PageSize, string SortColumns)
        {
            if (!IsFilterCondition(SortColumns)) throw new Exception("Invalid filter");
            SqlDataReader dr = await MyCode.Utils.V(Models.DivorceRegistrationFee.ALL(CriteriaColumns, PageNo, PageSize) + SortColumns);
            List<DivorceRegistrationFee> Result = DTO.DivorceRegistrationFee(dr);
            return (Result);
        }

        /// <summary>
        /// Builds one payment insert and returns the rows mapped back by
        /// DTO.DivorceRegistrationPayment. Each field is formatted once and appended to four
        /// strings kept in step: column names, values, 'column=value' pairs and a criteria list. On
        /// creation, UpdatedBy and UpdatedOn are always NULL and SysRowVersion is always 1.
        /// </summary>
        public static async Task<List<DivorceRegistrationPayment>> CreateDivorceRegistrationPayment(DivorceRegistrationPayment DOMObject)
        {
            string DetailsColumns = "", Criteria = "", DetailsColumnValues = "", UpdateColumns = "";

            string FDivorceRegistrationFeeFK = MyCode.Utils.valNull(DOMObject.DivorceRegistrationFeeFK.ToString(CultureInfo.InvariantCulture), true);
            // Only DivorceRegistrationFeeFK and TransDate are added to Criteria, so those two
            // columns alone form the match condition passed to Utils.I.
            Criteria = Criteria + " and [DivorceRegistrationFeeFK]=" + FDivorceRegistrationFeeFK;
            DetailsColumnValues = DetailsColumnValues + ", " + FDivorceRegistrationFeeFK;
            DetailsColumns = DetailsColumns + ", [DivorceRegistrationFeeFK]";
            UpdateColumns = UpdateColumns + ", [DivorceRegistrationFeeFK]=" + FDivorceRegistrationFeeFK;

            // The invariant culture keeps a dot as the decimal separator, so an Amount of 12.5 is
            // written as '12.5' whatever the server locale.
            string FAmount = MyCode.Utils.valNull(DOMObject.Amount.ToString(CultureInfo.InvariantCulture), true);
            DetailsColumnValues = DetailsColumnValues + ", " + FAmount;
            DetailsColumns = DetailsColumns + ", [Amount]";
            UpdateColumns = UpdateColumns + ", [Amount]=" + FAmount;

            string FTransDate = MyCode.Utils.valNull(MyCode.Utils.ToDateString(DOMObject.TransDate));
            Criteria = Criteria + " and [TransDate]=" + FTransDate;
            DetailsColumnValues = DetailsColumnValues + ", " + FTransDate;
            DetailsColumns = DetailsColumns + ", [TransDate]";
            UpdateColumns = UpdateColumns + ", [TransDate]=" + FTransDate;

            string FValueDate = MyCode.Utils.valNull(MyCode.Utils.ToDateString(DOMObject.ValueDate));
            DetailsColumnValues = DetailsColumnValues + ", " + FValueDate;
            DetailsColumns = DetailsColumns + ", [ValueDate]";
            UpdateColumns = UpdateColumns + ", [ValueDate]=" + FValueDate;

            string FBankAccountFK = MyCode.Utils.valNull(DOMObject.BankAccountFK.ToString(CultureInfo.InvariantCulture), true);
            DetailsColumnValues = DetailsColumnValues + ", " + FBankAccountFK;
            DetailsColumns = DetailsColumns + ", [BankAccountFK]";
            UpdateColumns = UpdateColumns + ", [BankAccountFK]=" + FBankAccountFK;

            string FPaidBy = MyCode.Utils.valNull(DOMObject.PaidBy.ToString(), true);
            DetailsColumnValues = DetailsColumnValues + ", " + FPaidBy;
            DetailsColumns = DetailsColumns + ", [PaidBy]";
            UpdateColumns = UpdateColumns + ", [PaidBy]=" + FPaidBy;

            string FPaymentRef = MyCode.Utils.valNull(DOMObject.PaymentRef);
            DetailsColumnValues = DetailsColumnValues + ", " + FPaymentRef;
            DetailsColumns = DetailsColumns + ", [PaymentRef]";
            UpdateColumns = UpdateColumns + ", [PaymentRef]=" + FPaymentRef;

            string FReceiptRef = MyCode.Utils.valNull(DOMObject.ReceiptRef);
            DetailsColumnValues = DetailsColumnValues + ", " + FReceiptRef;
            DetailsColumns = DetailsColumns + ", [ReceiptRef]";
            UpdateColumns = UpdateColumns + ", [ReceiptRef]=" + FReceiptRef;

            string FNotes = MyCode.Utils.valNull(DOMObject.Notes);
            DetailsColumnValues = DetailsColumnValues + ", " + FNotes;
            DetailsColumns = DetailsColumns + ", [Notes]";
            UpdateColumns = UpdateColumns + ", [Notes]=" + FNotes;

            string FCreatedBy = MyCode.Utils.valNull(DOMObject.CreatedBy.ToString(), true);
            DetailsColumnValues = DetailsColumnValues + ", " + FCreatedBy;
            DetailsColumns = DetailsColumns + ", [CreatedBy]";
            UpdateColumns = UpdateColumns + ", [CreatedBy]=" + FCreatedBy;

            string FCreatedOn = MyCode.Utils.valNull(MyCode.Utils.ToDateString(DOMObject.CreatedOn));
            DetailsColumnValues = DetailsColumnValues + ", " + FCreatedOn;
            DetailsColumns = DetailsColumns + ", [CreatedOn]";
            UpdateColumns = UpdateColumns + ", [CreatedOn]=" + FCreatedOn;

            // These audit columns are fixed to NULL here rather than taken from the model, so a
            // new payment never records an updater.
            string FUpdatedBy = "NULL";
            DetailsColumnValues = DetailsColumnValues + ", " + FUpdatedBy;
            DetailsColumns = DetailsColumns + ", [UpdatedBy]";
            UpdateColumns = UpdateColumns + ", [UpdatedBy]=" + FUpdatedBy;

            string FUpdatedOn = "NULL";
            DetailsColumnValues = DetailsColumnValues + ", " + FUpdatedOn;
            DetailsColumns = DetailsColumns + ", [UpdatedOn]";
            UpdateColumns = UpdateColumns + ", [UpdatedOn]=" + FUpdatedOn;

            string FSysRowVersion = "1";
            DetailsColumnValues = DetailsColumnValues + ", " + FSysRowVersion;
            DetailsColumns = DetailsColumns + ", [SysRowVersion]";
            UpdateColumns = UpdateColumns + ", [SysRowVersion]=" + FSysRowVersion;

            // Each list starts with a separator that is cut here. Substring(2) drops the leading
            // ', ', and Substring(5) drops the leading ' and ' from Criteria. For example, ' and
            // [DivorceRegistrationFeeFK]=7 and [TransDate]=d' becomes
            // '[DivorceRegistrationFeeFK]=7 and [TransDate]=d'.
            SqlDataReader dr = await MyCode.Utils.I("DivorceRegistrationPayment", DetailsColumns.Substring(2), DetailsColumnValues.Substring(2), UpdateColumns.Substring(2), Criteria.Substring(5).Replace("SET WHERE", "WHERE"));
            List<DivorceRegistrationPayment> Result = DTO.DivorceRegistrationPayment(dr);
            return (Result);
        }
    }
}
