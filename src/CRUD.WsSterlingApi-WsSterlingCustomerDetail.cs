/*
 * Builds the data-access calls for WsSterlingApi rows and the WsSterlingCustomerDetail insert as
 * members of the partial CRUD class. Delete first runs BusinessLogic.ValidateBeforePost and then
 * ReadByID. ReadByID reloads the row through the EntryID overload of WsSterlingApi and throws on a
 * missing row, a SysRowVersion mismatch or a failed cross-user check, so a blocked delete never
 * reaches Utils.M. Insert grows four parallel strings column by column, hands them to Utils.I and
 * maps the result with DTO.WsSterlingCustomerDetail. The WsSterlingApi read overloads compose text
 * for Utils.V, and three of them check their text arguments first.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        /// <summary>
        /// Returns the stored row matching xx.EntryID, but only after checks that throw. Exactly
        /// one row must come back and its SysRowVersion must equal the caller's. When the caller's
        /// UpdatedBy differs from the stored CreatedBy, further queries can still reject the call.
        /// </summary>
        internal static async Task<WsSterlingApi> ReadByID(WsSterlingApi xx)
        {
            var o = await WsSterlingApi(xx.EntryID);
            // Zero rows and more than one row are both rejected, so o[0] below is the only
            // candidate.
            if (o == null || o.Count != 1) throw new Exception(A.OTWB.B(1492669));
            var y = o[0];
            // A caller holding a different SysRowVersion from the stored row is stopped here,
            // before any cross-user check runs.
            if (y.SysRowVersion != xx.SysRowVersion) throw new Exception(A.OTWB.B(1492740));

            // The cross-user branch runs only when UpdatedBy and the stored CreatedBy both have
            // values and differ. If either is null, or the same user is editing, the row is
            // returned at once.
            if (xx.UpdatedBy.HasValue && y.CreatedBy.HasValue && y.CreatedBy.Value != xx.UpdatedBy.Value)
            {
                var cfg = await DTO.Config(A.OTWB.B(14533) + xx.UpdatedBy.Value.ToString() + A.OTWB.B(14705));
                // Any row from DTO.Config skips the rest of the branch and returns the row; only a
                // null or empty result leads to the creator lookup.
                if (cfg == null || cfg.Count == 0)
                {
                    // The query text is built from Utils.GetSessionValue for Sessions.UserEntryID
                    // and Sessions.SessionID plus the creator's ID. Its result decides whether the
                    // final comparison runs.
                    var d = await DTO.UserData(A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))
                                + A.OTWB.B(393186) + y.CreatedBy.Value.ToString() + A.OTWB.B(16452) + (true ? 1 : 2).ToString()
                                + A.OTWB.B(16477) + (true ? 1 : 2).ToString());
                    // If the creator comes back empty, inactive or deleted, no comparison runs and
                    // the row is returned.
                    if (d != null && d.Count > 0 && d[0].IsActive && !d[0].IsDeleted)
                    {
                        DataTable dt = await Utils.GetDTAsync(A.OTWB.B(1492892) + xx.UpdatedBy.Value.ToString() + A.OTWB.B(2226) + y.CreatedBy.Value.ToString() + A.OTWB.B(1492969));
                        // Throws when the comparison returns no table, no rows, or a first cell
                        // whose text equals A.OTWB.B(1534). Any other first-cell value lets the
                        // row through.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == A.OTWB.B(1534)) throw new Exception(A.OTWB.B(1492988));
                        dt = null;
                    }
                    d = null;
                }
                cfg = null;
            }
            return y;
        }
        /// <summary>
        /// Deletes the row identified by xx.EntryID after two gates: ValidateBeforePost with
        /// CrudAction.Delete, then ReadByID. An exception from either stops the call before Utils.M
        /// runs; otherwise the int from Utils.M is returned.
        /// </summary>
        public static async Task<int> Delete(WsSterlingApi xx)
        {
            await BusinessLogic.ValidateBeforePost(xx, Utils.CrudAction.Delete);
            String cols = "";
            String v = "";
            // ReadByID throws on a missing row, a version clash or a failed cross-user check, and
            // any of these stops the delete here.
            var y = await ErpWeb.Services.Models.CRUD.ReadByID(xx);

            // EntryID is formatted with the invariant culture, so the text does not vary with the
            // server's culture settings.
            v = xx.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(v)) v = A.OTWB.B(1525);
            cols = cols + A.OTWB.B(1492638) + v;
            // cols must be at least five characters long, or Substring throws
            // ArgumentOutOfRangeException. The rest then has A.OTWB.B(1492606) replaced by
            // A.OTWB.B(1492621) before Utils.M receives it.
            return await Utils.M(A.OTWB.B(2180411), cols.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
        }

        /// <summary>
        /// Creates a WsSterlingCustomerDetail after ValidateBeforePost with CrudAction.Create. Each
        /// column adds its formatted value v to cols1 and cols2, while vals gains only A.OTWB.B
        /// text. cols gains values only for WsSterlingApiFK, AccountNumber and RequestDate.
        /// </summary>
        public static async Task<List<WsSterlingCustomerDetail>> Insert(WsSterlingCustomerDetail xx)
        {
            await BusinessLogic.ValidateBeforePost(xx, Utils.CrudAction.Create);
            String cols = "";
            String vals = "";
            String v = "";

            String cols1 = "";
            String cols2 = "";
            // Numeric columns pass true as valNull's second argument; text and date columns omit
            // it, and dates go through Utils.ToDateString first.
            v = ErpWeb.Services.MyCode.Utils.valNull((xx.WsSterlingApiFK).ToString(CultureInfo.InvariantCulture), true);
            // Only three columns also feed cols: this one, AccountNumber and RequestDate.
            cols = cols + A.OTWB.B(2178618) + v; cols1 = cols1 + A.OTWB.B(2226) + v; vals = vals + A.OTWB.B(2178665);
            cols2 = cols2 + A.OTWB.B(2178700) + v;

            v = ErpWeb.Services.MyCode.Utils.valNull((xx.CustomerBankAccountFK).ToString(CultureInfo.InvariantCulture), true);
            cols1 = cols1 + A.OTWB.B(2226) + v; vals = vals + A.OTWB.B(1494444);
            cols2 = cols2 + A.OTWB.B(1494491) + v;

            v = ErpWeb.Services.MyCode.Utils.valNull((xx.AccountNumber));
            cols = cols + A.OTWB.B(1858465) + v; cols1 = cols1 + A.OTWB.B(2226) + v; vals = vals + A.OTWB.B(1858508);
            cols2 = cols2 + A.OTWB.B(1858539) + v;

            v = ErpWeb.Services.MyCode.Utils.valNull((xx.ReferenceID));
            cols1 = cols1 + A.OTWB.B(2226) + v; vals = vals + A.OTWB.B(2178741);
            cols2 = cols2 + A.OTWB.B(2178768) + v;

            v = ErpWeb.Services.MyCode.Utils.valNull((xx.RequestType));
            cols1 = cols1 + A.OTWB.B(2226) + v; vals = vals + A.OTWB.B(1505380);
            cols2 = cols2 + A.OTWB.B(1505407) + v;

            v = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(xx.StartDate));
            cols1 = cols1 + A.OTWB.B(2226) + v; vals = vals + A.OTWB.B(1512824);
            cols2 = cols2 + A.OTWB.B(1512847) + v;

            v = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(xx.EndDate));
            cols1 = cols1 + A.OTWB.B(2226) + v; vals = vals + A.OTWB.B(1512907);
            cols2 = cols2 + A.OTWB.B(1512926) + v;

            v = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(xx.RequestDate));
            cols = cols + A.OTWB.B(2069870) + v; cols1 = cols1 + A.OTWB.B(2226) + v; vals = vals + A.OTWB.B(1981945);
            cols2 = cols2 + A.OTWB.B(1981972) + v;

            v = ErpWeb.Services.MyCode.Utils.valNull((xx.ResponseCode));
            cols1 = cols1 + A.OTWB.B(2226) + v; vals = vals + A.OTWB.B(1868959);
            cols2 = cols2 + A.OTWB.B(1868988) + v;

            v = ErpWeb.Services.MyCode.Utils.valNull((xx.CustomerName));
            cols1 = cols1 + A.OTWB.B(2226) + v; vals = vals + A.OTWB.B(2180640);
            cols2 = cols2 + A.OTWB.B(2180669) + v;

            v = ErpWeb.Services.MyCode.Utils.valNull((xx.CustomerEmail));
            cols1 = cols1 + A.OTWB.B(2226) + v; vals = vals + A.OTWB.B(2180704);
            cols2 = cols2 + A.OTWB.B(2180735) + v;

            v = ErpWeb.Services.MyCode.Utils.valNull((xx.CreatedBy).ToString(), true);
            cols1 = cols1 + A.OTWB.B(2226) + v; vals = vals + A.OTWB.B(1492285);
            cols2 = cols2 + A.OTWB.B(1492308) + v;

            v = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(xx.CreatedOn));
            cols1 = cols1 + A.OTWB.B(2226) + v; vals = vals + A.OTWB.B(1492337);
            cols2 = cols2 + A.OTWB.B(1492360) + v;

            // The last three columns take fixed values rather than fields of xx, so the caller
            // cannot set them on insert.
            v = A.OTWB.B(1525);
            cols1 = cols1 + A.OTWB.B(2226) + v; vals = vals + A.OTWB.B(1492389);
            cols2 = cols2 + A.OTWB.B(1492412) + v;

            v = A.OTWB.B(1525);
            cols1 = cols1 + A.OTWB.B(2226) + v; vals = vals + A.OTWB.B(1492441);
            cols2 = cols2 + A.OTWB.B(1492464) + v;

            v = A.OTWB.B(1534);
            cols1 = cols1 + A.OTWB.B(2226) + v; vals = vals + A.OTWB.B(1492493);
            cols2 = cols2 + A.OTWB.B(1492516) + v;

            // vals, cols1 and cols2 lose their first two characters and cols its first five. The
            // A.OTWB.B(1492606) to A.OTWB.B(1492621) replacement is the same one Delete applies,
            // and the argument slots match those used by Create for WsSterlingRequery.
            return DTO.WsSterlingCustomerDetail(
                await Utils.I(A.OTWB.B(2180772), vals.Substring(2), cols1.Substring(2)
                                    , cols2.Substring(2), cols.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621))));
        }

        /// <summary>
        /// Unfiltered read: WsSterlingApi.ALL with an empty first argument and Utils' default page
        /// number and size.
        /// </summary>
        internal static async Task<List<WsSterlingApi>> WsSterlingApi()
        {
            return DTO.WsSterlingApi(await Utils.V
                    (ErpWeb.Services.Models.WsSterlingApi.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault))
                );
        }
        /// <summary>
        /// Appends the invariant-culture EntryID to an A.OTWB.B prefix. ReadByID treats any row
        /// count other than one from this call as an error.
        /// </summary>
        internal static async Task<List<WsSterlingApi>> WsSterlingApi(int EntryID)
        {
            return DTO.WsSterlingApi(await Utils.V(A.OTWB.B(2180450) + EntryID.ToString(CultureInfo.InvariantCulture)));
        }
        internal static async Task<List<WsSterlingApi>> WsSterlingApi(string RequestType)
        {
            // RequestType must be non-null because ToLower is called on it. Text longer than 250
            // characters throws unless its lower-case form equals A.OTWB.B(1525): a 251-character
            // value throws, while a 250-character one passes.
            if (RequestType.ToLower() != A.OTWB.B(1525) && RequestType.Length > 250) throw new Exception(A.OTWB.B(1932544));
            return DTO.WsSterlingApi(await Utils.V(A.OTWB.B(2180517) + Utils.SingleQuotesExceptNull(RequestType)));
        }
        internal static async Task<List<WsSterlingApi>> WsSterlingApi(string RequestType, int Page, int Size)
        {
            return DTO.WsSterlingApi(await Utils.V(ErpWeb.Services.Models.WsSterlingApi.ALL(RequestType, Page, Size)));
        }

        internal static async Task<List<WsSterlingApi>> WsSterlingApi(string RequestType, string xField, int xRequestFK, int Page, int Size)
        {
            // xField is placed into the query text as given, so it must first pass IsColumnName,
            // or an ArgumentException naming the parameter is thrown.
            if (!IsColumnName(xField)) throw new ArgumentException("Invalid column name.", nameof(xField));
            // After the paged ALL text, xField and the invariant-culture xRequestFK are joined
            // with A.OTWB.B pieces.
            return DTO.WsSterlingApi(await Utils.V(ErpWeb.Services.Models.WsSterlingApi.ALL(RequestType, Page, Size) + A.OTWB.B(1493668) + xField + A.OTWB.B(1493675) + xRequestFK.ToString(CultureInfo.InvariantCulture)));
        }

        internal static async Task<List<WsSterlingApi>> WsSterlingApi(string RequestType, int Page, int Size, string RequestType2)
        {
            // RequestType2 is appended unchanged after the ALL text, so IsFilterCondition must
            // accept it; otherwise the call throws before Utils.V.
            if (!IsFilterCondition(RequestType2)) throw new Exception("Invalid filter");
            return DTO.WsSterlingApi(await Utils.V(ErpWeb.Services.Models.WsSterlingApi.ALL(RequestType, Page, Size) + RequestType2));
        }
    }
}
