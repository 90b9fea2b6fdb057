/*
 * Edits, deletes, fetches with checks and queries StaffReportIssuesAttachment rows in the partial
 * CRUD class. POST and DELETE first run ValidateBeforePost, then call the single-item
 * StaffReportIssuesAttachment method. That method throws on a missing or duplicate row, a
 * row-version mismatch or a failed permission check, so neither write proceeds past a failed
 * check. POST compares item with the stored row and sends only changed columns keyed on EntryID.
 * DELETE sends a statement keyed on EntryID and returns the affected-row count. The list overloads
 * assemble query text for Utils.V and map the reader through DTO.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Validates as Edit, not Create. Each field is rendered for both item and the stored row
        /// and appended as ", Col=value" only when the two renderings differ. EntryID goes into the
        /// where text only.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<StaffReportIssuesAttachment>> POST(StaffReportIssuesAttachment item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);

            string sUpdatedFields = "", sWhereQueryOptimisticLocking = "", sFieldDB = "", sFieldA = "";
            // Throws if the row is missing, stale or the user lacks access, so nothing below runs
            // in those cases.
            StaffReportIssuesAttachment existing = await CRUD.StaffReportIssuesAttachment(item);
            sFieldDB = Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sWhereQueryOptimisticLocking = sWhereQueryOptimisticLocking + " and EntryID=" + sFieldDB;
            sFieldDB = Utils.valNull(item.StaffReportIssuesFK.ToString(CultureInfo.InvariantCulture), true);
            sFieldA = Utils.valNull(existing.StaffReportIssuesFK.ToString(CultureInfo.InvariantCulture), true);
            if (sFieldDB != sFieldA) sUpdatedFields += ", StaffReportIssuesFK=" + sFieldDB;
            sFieldDB = Utils.valNull(item.Filename);
            sFieldA = Utils.valNull(existing.Filename);
            if (sFieldDB != sFieldA) sUpdatedFields += ", Filename=" + sFieldDB;
            sFieldDB = Utils.valNull(item.FileSize.ToString(), true);
            sFieldA  = Utils.valNull(existing.FileSize.ToString(), true);
            if (sFieldDB != sFieldA) sUpdatedFields += ", FileSize=" + sFieldDB;
            sFieldDB = Utils.valNull(item.MimeType);
            sFieldA = Utils.valNull(existing.MimeType);
            if (sFieldDB != sFieldA) sUpdatedFields += ", MimeType=" + sFieldDB;
            sFieldDB = Utils.valNull(item.Notes);
            sFieldA = Utils.valNull(existing.Notes);
            if (sFieldDB != sFieldA) sUpdatedFields += ", Notes=" + sFieldDB;
            sFieldDB = Utils.valNull(item.AttachmentType.ToString(), true);
            sFieldA = Utils.valNull(existing.AttachmentType.ToString(), true);
            if (sFieldDB != sFieldA) sUpdatedFields += ", AttachmentType=" + sFieldDB;
            sFieldDB = Utils.valNull(item.UpdatedBy.ToString(), true);
            sFieldA = Utils.valNull(existing.UpdatedBy.ToString(), true);
            if (sFieldDB != sFieldA) sUpdatedFields += ", UpdatedBy=" + sFieldDB;
            sFieldDB = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
            sFieldA =  Utils.valNull(Utils.ToDateString(existing.UpdatedOn));
            if (sFieldDB != sFieldA) sUpdatedFields += ", UpdatedOn=" + sFieldDB;
            sFieldDB =  Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            sFieldA  =  Utils.valNull(existing.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (sFieldDB != sFieldA) sUpdatedFields += ", IsDeleted=" + sFieldDB;
            // When no field differs, nothing is sent and the caller receives null instead of a
            // list.
            if (sUpdatedFields == "")
            {
                return null;
            }
            // Substring(2) drops the leading ", " from the set list and Substring(5) drops the
            // leading " and " from the where text; "@@" becomes a single quote. For example,
            // changing only Notes on EntryID 9 gives "Notes=..." and "EntryID=9".
            SqlDataReader d = await Utils.CRUD_Execute("Update",
                sUpdatedFields.Substring(2),
                sWhereQueryOptimisticLocking.Substring(5).Replace("@@","'"));
            return DTO.StaffReportIssuesAttachment(d);
        }

        /// <summary>
        /// Validates as Delete and runs the checking fetch, so its exceptions stop the statement.
        /// The EntryID text builds " and EntryID=N", and Substring(5) yields "EntryID=N"; EntryID
        /// 42 gives "EntryID=42". Returns the number of rows the call reports as affected.
        /// </summary>
        public static async System.Threading.Tasks.Task<int> DELETE(StaffReportIssuesAttachment item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);

            string sUpdatedFields = "", sWhereQueryOptimisticLocking = "";
            StaffReportIssuesAttachment existing = await CRUD.StaffReportIssuesAttachment(item);
            sWhereQueryOptimisticLocking = item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(sWhereQueryOptimisticLocking))
            {
                sWhereQueryOptimisticLocking = "null";
            }
            sUpdatedFields = sUpdatedFields + " and EntryID=" + sWhereQueryOptimisticLocking;
            int iResult = await Utils.CRUD_Execute_Async_RowsAffected("Update",
               sUpdatedFields.Substring(5).Replace("@@", "'"));
            return iResult;
        }

        /// <summary>
        /// Returns the stored row, not item, once all checks pass. Exactly one row must match
        /// EntryID, and its SysRowVersion must equal item's.
        /// </summary>
        public static async System.Threading.Tasks.Task<StaffReportIssuesAttachment> StaffReportIssuesAttachment(StaffReportIssuesAttachment item)
        {
            List<StaffReportIssuesAttachment> LisStaffReportIssuesAttachment = DTO.StaffReportIssuesAttachment(await Utils.V("SELECT * FROM StaffReportIssuesAttachment WHERE EntryID=" + item.EntryID.ToString(CultureInfo.InvariantCulture)));
            if (LisStaffReportIssuesAttachment == null || LisStaffReportIssuesAttachment.Count != 1) throw new Exception("Could not find the record");
            StaffReportIssuesAttachment _StaffReportIssuesAttachment = LisStaffReportIssuesAttachment[0];
            if (!(_StaffReportIssuesAttachment.SysRowVersion == item.SysRowVersion)) throw new Exception("The record has been updated by another user");
            // Permission checks run only when both ids are present and differ. The creator, or a
            // missing id, skips to the return.
            if (item.UpdatedBy.HasValue && _StaffReportIssuesAttachment.CreatedBy.HasValue)
                if (_StaffReportIssuesAttachment.CreatedBy.Value != item.UpdatedBy.Value)
                {
                    List<Config> LisConfig = await DTO.Config("AuthorizationLvl_FK=" + item.UpdatedBy.Value.ToString() + " and DocType_FK=2");
                    // A config row for the updater with DocType_FK=2 ends the checks early.
                    if (LisConfig == null || LisConfig.Count == 0)
                    {
                        // Session values fall back to "null". Only an active, not deleted first
                        // user leads to the final lookup; otherwise the method returns without
                        // throwing.
                        List<UserData> LisUserData = await DTO.UserData("UserEntry=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " and SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "null") + " and Entry=" + _StaffReportIssuesAttachment.CreatedBy.Value.ToString() + " and IsActive=" + 1.ToString() + " and IsDeleted=" + 0.ToString());
                        if (LisUserData != null && LisUserData.Count > 0 && LisUserData[0].IsActive && !LisUserData[0].IsDeleted)
                        {
                            System.Data.DataTable dtTable = await Utils.GetDTAsync("SELECT Config.EntryID From Config WHERE Config.AuthorizationLvl_FK=" + item.UpdatedBy.Value.ToString() + " and Config.DocEntry_FK=" + _StaffReportIssuesAttachment.CreatedBy.Value.ToString() + "  and DocType_FK=2 ", false, "", "");
                            // A null table, no rows, or a first cell of "0" throws "Access
                            // denied".
                            if (dtTable == null || dtTable.Rows.Count == 0 || dtTable.Rows[0][0].ToString() == "0")
                            {
                                throw new Exception("Access denied");
                            }
                            dtTable = null;
                        }
                        LisUserData = null;
                    }
                    LisConfig = null;
                }
            return _StaffReportIssuesAttachment;
        }

        public static async System.Threading.Tasks.Task<List<StaffReportIssuesAttachment>> StaffReportIssuesAttachment()
        {
            SqlDataReader dSql = await Utils.V(ErpWeb.Services.Models.StaffReportIssuesAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.StaffReportIssuesAttachment(dSql);
        }

        /// <summary>
        /// Returns every attachment whose StaffReportIssuesFK equals the given value, with no
        /// paging.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<StaffReportIssuesAttachment>> StaffReportIssuesAttachment(int StaffReportIssuesFK)
        {
            SqlDataReader dSql = await Utils.V("SELECT * FROM StaffReportIssuesAttachment WHERE StaffReportIssuesFK=" + StaffReportIssuesFK.ToString(CultureInfo.InvariantCulture));
            return DTO.StaffReportIssuesAttachment(dSql);
        }

        /// <summary>
        /// PreFilter "null", in any case, produces "StaffReportIssuesFK IS NULL". Any other value
        /// must parse as int, so "7" produces "StaffReportIssuesFK=7" and "x" throws. SearchValue,
        /// unless it is "null", may have at most 250 characters. No wildcards are added, so LIKE
        /// matches patterns only if the caller includes them.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<StaffReportIssuesAttachment>> StaffReportIssuesAttachment(string PreFilter, string SearchValue)
        {
            if (PreFilter.ToLower() != "null" && !int.TryParse(PreFilter, out int idocid)) throw new Exception("Invalid prefilter defined");
            if (SearchValue.ToLower() != "null" && SearchValue.Length > 250)
            {
                throw new Exception("Not a valid perfect");
            }
            SqlDataReader dSql = await Utils.V("SELECT * FROM StaffReportIssuesAttachment WHERE StaffReportIssuesFK" + (PreFilter.ToLower() == "null" ? " IS NULL" : "=" + PreFilter) + " and Filename LIKE " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(SearchValue));
            return DTO.StaffReportIssuesAttachment(dSql);
        }

        /// <summary>
        /// The paging arguments pass to ALL as PreFilter, Page, AmountPerPage.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<StaffReportIssuesAttachment>> StaffReportIssuesAttachment(string PreFilter, int Page, int AmountPerPage)
        {
            SqlDataReader dSql = await Utils.V(ErpWeb.Services.Models.StaffReportIssuesAttachment.ALL(PreFilter, Page, AmountPerPage));
            return DTO.StaffReportIssuesAttachment(dSql);
        }

        /// <summary>
        /// Rejected filter text throws before any query; accepted text is appended after ALL's
        /// output.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<StaffReportIssuesAttachment>> StaffReportIssuesAttachment(string PreFilter, int Page, int AmountPerPage, string parameters)
        {
            if (!IsFilterCondition(parameters)) throw new Exception("Invalid filter");
            SqlDataReader dSql = await Utils.V(ErpWeb.Services.Models.StaffReportIssuesAttachment.ALL(PreFilter, Page, AmountPerPage) + parameters);
            return DTO.StaffReportIssuesAttachment(dSql);
        }

        /// <summary>
        /// Adds " AND parameters AND StaffReportIssuesFK=n" after ALL's output, so both the filter
        /// and the parent id narrow the result. A rejected filter throws first.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<StaffReportIssuesAttachment>> StaffReportIssuesAttachment(string PreFilter, string parameters, int parent_fk, int Page, int AmountPerPage)
        {
            if (!IsFilterCondition(parameters)) throw new Exception("Invalid filter");
            SqlDataReader dSql = await Utils.V(ErpWeb.Services.Models.StaffReportIssuesAttachment.ALL(PreFilter, Page, AmountPerPage) + " AND " + parameters + " AND StaffReportIssuesFK=" + parent_fk.ToString(CultureInfo.InvariantCulture));
            return DTO.StaffReportIssuesAttachment(dSql);
        }
    }
}
