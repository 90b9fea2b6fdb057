/*
 * Handles the AffidavitFee and AffidavitPayment tables: loading by id, paged listing, a row count,
 * adding payments, and key-based calls through Utils.M and Utils.V. Most SQL fragments come from
 * Utils and SysEntries constants, joined with values rendered by Utils.valNull, and each reader is
 * mapped through the matching DTO method. Before an existing record is changed, the private
 * loaders AffidavitFee(AffidavitFee) and AffidavitPayment(AffidavitPayment) reload the stored row
 * and compare SysRowVersion. When the updater is not the creator, they also run a user and
 * permission check. String ids are parsed as long and fall back to 0.
 */
using System.Globalization;
using System;
using System.Web;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Data.SqlClient;
using System.Data;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region AffidavitFee

        /// <summary>
        /// Runs the version and permission guard on the existing fee, then passes a key clause
        /// built from EntryID to Utils.M and returns its integer result.
        /// </summary>
        public static async Task<int> AFFIDAVITFEE_ADD(AffidavitFee data, string notificationMsg)
        {
            string qry = "";
            string entryID = "";
            AffidavitFee entryData = await AffidavitFee(data);

            entryID = data.EntryID.ToString(Utils.inv);

            if (string.IsNullOrEmpty(entryID))
            {
                entryID = Utils.DBNullValue;
            }

            qry = qry + Utils.W0 + entryID;

            // Substring(5) cuts the first five characters of the key text, and
            // Utils.tagColumnValues is replaced by Utils.P1 before Utils.M runs.
            return await Utils.M(Utils.O + SysEntries.fldAffidavitFeeEntryID + Utils.Y + Utils.tblAffidavitFee + Utils.Q, qry.Substring(5).Replace(Utils.tagColumnValues, Utils.P1));
         }

        /// <summary>
        /// Shared guard for fee changes. Exactly one stored row must exist for data.EntryID and its
        /// SysRowVersion must match, otherwise DBMsg.msgRecordNotFound or DBMsg.msgRecordModified
        /// is thrown.
        /// </summary>
        private static async Task<AffidavitFee> AffidavitFee(AffidavitFee data)
        {
            List<AffidavitFee> result = await AffidavitFee(data.EntryID);
            if (result == null || result.Count != 1)
                throw new Exception(DBMsg.msgRecordNotFound);

            AffidavitFee dbData = result[0];
            if (dbData.SysRowVersion != data.SysRowVersion)
                throw new Exception(DBMsg.msgRecordModified);

            //check if user is active and if he is authorised to delete
            if (data.UpdatedBy.HasValue && dbData.CreatedBy.HasValue && dbData.CreatedBy.Value != data.UpdatedBy.Value)
            {
                // Reached only when UpdatedBy and CreatedBy are both set and differ. The session
                // user, session id and creator id are joined into a UserData query. If the creator
                // is missing, inactive or deleted, the rest of the check is skipped and the row is
                // returned.
                List<UserData> userData = await DTO.UserData(Utils.W1 + Utils.GetSessionValue(Sessions.UserEntryID, Utils.DBNullValue) + Utils.W2 + Utils.GetSessionValue(Sessions.SessionID, Utils.DBNullValue) + Utils.W3 + dbData.CreatedBy.Value.ToString() + Utils.W4 + "1" + Utils.W5 + "1");
                if (userData != null && userData.Count > 0 && userData[0].IsActive == true && userData[0].IsDeleted == false)
                {
                    // For an active creator, the permission query must return a first cell other
                    // than Utils.False, otherwise DBMsg.msgNoPermission is thrown.
                    DataTable dt = await Utils.GetDTAsync(Utils.W6 + data.UpdatedBy.Value.ToString() + Utils.P2 + dbData.CreatedBy.Value.ToString() + Utils.W7, false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == Utils.False)
                    {
                        throw new Exception(DBMsg.msgNoPermission);
                    }
                    dt = null;
                }
                userData = null;
            }

            return dbData;
        }

        public static async Task<List<AffidavitFee>> AffidavitFeeAll()
        {
            // Uses an empty filter with the default page number and size from Utils.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.AffidavitFee.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            List<AffidavitFee> result = DTO.AffidavitFee(dr);

            return result;
        }

        public static async Task<List<AffidavitFee>> AffidavitFee(string entryID)
        {
            long id;
            // Any text that does not parse as a long becomes 0, so only a number reaches the
            // query. For example, "42" stays 42, while "42;x" or null becomes 0.
            string safeEntryID = long.TryParse(entryID, out id) ? id.ToString(Utils.inv) : "0";
            SqlDataReader dr = await Utils.V(Utils.W9 + safeEntryID);
            List<AffidavitFee> result = DTO.AffidavitFee(dr);

            return result;
        }

        public static async Task<List<AffidavitFee>> AffidavitFee(int entryID)
        {
            // The int overload builds its query on Utils.W8, while the string overload uses
            // Utils.W9.
            SqlDataReader dr = await Utils.V(Utils.W8 + entryID.ToString(Utils.inv));
            List<AffidavitFee> result = DTO.AffidavitFee(dr);
            return result;
        }

        public static async Task<List<AffidavitFee>> AffidavitFeePaging(string filterPredicate, int pageIndex, int pageSize)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.AffidavitFee.ALL( filterPredicate, pageIndex, pageSize));
            List<AffidavitFee> result = DTO.AffidavitFee(dr);
            return result;
        }

        public static async Task<List<AffidavitFee>> AffidavitFeePaging(string filterPredicate, string sortColumn, int sortOrder, int pageIndex, int pageSize)
        {
            // sortColumn is appended as given between Utils.W10 and Utils.W11, and sortOrder
            // follows as an invariant integer.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.AffidavitFee.ALL(filterPredicate, pageIndex, pageSize) + Utils.W10 + sortColumn + Utils.W11 + sortOrder.ToString(Utils.inv));
            List<AffidavitFee> result = DTO.AffidavitFee(dr);
            return result;
        }

        public static async Task<List<AffidavitFee>> AffidavitFeePaging(string filterPredicate, int pageIndex, int pageSize, string sortExpression)
        {
            // The sort text must pass IsFilterCondition, otherwise the call throws before any
            // query runs.
            if (!IsFilterCondition(sortExpression)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.AffidavitFee.ALL(filterPredicate, pageIndex, pageSize) + sortExpression);
            List<AffidavitFee> result = DTO.AffidavitFee(dr);
            return result;
        }

        #endregion

        #region AffidavitPayment

        /// <summary>
        /// For each field, four strings are built in step: cols collects the C column constants,
        /// grp the values joined by Utils.P2, vals each value behind its own P, Q or R prefix, and
        /// qry only AffidavitFK and TransDate. The field order must stay the same in cols, grp and
        /// vals so that names and values line up. No stored row is loaded, so no version or
        /// permission check runs.
        /// </summary>
        public static async Task<List<AffidavitPayment>> AFFIDAVITPAYMENT_ADD(AffidavitPayment data)
        {
            string flds = "";
            string qry = "";
            string grp = "";
            string vals = "";
           
            string cols = "";
            


            flds = Utils.valNull(data.AffidavitFK.ToString(Utils.inv), true);
            qry = qry + Utils.I2 + flds;
            grp = grp + Utils.P2 + flds;
            cols = cols + Utils.C0;
            vals = vals + Utils.P0 + flds;


            flds = Utils.valNull(data.Amount.ToString(Utils.inv), true);
            grp = grp + Utils.P2 + flds;
            cols = cols + Utils.C1;
            vals = vals + Utils.P11 + flds;


            flds = Utils.valNull(Utils.ToDateString(data.TransDate));
            qry = qry + Utils.I3 + flds;
            grp = grp + Utils.P2 + flds;
            cols = cols + Utils.C2;
            vals = vals + Utils.P3 + flds;


            flds = Utils.valNull(Utils.ToDateString(data.ValueDate));
            grp = grp + Utils.P2 + flds;
            cols = cols + Utils.C3;
            vals = vals + Utils.P4 + flds;
         

            flds = Utils.valNull(data.BankAccountFK.ToString(Utils.inv), true);
            grp = grp + Utils.P2 + flds;
            cols = cols + Utils.C4;
            vals = vals + Utils.P5 + flds;


            flds = Utils.valNull(data.PaidBy.ToString(), true);
            grp = grp + Utils.P2 + flds;
            cols = cols + Utils.C5;
            vals = vals + Utils.P6 + flds;
            

            flds = Utils.valNull(data.PaymentRef);
            grp = grp + Utils.P2 + flds;
            cols = cols + Utils.C6;
            vals = vals + Utils.P7 + flds;


            flds = Utils.valNull(data.ReceiptRef);
            grp = grp + Utils.P2 + flds;
            cols = cols + Utils.C7;
            vals = vals + Utils.P8 + flds;

            flds = Utils.valNull(data.Notes);
            grp = grp + Utils.P2 + flds;
            cols = cols + Utils.C8;
            vals = vals + Utils.P9 + flds;


            flds = Utils.valNull(data.CreatedBy.ToString(), true);
            grp = grp + Utils.P2 + flds;
            cols = cols + Utils.C9;
            vals = vals + Utils.P10 + flds;


            flds = Utils.valNull(Utils.ToDateString(data.CreatedOn));
            grp = grp + Utils.P2 + flds;
            cols = cols + Utils.C10;
            vals = vals + Utils.Q0 + flds;


            // The last three columns get fixed values rather than values from data:
            // Utils.DBNullValue twice, then Utils.False.
            flds = Utils.DBNullValue;
            grp = grp + Utils.P2 + flds;
            cols = cols + Utils.C11;
            vals = vals + Utils.Q1 + flds;


            flds = Utils.DBNullValue;
            grp = grp + Utils.P2 + flds;
            cols = cols + Utils.C12;
            vals = vals + Utils.R0 + flds;


            flds = Utils.False;
            grp = grp + Utils.P2 + flds;
            cols = cols + Utils.C13;
            vals = vals + Utils.R1 + flds;

            // Substring(2) drops the first two characters of cols, grp and vals, and Substring(5)
            // the first five of qry, before Utils.I runs. Its reader is mapped to the returned
            // list.
            SqlDataReader dr = await Utils.I(Utils.S2 + SysEntries.fldAffidavitPaymentEntryID + Utils.Y + Utils.tblAffidavitPayment + Utils.Q, cols.Substring(2), grp.Substring(2), vals.Substring(2), qry.Substring(5).Replace(Utils.tagColumnValues, Utils.P1));
            List<AffidavitPayment> result = DTO.AffidavitPayment(dr);

            return result;
        }

        /// <summary>
        /// Runs the guard first, then sets every listed field from data whether or not it changed.
        /// The statement is limited by a clause built from EntryID and SysRowVersion and run
        /// through Utils.V.
        /// </summary>
        private static async Task<List<AffidavitPayment>> AFFIDAVITPAYMENT_UPD(AffidavitPayment data)
        {
            string flds = "";
            string qry = "";
            string clause = "";
            AffidavitPayment entryData = await AffidavitPayment(data);

      
            flds = Utils.valNull(data.TransDate.ToString(),true);
            qry = qry + Utils.R2 + flds;

            flds = Utils.valNull(data.AffidavitFK.ToString(), true);
            qry = qry + Utils.I2 + flds;

            flds = Utils.valNull(data.Amount.ToString(CultureInfo.InvariantCulture), true);
            qry = qry + Utils.R3 + flds;

            flds = Utils.valNull(data.ValueDate.ToString(), true);
            qry = qry + Utils.R4 + flds;

            flds = Utils.valNull(data.BankAccountFK.ToString(), true);
            qry = qry + Utils.R5 + flds;

            flds = Utils.valNull(data.PaidBy.ToString(), true);
            qry = qry + Utils.R6 + flds;


            flds = Utils.valNull(data.PaymentRef);
            qry = qry + Utils.R7 + flds;


            flds = Utils.valNull(data.ReceiptRef);
            qry = qry + Utils.R8 + flds;


            flds = Utils.valNull(data.Notes);
            qry = qry + Utils.R9 + flds;


            flds = Utils.valNull(data.UpdatedBy.ToString(), true);
            qry = qry + Utils.S0 + flds;


            flds = Utils.valNull(Utils.ToDateString(data.UpdatedOn));
            qry = qry + Utils.S1 + flds;


            // The clause carries both EntryID and the SysRowVersion held by the caller, joined by
            // Utils.T0 and Utils.T1. Substring(5) below removes its first five characters.
            clause = clause + Utils.T0 + data.EntryID.ToString(Utils.inv) + Utils.T1 + data.SysRowVersion.ToString();

            SqlDataReader dr = await Utils.V(Utils.S3 + qry.Substring(2) + Utils.T2 + clause.Substring(5));
            List<AffidavitPayment> result = DTO.AffidavitPayment(dr);

            return result;
        }
      
        private static async Task<AffidavitPayment> AffidavitPayment(AffidavitPayment data)
        {
            // An EntryID of 0 returns null at once and skips the lookup, version and permission
            // checks.
            if (data.EntryID == 0)
                return null;

            // The id goes through the string overload. Exactly one row must come back and its
            // SysRowVersion must match.
            List<AffidavitPayment> result = await AffidavitPayment(Convert.ToString(data.EntryID));
            if (result == null || result.Count != 1)
                throw new Exception(DBMsg.msgRecordNotFound);

            AffidavitPayment dbData = result[0];
            if (dbData.SysRowVersion != data.SysRowVersion)
                throw new Exception(DBMsg.msgRecordModified);

            //check if user is active and if he is authorised to delete
            if (data.UpdatedBy.HasValue && dbData.CreatedBy.HasValue && dbData.CreatedBy.Value != data.UpdatedBy.Value)
            {
                // Same user check as the fee guard: it runs only when UpdatedBy and CreatedBy
                // differ, and it passes when the creator's UserData is missing, inactive or
                // deleted.
                List<UserData> userData = await DTO.UserData(Utils.W1 + Utils.GetSessionValue(Sessions.UserEntryID, Utils.DBNullValue) + Utils.W2 + Utils.GetSessionValue(Sessions.SessionID, Utils.DBNullValue) + Utils.W3 + dbData.CreatedBy.Value.ToString() + Utils.W4 + "1" + Utils.W5 + "1");
                if (userData != null && userData.Count > 0 && userData[0].IsActive == true && userData[0].IsDeleted == false)
                {
                    DataTable dt = await Utils.GetDTAsync(Utils.W6 + data.UpdatedBy.Value.ToString() + Utils.P2 + dbData.CreatedBy.Value.ToString() + Utils.W7, false, "", "");
                    // A missing row or a first cell equal to Utils.False throws
                    // DBMsg.msgNoPermission.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == Utils.False)
                    {
                        throw new Exception(DBMsg.msgNoPermission);
                    }
                    dt = null;
                }
                userData = null;
            }

            return dbData;
        }

        public static async Task<List<AffidavitPayment>> AffidavitPaymentAll()
        {
            // ALL is called here without filter or paging arguments.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.AffidavitPayment.ALL());
            List<AffidavitPayment> result = DTO.AffidavitPayment(dr);

            return result;
        }

        public static async Task<List<AffidavitPayment>> AffidavitPayment(string entryID)
        {
            long id;
            string safeEntryID = long.TryParse(entryID, out id) ? id.ToString(Utils.inv) : "0";
            // Non-numeric text becomes 0. The id is then appended to
            // SysEntries.fldAffidavitPaymentEntryID with Utils.P10 to form the filter.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.AffidavitPayment.ALL(SysEntries.fldAffidavitPaymentEntryID + Utils.P10 + safeEntryID));
            List<AffidavitPayment> result = DTO.AffidavitPayment(dr);
            return result;
        }

        public static async Task<List<AffidavitPayment>> AffidavitPayment(int entryID)
        {
            // Only the id digits are passed as the filter text, with no column name in front.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.AffidavitPayment.ALL("" + entryID.ToString(Utils.inv)));
            List<AffidavitPayment> result = DTO.AffidavitPayment(dr);
            return result;
        }

        public static async Task<int> AffidavitPaymentCount(string filterPredicate)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.AffidavitPayment.ALL(filterPredicate));
            List<AffidavitPayment> result = DTO.AffidavitPayment(dr);
            // The total is read from TotalRows on the first row and cast to int. An empty result
            // gives 0.
            return result.Count == 0 ? 0 : (int)result[0].TotalRows;
        }

        public static async Task<List<AffidavitPayment>> AffidavitPaymentPaging(int pageSize, int pageIndex)
        {
            // Parameters arrive size first but go to ALL index first. For pageSize 20 and
            // pageIndex 3, the call is ALL("", 3, 20).
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.AffidavitPayment.ALL( "", pageIndex, pageSize));
            List<AffidavitPayment> result = DTO.AffidavitPayment(dr);
            return result;
        }

        public static async Task<List<AffidavitPayment>> AffidavitPaymentPaging(string filterPredicate, int pageSize, int pageIndex)
        {
            // Same argument swap as the overload above, with the filter text passed through as
            // given.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.AffidavitPayment.ALL(filterPredicate, pageIndex, pageSize));
            List<AffidavitPayment> result = DTO.AffidavitPayment(dr);
            return result;
        }

        #endregion
    }
}
