/*
 * Reads, updates and deletes PayrollServicePayment rows for the partial CRUD class. UPDATE and
 * DELETE run BusinessLogic.ValidateBeforePost and then CheckBeforePost. CheckBeforePost loads the
 * stored payment by EntryID through a parameterised query and throws on a missing row, a version
 * mismatch or a refused cross-user change. UPDATE then sends only the columns whose rendered
 * values differ from the stored ones. The read methods build query text, pass it to Utils.V and
 * map the reader through DTO.PayrollServicePayment.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using A;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Get list of PayrollServicePayment
        /// Requires: no parameters
        /// Optional: strWhere (use BuildWhere to build strWhere), current page number for pagging (usually starting with 1) and rows per page for paging
        /// </summary>
        public static async System.Threading.Tasks.Task<List<PayrollServicePayment>> PayrollServicePayment(string strWhere, int pageNo, int pageSize)
        {
            // strWhere, pageNo and pageSize go straight to ALL; this overload adds nothing else.
            var sqlDataReader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PayrollServicePayment.ALL(strWhere, pageNo, pageSize));
            return DTO.PayrollServicePayment(sqlDataReader);
        }

        /// <summary>
        /// Get list of PayrollServicePayment
        /// Requires: no parameters
        /// Optional: strWhere (use BuildWhere to build strWhere), a column with its lowest value TopLatestRecord, current page number and rows per page for paging
        /// </summary>
        public static async System.Threading.Tasks.Task<List<PayrollServicePayment>> PayrollServicePayment(string strWhere, string columnName, int TopLatestRecord, int pageNo, int pageSize)
        {
            // The columnName >= TopLatestRecord condition is added after the ALL text, with
            // TopLatestRecord rendered in InvariantCulture; columnName is inserted as given.
            var sqlDataReader = await ErpWeb.Services.MyCode.Utils.V(
                ErpWeb.Services.Models.PayrollServicePayment.ALL(strWhere, pageNo, pageSize) +
                OTWB.B(1493668) + columnName + ">=" + TopLatestRecord.ToString(CultureInfo.InvariantCulture)
                );
            return DTO.PayrollServicePayment(sqlDataReader);
        }

        /// <summary>
        /// Updates PayrollServicePayment
        /// Only the columns that changed are sent
        /// Returns the updated record as a list, null if no column changed
        /// </summary>
        public static async System.Threading.Tasks.Task<List<PayrollServicePayment>> UPDATE(PayrollServicePayment payrollservicepayment)
        {
            // Validation runs before the stored payment is loaded.
            await BusinessLogic.ValidateBeforePost(payrollservicepayment, Utils.CrudAction.Edit);

            var valuenewbefore = "";
            var sqlcommand = "";
            string val = "", valNew = "";

            // CheckBeforePost throws before any comparison if the row is missing, stale or may not
            // be changed by this user.
            var PayrollServicePaymentBefore = await CheckBeforePost(payrollservicepayment);

            // The filter holds EntryID only, taken from the incoming payment.
            val = ErpWeb.Services.MyCode.Utils.valNull(payrollservicepayment.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sqlcommand = sqlcommand + " AND EntryID=" + val;

            // For each column, val is the incoming rendering and valNew the stored one, and a
            // difference appends ",Column=value". For stored AmountPaid 100 and incoming 120, the
            // list gains AmountPaid with the incoming value; equal values add nothing.
            val = ErpWeb.Services.MyCode.Utils.valNull(payrollservicepayment.PayrollServiceFK.ToString(CultureInfo.InvariantCulture), true);
            valNew = ErpWeb.Services.MyCode.Utils.valNull(PayrollServicePaymentBefore.PayrollServiceFK.ToString(CultureInfo.InvariantCulture), true);
            if (val != valNew)
                valuenewbefore = valuenewbefore + ",PayrollServiceFK=" + val;

            // InvariantCulture keeps the decimal separator a dot on both sides, so 12.5 renders as
            // "12.5" regardless of server culture and the two compare alike.
            val = ErpWeb.Services.MyCode.Utils.valNull(payrollservicepayment.AmountPaid.ToString(CultureInfo.InvariantCulture), true);
            valNew = ErpWeb.Services.MyCode.Utils.valNull(PayrollServicePaymentBefore.AmountPaid.ToString(CultureInfo.InvariantCulture), true);
            if (val != valNew)
                valuenewbefore = valuenewbefore + ",AmountPaid=" + val;

            val = ErpWeb.Services.MyCode.Utils.valNull(payrollservicepayment.PaymentGatewayFK.ToString(), true);
            valNew = ErpWeb.Services.MyCode.Utils.valNull(PayrollServicePaymentBefore.PaymentGatewayFK.ToString(), true);
            if (val != valNew)
                valuenewbefore = valuenewbefore + ",PaymentGatewayFK=" + val;

            // GatewayReference is normalised with the single-argument valNull, like the dates,
            // rather than the two-argument form used for numbers and flags.
            val = ErpWeb.Services.MyCode.Utils.valNull(payrollservicepayment.GatewayReference);
            valNew = ErpWeb.Services.MyCode.Utils.valNull(PayrollServicePaymentBefore.GatewayReference);
            if (val != valNew)
                valuenewbefore = valuenewbefore + ",GatewayReference=" + val;

            // Dates are compared as ToDateString text, so values that render the same are treated
            // as unchanged.
            val = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(payrollservicepayment.DateRequested));
            valNew = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(PayrollServicePaymentBefore.DateRequested));
            if (val != valNew)
                valuenewbefore = valuenewbefore + ",DateRequested=" + val;

            val = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(payrollservicepayment.DateCompleted));
            valNew = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(PayrollServicePaymentBefore.DateCompleted));
            if (val != valNew)
                valuenewbefore = valuenewbefore + ",DateCompleted=" + val;

            val = ErpWeb.Services.MyCode.Utils.valNull(payrollservicepayment.IsCompletedOk.ToString(CultureInfo.InvariantCulture), true);
            valNew = ErpWeb.Services.MyCode.Utils.valNull(PayrollServicePaymentBefore.IsCompletedOk.ToString(CultureInfo.InvariantCulture), true);
            if (val != valNew)
                valuenewbefore = valuenewbefore + ",IsCompletedOk=" + val;

            val = ErpWeb.Services.MyCode.Utils.valNull(payrollservicepayment.UpdatedBy.ToString(), true);
            valNew = ErpWeb.Services.MyCode.Utils.valNull(PayrollServicePaymentBefore.UpdatedBy.ToString(), true);
            if (val != valNew)
                valuenewbefore = valuenewbefore + ",UpdatedBy=" + val;

            val = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(payrollservicepayment.UpdatedOn));
            valNew = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(PayrollServicePaymentBefore.UpdatedOn));
            if (val != valNew)
                valuenewbefore = valuenewbefore + ",UpdatedOn=" + val;

            // IsDeleted is compared like any other column, so a soft delete also travels through
            // UPDATE.
            val = ErpWeb.Services.MyCode.Utils.valNull(payrollservicepayment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            valNew = ErpWeb.Services.MyCode.Utils.valNull(PayrollServicePaymentBefore.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (val != valNew)
                valuenewbefore = valuenewbefore + ",IsDeleted=" + val;

            // Utils.K is never called when nothing differs.
            if (valuenewbefore == "")
                return null;

            // Substring(1) removes the leading comma of the change list and Substring(5) the
            // leading " AND " of the filter. The filter then has one OTWB.B fragment replaced with
            // an empty string.
            var sqlDataReader = await ErpWeb.Services.MyCode.Utils.K(OTWB.B(2033973),
                valuenewbefore.Substring(1),
                sqlcommand.Substring(5).Replace(OTWB.B(1492606), "")
                );
            return DTO.PayrollServicePayment(sqlDataReader);
        }

        /// <summary>
        /// Deletes PayrollServicePayment
        /// Returns the result of the delete
        /// </summary>
        public static async System.Threading.Tasks.Task<int> DELETE(PayrollServicePayment payrollservicepayment)
        {
            // Delete validation runs first. CheckBeforePost's result is discarded; only its
            // exceptions matter, and they stop the call before Utils.M.
            await BusinessLogic.ValidateBeforePost(payrollservicepayment, Utils.CrudAction.Delete);

            var sqlcommand = "";

            await CheckBeforePost(payrollservicepayment);

            var IDS = payrollservicepayment.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(IDS))
                IDS = "NULL";
            // The filter is the EntryID of the incoming payment. Its leading " AND " is removed
            // before Utils.M, whose integer is returned.
            sqlcommand = sqlcommand + " AND EntryID=" + IDS;

            return await ErpWeb.Services.MyCode.Utils.M(OTWB.B(2033973), sqlcommand.Substring(5).Replace(OTWB.B(1492606), ""));
        }

        /// <summary>
        /// Loads the stored PayrollServicePayment before it is posted
        /// Checks that it exists once, that it was not changed meanwhile and that the user may change a record created by another user
        /// </summary>
        private static async System.Threading.Tasks.Task<PayrollServicePayment> CheckBeforePost(PayrollServicePayment payrollservicepayment)
        {
            // Uses the parameterised EntryID overload at the end of this file; exactly one row
            // must come back.
            var PayrollServicePaymentOld = await PayrollServicePayment(payrollservicepayment.EntryID);
            if (PayrollServicePaymentOld == null || PayrollServicePaymentOld.Count != 1)
                throw new System.Exception(OTWB.B(1492669));

            var PayrollServicePaymentBefore = PayrollServicePaymentOld[0];
            // Any SysRowVersion difference means the row changed after the caller read it, so the
            // post is refused.
            if (PayrollServicePaymentBefore.SysRowVersion != payrollservicepayment.SysRowVersion)
                throw new System.Exception(OTWB.B(1492740));

            // The permission path runs only when UpdatedBy and the stored CreatedBy are both set
            // and differ; otherwise the stored row is returned directly.
            if (payrollservicepayment.UpdatedBy.HasValue && PayrollServicePaymentBefore.CreatedBy.HasValue &&
                PayrollServicePaymentBefore.CreatedBy.Value != payrollservicepayment.UpdatedBy.Value)
            {
                var config = await DTO.Config(OTWB.B(14533) + payrollservicepayment.UpdatedBy.Value.ToString() + OTWB.B(14705));
                // A non-empty Config result for the updating user returns the stored row at once,
                // skipping the creator lookup.
                if (config != null && config.Count > 0)
                    return PayrollServicePaymentBefore;

                // The creator query carries the session's user and session IDs, falling back to
                // "NULL", then the creator's ID and two further arguments fixed at 1.
                var creator = await DTO.UserData(
                    OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") +
                    OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL") +
                    OTWB.B(393186) + PayrollServicePaymentBefore.CreatedBy.Value.ToString() +
                    OTWB.B(16452) + 1.ToString() +
                    OTWB.B(16477) + 1.ToString());

                // Only an active, not deleted creator leads to the rights query; otherwise the
                // stored row is returned without it.
                if (creator != null && creator.Count > 0 && creator[0].IsActive && !creator[0].IsDeleted)
                {
                    var dataTable = await ErpWeb.Services.MyCode.Utils.GetDTAsync(
                        OTWB.B(1492892) + payrollservicepayment.UpdatedBy.Value.ToString() +
                        OTWB.B(2226) + PayrollServicePaymentBefore.CreatedBy.Value.ToString() +
                        OTWB.B(1492969), false, "", "");

                    // No row, or a first cell equal to the OTWB.B comparison value, ends in an
                    // exception.
                    if (dataTable == null || dataTable.Rows.Count == 0 || dataTable.Rows[0][0].ToString() == OTWB.B(1534))
                        throw new System.Exception(OTWB.B(1492988));
                }
            }

            return PayrollServicePaymentBefore;
        }

        public static async System.Threading.Tasks.Task<List<PayrollServicePayment>> NEW()
        {
            // NEW reads the default first page with an empty filter.
            var sqlDataReader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PayrollServicePayment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.PayrollServicePayment(sqlDataReader);
        }

        public static async System.Threading.Tasks.Task<List<PayrollServicePayment>> OPEN(int entryID)
        {
            // The entry ID is rendered with InvariantCulture and appended to a fixed query prefix.
            var sqlDataReader = await ErpWeb.Services.MyCode.Utils.V(OTWB.B(2034028) + entryID.ToString(CultureInfo.InvariantCulture));
            return DTO.PayrollServicePayment(sqlDataReader);
        }

        public static async System.Threading.Tasks.Task<List<PayrollServicePayment>> SEARCH(string checkintfrom, string checkintto, string checkdatefrom, string checkdateto)
        {
            // Each argument must be the text "null", in any case, or must parse as an integer or a
            // date. out _ discards the parsed value because only the check matters.
            if (checkintfrom.ToLower()!="null" && !int.TryParse(checkintfrom, out _))
                throw new System.Exception(OTWB.B(2033659));
            if (checkintto.ToLower()!="null" && !int.TryParse(checkintto, out _))
                throw new System.Exception(OTWB.B(1960472));
            if (checkdatefrom.ToLower()!="null" && !DateTime.TryParse(checkdatefrom, out _))
                throw new System.Exception(OTWB.B(2028240));
            if (checkdateto.ToLower()!="null" && !DateTime.TryParse(checkdateto, out _))
                throw new System.Exception(OTWB.B(2028349));

            // The four checked arguments are joined into one text with fixed labels and passed to
            // Utils.V unchanged.
            var sqlDataReader = await ErpWeb.Services.MyCode.Utils.V("checkdate = "+checkintfrom+"&checkint = "+checkintto+"&checkdatefrom = "+checkdatefrom+"&checkdateto = "+checkdateto+"|");
            return DTO.PayrollServicePayment(sqlDataReader);
        }

        public static async System.Threading.Tasks.Task<List<PayrollServicePayment>> PayrollServicePayment(int EntryID)
        {
            // EntryID is bound as @EntryID through SqlParameter instead of being concatenated into
            // the text.
            return DTO.PayrollServicePayment(await Utils.V("SELECT * FROM [dbo].[tbPayrollServicePayment] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
