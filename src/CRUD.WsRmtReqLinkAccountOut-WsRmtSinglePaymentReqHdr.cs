/*
 * Reads WsRmtReqLinkAccountOut rows, checks an incoming WsRmtReqLinkAccountOut against its stored
 * row, and inserts a WsRmtSinglePaymentReqHdr. Each read overload builds query text, passes it to
 * Utils.V and maps the result through DTO.WsRmtReqLinkAccountOut. The check loads the stored row
 * through the EntryID lookup at the bottom, which passes EntryID as a SqlParameter, and returns
 * that stored row. The create method runs BusinessLogic.ValidateBeforePost first, then fills four
 * parallel strings through a local helper and hands them, trimmed, to Utils.I.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web;
using Newtonsoft.Json;
using System.Web.UI;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region WsRmtReqLinkAccountOut
        /// <summary>
        /// Uses an empty criteria string with the default page number and page size from Utils.
        /// </summary>
        public static async Task<List<WsRmtReqLinkAccountOut>> WsRmtReqLinkAccountOutReadAll()
        {
            return DTO.WsRmtReqLinkAccountOut(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsRmtReqLinkAccountOut.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        public static async Task<List<WsRmtReqLinkAccountOut>> WsRmtReqLinkAccountOutRead(int PkFK)
        {
            // The key is written in invariant culture, so its digits do not depend on the server's
            // culture settings.
            return DTO.WsRmtReqLinkAccountOut(await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(1935535) + PkFK.ToString(CultureInfo.InvariantCulture)));
        }
        public static async Task<List<WsRmtReqLinkAccountOut>> WsRmtReqLinkAccountOutRead(string PkFK, string BizDescription)
        {
            // Either argument may be the text from B(1525), compared case-insensitively, instead
            // of a real value. Otherwise PkFK must parse as an int (the parsed number is
            // discarded) and BizDescription may have at most 400 characters, so 401 characters
            // throws.
            if (PkFK.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(PkFK, out int BufferUptime))
            {
                throw new Exception(global::A.OTWB.B(1934850));
            }
            if (BizDescription.ToLower() != global::A.OTWB.B(1525) && BizDescription.Length > 400)
            {
                throw new Exception(global::A.OTWB.B(1935667));
            }
            // PkFK is appended as given, since it has already passed the check above, while
            // BizDescription goes through Utils.SingleQuotesExceptNull.
            return DTO.WsRmtReqLinkAccountOut(await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(1935784) + PkFK + global::A.OTWB.B(1935123) + Utils.SingleQuotesExceptNull(BizDescription)));
        }
        public static async Task<List<WsRmtReqLinkAccountOut>> WsRmtReqLinkAccountOutRead(string Criteria, int PageNumberFromZero, int ItemsPerPage)
        {
            return DTO.WsRmtReqLinkAccountOut(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsRmtReqLinkAccountOut.ALL(Criteria, PageNumberFromZero, ItemsPerPage)));
        }
        public static async Task<List<WsRmtReqLinkAccountOut>> WsRmtReqLinkAccountOutRead(string Criteria, string Column, int Value, int PageNumberFromZero, int ItemsPerPage)
        {
            // Column must pass IsColumnName before it is concatenated into the text; Value is an
            // int written in invariant culture.
            if (!IsColumnName(Column)) throw new ArgumentException("Invalid column name.", nameof(Column));
            return DTO.WsRmtReqLinkAccountOut(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsRmtReqLinkAccountOut.ALL(Criteria, PageNumberFromZero, ItemsPerPage) + global::A.OTWB.B(1493668) + Column + global::A.OTWB.B(1493675) + Value.ToString(CultureInfo.InvariantCulture)));
        }
        public static async Task<List<WsRmtReqLinkAccountOut>> WsRmtReqLinkAccountOutRead(string Criteria, int PageNumberFromZero, int ItemsPerPage, string Suffix)
        {
            // Suffix is appended verbatim after the ALL text, so it must pass IsFilterCondition
            // first.
            if (!IsFilterCondition(Suffix)) throw new Exception("Invalid filter");
            return DTO.WsRmtReqLinkAccountOut(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsRmtReqLinkAccountOut.ALL(Criteria, PageNumberFromZero, ItemsPerPage) + Suffix));
        }
        /// <summary>
        /// Nothing is written here. The method requires exactly one stored row for EntryID and a
        /// matching SysRowVersion, may run an access check when the updater differs from the
        /// creator, and returns the stored row rather than the incoming object.
        /// </summary>
        public static async Task<WsRmtReqLinkAccountOut> WsRmtReqLinkAccountOutUpdate(WsRmtReqLinkAccountOut WsRmtReqLinkAccountOut)
        {
            var WsRmtReqLinkAccountOutOld = await CRUD.WsRmtReqLinkAccountOut(WsRmtReqLinkAccountOut.EntryID);
            // Both zero rows and several rows throw, so an unknown EntryID fails here.
            if (WsRmtReqLinkAccountOutOld == null || WsRmtReqLinkAccountOutOld.Count != 1) throw new System.Exception(global::A.OTWB.B(1492669));
            var BufferUptime = WsRmtReqLinkAccountOutOld[0]; //Reference, not a practical clone. Need to be careful
            // A SysRowVersion that differs from the stored one throws before any permission query
            // runs.
            if (!(BufferUptime.SysRowVersion == WsRmtReqLinkAccountOut.SysRowVersion)) throw new System.Exception(global::A.OTWB.B(1492740));
            // Validation that uses DB ojbects
            if (null != WsRmtReqLinkAccountOut.UpdatedBy && null != BufferUptime.CreatedBy && BufferUptime.CreatedBy != WsRmtReqLinkAccountOut.UpdatedBy)
            {
                // The remaining checks run only when this Config query for the updater returns no
                // rows; any row accepts the update.
                var all = await DTO.Config(global::A.OTWB.B(14533) + WsRmtReqLinkAccountOut.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                if (null == all || all.Count == 0)
                {
                    // Passes the current session's user ID and session ID, each defaulting to the
                    // text from B(1525) when absent, plus the creator's ID and 1 twice.
                    var user = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + BufferUptime.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                    // A missing, inactive or deleted creator skips the access query, so the update
                    // is accepted.
                    if (null != user && user.Count > 0 && user[0].IsActive && !user[0].IsDeleted)
                    {
                        var access = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + WsRmtReqLinkAccountOut.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + BufferUptime.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                        // Throws when the access query gives no table, no rows, or a first cell
                        // whose text equals the text from B(1534).
                        if (access == null || access.Rows.Count == 0 || access.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        {
                            throw new Exception(global::A.OTWB.B(1492988));
                        }
                    }
                }
            }
            return BufferUptime;
        }
        #endregion

        #region WsRmtSinglePaymentReqHdr
        public static async Task<List<WsRmtSinglePaymentReqHdr>> WsRmtSinglePaymentReqHdrCreate(WsRmtSinglePaymentReqHdr WsRmtSinglePaymentReqHdr)
        {
            await BusinessLogic.ValidateBeforePost(WsRmtSinglePaymentReqHdr, Utils.CrudAction.Create);
            string Columns = "";
            string Criteria = "";
            string Values = "";
            // Columns, Values and Updates gain one piece per Add call; Criteria gains one only for
            // calls that supply a Condition.
            string Updates = "";
            // Collects a column, its value, its assignment and, for key columns, its match condition
            void Add(string Value, int Column, int Assignment, int? Condition = null)
            {
                // Only the first two calls below pass a Condition, so WsRmtGatewayFunctionsFK and
                // REQUEST_ID alone make up Criteria.
                if (Condition.HasValue)
                {
                    Criteria += global::A.OTWB.B(Condition.Value) + Value;
                }
                // Every piece starts with a separator. The final call removes the first two
                // characters of Columns, Values and Updates and the first five of Criteria, which
                // assumes separators of those lengths.
                Values += global::A.OTWB.B(2226) + Value;
                Columns += global::A.OTWB.B(Column);
                Updates += global::A.OTWB.B(Assignment) + Value;
            }
            // Numeric and key values are passed to valNull with true, while text fields are passed
            // without it.
            Add(Utils.valNull(WsRmtSinglePaymentReqHdr.WsRmtGatewayFunctionsFK.ToString(CultureInfo.InvariantCulture), true), 1917601, 1917652, 1917538);
            Add(Utils.valNull(WsRmtSinglePaymentReqHdr.REQUEST_ID), 1917746, 1917771, 1917709);
            Add(Utils.valNull(WsRmtSinglePaymentReqHdr.MERCHANT_ID), 1917802, 1917829);
            Add(Utils.valNull(WsRmtSinglePaymentReqHdr.REQUEST_TS), 1917862, 1917887);
            Add(Utils.valNull(WsRmtSinglePaymentReqHdr.REQUEST_HASH), 1917918, 1917947);
            Add(Utils.valNull(WsRmtSinglePaymentReqHdr.SenderName), 1917982, 1918007);
            Add(Utils.valNull(WsRmtSinglePaymentReqHdr.SenderId), 1918038, 1918059);
            Add(Utils.valNull(WsRmtSinglePaymentReqHdr.SenderFK.ToString(CultureInfo.InvariantCulture), true), 1506354, 1506375);
            Add(Utils.valNull(WsRmtSinglePaymentReqHdr.CreatedBy.ToString(), true), 1492285, 1492308);
            Add(Utils.valNull(Utils.ToDateString(WsRmtSinglePaymentReqHdr.CreatedOn)), 1492337, 1492360);
            // These three values are fixed (B(1525), B(1525), B(1534)), so whatever the caller set
            // in the matching properties is ignored on create.
            Add(global::A.OTWB.B(1525), 1492389, 1492412);
            Add(global::A.OTWB.B(1525), 1492441, 1492464);
            Add(global::A.OTWB.B(1534), 1492493, 1492516);
            Add(Utils.valNull(WsRmtSinglePaymentReqHdr.IcePaymentFK.ToString(), true), 1532761, 1532790);
            Add(Utils.valNull(Utils.ToDateString(WsRmtSinglePaymentReqHdr.DateConfirmed)), 1507285, 1507316);
            Add(Utils.valNull(WsRmtSinglePaymentReqHdr.CustomerMandateFK.ToString(), true), 1545310, 1545349);
            Add(Utils.valNull(WsRmtSinglePaymentReqHdr.IppFundingAccountFK.ToString(), true), 1547865, 1547908);
            // After trimming, each B(1492606) in Criteria is replaced with B(1492621), and the
            // rows returned by Utils.I are mapped by DTO.WsRmtSinglePaymentReqHdr.
            return DTO.WsRmtSinglePaymentReqHdr(await ErpWeb.Services.MyCode.Utils.I(global::A.OTWB.B(1935950), Columns.Substring(2), Values.Substring(2), Updates.Substring(2), Criteria.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
        }
        #endregion


        /// <summary>
        /// Called by WsRmtReqLinkAccountOutUpdate to load the stored row that it compares against.
        /// </summary>
        public static async Task<List<WsRmtReqLinkAccountOut>> WsRmtReqLinkAccountOut(int EntryID)
        {
            return DTO.WsRmtReqLinkAccountOut(await Utils.V("SELECT * FROM [dbo].[tbWsRmtReqLinkAccountOut] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
