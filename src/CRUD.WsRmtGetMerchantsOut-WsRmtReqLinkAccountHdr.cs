/*
 * Holds CRUD helpers that read rows of the vWsRmtGetMerchantsOut view and insert or update
 * WsRmtReqLinkAccountHdr rows. Each read builds SQL text, runs it through Utils.V to get a
 * SqlDataReader, and maps the reader to a list with DTO.WsRmtGetMerchantsOut. The update check
 * reloads the stored row by EntryID, compares SysRowVersion, and can run a chain of Config,
 * session-user and row-access lookups before returning the stored row. Create first validates
 * through BusinessLogic.ValidateBeforePost, then builds column, value, update and condition
 * fragments side by side and hands them to Utils.I.
 */
using System.Collections.Generic;
using System;
using System.Threading.Tasks;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the first page using the default page number and size and an empty WHERE, so no
        /// extra condition is applied.
        /// </summary>
        public static async Task<List<WsRmtGetMerchantsOut>> WsRmtGetMerchantsOutALL()
        {
            var t = DTO.WsRmtGetMerchantsOut(await Utils.V(ErpWeb.Services.Models.WsRmtGetMerchantsOut.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
            return t;
        }


        public static async Task<List<WsRmtGetMerchantsOut>> WsRmtGetMerchantsOutALL(string WHERE, int pageNumber, int pageSize)
        {
            var t = DTO.WsRmtGetMerchantsOut(await Utils.V(ErpWeb.Services.Models.WsRmtGetMerchantsOut.ALL(WHERE, pageNumber, pageSize)));
            return t;
        }


        /// <summary>
        /// Append must pass IsFilterCondition or an "Invalid filter" exception is thrown before any
        /// query runs. It is then joined directly to the generated query with no separator, so it
        /// must carry its own leading space and keyword.
        /// </summary>
        public static async Task<List<WsRmtGetMerchantsOut>> WsRmtGetMerchantsOutALL(string WHERE, int pageNumber, int pageSize, string Append)
        {
            if (!IsFilterCondition(Append)) throw new Exception("Invalid filter");
            var t = DTO.WsRmtGetMerchantsOut(await Utils.V(ErpWeb.Services.Models.WsRmtGetMerchantsOut.ALL(WHERE, pageNumber, pageSize) + Append));
            return t;
        }


        public static async Task<List<WsRmtGetMerchantsOut>> WsRmtGetMerchantsOutALL(string WHERE, string LOC_CODE, int InstID, int pageNumber, int pageSize)
        {
            SqlDataReader dr;
            // Single quotes in LOC_CODE are doubled so the value stays inside one SQL literal; for
            // example O'Neil becomes 'O''Neil'. A null LOC_CODE yields LocCode= ''. InstID is
            // formatted with the invariant culture so no culture-specific digits or separators
            // reach the SQL.
            dr = await Utils.V(ErpWeb.Services.Models.WsRmtGetMerchantsOut.ALL(WHERE, pageNumber, pageSize) + " and LocCode= '" + LOC_CODE?.Replace("'", "''") + "' And InstID=" + InstID.ToString(CultureInfo.InvariantCulture));
            var t = DTO.WsRmtGetMerchantsOut(dr);
            return t;
        }


        public static async Task<List<WsRmtGetMerchantsOut>> WsRmtGetMerchantsOutALL(string InstID, string LOC_CODE)
        {
            int instIdValue;
            // InstID is accepted only as the literal '1' (any letter case) or as text that parses
            // as an int; "42" passes, "4a" throws "Invalid InstID". A null InstID throws a
            // NullReferenceException at ToLower before the check runs.
            if (InstID.ToLower() != "'1'" && !int.TryParse(InstID, out instIdValue)) throw new Exception("Invalid InstID");
            // LOC_CODE longer than 500 characters is rejected unless it equals '1'.
            if (LOC_CODE.ToLower() != "'1'" && LOC_CODE.Length > 500) throw new Exception("LOC_CODE is too long");

            SqlDataReader dr;
            // InstID goes into the SQL as the text it was given, which the check above limits to
            // an int or '1'; LOC_CODE is passed through Utils.SingleQuotesExceptNull.
            dr = await Utils.V("SELECT * FROM [WebServices].[vWsRmtGetMerchantsOut] WHERE [InstID]=" + InstID + " AND [LocCode]=" + Utils.SingleQuotesExceptNull(LOC_CODE));
            var t = DTO.WsRmtGetMerchantsOut(dr);
            return t;
        }


        /// <summary>
        /// Looks up by EntryID and returns a list rather than a single row, so callers check the
        /// count themselves.
        /// </summary>
        public static async Task<List<WsRmtGetMerchantsOut>> WsRmtGetMerchantsOut(int EntryID)
        {
            var t = DTO.WsRmtGetMerchantsOut(await Utils.V("SELECT * FROM [WebServices].[vWsRmtGetMerchantsOut] WHERE [EntryID]=" + EntryID.ToString(CultureInfo.InvariantCulture)));
            return t;
        }


        /// <summary>
        /// Reloads the stored row and returns it, not the caller's object, after version and access
        /// checks. Any failed check is thrown as an exception carrying a resource message.
        /// </summary>
        public static async Task<WsRmtGetMerchantsOut> WsRmtGetMerchantsOutUpdate(WsRmtGetMerchantsOut WsRmtGetMerchantsOut)
        {
            List<WsRmtGetMerchantsOut> t = await CRUD.WsRmtGetMerchantsOut(WsRmtGetMerchantsOut.EntryID);
            // Zero rows and more than one row are both treated as "no rows found".
            if (t == null || t.Count != 1) throw new Exception(mResources.no_rows_found);
            var RowDB = t[0];
            
            // A differing SysRowVersion means the stored row is not the version the caller read,
            // so the update is refused.
            if (RowDB.SysRowVersion != WsRmtGetMerchantsOut.SysRowVersion) throw new Exception(mResources.update_record_version_mismatch);

            List<Config> l1 = null;
            // The access checks run only when both UpdatedBy and the stored CreatedBy are set and
            // differ; a user editing their own row, or a row with no creator, skips straight to
            // the return.
            if (WsRmtGetMerchantsOut.UpdatedBy != null && RowDB.CreatedBy != null && RowDB.CreatedBy.Value != WsRmtGetMerchantsOut.UpdatedBy.Value)
            {
                l1 = await DTO.Config("[EntryID]=" + WsRmtGetMerchantsOut.UpdatedBy.Value.ToString());
                // Any Config row matching UpdatedBy returns the stored row at once and skips the
                // remaining lookups.
                if (l1 != null && l1.Count > 0) return RowDB;

                // The session user ID and session ID fall back to '1' when absent, and the creator
                // ID is matched as UserPK with role and request code fixed at 1.
                var l = await DTO.UserData("[EntryID]=" + Utils.GetSessionValue(Sessions.UserEntryID, "'1'") +
                    " AND [SessionID]=" + Utils.GetSessionValue(Sessions.SessionID, "'1'") +
                    " AND [UserPK]=" + RowDB.CreatedBy.Value.ToString() +
                    " AND [ROLE_ID]=" + 1.ToString() +
                    " AND [MER_RQSTCODE]=" + 1.ToString()
                  );
                // The row-access table is checked only when the user lookup finds an active,
                // non-deleted record; otherwise the method falls through and returns the stored
                // row. If no access row exists or its first column is "A", DataViolated is thrown.
                if (l != null && l.Count > 0 && l[0].IsActive && !l[0].IsDeleted)
                {
                    var g = await Utils.GetDTAsync("SELECT * FROM [Security].[AllowedTRNRowAccess] Where  TRNID=" + WsRmtGetMerchantsOut.UpdatedBy.Value.ToString() + " And TRNCreatedBy=" + RowDB.CreatedBy.Value.ToString() + "", false, "", "");
                    if (g == null || g.Rows.Count == 0 || g.Rows[0][0].ToString() == "A") throw new Exception(mResources.DataViolated);
                }
            }
            // End Data access control
            return RowDB;
        }


        /// <summary>
        /// Each field appends to four strings in step: COLS gets ", [col]", VALUS gets ", value",
        /// UPD gets ", [col]=value". Only WsRmtGatewayFunctionsFK and REQUEST_ID also go into WHR,
        /// prefixed with " AND ".
        /// </summary>
        public static async Task<List<WsRmtReqLinkAccountHdr>> Create(WsRmtReqLinkAccountHdr WsRmtReqLinkAccountHdr)
        {
            await BusinessLogic.ValidateBeforePost(WsRmtReqLinkAccountHdr, Utils.CrudAction.Create);
            string COLS = "";
            string VALUS = "";
            string VAL = "";
            string UPD = "";
            string WHR = "";
            
            // Non-string fields are converted with the invariant culture and passed to valNull
            // with true as the second argument; string fields use the one-argument form.
            VAL = Utils.valNull(WsRmtReqLinkAccountHdr.WsRmtGatewayFunctionsFK.ToString(CultureInfo.InvariantCulture), true);
            WHR += " AND [WsRmtGatewayFunctionsFK]=" + VAL;
            COLS += ", [WsRmtGatewayFunctionsFK]";            
            VALUS += ", " + VAL;            
            UPD += ", [WsRmtGatewayFunctionsFK]=" + VAL;
    
            VAL = Utils.valNull(WsRmtReqLinkAccountHdr.REQUEST_ID);
            WHR += " AND [REQUEST_ID]=" + VAL;
            COLS += ", [REQUEST_ID]";            
            VALUS += ", " + VAL;            
            UPD += ", [REQUEST_ID]=" + VAL;
    
            VAL = Utils.valNull(WsRmtReqLinkAccountHdr.MERCHANT_ID);
            COLS += ", [MERCHANT_ID]";
            VALUS += ", " + VAL;            
            UPD += ", [MERCHANT_ID]=" + VAL;
    
            VAL = Utils.valNull(WsRmtReqLinkAccountHdr.REQUEST_TS);
            COLS += ", [REQUEST_TS]";
            VALUS += ", " + VAL;            
            UPD += ", [REQUEST_TS]=" + VAL;
    
            VAL = Utils.valNull(WsRmtReqLinkAccountHdr.REQUEST_HASH);
            COLS += ", [REQUEST_HASH]";
            VALUS += ", " + VAL;            
            UPD += ", [REQUEST_HASH]=" + VAL;
    
            VAL = Utils.valNull(WsRmtReqLinkAccountHdr.SenderName);
            COLS += ", [SenderName]";
            VALUS += ", " + VAL;            
            UPD += ", [SenderName]=" + VAL;
    
            VAL = Utils.valNull(WsRmtReqLinkAccountHdr.SenderId);
            COLS += ", [SenderId]";
            VALUS += ", " + VAL;            
            UPD += ", [SenderId]=" + VAL;
    
            VAL = Utils.valNull(WsRmtReqLinkAccountHdr.SenderFK.ToString(CultureInfo.InvariantCulture), true);
            COLS += ", [SenderFK]";
            VALUS += ", " + VAL;            
            UPD += ", [SenderFK]=" + VAL;
    
            VAL = Utils.valNull(WsRmtReqLinkAccountHdr.CreatedBy.ToString(), true);
            COLS += ", [CreatedBy]";            
            VALUS += ", " + VAL;            
            UPD += ", [CreatedBy]=" + VAL;
    
            VAL = Utils.valNull(Utils.ToDateString(WsRmtReqLinkAccountHdr.CreatedOn));
            COLS += ", [CreatedOn]";            
            VALUS += ", " + VAL;            
            UPD += ", [CreatedOn]=" + VAL;
    
            // SysRowVersion, SysLanguage and SysRowStatus get fixed values ('1', '1' and 'U')
            // whatever the incoming object holds.
            VAL = "'1'";            
            COLS += ", [SysRowVersion]";
            VALUS += ", " + VAL;
            UPD += ", [SysRowVersion]=" + VAL;
    
            VAL = "'1'";            
            COLS += ", [SysLanguage]";
            VALUS += ", " + VAL;
            UPD += ", [SysLanguage]=" + VAL;
    
            VAL = "'U'";            
            COLS += ", [SysRowStatus]";
            VALUS += ", " + VAL;
            UPD += ", [SysRowStatus]=" + VAL;
    
            // Substring(2) removes the leading ", " and Substring(5) removes the leading " AND ".
            // Any "=null" in the condition becomes " IS NULL", because = NULL never matches in
            // SQL. For example " AND [WsRmtGatewayFunctionsFK]=5 AND [REQUEST_ID]=null" becomes
            // "[WsRmtGatewayFunctionsFK]=5 AND [REQUEST_ID] IS NULL".
            SqlDataReader l = await Utils.I("[WebServices].[WsRmtReqLinkAccountHdr]", COLS.Substring(2), VALUS.Substring(2), UPD.Substring(2), WHR.Substring(5).Replace("=null", " IS NULL"));
            var ret = DTO.WsRmtReqLinkAccountHdr(l);
            return ret;

        }
    }
}
