/*
 * Provides async data access for billing service items and payments. The read methods build query
 * text, either from BillingServiceItem.ALL or from OTWB.B fragments plus arguments, run it through
 * Utils.V, and map the returned reader with DTO.BillingServiceItem into a list. The payment method
 * validates first, then builds parallel column, value and pair strings and hands them to Utils.I,
 * mapping the result with DTO.BillingServicePayment. BillingServiceItemPut reloads the stored item
 * by EntryID, rejects stale row versions and may run authorization lookups before returning the
 * stored record.
 */
using A;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using ErpWeb.Services.Controllers;
using static ErpWeb.Services.Models.DTO;
using System;
using System.Data;

namespace ErpWeb.Services.Models {
    public partial class CRUD {
        /// <summary>
        /// Parameterless overload that lists items with an empty filter and the page number and
        /// page size defaults from Utils.
        /// </summary>
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<BillingServiceItem>> BillingServiceItem() {
            System.Collections.Generic.List<BillingServiceItem> V;
            System.Data.SqlClient.SqlDataReader O;

            string V0 = ErpWeb.Services.Models.BillingServiceItem.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault);
            O = await ErpWeb.Services.MyCode.Utils.V(V0);
            V = DTO.BillingServiceItem(O);
            return V;
        }

        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<BillingServiceItem>> BillingServiceItem(int ENTRYID) {
            System.Collections.Generic.List<BillingServiceItem> V;
            System.Data.SqlClient.SqlDataReader O;

            // The id is formatted with the invariant culture so its digits reach the query text in
            // plain form whatever the thread culture is.
            O = await ErpWeb.Services.MyCode.Utils.V(OTWB.B(2027636) + ENTRYID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            V = DTO.BillingServiceItem(O);
            return V;
        }

        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<BillingServiceItem>> BillingServiceItem(string ENTRYIDX, string ePublicKey) {
            System.Collections.Generic.List<BillingServiceItem> V;
            System.Data.SqlClient.SqlDataReader O;
            int V0;

            // Each argument must either equal a fixed token after lower-casing or parse as an int;
            // otherwise an exception is thrown before any query runs. For example "12" passes,
            // while "abc" throws unless it matches the token.
            if (ENTRYIDX.ToLower() != OTWB.B(1525) && !int.TryParse(ENTRYIDX, out V0)) {
                throw new Exception(OTWB.B(2027203));
            }

            if (ePublicKey.ToLower() != OTWB.B(1525) && !int.TryParse(ePublicKey, out V0)) {
                throw new Exception(OTWB.B(1521111));
            }

            // Both arguments are appended as given, so the validation above is what restricts them
            // to the token or digits.
            O = await ErpWeb.Services.MyCode.Utils.V(OTWB.B(2027759) + ENTRYIDX + OTWB.B(1520474) + ePublicKey);
            V = DTO.BillingServiceItem(O);
            return V;
        }

        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<BillingServiceItem>> BillingServiceItem(string FilterType, int Offset, int PageSize) {
            System.Collections.Generic.List<BillingServiceItem> V;
            System.Data.SqlClient.SqlDataReader O;

            string V0 = ErpWeb.Services.Models.BillingServiceItem.ALL(FilterType, Offset, PageSize);
            O = await ErpWeb.Services.MyCode.Utils.V(V0);
            V = DTO.BillingServiceItem(O);
            return V;
        }

        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<BillingServiceItem>> BillingServiceItem(string FilterType, string SearchValue, int UserEntryID, int Offset, int PageSize) {
            System.Collections.Generic.List<BillingServiceItem> V;
            System.Data.SqlClient.SqlDataReader O;
            string V0;

            // A null search value becomes empty and single quotes are doubled, so "O'Neil" is
            // appended as "O''Neil"; the user id uses invariant formatting.
            V0 = ErpWeb.Services.Models.BillingServiceItem.ALL(FilterType, Offset, PageSize) + OTWB.B(1493668) + (SearchValue ?? "").Replace("'", "''") + OTWB.B(1493675) + UserEntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            O = await ErpWeb.Services.MyCode.Utils.V(V0);
            V = DTO.BillingServiceItem(O);
            return V;
        }

        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<BillingServiceItem>> BillingServiceItem(string FilterType, int Offset, int PageSize, string SearchValue) {
            // IsFilterCondition must accept SearchValue before anything else happens, because the
            // value is appended to the ALL text without changes.
            if (!IsFilterCondition(SearchValue)) throw new Exception("Invalid filter");
            System.Collections.Generic.List<BillingServiceItem> V;
            System.Data.SqlClient.SqlDataReader O;

            O = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.BillingServiceItem.ALL(FilterType, Offset, PageSize) + SearchValue);
            V = DTO.BillingServiceItem(O);
            return V;
        }

        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<BillingServicePayment>> BillingServicePayment(BillingServicePayment item) {
            System.Collections.Generic.List<BillingServicePayment> V;
            System.Data.SqlClient.SqlDataReader O;
            string V0;
            string V1;
            string V2;
            string V3;
            string V4;

            // Validation is awaited first; if it throws, no insert text is built and nothing is
            // sent.
            await (BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create));
            // V1 collects column names, V4 values, V3 column-value pairs and V2 a subset of
            // fields. Every piece starts with its own prefix, which the call to Utils.I later
            // strips.
            V1 = "";
            V2 = "";
            V3 = "";
            V4 = "";

            // Numeric and key fields pass true as the second valNull argument, while the text and
            // date fields below use the one-argument form.
            V0 = ErpWeb.Services.MyCode.Utils.valNull(item.BillingServiceFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            V2 = V2 + OTWB.B(2026885) + V0;
            V4 = V4 + OTWB.B(2226) + V0;
            V1 += OTWB.B(2026934);
            V3 = V3 + OTWB.B(2026971) + V0;
            V0 = ErpWeb.Services.MyCode.Utils.valNull(item.AmountPaid.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            V4 = V4 + OTWB.B(2226) + V0;
            V1 += OTWB.B(1885811);
            V3 = V3 + OTWB.B(1885836) + V0;
            // Unlike the other numeric fields, PaymentGatewayFK is converted without an explicit
            // culture.
            V0 = ErpWeb.Services.MyCode.Utils.valNull(item.PaymentGatewayFK.ToString(), true);
            V2 = V2 + OTWB.B(1959818) + V0;
            V4 = V4 + OTWB.B(2226) + V0;
            V1 += OTWB.B(1868803);
            V3 = V3 + OTWB.B(1868840) + V0;
            V0 = ErpWeb.Services.MyCode.Utils.valNull(item.GatewayReference);
            V4 = V4 + OTWB.B(2226) + V0;
            V1 += OTWB.B(1959867);
            V3 = V3 + OTWB.B(1959904) + V0;
            // Only BillingServiceFK, PaymentGatewayFK and the two request and completion dates are
            // added to V2.
            V0 = ErpWeb.Services.MyCode.Utils.valNull(Utils.ToDateString(item.DateRequested));
            V2 = V2 + OTWB.B(2027901) + V0;
            V4 = V4 + OTWB.B(2226) + V0;
            V1 += OTWB.B(1639467);
            V3 = V3 + OTWB.B(1639498) + V0;
            V0 = ErpWeb.Services.MyCode.Utils.valNull(Utils.ToDateString(item.DateCompleted));
            V2 = V2 + OTWB.B(2027944) + V0;
            V4 = V4 + OTWB.B(2226) + V0;
            V1 += OTWB.B(1508966);
            V3 = V3 + OTWB.B(1508997) + V0;
            V0 = ErpWeb.Services.MyCode.Utils.valNull(item.IsCompletedOk.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            V4 = V4 + OTWB.B(2226) + V0;
            V1 += OTWB.B(2027987);
            V3 = V3 + OTWB.B(2028018) + V0;
            V0 = ErpWeb.Services.MyCode.Utils.valNull(item.CreatedBy.ToString(), true);
            V4 = V4 + OTWB.B(2226) + V0;
            V1 += OTWB.B(1492285);
            V3 = V3 + OTWB.B(1492308) + V0;
            V0 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(item.CreatedOn));
            V4 = V4 + OTWB.B(2226) + V0;
            V1 += OTWB.B(1492337);
            V3 = V3 + OTWB.B(1492360) + V0;
            // The last three columns take fixed OTWB.B values rather than properties of item.
            V0 = OTWB.B(1525);
            V4 = V4 + OTWB.B(2226) + V0;
            V1 += OTWB.B(1492389);
            V3 = V3 + OTWB.B(1492412) + V0;
            V0 = OTWB.B(1525);
            V4 = V4 + OTWB.B(2226) + V0;
            V1 += OTWB.B(1492441);
            V3 = V3 + OTWB.B(1492464) + V0;
            V0 = OTWB.B(1534);
            V4 = V4 + OTWB.B(2226) + V0;
            V1 += OTWB.B(1492493);
            V3 = V3 + OTWB.B(1492516) + V0;
            // Substring(2) drops the leading prefix of V1, V4 and V3, and Substring(5) drops the
            // longer first prefix of V2, which then has one fragment replaced before Utils.I
            // receives the table token and all four strings.
            O = await Utils.I(OTWB.B(2028055), V1.Substring(2), V4.Substring(2), V3.Substring(2), V2.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            V = DTO.BillingServicePayment(O);
            return V;
        }

        public static async System.Threading.Tasks.Task<BillingServiceItem> BillingServiceItemPut(BillingServiceItem item) {
            System.Collections.Generic.List<BillingServiceItem> V0;
            System.Collections.Generic.List<Config> V1;
            System.Collections.Generic.List<UserData> V2;
            BillingServiceItem V;

            // The record is reloaded through the EntryID overload, and anything other than exactly
            // one row, including null, throws.
            V0 = await ErpWeb.Services.Models.CRUD.BillingServiceItem(item.EntryID);
            if (V0 == null || V0.Count != 1)
            {
                throw new Exception(OTWB.B(1492669));
            }
            V = V0[0];
                        
            //Check if this record has been updated
            if (V.SysRowVersion != item.SysRowVersion) throw new Exception(OTWB.B(1492740));

            //Check Authorization
            if (item.UpdatedBy.HasValue && V.CreatedBy.HasValue && V.CreatedBy.Value != item.UpdatedBy.Value) {
                // Authorization runs only when both UpdatedBy and CreatedBy have values and they
                // differ. If the Config lookup for the updater returns rows, the remaining checks
                // are skipped.
                V1 = await DTO.Config(OTWB.B(14533) + item.UpdatedBy.Value.ToString() + OTWB.B(14705));
                if (V1 == null || V1.Count == 0)
                {
                    // Looks up the creator's user data with the session user id and session id,
                    // using a fixed token when either session value is absent, and passes 1 for
                    // the last two parameters.
                    V2 = await DTO.UserData(OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + V.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
                    // The relationship check below runs only when the creator is found, active and
                    // not deleted; otherwise no exception is raised.
                    if (V2 != null && V2.Count > 0 && V2[0].IsActive && !V2[0].IsDeleted)
                    {
                        System.Data.DataTable V3;
                        // Queries a table keyed by the updater and creator ids. An empty result or
                        // a first cell equal to a fixed token throws.
                        V3 = await ErpWeb.Services.MyCode.Utils.GetDTAsync(OTWB.B(1492892) + item.UpdatedBy.Value.ToString() + OTWB.B(2226) + V.CreatedBy.Value.ToString() + OTWB.B(1492969), false, "", "");
                        if (V3 == null || V3.Rows.Count == 0 || V3.Rows[0][0].ToString() == OTWB.B(1534))
                        {
                            throw new Exception(OTWB.B(1492988));
                        }
                        V3 = null;
                    }
                    V2 = null;
                }
                V1 = null;
            }

            // Returns V, the record read from storage, rather than the item that was passed in.
            return V;
        }

    }
}
