/*
 * Deletes, updates and reads BillingServicePayment rows by concatenating SQL text, where every
 * fragment, table name and message comes from an OTWB.B call with a numeric argument. Each write
 * runs BusinessLogic.ValidateBeforePost first. It then runs GetBillingServicePaymentForChange,
 * which re-reads the row by EntryID, compares SysRowVersion and applies the ownership and
 * supervisor checks, and only then sends the statement through a Utils helper. Update compares
 * each formatted new value with the stored row's value and sends only the changed columns. The
 * read overloads validate their string arguments or condition before concatenation.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.Web.Mvc;
using System.Threading.Tasks;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        public static async Task<int> DeleteBillingServicePayment(BillingServicePayment a)
        {
            await BusinessLogic.ValidateBeforePost(a, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            string c = "";

            // The returned row is not needed here; the call matters because it throws when the row
            // is missing, modified, or owned by someone the caller may not act for.
            await GetBillingServicePaymentForChange(a);

            string s = a.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(s)) s = global::A.OTWB.B(1525);

            // The key filter is built as one prefixed fragment, and Substring(5) later strips a
            // five-character leading separator before the Replace runs.
            c = c + global::A.OTWB.B(1492638) + s;

            return await ErpWeb.Services.MyCode.Utils.M(global::A.OTWB.B(2028055), c.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }

        /// <summary>
        /// The returned row is the stored copy. Update relies on it as the baseline for deciding
        /// which columns changed.
        /// </summary>
        public static async Task<BillingServicePayment> GetBillingServicePaymentForChange(BillingServicePayment a)
        {
            // Query Data from Server
            List<BillingServicePayment> old = await BillingServicePayment(a.EntryID);

            // Zero or several rows for the EntryID both throw, so later steps can index old[0]
            // without checking.
            if (old == null || old.Count != 1)
                throw new Exception(global::A.OTWB.B(1492669));
            BillingServicePayment c = old[0];

            // Simple Concurrency Check
            if (c.SysRowVersion != a.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));


            // The ownership checks run only when both ids are present and differ. A payment
            // updated by its own creator skips them.
            if (a.UpdatedBy.HasValue && c.CreatedBy.HasValue && c.CreatedBy.Value != a.UpdatedBy.Value)
            {


                    // The Config lookup is keyed on the updater's id. Any returned row ends the
                    // checks without throwing.
                    List<Config> config = await DTO.Config(global::A.OTWB.B(14533) + a.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                    if (config == null || config.Count == 0)
                    {

                        // Missing session values fall back to the same OTWB.B(1525) text used
                        // elsewhere as the null marker, and the creator's id is added to the
                        // filter.
                        List<UserData> userData1 = await DTO.UserData(global::A.OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + c.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                        // IsActive and IsDeleted are used directly as bool here. Only an active,
                        // non-deleted first record leads to the supervisor query.
                        if (userData1 != null && userData1.Count > 0 && userData1[0].IsActive && !userData1[0].IsDeleted)
                        {

                            DataTable dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync(global::A.OTWB.B(1492892) + a.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + c.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969));
                            // A null table, no rows, or a first cell equal to OTWB.B(1534) all
                            // mean refusal, and the method throws.
                            if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                            {
                                throw new Exception(global::A.OTWB.B(1492988));
                            }
                            else
                            {
                                dt = null;
                            }
                        }
                        userData1 = null;
                    }
                    config = null;
            }
            return c;
        }

        public static async Task<List<BillingServicePayment>> UpdateBillingServicePayment(BillingServicePayment a)
        {
            await BusinessLogic.ValidateBeforePost(a, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            string b = "";
            string where = "";

            // The stored row returned here is the baseline. If any check inside throws, no update
            // text is built.
            BillingServicePayment c = await GetBillingServicePaymentForChange(a);

            string s = ErpWeb.Services.MyCode.Utils.valNull(a.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            where = where + global::A.OTWB.B(1492638) + s;

            // Each column is formatted the same way for the incoming and the stored value. Only an
            // inequality appends that column's fragment to b.
            string _BillingServiceFK = ErpWeb.Services.MyCode.Utils.valNull(a.BillingServiceFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            string BillingServiceFK = ErpWeb.Services.MyCode.Utils.valNull(c.BillingServiceFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (_BillingServiceFK != BillingServiceFK) b = b + global::A.OTWB.B(2026971) + _BillingServiceFK;

            string _AmountPaid = ErpWeb.Services.MyCode.Utils.valNull(a.AmountPaid.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            string AmountPaid = ErpWeb.Services.MyCode.Utils.valNull(c.AmountPaid.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (_AmountPaid != AmountPaid) b = b + global::A.OTWB.B(1885836) + _AmountPaid;

            string _PaymentGatewayFK = ErpWeb.Services.MyCode.Utils.valNull(a.PaymentGatewayFK.ToString(), true);
            string PaymentGatewayFK = ErpWeb.Services.MyCode.Utils.valNull(c.PaymentGatewayFK.ToString(), true);
            if (_PaymentGatewayFK != PaymentGatewayFK) b = b + global::A.OTWB.B(1868840) + _PaymentGatewayFK;

            string _GatewayReference = ErpWeb.Services.MyCode.Utils.valNull(a.GatewayReference);
            string GatewayReference = ErpWeb.Services.MyCode.Utils.valNull(c.GatewayReference);
            if (_GatewayReference != GatewayReference) b = b + global::A.OTWB.B(1959904) + _GatewayReference;

            string _DateRequested = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(a.DateRequested));
            string DateRequested = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(c.DateRequested));
            if (_DateRequested != DateRequested) b = b + global::A.OTWB.B(1639498) + _DateRequested;

            string _DateCompleted = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(a.DateCompleted));
            string DateCompleted = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(c.DateCompleted));
            if (_DateCompleted != DateCompleted) b = b + global::A.OTWB.B(1508997) + _DateCompleted;

            string _IsCompletedOk = ErpWeb.Services.MyCode.Utils.valNull(a.IsCompletedOk.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            string IsCompletedOk = ErpWeb.Services.MyCode.Utils.valNull(c.IsCompletedOk.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (_IsCompletedOk != IsCompletedOk) b = b + global::A.OTWB.B(2028018) + _IsCompletedOk;

            // UpdatedBy and UpdatedOn follow the same rule, so they are sent only when the caller
            // changed them from the stored values.
            string _UpdatedBy = ErpWeb.Services.MyCode.Utils.valNull(a.UpdatedBy.ToString(), true);
            string UpdatedBy = ErpWeb.Services.MyCode.Utils.valNull(c.UpdatedBy.ToString(), true);
            if (_UpdatedBy != UpdatedBy) b = b + global::A.OTWB.B(1492412) + _UpdatedBy;

            string _UpdatedOn = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(a.UpdatedOn));
            string UpdatedOn = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(c.UpdatedOn));
            if (_UpdatedOn != UpdatedOn) b = b + global::A.OTWB.B(1492464) + _UpdatedOn;

            string _IsDeleted = ErpWeb.Services.MyCode.Utils.valNull(a.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            string IsDeleted = ErpWeb.Services.MyCode.Utils.valNull(c.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (_IsDeleted != IsDeleted) b = b + global::A.OTWB.B(1492516) + _IsDeleted;

            // When nothing differs, the method returns null without calling Utils.K; callers must
            // handle null as "no change".
            if (b == "")
                return null;

            b = b.Substring(2); //remove the leading separator

            where = where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621));

            System.Data.SqlClient.SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.K(global::A.OTWB.B(2028055), b, where);
            return DTO.BillingServicePayment(dr);
        }

        public static async Task<List<BillingServicePayment>> BillingServicePayment(int a)
        {
            // The id is an int formatted with the invariant culture, so only digits and an
            // optional minus sign reach the query.
            System.Data.SqlClient.SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(2028110) + a.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.BillingServicePayment(dr);
        }

        #region "Not in USE"

        public static async Task<List<BillingServicePayment>> AllBillingServicePayment()
        {
            // An empty first argument and the Utils default page number and size go to ALL.
            System.Data.SqlClient.SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.BillingServicePayment.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.BillingServicePayment(dr);
        }

        public static async Task<List<BillingServicePayment>> SearchBillingServicePayment(string billingServiceFK, string paymentGatewayFK, string dateRequested, string dateCompleted)
        {

            // Each argument must be non-null and either match OTWB.B(1525) after lowercasing or
            // parse. The dates use DateTime.TryParse, which reads them with the current culture,
            // and the raw text is concatenated afterwards.
            if (billingServiceFK.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(billingServiceFK, out int _)) throw new Exception(global::A.OTWB.B(2027203));

            if (paymentGatewayFK.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(paymentGatewayFK, out int _)) throw new Exception(global::A.OTWB.B(1960472));

            if (dateRequested.ToLower() != global::A.OTWB.B(1525) && !DateTime.TryParse(dateRequested, out DateTime _)) throw new Exception(global::A.OTWB.B(2028240));

            if (dateCompleted.ToLower() != global::A.OTWB.B(1525) && !DateTime.TryParse(dateCompleted, out DateTime _)) throw new Exception(global::A.OTWB.B(2028349));

            System.Data.SqlClient.SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(2028458) + billingServiceFK + global::A.OTWB.B(1960702) + paymentGatewayFK + global::A.OTWB.B(2028606) + dateRequested + global::A.OTWB.B(2028715) + dateCompleted + global::A.OTWB.B(1495838));
            return DTO.BillingServicePayment(dr);
        }

        public static async Task<List<BillingServicePayment>> PagedBillingServicePayment(string orderBy = "", int offset = 1, int pageSize = 25)
        {
            // With no arguments, this sends "", 1 and 25 to ALL in those positions.
            System.Data.SqlClient.SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.BillingServicePayment.ALL(orderBy, offset, pageSize));
            return DTO.BillingServicePayment(dr);
        }
        public static async Task<List<BillingServicePayment>> SortBillingServicePayment(string orderBy, string condition, int value, int offset, int pageSize)
        {
            // The condition must pass IsFilterCondition. The value is an int, so it adds only
            // digits after the second fragment.
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            System.Data.SqlClient.SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.BillingServicePayment.ALL(orderBy, offset, pageSize) + global::A.OTWB.B(1493668) + condition + global::A.OTWB.B(1493675) + value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.BillingServicePayment(dr);
        }

        #endregion
    }
}
