/*
 * Reads goods-classification rows by id, by page or through the incremental-find procedures, and
 * edits or deletes a row after re-checking it against the stored copy. Every read builds a command
 * string for Utils.V and maps the returned SqlDataReader through DTO.GoodsClassification. Action
 * and UpdateFields share one order: BusinessLogic.ValidateBeforePost first, then CheckRecord, then
 * the write through Utils.M or Utils.K. CheckRecord re-reads the row by EntryID and throws on a
 * missing row, a changed SysRowVersion or a refused cross-user edit. UpdateFields sends only the
 * columns whose formatted value differs from the stored one.
 */
using ErpWeb.Services.MyCode;
using ErpWeb.Services;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Net.Http;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async static Task<List<GoodsClassification>> GoodsClassification(string pFilter, int pPageNumber, int pPageSize)
        {
            SqlDataReader oSqlDataReader = await Utils.V(ErpWeb.Services.Models.GoodsClassification.ALL(pFilter, pPageNumber, pPageSize));
            return DTO.GoodsClassification(oSqlDataReader);
        }

        public async static Task<List<GoodsClassification>> GoodsClassification(int pEntryID)
        {
            // The id is appended as invariant-culture digits after the procedure name, e.g. 42
            // gives "GoodsClassification_SELECT 42".
            SqlDataReader oSqlDataReader = await Utils.V("GoodsClassification_SELECT " + pEntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.GoodsClassification(oSqlDataReader);
        }

        public async static Task<List<GoodsClassification>> FindIncremental(string pFilter, string pWithDescendents)
        {
            int valueInt;
            // Either argument may be the word null in any case; otherwise pFilter must parse as an
            // int and pWithDescendents must be at most 250 characters. pFilter is always wrapped
            // in single quotes, so null is sent as 'null', while pWithDescendents goes through
            // SingleQuotesExceptNull. Example: ("12", "x") gives
            // GoodsClassification_FindIncremental '12', followed by SingleQuotesExceptNull("x"). A
            // null argument throws at ToLower.
            if (pFilter.ToLower() != "null" && !int.TryParse(pFilter, out valueInt)) throw new Exception("The Filter Value is not Valid (use a NUMBER from the dropdowns)");
            if (pWithDescendents.ToLower() != "null" && pWithDescendents.Length > 250) throw new Exception("The Filter Length is too Long (less than 250 characters)");
            SqlDataReader oSqlDataReader = await Utils.V("GoodsClassification_FindIncremental" + " '" + pFilter + "', " + Utils.SingleQuotesExceptNull(pWithDescendents));
            return DTO.GoodsClassification(oSqlDataReader);
        }
        
        public async static Task<List<GoodsClassification>> FindIncremental(string pFilter, int pPageNumber, int pPageSize, string pWithDescendents)
        {
            // Embedded single quotes are doubled and the result is wrapped in quotes, so it's
            // becomes 'it''s' and a null becomes ''.
            SqlDataReader oSqlDataReader = await Utils.V(ErpWeb.Services.Models.GoodsClassification.ALL(pFilter, pPageNumber, pPageSize) + " '" + (pWithDescendents ?? "").Replace("'", "''") + "'");
            return DTO.GoodsClassification(oSqlDataReader);
        }

        public async static Task<List<GoodsClassification>> GoodsClassification_FindIncremental_ByNodeDelete(string pFilter, string pWithDescendents, int pNodeID, int pPageNumber, int pPageSize)
        {
            // Uses the same quoting as the paging FindIncremental overload, then adds the node id
            // as invariant digits, e.g. "a" and 7 end the command with 'a', 7.
            SqlDataReader oSqlDataReader = await Utils.V(ErpWeb.Services.Models.GoodsClassification.ALL(pFilter, pPageNumber, pPageSize) + " '" + (pWithDescendents ?? "").Replace("'", "''") + "', " + pNodeID.ToString(CultureInfo.InvariantCulture));
            return DTO.GoodsClassification(oSqlDataReader);
        }

        public async static Task<int> Action(GoodsClassification pGoodsClassification)
        {
            // The delete is validated first, then CheckRecord must succeed before anything is
            // removed. A stale SysRowVersion or a refused cross-user edit aborts the delete.
            await BusinessLogic.ValidateBeforePost(pGoodsClassification, Utils.CrudAction.Delete);

            string WhereClause = "";
            string Parameters = "";

            GoodsClassification poGoodsClassification;

            poGoodsClassification = await CRUD.CheckRecord(pGoodsClassification);

            // EntryID becomes invariant digits; the key is built as ", 42", and Substring(2) cuts
            // it to "42" before any literal COMMA token is turned into a comma.
            Parameters = pGoodsClassification.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(Parameters)) Parameters = "NULL";
            WhereClause = WhereClause + ", " + Parameters;


                // Returns the int result of Utils.M unchanged.
                return await Utils.M("GoodsClassification_DELETE", WhereClause.Substring(2).Replace("COMMA", ","));
        }

        private async static Task<GoodsClassification> CheckRecord(GoodsClassification pGoodsClassification)
        {
            // Goes through the numeric GoodsClassification_SELECT overload; anything but exactly
            // one row is reported as no data.
            List<GoodsClassification> oGoodsClassification = await CRUD.GoodsClassification(pGoodsClassification.EntryID);

            if (oGoodsClassification == null || oGoodsClassification.Count != 1) throw new Exception("No data available with selected Filters");

            GoodsClassification poGoodsClassification = oGoodsClassification[0];
            // SysRowVersion must equal the caller's copy; a row changed since the caller read it
            // throws here, before any permission lookup.
            if (!(poGoodsClassification.SysRowVersion == pGoodsClassification.SysRowVersion)) throw new Exception("This record has been updated by another user. Refresh this record");

            // The permission lookups run only when UpdatedBy and the stored CreatedBy are both set
            // and differ; a creator editing their own row skips them.
            if (pGoodsClassification.UpdatedBy != null && poGoodsClassification.CreatedBy != null && poGoodsClassification.CreatedBy.Value != pGoodsClassification.UpdatedBy.Value)
            {
                List<Config> oConfigs = await DTO.Config("EntryID = " + pGoodsClassification.UpdatedBy.Value.ToString() + " ORDER BY EntryID DESC");
                // Any Config row found for the editor lets the change through without the UserData
                // checks.
                if (oConfigs == null || oConfigs.Count == 0)
                {
                    List<UserData> oUserData = await DTO.UserData("EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + " AND SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "0")
                         + " AND EntityID = "+ poGoodsClassification.CreatedBy.Value.ToString()
                         + " AND AddIfNotExists = " + "1"
                         + " AND InheritFromParent = " + 1.ToString()
                    );
                    // When the UserData lookup finds nothing, or its first row is inactive or
                    // deleted, no further check is made and the stored row is returned.
                    if (oUserData != null && oUserData.Count > 0 && oUserData[0].IsActive && !oUserData[0].IsDeleted)
                    {

                        System.Data.DataTable oDataTable = await Utils.GetDTAsync("select [EntryID] from [UserData] where [EntityID] = "
                            + pGoodsClassification.UpdatedBy.Value.ToString() + " and [UserEntryID] = " + poGoodsClassification.CreatedBy.Value.ToString(), false, "", "");
                        // Throws when no UserData row links the editor to the creator, or when the
                        // first EntryID reads as the text NULL.
                        if (oDataTable == null || (oDataTable.Rows.Count == 0 || oDataTable.Rows[0][0].ToString() == "NULL"))
                        {
                            throw new Exception("A user who is not part of the administrative group has added this record therefore cannot be edited");
                        }
                    }
                }
            }

            return poGoodsClassification;
        }



        /// <summary>
        /// Returns null, not an empty list, when no compared field differs, so callers must treat
        /// null as nothing changed.
        /// </summary>
        public async static Task<List<GoodsClassification>> UpdateFields(GoodsClassification pGoodsClassification)
        {
            await BusinessLogic.ValidateBeforePost(pGoodsClassification, Utils.CrudAction.Edit);

            // Additional Fields
            string WhereClause = "";
            string log = "";
            string Parameters = "";
            string pGoodsClassificationValue = "";

            GoodsClassification poGoodsClassification;
            poGoodsClassification = await CRUD.CheckRecord(pGoodsClassification);

            // log holds the key, e.g. "EntryID=42", and is passed whole to Utils.K; it never joins
            // the set list.
            Parameters = Utils.valNull(pGoodsClassification.EntryID.ToString(CultureInfo.InvariantCulture), true);
            log = log + "EntryID=" + Parameters;

            // Each field is compared in its valNull form on both sides, so values that format
            // alike count as unchanged. Example: stored Description "A" and incoming "B" add ",
            // Description = " plus valNull("B"). CreatedBy and CreatedOn are never compared, so
            // this path cannot change them.
            Parameters = Utils.valNull(pGoodsClassification.ParentFK.ToString(), true);
            pGoodsClassificationValue = Utils.valNull(poGoodsClassification.ParentFK.ToString(), true);
            if (Parameters != pGoodsClassificationValue) WhereClause = WhereClause + ", ParentFK = " + Parameters;

            Parameters = Utils.valNull(pGoodsClassification.Description);
            pGoodsClassificationValue = Utils.valNull(poGoodsClassification.Description);
            if (Parameters != pGoodsClassificationValue) WhereClause = WhereClause + ", Description = " + Parameters;

            Parameters = Utils.valNull(pGoodsClassification.CustomCode1);
            pGoodsClassificationValue = Utils.valNull(poGoodsClassification.CustomCode1);
            if (Parameters != pGoodsClassificationValue) WhereClause = WhereClause + ", CustomCode1 = " + Parameters;

            Parameters = Utils.valNull(pGoodsClassification.CustomCode2);
            pGoodsClassificationValue = Utils.valNull(poGoodsClassification.CustomCode2);
            if (Parameters != pGoodsClassificationValue) WhereClause = WhereClause + ", CustomCode2 = " + Parameters;

            Parameters = Utils.valNull(pGoodsClassification.CustomCode3);
            pGoodsClassificationValue = Utils.valNull(poGoodsClassification.CustomCode3);
            if (Parameters != pGoodsClassificationValue) WhereClause = WhereClause + ", CustomCode3 = " + Parameters;

            Parameters = Utils.valNull(pGoodsClassification.CustomCode4);
            pGoodsClassificationValue = Utils.valNull(poGoodsClassification.CustomCode4);
            if (Parameters != pGoodsClassificationValue) WhereClause = WhereClause + ", CustomCode4 = " + Parameters;

            // UpdatedBy and UpdatedOn are compared like any other field, so they are sent only
            // when they differ from the stored values.
            Parameters = Utils.valNull(pGoodsClassification.UpdatedBy.ToString(), true);
            pGoodsClassificationValue = Utils.valNull(poGoodsClassification.UpdatedBy.ToString(), true);
            if (Parameters != pGoodsClassificationValue) WhereClause = WhereClause + ", UpdatedBy = " + Parameters;

            Parameters = Utils.valNull(Utils.ToDateString(pGoodsClassification.UpdatedOn));
            pGoodsClassificationValue = Utils.valNull(Utils.ToDateString(poGoodsClassification.UpdatedOn));
            if (Parameters != pGoodsClassificationValue) WhereClause = WhereClause + ", UpdatedOn = " + Parameters;

            Parameters = Utils.valNull((pGoodsClassification.IsDeleted).ToString(CultureInfo.InvariantCulture), true);
            pGoodsClassificationValue = Utils.valNull((poGoodsClassification.IsDeleted).ToString(CultureInfo.InvariantCulture), true);
            if (Parameters != pGoodsClassificationValue) WhereClause = WhereClause + ", IsDeleted = " + Parameters;

            // This check also guarantees that the Substring(2) below runs on a non-empty list.
            if (WhereClause == "") return null;

            // Execute
            SqlDataReader oSqlDataReader = await Utils.K("GoodsClassification_UPDATE", WhereClause.Substring(2), log.Substring(0).Replace("COMMA", ",")
            );
            return DTO.GoodsClassification(oSqlDataReader);
        }

        public async static Task<List<GoodsClassification>> SortBy()
        {
            // Returns the first page at the default size with an empty filter; nothing here
            // applies a sort.
            SqlDataReader oSqlDataReader = await Utils.V(ErpWeb.Services.Models.GoodsClassification.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.GoodsClassification(oSqlDataReader);
        }

    }
}
