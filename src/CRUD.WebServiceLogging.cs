/*
 * Reads WebServiceLogging rows through Utils.V and maps each SqlDataReader to a list with
 * DTO.WebServiceLogging. It also checks whether a stored row may be changed. Every read wraps the
 * reader in a using block, so the mapping call must finish reading before the method returns and
 * the reader is disposed. Edit writes nothing: it reloads the stored row and compares its
 * SysRowVersion. When the editor is not the creator, it also runs configuration, user and
 * permission queries, then returns the stored row. Overloads that take extra query text pass it
 * through IsFilterCondition first.
 */
using A;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.ViewModels;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<WebServiceLogging> Edit(WebServiceLogging webserviceloggingObj)
        {
            // Throws unless the lookup by EntryID yields exactly one row, so both a missing row
            // and a duplicated id stop the edit.
            List<WebServiceLogging> rows = await WebServiceLogging(webserviceloggingObj.EntryID);
            if (rows == null || rows.Count != 1)
                throw new Exception(OTWB.B(1492669));

            WebServiceLogging webserviceloggingOld = rows[0];

            // A differing SysRowVersion means the stored row changed since the caller read it, so
            // the caller has to reload before trying again.
            if (webserviceloggingOld.SysRowVersion != webserviceloggingObj.SysRowVersion)
                throw new Exception(OTWB.B(1492740));

            // The cross-user check runs only when UpdatedBy and the stored CreatedBy are both set
            // and differ. An edit by the creator, or with either id missing, goes straight to the
            // return.
            if (webserviceloggingObj.UpdatedBy.HasValue && webserviceloggingOld.CreatedBy.HasValue && webserviceloggingOld.CreatedBy.Value != webserviceloggingObj.UpdatedBy.Value)
            {
                List<Config> Configs = await DTO.Config(OTWB.B(14533) + webserviceloggingObj.UpdatedBy.Value.ToString() + OTWB.B(14705));
                // Any configuration row returned for the editing user ends the check without the
                // user and permission queries.
                if (Configs == null || Configs.Count == 0)
                {
                    List<UserData> lst = await DTO.UserData(OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + webserviceloggingOld.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());

                    // The permission query runs only when the creator's user record exists, is
                    // active and is not deleted; otherwise no exception is raised here and the
                    // stored row is returned.
                    if (lst != null && lst.Count > 0 && lst[0].IsActive && !lst[0].IsDeleted)
                    {

                        DataTable dt = await Utils.GetDTAsync(OTWB.B(1492892) + webserviceloggingObj.UpdatedBy.Value.ToString() + OTWB.B(2226) + webserviceloggingOld.CreatedBy.Value.ToString() + OTWB.B(1492969), false, "", "");

                        // No table, no row, or a first cell equal to the fixed text refuses the
                        // change.
                        if(dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == OTWB.B(1534))
                        {
                            throw new Exception(OTWB.B(1492988));
                        }

                        dt = null;
                    }

                    lst = null;
                }
                Configs = null;
            }

            return webserviceloggingOld;
        }

        public static async Task<List<WebServiceLogging>> WebServiceLogging()
        {
            using (SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.WebServiceLogging.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)))
            {
                return DTO.WebServiceLogging(dr);
            };
        }

        public static async Task<List<WebServiceLogging>> WebServiceLogging(Int32 Eid)
        {
            using (SqlDataReader dr = await Utils.V(OTWB.B(2449520) + Eid.ToString(CultureInfo.InvariantCulture)))
            {

                return DTO.WebServiceLogging(dr);
            };
        }


        public static async Task<List<WebServiceLogging>> WebServiceLogging(String Procedure, String UserName, String BranchPublicKey)
        {

            // Each text filter is either the fixed sentinel, matched case-insensitively, or
            // limited to 400 characters, so a 401-character Procedure throws.
            if(Procedure.ToLower() != OTWB.B(1525) && Procedure.Length > 400) 
            {
                throw new Exception(OTWB.B(2449641));
            }

            if(UserName.ToLower() != OTWB.B(1525) && UserName.Length > 400) 
            {
                throw new Exception(OTWB.B(2449754));
            }

            // Unless it is the sentinel, BranchPublicKey must parse with DateTime.TryParse under
            // the current culture; only the success of the parse matters.
            if (BranchPublicKey.ToLower() != OTWB.B(1525) && !DateTime.TryParse(BranchPublicKey, out DateTime dateTime))
            {
                throw new Exception(OTWB.B(2449877));
            }

            // Each filter is passed through SingleQuotesExceptNull before being joined between the
            // fixed query fragments.
            using (SqlDataReader dr = await Utils.V(OTWB.B(2449966) + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(Procedure) + OTWB.B(2449232) + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(UserName) + OTWB.B(2362313) + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(BranchPublicKey)))
            {

                return DTO.WebServiceLogging(dr);
            };
        }

        public static async Task<List<WebServiceLogging>> WebServiceLogging(String Search, Int32 fromRange, Int32 toRange)
        {
            using (SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.WebServiceLogging.ALL(Search, fromRange, toRange)))
            {

                return DTO.WebServiceLogging(dr);
            };
        }

        public static async Task<List<WebServiceLogging>> WebServiceLogging(String Search, String WhereSQl, Int32 Top, Int32 fromRange, Int32 toRange)
        {
            if (!IsFilterCondition(WhereSQl)) throw new Exception("Invalid filter");
            // WhereSQl is inserted between two fixed fragments and followed by Top in invariant
            // culture, so 25 always renders as "25".
            using (SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.WebServiceLogging.ALL(Search, fromRange, toRange) + OTWB.B(1493668) + WhereSQl + OTWB.B(1493675) + Top.ToString(CultureInfo.InvariantCulture)))
            {

                return DTO.WebServiceLogging(dr);
            };
        }

        public static async Task<List<WebServiceLogging>> WebServiceLogging(String Search, Int32 fromRange, Int32 toRange, String Criteria)
        {
            if (!IsFilterCondition(Criteria)) throw new Exception("Invalid filter");
            // Criteria is appended right after the paged query text with no separator added.
            using (SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.WebServiceLogging.ALL(Search, fromRange, toRange) + Criteria))
            {

                return DTO.WebServiceLogging(dr);
            };
        }

    }
}
