/*
 * Holds the lookups and the pre-write guard for BankReconcilingItemsAttachmentType, plus create
 * and update for CustomerAlert. Update reloads the stored type row and enforces concurrency and a
 * creator/branch rule, and the Edit and Delete writers call it before they build any SQL. The read
 * overloads differ only in how they shape the query text before Utils.V and the DTO mapping. The
 * CustomerAlert writers build parallel strings from one field sequence, so a column added to one
 * string has to be added to the others at the same position.
 */
using System.Collections.Generic;
using System;
using System.Data;
using System.Globalization;
using System.Data.SqlClient;
using System.Linq;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Writes nothing: it returns the stored row only after each check below passes, and every
        /// failure throws, which blocks the calling Edit or Delete.
        /// </summary>
        public static async System.Threading.Tasks.Task<BankReconcilingItemsAttachmentType> Update(BankReconcilingItemsAttachmentType entity)
        {
            List<BankReconcilingItemsAttachmentType> list = await BankReconcilingItemsAttachmentType(entity.EntryID);
            // Zero rows and more than one row both throw the same message.
            if (list == null || list.Count != 1) {  throw new Exception("No rows affected."); }
            BankReconcilingItemsAttachmentType existing = list[0];

            // A caller holding an older SysRowVersion than the stored row fails here, so a stale
            // screen cannot overwrite newer data.
            if (existing.SysRowVersion != entity.SysRowVersion) {  throw new Exception("Someone updated it b4 U. Please refresh screen."); }

            // The ownership check runs only when UpdatedBy and CreatedBy are both set and differ;
            // a user editing their own row, or a row with no creator, skips it.
            if (entity.UpdatedBy != null && existing.CreatedBy != null && existing.CreatedBy != entity.UpdatedBy)
            {
                // A matching active Config row of TypeCategory 32 for the updater's EntryID skips
                // the supervisor and branch checks entirely.
                List<Config> configs = await DTO.Config("select *,0 as SelectedStatus,0 as ovid1,0 as ovid2 from Config where IsActive = 1 and IsDeleted <> 1 and TypeCategory = 32 and EntryID = " + entity.UpdatedBy + "");
                if (configs == null || configs.Count == 0)
                {
                    // Otherwise it looks up the current session user, matched on both UserEntryID
                    // and SessionID, among the creator's supervisors with SupervisorType 1 and
                    // UserType 1.
                    List<UserData> users = await DTO.UserData("select * from UserData where IsActive = 1 and IsDeleted <> 1 and EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + " and SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + " and EntryID in( select SupervisorFK from UserSupervisor where UserFK = " + existing.CreatedBy + " and IsActive = 1 and IsDeleted <> 1 and SupervisorType = " + 1 + " and UserType = " + 1);
                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                    {
                        // For an active, undeleted supervisor, dbo.BranchExists(updater, creator)
                        // must return a row whose first value is not "0". Updater 7 on a row
                        // created by 5 runs BranchExists(7,5), and a result of 0 throws "Access
                        // denied.". When the supervisor lookup returns no rows, no branch check
                        // runs and the row is returned.
                        DataTable DT = await Utils.GetDTAsync("SELECT dbo.BranchExists(" + entity.UpdatedBy + "," + existing.CreatedBy + ")");

                        if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "0") throw new Exception("Access denied.");
                        DT = null;
                    }

                    configs = null; users = null;
                }

            }

            return existing;
        }
        public static async System.Threading.Tasks.Task<List<BankReconcilingItemsAttachmentType>> BankReconcilingItemsAttachmentType()
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.BankReconcilingItemsAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.BankReconcilingItemsAttachmentType(dr);
        }

        public static async System.Threading.Tasks.Task<List<BankReconcilingItemsAttachmentType>> BankReconcilingItemsAttachmentType(int EntryID)
        {
            // Soft-deleted rows are excluded, so a deleted EntryID gives an empty list, and Update
            // turns that into its "No rows affected." exception.
            SqlDataReader dr = await Utils.V("SELECT * FROM BankReconcilingItemsAttachmentType where IsDeleted <> 1 AND EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.BankReconcilingItemsAttachmentType(dr);
        }

        public static async System.Threading.Tasks.Task<List<BankReconcilingItemsAttachmentType>> BankReconcilingItemsAttachmentType(string SearchTerm)
        {
            // Search text longer than 150 characters throws, unless it is the literal null in any
            // case.
            if (SearchTerm.ToLower() != "null" && SearchTerm.Length > 150)
                throw (new Exception("Exception caught in CRUD.Search_BankReconcilingItemsAttachment: Length of search term > 150"));

            SqlDataReader dr = await Utils.V("SELECT* FROM BankReconcilingItemsAttachment WHERE IsDeleted <> 1 AND(SearchTerm LIKE " + Utils.SingleQuotesExceptNull(SearchTerm));
            return DTO.BankReconcilingItemsAttachmentType(dr);
        }

        public static async System.Threading.Tasks.Task<List<BankReconcilingItemsAttachmentType>> BankReconcilingItemsAttachmentType(string SearchTerm, int PageNo, int PageSize)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.BankReconcilingItemsAttachmentType.ALL(SearchTerm, PageNo, PageSize));
            return DTO.BankReconcilingItemsAttachmentType(dr);
        }

        public static async System.Threading.Tasks.Task<List<BankReconcilingItemsAttachmentType>> BankReconcilingItemsAttachmentType(string SearchTerm, string ColumnName, int Order, int PageNo, int PageSize)
        {
            // Keeps only letters, digits, '_' and '.', so "dbo.Name" survives while "Name desc"
            // becomes "Namedesc". Order is appended as an invariant-culture integer after the
            // column.
            string SafeColumnName = new string((ColumnName ?? "").Where(ch => char.IsLetterOrDigit(ch) || ch == '_' || ch == '.').ToArray());

            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.BankReconcilingItemsAttachmentType.ALL(SearchTerm, PageNo, PageSize) + " order by " + SafeColumnName + " " + Order.ToString(CultureInfo.InvariantCulture));

            return DTO.BankReconcilingItemsAttachmentType(dr);

        }

        public static async System.Threading.Tasks.Task<List<BankReconcilingItemsAttachmentType>> BankReconcilingItemsAttachmentType(string SearchTerm, int PageNo, int PageSize, string OrderBy)
        {
            // Also keeps commas and spaces, so "order by Name, EntryID" passes unchanged while
            // quotes and semicolons are stripped. The result is appended with no keyword of its
            // own, so the caller must include "order by".
            string OrderByClause = new string((OrderBy ?? "").Where(ch => char.IsLetterOrDigit(ch) || ch == '_' || ch == '.' || ch == ',' || ch == ' ').ToArray());

            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.BankReconcilingItemsAttachmentType.ALL(SearchTerm, PageNo, PageSize) + OrderByClause);
            return DTO.BankReconcilingItemsAttachmentType(dr);
        }

        #region CRUD Z.Customer Alert
        public static async System.Threading.Tasks.Task<List<CustomerAlert>> Create(CustomerAlert alert)
        {
            await BusinessLogic.ValidateBeforePost(alert, Utils.CrudAction.Create);

            // Four strings are built per column: column names, values, "Col=value" pairs, and "
            // and Col=value" conditions. Each starts with its separator, which is cut when the
            // strings are passed on.
            string pn_uid = "", pv_uv = "", pv_pmn = "", pv_cc = "";
            string pv = Utils.valNull(alert.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            // Only CustomerFK, AlertTypeFK and DateRaised are added to the condition string; every
            // later field feeds the other three strings alone.
            pn_uid = pn_uid + "," + "CustomerFK"; pv_uv = pv_uv + "," + pv; pv_pmn = pv_pmn + ",CustomerFK=" + pv; pv_cc = pv_cc + " and CustomerFK=" + pv;

            pv = Utils.valNull(alert.AlertTypeFK.ToString(CultureInfo.InvariantCulture), true);
            pn_uid = pn_uid + "," + "AlertTypeFK"; pv_uv = pv_uv + "," + pv; pv_pmn = pv_pmn + ",AlertTypeFK=" + pv; pv_cc = pv_cc + " and AlertTypeFK=" + pv;

            pv = Utils.valNull(Utils.ToDateString(alert.DateRaised));
            pn_uid = pn_uid + "," + "DateRaised"; pv_uv = pv_uv + "," + pv; pv_pmn = pv_pmn + ",DateRaised=" + pv; pv_cc = pv_cc + " and DateRaised=" + pv;

            pv = Utils.valNull(Utils.ToDateString(alert.DateCleared));
            pn_uid = pn_uid + "," + "DateCleared"; pv_uv = pv_uv + "," + pv; pv_pmn = pv_pmn + ",DateCleared=" + pv;

            pv = Utils.valNull(alert.AlertDetails);
            pn_uid = pn_uid + "," + "AlertDetails"; pv_uv = pv_uv + "," + pv; pv_pmn = pv_pmn + ",AlertDetails=" + pv;

            pv = Utils.valNull(alert.CreatedBy.ToString(), true);
            pn_uid = pn_uid + "," + "CreatedBy"; pv_uv = pv_uv + "," + pv; pv_pmn = pv_pmn + ",CreatedBy=" + pv;

            pv = Utils.valNull(Utils.ToDateString(alert.CreatedOn));
            pn_uid = pn_uid + "," + "CreatedOn"; pv_uv = pv_uv + "," + pv; pv_pmn = pv_pmn + ",CreatedOn=" + pv;

            // A new alert is always stored with IsActive and IsDeleted null and IsSystem 0,
            // whatever the caller sends.
            pv = "null";
            pn_uid = pn_uid + "," + "IsActive"; pv_uv = pv_uv + "," + pv; pv_pmn = pv_pmn + ",IsActive=" + pv;

            pv = "null";
            pn_uid = pn_uid + "," + "IsDeleted"; pv_uv = pv_uv + "," + pv; pv_pmn = pv_pmn + ",IsDeleted=" + pv;

            pv = "0";
            pn_uid = pn_uid + "," + "IsSystem"; pv_uv = pv_uv + "," + pv; pv_pmn = pv_pmn + ",IsSystem=" + pv;


            // Substring(5) drops the leading " and " from the conditions, and any "=Not Selected"
            // text is rewritten to "=99999" before the call.
            SqlDataReader dr = await Utils.I("CustomerAlert"
                  , pn_uid.Substring(1) // removing , sign at the start
                  , pv_uv.Substring(1) // removing , sign at the start
                  , pv_pmn.Substring(1) // removing , sign at the start
                  , pv_cc.Substring(5).Replace("=Not Selected", "=99999") // Removing , Substring
                  );


            return DTO.CustomerAlert(dr);
        }

        public static async System.Threading.Tasks.Task<List<CustomerAlert>> Update(CustomerAlert alert)
        {
            // The stored alert is fetched and its version checked before ValidateBeforePost runs,
            // which is the reverse of Create's order.
            var CustomerAlert = await Utils.AIU7(alert.EntryID);
            // On a version mismatch the paragraph is written straight to the response and
            // Response.End stops the request, so none of the code below runs.
            if (CustomerAlert.SysRowVersion != alert.SysRowVersion) { System.Web.HttpContext.Current.Response.Write("<p>Someone updated it b4 U</p>"); System.Web.HttpContext.Current.Response.End(); }

            await BusinessLogic.ValidateBeforePost(alert, Utils.CrudAction.Update);

            string pn_uid = "", pv_uv = "", pv_pmn = "", pv_cc = "";
            string pv = Utils.valNull(alert.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            // Here the third string holds "@Column" parameter names instead of values, and the
            // fourth holds comma-joined "Column=value" assignments.
            pn_uid = pn_uid + "," + "CustomerFK"; pv_uv = pv_uv + "," + pv; pv_pmn = pv_pmn + ",@CustomerFK"; pv_cc = pv_cc + ",CustomerFK=" + pv;

            pv = Utils.valNull(alert.AlertTypeFK.ToString(CultureInfo.InvariantCulture), true);
            pn_uid = pn_uid + "," + "AlertTypeFK"; pv_uv = pv_uv + "," + pv; pv_pmn = pv_pmn + ",@AlertTypeFK"; pv_cc = pv_cc + ",AlertTypeFK=" + pv;

            pv = Utils.valNull(Utils.ToDateString(alert.DateRaised));
            pn_uid = pn_uid + "," + "DateRaised"; pv_uv = pv_uv + "," + pv; pv_pmn = pv_pmn + ",@DateRaised"; pv_cc = pv_cc + ",DateRaised=" + pv;

            pv = Utils.valNull(Utils.ToDateString(alert.DateCleared));
            pn_uid = pn_uid + "," + "DateCleared"; pv_uv = pv_uv + "," + pv; pv_pmn = pv_pmn + ",@DateCleared"; pv_cc = pv_cc + ",DateCleared=" + pv;

            pv = Utils.valNull(alert.AlertDetails);
            pn_uid = pn_uid + "," + "AlertDetails"; pv_uv = pv_uv + "," + pv; pv_pmn = pv_pmn + ",@AlertDetails"; pv_cc = pv_cc + ",AlertDetails='" + pv + "'";

            pv = Utils.valNull(alert.CreatedBy.ToString(), true);
            pn_uid = pn_uid + "," + "CreatedBy"; pv_uv = pv_uv + "," + pv; pv_pmn = pv_pmn + ",@CreatedBy"; pv_cc = pv_cc + ",CreatedBy=" + pv;

            pv = Utils.valNull(Utils.ToDateString(alert.CreatedOn));
            pn_uid = pn_uid + "," + "CreatedOn"; pv_uv = pv_uv + "," + pv; pv_pmn = pv_pmn + ",@CreatedOn"; pv_cc = pv_cc + ",CreatedOn=" + pv;

            // ModifiedBy, ModifiedOn and Remarks are always written as the quoted literal
            // SystemGenerated, with no input from the alert.
            string pv1 = "SystemGenerated", pv2 = "SystemGenerated", pv3 = "SystemGenerated";
            pn_uid = pn_uid + "," + "ModifiedBy,ModifiedOn,Remarks"; pv_uv = pv_uv + ",'" + pv1 + "','" + pv2 + "','" + pv3 + "'"; pv_pmn = pv_pmn + ",@ModifiedBy,@ModifiedOn,@Remarks"; pv_cc = pv_cc + ",ModifiedBy='" + pv1 + "',ModifiedOn='" + pv2 + "',Remarks='" + pv3 + "'";

            // Every update sets IsActive 1, IsDeleted 0 and IsSystem 0 regardless of the alert's
            // current flags.
            pv = "1";
            pn_uid = pn_uid + "," + "IsActive"; pv_uv = pv_uv + "," + pv; pv_pmn = pv_pmn + ",@IsActive"; pv_cc = pv_cc + ",IsActive=" + pv;

            pv = "0";
            pn_uid = pn_uid + "," + "IsDeleted"; pv_uv = pv_uv + "," + pv; pv_pmn = pv_pmn + ",@IsDeleted"; pv_cc = pv_cc + ",IsDeleted=" + pv;

            pv = "0";
            pn_uid = pn_uid + "," + "IsSystem"; pv_uv = pv_uv + "," + pv; pv_pmn = pv_pmn + ",@IsSystem"; pv_cc = pv_cc + ",IsSystem=" + pv;


            SqlDataReader dr = await Utils.IU(alert.EntryID
                ,"CustomerAlert"
                , pn_uid.Substring(1) // removing , sign at the start
                , pv_uv.Substring(2) // removing , sign at the start
                , pv_pmn.Substring(2) // removing , sign at the start
                , pv_cc.Substring(1).Replace("=Not Selected", "=99999") // Removing , Substring
                );

            return DTO.CustomerAlert(dr);
        }
        #endregion
    }
}
