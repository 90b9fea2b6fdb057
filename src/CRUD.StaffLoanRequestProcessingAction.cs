/*
 * Edits, deletes and reads staff loan request processing actions by building SQL text for Utils
 * helpers. Edit and Delete both validate first and then call
 * StaffLoanRequestProcessingActionCheck. That call reloads the stored row by EntryID, rejects a
 * stale SysRowVersion and may refuse a user who is not the creator. Edit compares each editable
 * field of the request with that stored row and sends only the differing columns, so an unchanged
 * request never reaches Utils.K. The read overloads build WHERE text from an id, the ALL listing,
 * or validated filter strings.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns null when nothing changed. Otherwise Utils.K receives the table, the changed
        /// assignments and the EntryID condition, and its reader is mapped to the returned list.
        /// </summary>
        public static async Task<List<StaffLoanRequestProcessingAction>> Edit(StaffLoanRequestProcessingAction _Item)
        {
            await BusinessLogic.ValidateBeforePost(_Item, Utils.CrudAction.Edit);

            string sqlC = "";
            string sqlU = "";
            string param1 = "";
            string param2 = "";
            System.Data.SqlClient.SqlDataReader cr;

            // Must come before the comparisons: bo is the stored row they are measured against,
            // and the call throws on a missing, stale or foreign record.
            StaffLoanRequestProcessingAction bo = await StaffLoanRequestProcessingActionCheck(_Item);

            param1 = Utils.valNull(_Item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sqlC = sqlC + " And EntryID=" + param1;

            param1 = Utils.valNull(_Item.ProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            param2 = Utils.valNull(bo.ProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            // Both sides pass through the same formatting, so equal values give equal text. Stored
            // ProcessingActionFK 2 against requested 3 appends ", ProcessingActionFK=3", which
            // reaches Utils.K as "ProcessingActionFK=3" after Substring(2).
            if (param1 != param2) sqlU = sqlU + ", ProcessingActionFK=" + param1;

            param1 = Utils.valNull(_Item.ParentFK.ToString(), true);
            param2 = Utils.valNull(bo.ParentFK.ToString(), true);
            if (param1 != param2) sqlU = sqlU + ", ParentFK=" + param1;

            param1 = Utils.valNull(_Item.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            param2 = Utils.valNull(bo.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            if (param1 != param2) sqlU = sqlU + ", ActionBy=" + param1;

            param1 = Utils.valNull(_Item.ActionRequired);
            param2 = Utils.valNull(bo.ActionRequired);
            if (param1 != param2) sqlU = sqlU + ", ActionRequired=" + param1;

            param1 = Utils.valNull(_Item.ExpectedDuration.ToString(CultureInfo.InvariantCulture), true);
            param2 = Utils.valNull(bo.ExpectedDuration.ToString(CultureInfo.InvariantCulture), true);
            if (param1 != param2) sqlU = sqlU + ", ExpectedDuration=" + param1;

            param1 = Utils.valNull(_Item.DurationUnit.ToString(CultureInfo.InvariantCulture), true);
            param2 = Utils.valNull(bo.DurationUnit.ToString(CultureInfo.InvariantCulture), true);
            if (param1 != param2) sqlU = sqlU + ", DurationUnit=" + param1;

            param1 = Utils.valNull(_Item.SortOrder);
            param2 = Utils.valNull(bo.SortOrder);
            if (param1 != param2) sqlU = sqlU + ", SortOrder=" + param1;

            param1 = Utils.valNull(_Item.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            param2 = Utils.valNull(bo.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (param1 != param2) sqlU = sqlU + ", IsRequired=" + param1;

            // CreatedBy, CreatedOn and IsActive are never compared here, so Edit leaves them as
            // stored.
            param1 = Utils.valNull(_Item.UpdatedBy.ToString(), true);
            param2 = Utils.valNull(bo.UpdatedBy.ToString(), true);
            if (param1 != param2) sqlU = sqlU + ", UpdatedBy=" + param1;

            param1 = Utils.valNull(Utils.ToDateString(_Item.UpdatedOn));
            param2 = Utils.valNull(Utils.ToDateString(bo.UpdatedOn));
            if (param1 != param2) sqlU = sqlU + ", UpdatedOn=" + param1;

            param1 = Utils.valNull(_Item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            param2 = Utils.valNull(bo.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (param1 != param2) sqlU = sqlU + ", IsDeleted=" + param1;

            // test for sqlU
            if (sqlU == "") return null;

            // Edit Record
            cr = await Utils.K("StaffLoanRequestProcessingAction", sqlU.Substring(2), sqlC.Substring(5).Replace("''", "Null"));
            // A null result means no column differed; otherwise the EntryID condition reaches
            // Utils.K without its leading " And ".
            return DTO.StaffLoanRequestProcessingAction(cr);
        }
        /// <summary>
        /// Returns whatever Utils.M yields for the condition EntryID=&lt;id&gt;. Before that it
        /// runs Delete validation and the same existence, version and ownership checks as Edit.
        /// </summary>
        public static async Task<int> Delete(StaffLoanRequestProcessingAction _Item)
        {
            await BusinessLogic.ValidateBeforePost(_Item, Utils.CrudAction.Delete);

            string sqlU = "";
            string param2 = "";
            int result;

            StaffLoanRequestProcessingAction bo = await StaffLoanRequestProcessingActionCheck(_Item);
            param2 = _Item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(param2)) param2 = "Null";
            sqlU = sqlU + " And EntryID=" + param2;

            result = await Utils.M("StaffLoanRequestProcessingAction", sqlU.Substring(5).Replace("''", "Null"));

            return result;
        }

        /// <summary>
        /// Loads the stored action and demands exactly one row and an equal SysRowVersion. When
        /// UpdatedBy and CreatedBy both have values and differ, a row from the supervisor view ends
        /// the checks. Otherwise, if the session user is UserFK on an active delegation whose
        /// DelegateeFK is the creator, the change is refused when the criteria lookup finds nothing
        /// or returns LIST.
        /// </summary>
        private static async Task<StaffLoanRequestProcessingAction> StaffLoanRequestProcessingActionCheck(StaffLoanRequestProcessingAction _Item)
        {
            var o = await StaffLoanRequestProcessingAction(_Item.EntryID);
            if (o == null || o.Count != 1) throw new Exception("Record not found.");
            StaffLoanRequestProcessingAction bo = o[0];

            if (bo.SysRowVersion != _Item.SysRowVersion) throw new Exception("Record is versioned by another process.");
            if (_Item.UpdatedBy.HasValue && bo.CreatedBy.HasValue && bo.CreatedBy.Value != _Item.UpdatedBy.Value)
            {
                // Any row returned for this updater skips the delegation and criteria checks
                // below.
                var u = await DTO.Config("SELECT SupervisorEntryID FROM vwAllUsersPlusUserPriv_WithHierarchyPathEntryIDAndSupervisorEntryID WHERE @userEntryId='" + _Item.UpdatedBy.Value.ToString() + "'");
                if (u == null || u.Count == 0)
                {
                    var us = await DTO.UserData("SELECT SP_UserData.*, DE.DirectoryName, DE.Profile FROM SP_UserData LEFT JOIN DE ON SP_UserData.DirectoryFK=DE.EntryID" +
                        " WHERE SP_UserData.EntryID='" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "' AND SP_UserData.SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "null") + "'" +
                        " AND SP_UserData.EntryID IN (SELECT UserFK FROM SP_DelegationBetweenUsers WHERE DelegateeFK='" + bo.CreatedBy.Value.ToString() + "' AND IsActive=1 AND IsDeleted=0 AND FromDate<=GetDate() AND ToDate>=GetDate())" +
                        " AND SP_UserData.IsActive=" + 1.ToString() + " AND SP_UserData.IsDeleted<>" + 1.ToString());
                    // If the session user has no matching active, non-deleted row, nothing throws
                    // and bo is returned.
                    if (us != null && us.Count > 0 && us[0].IsActive && !us[0].IsDeleted)
                    {
                        // dbo.fnUserCriteria is evaluated against the creator's first row in the
                        // user privilege table for this entity; its text decides the outcome.
                        DataTable f = await Utils.GetDTAsync("SELECT top 1 dbo.fnUserCriteria('" + _Item.UpdatedBy.Value.ToString() + "',UserFK,'StaffLoanRequestProcessingAction' ,Criteria) FROM ERP_UserPriv_StaffLoanRequestProcessingAction WHERE UserFK='" + bo.CreatedBy.Value.ToString() + "'", false, "", "");
                        // No row, or the result LIST, blocks the change; any other text lets it
                        // through.
                        if (f == null || f.Rows.Count == 0 || f.Rows[0][0].ToString() == "LIST")
                        {
                            throw new Exception("Cannot Edit other user's Record.");
                        }
                    }
                }
            }
            return bo;
        }

        public static async Task<List<StaffLoanRequestProcessingAction>> StaffLoanRequestProcessingAction()
        {
            // Empty condition with the default page number and size from Utils.
            System.Data.SqlClient.SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.StaffLoanRequestProcessingAction.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.StaffLoanRequestProcessingAction(dr);
        }
        public static async Task<List<StaffLoanRequestProcessingAction>> StaffLoanRequestProcessingAction(int EntryID)
        {
            System.Data.SqlClient.SqlDataReader dr = await Utils.V("SELECT * FROM StaffLoanRequestProcessingAction WHERE [EntryID]=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.StaffLoanRequestProcessingAction(dr);
        }
        /// <summary>
        /// The three arguments go straight to ALL in its own parameter order.
        /// </summary>
        public static async Task<List<StaffLoanRequestProcessingAction>> StaffLoanRequestProcessingAction(string SortOrder, int Skip, int Take)
        {
            System.Data.SqlClient.SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.StaffLoanRequestProcessingAction.ALL(SortOrder, Skip, Take));
            return DTO.StaffLoanRequestProcessingAction(dr);
        }
        /// <summary>
        /// Each argument is the word null in any case, which gives IS NULL, or it must parse as an
        /// integer, StartDate included; otherwise it throws, and a null string throws on ToLower.
        /// ("4", "null", "9") gives ProcessingActionFK = 4 And ActionBy IS NULL And StartDate = 9.
        /// </summary>
        public static async Task<List<StaffLoanRequestProcessingAction>> StaffLoanRequestProcessingAction(string ProcessingActionFK, string ActionBy, string StartDate)
        {
            if (ProcessingActionFK.ToLower() != "null" && !int.TryParse(ProcessingActionFK, out int i)) throw new Exception("Invalid ProcessingActionFK");
            if (ActionBy.ToLower() != "null" && !int.TryParse(ActionBy, out i)) throw new Exception("Invalid ActionBy");
            if (StartDate.ToLower() != "null" && !int.TryParse(StartDate, out i)) throw new Exception("Invalid StartDate");

            System.Data.SqlClient.SqlDataReader dr = await Utils.V(
                "SELECT * FROM StaffLoanRequestProcessingAction WHERE ProcessingActionFK"
                + (ProcessingActionFK.ToLower() == "null" ? " IS NULL" : " = " + ProcessingActionFK) + " And ActionBy" + (ActionBy.ToLower() == "null" ? " IS NULL" : " = " + ActionBy) + " And StartDate" + (StartDate.ToLower() == "null" ? " IS NULL" : " = " + StartDate));
            return DTO.StaffLoanRequestProcessingAction(dr);
        }
        public static async Task<List<StaffLoanRequestProcessingAction>> StaffLoanRequestProcessingAction(string SortOrder, string FieldName, int FieldValue, int Skip, int Take)
        {
            // FieldName is bracketed with each ] doubled, so "Sort]Order" becomes [Sort]]Order]; a
            // null name gives [].
            System.Data.SqlClient.SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.StaffLoanRequestProcessingAction.ALL(SortOrder, Skip, Take) + " AND [" + (FieldName ?? "").Replace("]", "]]") + "] = " + FieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.StaffLoanRequestProcessingAction(dr);
        }
    }
}
