/*
 * Reads, creates, edits and deletes ReportDownload rows, and lists BusinessRuleOverride rows, by
 * assembling SQL text and converting each returned SqlDataReader through the DTO converters.
 * Create, Edit and Delete each await BusinessLogic.ValidateBeforePost with their own action first.
 * Edit and Delete then go through GetReportDownloadForUpdate, which reloads the row via
 * ReportDownload(int) and throws on a missing or duplicate row, a changed SysRowVersion or a
 * refused ownership check. Every part of a statement is built with a leading separator, which
 * Substring trims before the Utils call.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;

using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region BusinessRuleOverride

        /// <summary>
        /// The ALL text for the given column and the two item keys is extended with
        /// AdditionalWhereClause exactly as given, so the caller's text must continue that query.
        /// </summary>
        public static async Task<List<BusinessRuleOverride>> BusinessRuleOverride(string ColName, int OverridingItemFK, int OriginalItemFK, string AdditionalWhereClause)
        {
            string WhereClause = Models.BusinessRuleOverride.ALL(ColName, OverridingItemFK, OriginalItemFK) + AdditionalWhereClause;

            SqlDataReader mySqlDataReader = await Utils.V(WhereClause);

            List<BusinessRuleOverride> rvBusinessRuleOverride = DTO.BusinessRuleOverride(mySqlDataReader);

            return rvBusinessRuleOverride;
        }

        #endregion

        #region ReportDownload

        /// <summary>
        /// Returns the default first page: an empty first argument plus Utils.PageNumberDefault and
        /// Utils.PageSizeDefault.
        /// </summary>
        public static async Task<List<ReportDownload>> ReportDownload()
        {
            string WhereClause = Models.ReportDownload.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault);

            SqlDataReader mySqlDataReader = await Utils.V(WhereClause);

            List<ReportDownload> rvReportDownload = DTO.ReportDownload(mySqlDataReader);

            return rvReportDownload;
        }

        public static async Task<List<ReportDownload>> ReportDownload(int EntryID)
        {
            // The view is aliased ReportDownload so that the ReportDownload.EntryID condition
            // resolves. Edit and Delete use the same alias in their condition text.
            string WhereClause = "SELECT * FROM " + Models.ReportDownload.ViewNAME + " ReportDownload WHERE ReportDownload.EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture);

            SqlDataReader mySqlDataReader = await Utils.V(WhereClause);

            List<ReportDownload> rvReportDownload = DTO.ReportDownload(mySqlDataReader);

            return rvReportDownload;
        }

        /// <summary>
        /// Builds three lists in step: column names (FName), values (FValue) and name=value pairs
        /// (SName). Each part is prefixed with ", ", which Substring(2) later removes. WhereClause
        /// receives only ReportNameUserFK, so the existing-row condition sent to Utils.I is that
        /// key alone.
        /// </summary>
        public static async Task<List<ReportDownload>> Create(ReportDownload InstancereportDownload)
        {
            await BusinessLogic.ValidateBeforePost(InstancereportDownload, Utils.CrudAction.Create);

            string FName = "";
            string FValue = "";
            string SValue = "";
            string SName = "";
            string WhereClause = "";

            SValue = Utils.valNull(InstancereportDownload.ReportNameUserFK.ToString(CultureInfo.InvariantCulture), true);
            // For a value S this yields " AND ReportNameUserFK=S". Substring(5) at the call
            // removes the five-character " AND " and leaves "ReportNameUserFK=S".
            WhereClause = WhereClause + " AND " + "ReportNameUserFK" + "=" + SValue;
            FName = FName + ", " + "ReportNameUserFK";
            FValue = FValue + ", " + SValue;
            SName = SName + ", " + "ReportNameUserFK" + "=" + SValue;

            SValue = Utils.valNull(InstancereportDownload.RequestedBy.ToString(CultureInfo.InvariantCulture), true);
            FName = FName + ", " + "RequestedBy";
            FValue = FValue + ", " + SValue;
            SName = SName + ", " + "RequestedBy" + "=" + SValue;

            SValue = Utils.valNull(InstancereportDownload.DuplicateCount.ToString(CultureInfo.InvariantCulture), true);
            FName = FName + ", " + "DuplicateCount";
            FValue = FValue + ", " + SValue;
            SName = SName + ", " + "DuplicateCount" + "=" + SValue;

            SValue = Utils.valNull(InstancereportDownload.CreatedBy.ToString(), true);
            FName = FName + ", " + "CreatedBy";
            FValue = FValue + ", " + SValue;
            SName = SName + ", " + "CreatedBy" + "=" + SValue;

            SValue = Utils.valNull(Utils.ToDateString(InstancereportDownload.CreatedOn));
            FName = FName + ", " + "CreatedOn";
            FValue = FValue + ", " + SValue;
            SName = SName + ", " + "CreatedOn" + "=" + SValue;

            // On create, UpdatedBy and UpdatedOn are always written as null and IsDeleted as 0,
            // whatever the instance holds.
            SValue = "null";
            FName = FName + ", " + "UpdatedBy";
            FValue = FValue + ", " + SValue;
            SName = SName + ", " + "UpdatedBy" + "=" + SValue;

            SValue = "null";
            FName = FName + ", " + "UpdatedOn";
            FValue = FValue + ", " + SValue;
            SName = SName + ", " + "UpdatedOn" + "=" + SValue;

            SValue = "0";
            FName = FName + ", " + "IsDeleted";
            FValue = FValue + ", " + SValue;
            SName = SName + ", " + "IsDeleted" + "=" + SValue;

            SValue = Utils.valNull(InstancereportDownload.ReportFullPath);
            FName = FName + ", " + "ReportFullPath";
            FValue = FValue + ", " + SValue;
            SName = SName + ", " + "ReportFullPath" + "=" + SValue;

            // Names and values are paired by position, so any new field must be appended to FName
            // and FValue in the same order.
            SqlDataReader mySqlDataReader = await Utils.I(Models.ReportDownload.ViewNAME, FName.Substring(2), FValue.Substring(2), SName.Substring(2), WhereClause.Substring(5).Replace(Utils.SQL_COMMA, Utils.SQL_STAR));

            List<ReportDownload> rvReportDownload = DTO.ReportDownload(mySqlDataReader);

            return rvReportDownload;
        }

        /// <summary>
        /// Only fields whose valNull text differs from the stored row become part of the update.
        /// CreatedBy and CreatedOn are never compared, so Edit cannot change them.
        /// </summary>
        public static async Task<List<ReportDownload>> Edit(ReportDownload InstancereportDownload)
        {
            await BusinessLogic.ValidateBeforePost(InstancereportDownload, Utils.CrudAction.Edit);

            string FName = "";
            string SName = "";
            string FValue = "";
            string SValue = "";

            // Throws before any update if the row is missing or duplicated, has a different
            // SysRowVersion, or the ownership check refuses. The returned row is the baseline for
            // the comparisons below.
            ReportDownload TempReportDownload = await GetReportDownloadForUpdate(InstancereportDownload);
            ReportDownload CatchymReportDownload = TempReportDownload;
            TempReportDownload = null;

            SValue = Utils.valNull(InstancereportDownload.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // Here SName holds the condition text, not pairs. Its leading " AND " is cut by
            // Substring(5) at the call.
            SName = SName + " AND ReportDownload.EntryID = " + SValue;

            SValue = Utils.valNull(InstancereportDownload.ReportNameUserFK.ToString(CultureInfo.InvariantCulture), true);
            FValue = Utils.valNull(CatchymReportDownload.ReportNameUserFK.ToString(CultureInfo.InvariantCulture), true);

            // Equal texts add nothing. A differing text appends ", ReportNameUserFK=" followed by
            // the new text, and the fields below follow the same pattern.
            if (SValue != FValue) FName = FName + ", " + "ReportNameUserFK" + "=" + SValue;

            SValue = Utils.valNull(InstancereportDownload.RequestedBy.ToString(CultureInfo.InvariantCulture), true);
            FValue = Utils.valNull(CatchymReportDownload.RequestedBy.ToString(CultureInfo.InvariantCulture), true);

            if (SValue != FValue) FName = FName + ", " + "RequestedBy" + "=" + SValue;

            SValue = Utils.valNull(InstancereportDownload.DuplicateCount.ToString(CultureInfo.InvariantCulture), true);
            FValue = Utils.valNull(CatchymReportDownload.DuplicateCount.ToString(CultureInfo.InvariantCulture), true);

            if (SValue != FValue) FName = FName + ", " + "DuplicateCount" + "=" + SValue;

            SValue = Utils.valNull(InstancereportDownload.UpdatedBy.ToString(), true);
            FValue = Utils.valNull(CatchymReportDownload.UpdatedBy.ToString(), true);

            if (SValue != FValue) FName = FName + ", " + "UpdatedBy" + "=" + SValue;

            SValue = Utils.valNull(Utils.ToDateString(InstancereportDownload.UpdatedOn));
            FValue = Utils.valNull(Utils.ToDateString(CatchymReportDownload.UpdatedOn));

            if (SValue != FValue) FName = FName + ", " + "UpdatedOn" + "=" + SValue;

            SValue = Utils.valNull(InstancereportDownload.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            FValue = Utils.valNull(CatchymReportDownload.IsDeleted.ToString(CultureInfo.InvariantCulture), true);

            if (SValue != FValue) FName = FName + ", " + "IsDeleted" + "=" + SValue;

            SValue = Utils.valNull(InstancereportDownload.ReportFullPath);
            FValue = Utils.valNull(CatchymReportDownload.ReportFullPath);

            if (SValue != FValue) FName = FName + ", " + "ReportFullPath" + "=" + SValue;

            // With no changed fields the method returns null rather than an empty list and sends
            // nothing, so callers must handle null.
            if (FName == "") return null;

            SqlDataReader mySqlDataReader = await Utils.K(Models.ReportDownload.ViewNAME, FName.Substring(2), SName.Substring(5).Replace(Utils.SQL_COMMA, Utils.SQL_STAR));

            List<ReportDownload> rvReportDownload = DTO.ReportDownload(mySqlDataReader);

            return rvReportDownload;
        }

        public static async Task<int> Delete(ReportDownload InstancereportDownload)
        {
            await BusinessLogic.ValidateBeforePost(InstancereportDownload, Utils.CrudAction.Delete);

            string WhereClause = "";
            string SValue1 = "";

            // The reload is awaited so its existence, row-version and ownership checks throw
            // before Utils.M is called.
            ReportDownload TempReportDownload = await GetReportDownloadForUpdate(InstancereportDownload);
            ReportDownload CatchymReportDownload = TempReportDownload;
            TempReportDownload = null;
            SValue1 = InstancereportDownload.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(SValue1)) SValue1 = Utils.SQL_NULL;
            // The condition sent is the EntryID alone, with the same ReportDownload alias that
            // ReportDownload(int) uses.
            WhereClause = WhereClause + " AND ReportDownload.EntryID = " + SValue1;
            int rvReturn = await Utils.M(Models.ReportDownload.ViewNAME, WhereClause.Substring(5).Replace(Utils.SQL_COMMA, Utils.SQL_STAR));

            return rvReturn;
        }

        /// <summary>
        /// Shared guard for Edit and Delete that returns the stored row. Every failure throws an
        /// Exception with an empty message, so callers receive no reason text.
        /// </summary>
        private static async Task<ReportDownload> GetReportDownloadForUpdate(ReportDownload InstancereportDownload)
        {
            List<ReportDownload> lReportDownload = await ReportDownload(InstancereportDownload.EntryID);

            // Zero rows and several rows for the key both throw.
            if (lReportDownload == null || lReportDownload.Count != 1) throw new Exception("");

            ReportDownload CurrentReportDownload = lReportDownload[0];

            // A different SysRowVersion means the row was changed after the caller read it.
            if (!(CurrentReportDownload.SysRowVersion == InstancereportDownload.SysRowVersion)) throw new Exception("");

            // The checks inside run only when UpdatedBy and the stored CreatedBy are both set and
            // differ.
            if (InstancereportDownload.UpdatedBy.HasValue && CurrentReportDownload.CreatedBy.HasValue && CurrentReportDownload.CreatedBy.Value != InstancereportDownload.UpdatedBy.Value)
            {
                List<Config> lConfig = await DTO.Config("" + InstancereportDownload.UpdatedBy.Value.ToString() + "");

                // Any config row for the updating user allows the change and skips the remaining
                // checks.
                if (lConfig != null && lConfig.Count > 0) return CurrentReportDownload;

                List<UserData> lUserData = await DTO.UserData("" + Utils.GetSessionValue(Sessions.UserEntryID, Utils.SQL_NULL) + "" + Utils.GetSessionValue(Sessions.SessionID, Utils.SQL_NULL) + "" + CurrentReportDownload.CreatedBy.Value.ToString() + "" + 1.ToString() + "" + 1.ToString());

                // An unknown, inactive or deleted creator skips the permission query, and the
                // change is allowed.
                if (lUserData != null && lUserData.Count > 0 && lUserData[0].IsActive && !lUserData[0].IsDeleted)
                {
                    DataTable dtPermission = await Utils.GetDTAsync("" + InstancereportDownload.UpdatedBy.Value.ToString() + ", " + CurrentReportDownload.CreatedBy.Value.ToString() + "", false, "", "");

                    // A null table, no rows, or a first cell of "0" all refuse the change.
                    if (dtPermission == null || dtPermission.Rows.Count == 0 || dtPermission.Rows[0][0].ToString() == "0") throw new Exception("");
                }
            }

            return CurrentReportDownload;
        }

        #endregion
    }
}
