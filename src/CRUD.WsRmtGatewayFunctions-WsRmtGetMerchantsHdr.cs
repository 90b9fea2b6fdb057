/*
 * Reads WsRmtGatewayFunctions rows, gates changes to them, and inserts WsRmtGetMerchantsHdr rows.
 * Most query fragments, literals and exception messages come from A.OTWB.B calls with numeric
 * arguments. Query text is built by joining those results with ids and caller values, and DTO
 * methods map the readers. WsRmtGatewayFunctions(O) re-reads the row through the parameterised
 * EntryID lookup at the end of the file, compares SysRowVersion and runs ownership checks before
 * returning the stored row. AddWsRmtGetMerchantsHdr validates through BusinessLogic and then
 * builds four parallel strings for Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Web;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.Data;
using System.Threading.Tasks;
using A;
using System.Data.SqlClient;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Unfiltered listing with empty search text and the default page number and size.
        /// </summary>
        public static async Task<List<WsRmtGatewayFunctions>> USP_ErpGateway_GetWsRmtGatewayFunctions()
        {
            return DTO.WsRmtGatewayFunctions(await MyCode.Utils.V(ErpWeb.Services.Models.WsRmtGatewayFunctions.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<WsRmtGatewayFunctions>> USP_ErpGateway_GetWsRmtGatewayFunctions(int O)
        {
            // The id is appended as an invariant-culture integer after the A.OTWB.B(1932461) text.
            return DTO.WsRmtGatewayFunctions(await MyCode.Utils.V(A.OTWB.B(1932461) + O.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Concurrency and ownership gate. It returns the stored row when the checks pass and
        /// throws otherwise.
        /// </summary>
        public static async Task<WsRmtGatewayFunctions> WsRmtGatewayFunctions(WsRmtGatewayFunctions O)
        {
            List<WsRmtGatewayFunctions> cs = (await CRUD.WsRmtGatewayFunctions(O.EntryID));
            // Zero rows and duplicate rows both throw.
            if (cs == null || cs.Count != 1)
                throw new Exception(A.OTWB.B(1492669));
            WsRmtGatewayFunctions current = cs[0];
            // A different SysRowVersion means the row changed after O was loaded.
            if (current.SysRowVersion != O.SysRowVersion)
                throw new Exception(A.OTWB.B(1492740));
            // Ownership is checked only when UpdatedBy and CreatedBy are both set and differ.
            if (O.UpdatedBy != null && current.CreatedBy != null && current.CreatedBy.Value != O.UpdatedBy.Value)
            {
                // Any Config row found for the updater's id returns current at once.
                List<Config> cfg_AdministratorID = (await DTO.Config(A.OTWB.B(14533) + O.UpdatedBy.Value.ToString() + A.OTWB.B(14705)));
                if (cfg_AdministratorID != null && cfg_AdministratorID.Count > 0)
                    return current;
                // The session user and session id use A.OTWB.B(1525) as their fallback. The
                // creator's id and two literal 1 values are appended.
                List<UserData> dt = (await DTO.UserData(A.OTWB.B(393123) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(393186) + current.CreatedBy.Value.ToString() + A.OTWB.B(16452) + 1 + A.OTWB.B(16477) + 1));
                // Only an active, non-deleted UserData row leads to the second query. Otherwise
                // the checks end and current is returned.
                if (dt != null && dt.Count > 0 && dt[0].IsActive && !dt[0].IsDeleted)
                {
                    DataTable dt2 = await MyCode.Utils.GetDTAsync(A.OTWB.B(1492892) + O.UpdatedBy.Value.ToString() + A.OTWB.B(2226) + current.CreatedBy.Value.ToString() + A.OTWB.B(1492969), false, "", "");
                    // No row, or a first cell equal to A.OTWB.B(1534), throws.
                    if (dt2 == null || dt2.Rows.Count == 0 || dt2.Rows[0][0].ToString() == A.OTWB.B(1534))
                        throw new Exception(A.OTWB.B(1492988));
                }
            }
            return current;
        }

        public static async Task<List<WsRmtGatewayFunctions>> USP_ErpGateway_GetWsRmtGatewayFunctions(string O)
        {
            // Text longer than 250 characters is rejected unless its lowercase form equals
            // A.OTWB.B(1525).
            if (O.ToLower() != A.OTWB.B(1525) && O.Length > 250)
            {
                throw new Exception(A.OTWB.B(1932544));
            }
            SqlDataReader dr = await MyCode.Utils.V(A.OTWB.B(1932663) + MyCode.Utils.SingleQuotesExceptNull(O));
            return DTO.WsRmtGatewayFunctions(dr);
        }

        public static async Task<List<WsRmtGatewayFunctions>> USP_ErpGateway_GetWsRmtGatewayFunctions(string O, int pageNumber, int rowspPage)
        {
            SqlDataReader dr = await MyCode.Utils.V(ErpWeb.Services.Models.WsRmtGatewayFunctions.ALL(O, pageNumber, rowspPage));
            return DTO.WsRmtGatewayFunctions(dr);
        }

        public static async Task<List<WsRmtGatewayFunctions>> USP_ErpGateway_GetWsRmtGatewayFunctions(string O, string N, int ISD, int pageNumber, int rowspPage)
        {
            // N is appended without quotes, so it must pass IsColumnName first. ISD follows as an
            // invariant-culture integer.
            if (!IsColumnName(N)) throw new ArgumentException("Invalid field name.", nameof(N));
            SqlDataReader dr = await MyCode.Utils.V(ErpWeb.Services.Models.WsRmtGatewayFunctions.ALL(O, pageNumber, rowspPage) + A.OTWB.B(1493668) + N + A.OTWB.B(1493675) + (ISD).ToString(CultureInfo.InvariantCulture));
            return DTO.WsRmtGatewayFunctions(dr);
        }

        public static async Task<List<WsRmtGatewayFunctions>> USP_ErpGateway_GetWsRmtGatewayFunctions(string O, int pageNumber, int rowspPage, string S)
        {
            // S is appended verbatim after the ALL text, so a false IsFilterCondition throws
            // first.
            if (!IsFilterCondition(S)) throw new Exception("Invalid filter");
            SqlDataReader dr = await MyCode.Utils.V(ErpWeb.Services.Models.WsRmtGatewayFunctions.ALL(O, pageNumber, rowspPage) + S);
            return DTO.WsRmtGatewayFunctions(dr);
        }

        /// <summary>
        /// Four strings are built in parallel: values, valueOnly, fields and value. At the end,
        /// Substring removes 2 characters from fields, valueOnly and value and 5 from values. The
        /// first fragment added to each string must therefore start with a prefix of that length.
        /// </summary>
        public static async Task<List<WsRmtGetMerchantsHdr>> AddWsRmtGetMerchantsHdr(WsRmtGetMerchantsHdr O)
        {
            await BusinessLogic.ValidateBeforePost(O, MyCode.Utils.CrudAction.Create);
            string fields = "";
            string values = "";
            string C1 = "";
            string valueOnly = "";
            string value = "";
            // The true flag is passed for numeric and key fields only.
            C1 = MyCode.Utils.valNull(O.WsRmtGatewayFunctionsFK.ToString(CultureInfo.InvariantCulture), true);
            values = values + A.OTWB.B(1917538) + C1;
            valueOnly = valueOnly + A.OTWB.B(2226) + C1;
            fields += A.OTWB.B(1917601);
            value = value + A.OTWB.B(1917652) + C1;
            // values receives pieces only from WsRmtGatewayFunctionsFK and REQUEST_ID. Every later
            // field goes into the other three strings only.
            C1 = MyCode.Utils.valNull(O.REQUEST_ID);
            values = values + A.OTWB.B(1917709) + C1;
            valueOnly = valueOnly + A.OTWB.B(2226) + C1;
            fields += A.OTWB.B(1917746);
            value = value + A.OTWB.B(1917771) + C1;
            C1 = MyCode.Utils.valNull(O.REQUEST_TS);
            valueOnly = valueOnly + A.OTWB.B(2226) + C1;
            fields += A.OTWB.B(1917862);
            value = value + A.OTWB.B(1917887) + C1;
            C1 = MyCode.Utils.valNull(O.REQUEST_HASH);
            valueOnly = valueOnly + A.OTWB.B(2226) + C1;
            fields += A.OTWB.B(1917918);
            value = value + A.OTWB.B(1917947) + C1;
            C1 = MyCode.Utils.valNull(O.SenderName);
            valueOnly = valueOnly + A.OTWB.B(2226) + C1;
            fields += A.OTWB.B(1917982);
            value = value + A.OTWB.B(1918007) + C1;
            C1 = MyCode.Utils.valNull(O.SenderId);
            valueOnly = valueOnly + A.OTWB.B(2226) + C1;
            fields += A.OTWB.B(1918038);
            value = value + A.OTWB.B(1918059) + C1;
            C1 = MyCode.Utils.valNull(O.SenderFK.ToString(CultureInfo.InvariantCulture), true);
            valueOnly = valueOnly + A.OTWB.B(2226) + C1;
            fields += A.OTWB.B(1506354);
            value = value + A.OTWB.B(1506375) + C1;
            C1 = MyCode.Utils.valNull(O.CreatedBy.ToString(), true);
            valueOnly = valueOnly + A.OTWB.B(2226) + C1;
            fields += A.OTWB.B(1492285);
            value = value + A.OTWB.B(1492308) + C1;
            C1 = MyCode.Utils.valNull(MyCode.Utils.ToDateString(O.CreatedOn));
            valueOnly = valueOnly + A.OTWB.B(2226) + C1;
            fields += A.OTWB.B(1492337);
            value = value + A.OTWB.B(1492360) + C1;
            // The last three fields take fixed A.OTWB.B values, not values from O.
            C1 = A.OTWB.B(1525);
            valueOnly = valueOnly + A.OTWB.B(2226) + C1;
            fields += A.OTWB.B(1492389);
            value = value + A.OTWB.B(1492412) + C1;
            C1 = A.OTWB.B(1525);
            valueOnly = valueOnly + A.OTWB.B(2226) + C1;
            fields += A.OTWB.B(1492441);
            value = value + A.OTWB.B(1492464) + C1;
            C1 = A.OTWB.B(1534);
            valueOnly = valueOnly + A.OTWB.B(2226) + C1;
            fields += A.OTWB.B(1492493);
            value = value + A.OTWB.B(1492516) + C1;
            // The pieces inside values are rewritten with Replace before being passed as the last
            // argument to Utils.I.
            List<WsRmtGetMerchantsHdr> R = DTO.WsRmtGetMerchantsHdr(await MyCode.Utils.I(A.OTWB.B(1932803), fields.Substring(2), valueOnly.Substring(2), value.Substring(2), values.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621))));
            return R;
        }

        public static async Task<List<WsRmtGatewayFunctions>> WsRmtGatewayFunctions(int EntryID)
        {
            // The id is bound as a SqlParameter rather than concatenated.
            return DTO.WsRmtGatewayFunctions(await Utils.V("SELECT * FROM [dbo].[tbWsRmtGatewayFunctions] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
