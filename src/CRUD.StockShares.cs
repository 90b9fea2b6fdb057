/*
 * Serves StockShares reads, a guarded delete, and the creation of StockSharesBonus rows. Reads
 * pass SQL text to Utils.V and map the reader with DTO.StockShares. Caller-supplied sort text and
 * filter tokens are checked against character or format rules before they are joined into the
 * query. StockShares_DELETE validates, then runs StockShares_CheckOwner, which reloads the row
 * through the parameterized StockShares(int) lookup and enforces SysRowVersion and creator
 * permissions before Utils.M is called. StockSharesBonus_POST assembles column, value, assignment
 * and match lists for Utils.I.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Any exception from validation or from StockShares_CheckOwner stops the delete before
        /// Utils.M runs. The returned integer comes straight from Utils.M.
        /// </summary>
        public static async Task<int> StockShares_DELETE(StockShares body)
        {
            await BusinessLogic.ValidateBeforePost(body, Utils.CrudAction.Delete);
            string columns = "", oBeforeSaveEntryIDNotNull = "";
            var oBeforeSave = await StockShares_CheckOwner(body);
            oBeforeSaveEntryIDNotNull = body.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(oBeforeSaveEntryIDNotNull)) oBeforeSaveEntryIDNotNull = "null";
            // Example: EntryID 8 gives the condition EntryID=8.
            columns = columns + "EntryID=" + oBeforeSaveEntryIDNotNull;
            var intResult = await Utils.M("StockShares", columns.Substring(0).Replace("nullnull(null)", "null"));
            return intResult;
        }

        /// <summary>
        /// Returns the stored row only when it exists exactly once and its SysRowVersion equals the
        /// submitted one. The updater must also be the creator, or one of the permission checks
        /// below must allow the change.
        /// </summary>
        private static async Task<StockShares> StockShares_CheckOwner(StockShares body)
        {
            List<StockShares> o = await StockShares(body.EntryID);
            if (o == null || o.Count != 1) throw new Exception("#EntryID not found.");
            StockShares sRV = o[0];
            if (!(sRV.SysRowVersion == body.SysRowVersion)) throw new Exception("#Something went wrong() 1.");
            if (body.UpdatedBy.HasValue && sRV.CreatedBy.HasValue && sRV.CreatedBy.Value != body.UpdatedBy.Value)
            {
                // Config rows whose RecordCreatedBy is the updater and whose FKConfig is 1 or 2
                // exempt the updater; only an empty or missing list continues to the next checks.
                var lsConfig = await DTO.Config("x.RecordCreatedBy=" + body.UpdatedBy.Value + " and (x.FKConfig=1 or x.FKConfig=2)");
                if (lsConfig == null || lsConfig.Count == 0)
                {
                    var lsUserData = await DTO.UserData("I.EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " and SS.SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "null") + " and o.RecordCreatedBy=" + sRV.CreatedBy.Value + " and o.Type<>" + 1 + " and o.Type<>" + 1);
                    // When the user data lookup returns nothing usable (no rows, or a first row
                    // that is inactive or deleted), the role check is skipped and the row is
                    // returned.
                    if (lsUserData != null && lsUserData.Count > 0 && lsUserData[0].IsActive==true && lsUserData[0].IsDeleted!=true)
                    {
                        // Counts UserRoles rows that give the updater the same role as the
                        // creator. A count of 0, or no result at all, throws.
                        DataTable dt = await Utils.GetDTAsync("SELECT COUNT(*) FROM UserRoles WHERE FKIdentityUsers=" + body.UpdatedBy.Value + " and FKIdentityRoles=(SELECT FKIdentityRoles FROM UserRoles WHERE FKIdentityUsers=" + sRV.CreatedBy.Value + ")", false, "", "");
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") throw new Exception("#Something went wrong() 2.");
                        dt = null;
                    }
                    lsUserData = null;
                }
                lsConfig = null;
            }
            return sRV;
        }

        public static async Task<List<StockShares>> StockShares_GET()
        {
            var rdr = await Utils.V(ErpWeb.Services.Models.StockShares.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.StockShares(rdr);
        }

        /// <summary>
        /// Reads Vs2.dbo.StockShares, which is a different source from the tbStockShares table that
        /// StockShares(int) uses for the ownership check.
        /// </summary>
        public static async Task<List<StockShares>> StockShares_GET(int EntryID)
        {
            var rdr = await Utils.V("SELECT * FROM Vs2.dbo.StockShares WHERE EntryID=" + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.StockShares(rdr);
        }

        /// <summary>
        /// FilterFieldName and FilterFieldValue must each be null (any case) or an integer.
        /// FilterOperator may be any text up to 150 characters and goes through
        /// Utils.SingleQuotesExceptNull. The integer tokens enter the EXEC text exactly as given,
        /// so whitespace that TryParse accepts stays in.
        /// </summary>
        public static async Task<List<StockShares>> StockShares_GET(string FilterFieldName, string FilterFieldValue, string FilterOperator)
        {
            if (FilterFieldName.ToLower() != "null" && !int.TryParse(FilterFieldName, out int aa)) throw new Exception("CRUD.StockShares.FilterFieldName must be val | null.");
            if (FilterFieldValue.ToLower() != "null" && !int.TryParse(FilterFieldValue, out aa)) throw new Exception("CRUD.StockShares.FilterFieldValue must be val | null.");
            if (FilterOperator.ToLower() != "null" && FilterOperator.Length > 150) throw new Exception("CRUD.StockShares.FilterOperator must be val | null.");
            var rdr = await Utils.V("EXEC Vs2.dbo.StockShares_SEL " + FilterFieldName + "," + FilterFieldValue + "," + Utils.SingleQuotesExceptNull(FilterOperator));
            return DTO.StockShares(rdr);
        }

        /// <summary>
        /// findBy and mob are passed to ALL in the positions where other callers pass the page
        /// number and page size.
        /// </summary>
        public static async Task<List<StockShares>> StockShares_GET(string text,int findBy,int mob)
        {
            var rdr = await Utils.V(ErpWeb.Services.Models.StockShares.ALL(text,findBy,mob));
            return DTO.StockShares(rdr);
        }

        public static async Task<List<StockShares>> StockShares_GET(string text, string sortcolumns, int PageNum, int findBy, int mob)
        {
            // Only letters, digits, spaces, underscores, commas, dots and square brackets are
            // accepted, so Name, [Qty] DESC passes and Qty;x throws.
            if (!string.IsNullOrEmpty(sortcolumns) && sortcolumns.Any(ch => !char.IsLetterOrDigit(ch) && " _,.[]".IndexOf(ch) < 0)) throw new Exception("CRUD.StockShares.sortcolumns must be val | null.");
            // An empty or whitespace sort orders by (SELECT NULL) so that OFFSET still has an
            // ORDER BY. PageNum is the number of rows skipped, not a page index, so 20 skips
            // twenty rows.
            var rdr = await Utils.V(ErpWeb.Services.Models.StockShares.ALL(text,findBy,mob) + " ORDER BY " + (string.IsNullOrWhiteSpace(sortcolumns) ? "(SELECT NULL)" : sortcolumns) + " OFFSET " + PageNum.ToString(System.Globalization.CultureInfo.InvariantCulture) + " ROWS");
            return DTO.StockShares(rdr);
        }

        public static async Task<List<StockShares>> StockShares_GET(string text, int findBy, int mob, string sortcolumns)
        {
            if (!string.IsNullOrEmpty(sortcolumns) && sortcolumns.Any(ch => !char.IsLetterOrDigit(ch) && " _,.[]".IndexOf(ch) < 0)) throw new Exception("CRUD.StockShares.sortcolumns must be val | null.");
            // The checked text is appended with nothing in between, so it must carry its own ORDER
            // BY keyword and leading space.
            var rdr = await Utils.V(ErpWeb.Services.Models.StockShares.ALL(text,findBy,mob) + sortcolumns);
            return DTO.StockShares(rdr);
        }

        /// <summary>
        /// Builds four parallel lists: c holds the column names, v the values, s the column=value
        /// pairs, and w the match on StockSharesFK and BonusDate only. UpdatedBy and UpdatedOn are
        /// always sent as null, and DeletedYN as 0.
        /// </summary>
        public static async Task<List<StockSharesBonus>> StockSharesBonus_POST(StockSharesBonus body)
        {
            await BusinessLogic.ValidateBeforePost(body, Utils.CrudAction.Create);
            var c = "";var w = "";var f = "";var v = "";var s = "";
            f = Utils.valNull(body.StockSharesFK.ToString(System.Globalization.CultureInfo.InvariantCulture),true);
            w = w + " and StockSharesFK=" + f;
            v = v + ", " + f;c += ", StockSharesFK";s = s + ", StockSharesFK=" + f;
            f = Utils.valNull(body.BonusFactor.ToString(System.Globalization.CultureInfo.InvariantCulture),true);
            v = v + ", " + f;c += ", BonusFactor";s = s + ", BonusFactor=" + f;
            f = Utils.valNull(Utils.ToDateString(body.BonusDate));
            w = w + " and BonusDate=" + f;
            v = v + ", " + f;c += ", BonusDate";s = s + ", BonusDate=" + f;
            f = Utils.valNull(body.Notes);
            v = v + ", " + f;c += ", Notes";s = s + ", Notes=" + f;
            f = Utils.valNull(body.CreatedBy.ToString(),true);
            v = v + ", " + f;c += ", CreatedBy";s = s + ", CreatedBy=" + f;
            f = Utils.valNull(Utils.ToDateString(body.CreatedOn));
            v = v + ", " + f;c += ", CreatedOn";s = s + ", CreatedOn=" + f;
            f = "null";
            v = v + ", " + f;c += ", UpdatedBy";s = s + ", UpdatedBy=" + f;
            f = "null";
            v = v + ", " + f;c += ", UpdatedOn";s = s + ", UpdatedOn=" + f;
            f = "0";
            v = v + ", " + f;c += ", DeletedYN";s = s + ", DeletedYN=" + f;
            // Substring(2) strips the leading comma and space from the first three lists, and
            // Substring(5) strips the leading " and " from w. So StockSharesFK 4 gives
            // StockSharesFK=4 and BonusDate=...
            var rdr = await Utils.I("StockSharesBonus", c.Substring(2), v.Substring(2), s.Substring(2), w.Substring(5).Replace("nullnull(null)", "null"));
            return DTO.StockSharesBonus(rdr);
        }

        public static async Task<List<StockShares>> StockShares(int EntryID)
        {
            // EntryID is sent as a SqlParameter rather than as text inside the query.
            return DTO.StockShares(await Utils.V("SELECT * FROM [dbo].[tbStockShares] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
