/*
 * Reads, edits and deletes EmailReportHistory rows by building SQL text, handing it to Utils
 * helpers and turning each reader into a list with DTO.EmailReportHistory. Put and Delete first
 * run BusinessLogic.ValidateBeforePost and then CheckSysRowVersion. That method reloads the stored
 * row by EntryID and throws unless exactly one exists with the same SysRowVersion. It adds an
 * ownership check when the editor differs from the creator. Put compares each column's valNull
 * text with the stored row and sends only the differing ones, so an unchanged entity yields null
 * and no write. The read overloads take either the text all or a parseable value per filter, and
 * the Filter overloads pass caller text through IsFilterCondition first.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// HowToUpdate collects the SET list and Cols the key condition, each piece led by ", "
        /// which Substring(2) trims. Example: if only ErrorMessage changed on row 12, HowToUpdate
        /// is ", ErrorMessage=" plus the valNull text, sent as "ErrorMessage=..." with condition
        /// "EntryID=12".
        /// </summary>
        public static async Task<List<EmailReportHistory>> Put(EmailReportHistory Entity)
        {
            await BusinessLogic.ValidateBeforePost(Entity, Utils.CrudAction.Edit);
            string HowToUpdate = "";
            string Cols = "";
            string ChangedCols = "";
            string OrigValue = "";
            // Must run before the comparisons: it supplies the stored values, and its exceptions
            // stop the update before Utils.K is reached.
            EmailReportHistory sysObj = await CRUD.CheckSysRowVersion(Entity);
            // EntryID feeds only the condition in Cols, so the key itself never appears in the SET
            // list.
            ChangedCols = Utils.valNull(Entity.EntryID.ToString(CultureInfo.InvariantCulture), true);
            Cols += ", EntryID=" + ChangedCols; // never null here      
            ChangedCols = Utils.valNull(Entity.EmailReportScheduleFK.ToString(), true);
            OrigValue = Utils.valNull(sysObj.EmailReportScheduleFK.ToString(), true);
            if (ChangedCols != OrigValue) HowToUpdate += ", EmailReportScheduleFK" + ((ChangedCols == "NULL") ? "=NULL" : ("=" + ChangedCols));
            // Both dates go through the same ToDateString and valNull steps, so they are compared
            // as equally formatted text.
            ChangedCols = Utils.valNull(Utils.ToDateString(Entity.LastRunTime));
            OrigValue = Utils.valNull(Utils.ToDateString(sysObj.LastRunTime));
            if (ChangedCols != OrigValue) HowToUpdate += ", LastRunTime=" + ChangedCols;
            // ErrorMessage is text and is passed to valNull without the true flag that the numeric
            // and nullable fields use.
            ChangedCols = Utils.valNull(Entity.ErrorMessage);
            OrigValue = Utils.valNull(sysObj.ErrorMessage);
            if (ChangedCols != OrigValue) HowToUpdate += ", ErrorMessage=" + ChangedCols;
            ChangedCols = Utils.valNull(Entity.UpdatedBy.ToString(), true);
            OrigValue = Utils.valNull(sysObj.UpdatedBy.ToString(), true);
            if (ChangedCols != OrigValue) HowToUpdate += ", UpdatedBy" + ((ChangedCols == "NULL") ? "=NULL" : ("=" + ChangedCols));
            ChangedCols = Utils.valNull(Utils.ToDateString(Entity.UpdatedOn));
            OrigValue = Utils.valNull(Utils.ToDateString(sysObj.UpdatedOn));
            if (ChangedCols != OrigValue) HowToUpdate += ", UpdatedOn=" + ChangedCols;
            ChangedCols = Utils.valNull(Entity.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            OrigValue = Utils.valNull(sysObj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (ChangedCols != OrigValue) HowToUpdate += ", IsDeleted=" + ChangedCols; // never null here      
            // When no column differs, the method returns null rather than an empty list, so
            // callers must handle null.
            if (HowToUpdate == "") return null;
            // Replace turns a quoted 'NULL' in the condition into bare NULL; the returned list is
            // built from the reader that Utils.K gives back.
            SqlDataReader rdr = await Utils.K("EmailReportHistory", HowToUpdate.Substring(2), Cols.Substring(2).Replace("'NULL'", "NULL"));
            return DTO.EmailReportHistory(rdr);

        }     
        /// <summary>
        /// Only EntryID forms the condition. CheckSysRowVersion still runs first, so a stale
        /// SysRowVersion or a failed owner check throws before Utils.M is called, and M's count is
        /// returned as is.
        /// </summary>
        public static async Task<int> Delete(EmailReportHistory Entity)
        {
            await BusinessLogic.ValidateBeforePost(Entity, Utils.CrudAction.Delete);
            string Cols = "";
            string ChangedCols;                       

            EmailReportHistory sysObj = await CRUD.CheckSysRowVersion(Entity);
            ChangedCols = Entity.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(ChangedCols)) ChangedCols = "NULL";
            Cols += ", EntryID=" + ChangedCols;

            int changes = await Utils.M("EmailReportHistory", Cols.Substring(2).Replace("'NULL'", "NULL"));
            return changes;
        }
        /// <summary>
        /// Loads the stored row, checks its version, and for an editor who is not the creator may
        /// throw "logout". Example: UpdatedBy 7 on a row created by 3, with no InactiveUserID
        /// config for 7 and a matching session user, throws when the SQLRestore count is 0.
        /// </summary>
        private static async Task<EmailReportHistory> CheckSysRowVersion(EmailReportHistory Entity)
        {
            List<EmailReportHistory> sysObjs = await CRUD.EmailReportHistory(Entity.EntryID);
            // Both zero rows and several rows throw, so the method only continues with exactly one
            // stored row.
            if (sysObjs == null || sysObjs.Count != 1) throw new Exception("SysRowVersion check only works when updating exactly 1 row at a time");
            EmailReportHistory sysObj = sysObjs[0];
            if (sysObj.SysRowVersion != Entity.SysRowVersion) throw new Exception("SysRowVersion mismatch, record was modified since you last retrieved it");
            // The owner check runs only when UpdatedBy and CreatedBy are both set and differ.
            // UpdatedBy 7 against CreatedBy 3 enters it, while UpdatedBy 3 skips it.
            if (Entity.UpdatedBy.HasValue && sysObj.CreatedBy.HasValue && sysObj.CreatedBy.Value != Entity.UpdatedBy.Value)
            {
                // An UpdatedBy listed as a ConfigValue under the InactiveUserID config type skips
                // the rest of the owner check.
                var sysCfg = await DTO.Config("  and cfg.ConfigType in ('InactiveUserID') and cfg.ConfigValue='" + Entity.UpdatedBy.Value.ToString() + "'");
                if (sysCfg == null || sysCfg.Count == 0)
                {                   
                    // Finds the session's user by session UserEntryID and SessionID, with PortalFK
                    // equal to the row's creator and an active, undeleted usermenu entry for
                    // EmailReportHistory.
                    var sysUsers = await DTO.UserData("select u.*, '' as UserRoleFk, '' as UserRoleDesc from users u where u.isDeleted <> 1 " +
                        "and u.UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "' " +
                        "and u.SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "") + "' " +
                        "and PortalFK=" + sysObj.CreatedBy.Value.ToString() +
                        " and exists (select 1 from usermenu um where um.UserFK=u.EntryID and um.SubMenuCode='EmailReportHistory' and um.IsActive=" + 1.ToString() + " and um.IsDeleted=" + 0.ToString() + ")");
                    if (sysUsers != null && (sysUsers.Count > 0 && (sysUsers[0].IsActive && !sysUsers[0].IsDeleted)))
                    {
                        // With an active, undeleted user found, counts unprocessed SQLRestore rows
                        // for the editor that were created by someone other than the row's creator
                        // and whose FileName lacks two tildes. No result row or a count of 0
                        // throws "logout".
                        DataTable dt = await Utils.GetDTAsync("select count(1) from SQLRestore where ProcessedByService = 0 and FileName not like '%~%~%' and PortalEntryID = " + Entity.UpdatedBy.Value.ToString() + " and CreatedBy <> " + sysObj.CreatedBy.Value.ToString());
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("logout");
                        }
                        dt = null;
                    }
                }
            }
            return sysObj;
        }
        public static async Task<List<EmailReportHistory>> EmailReportHistory()
        {
            // Uses the default page number and page size with an empty first argument to
            // EmailReportHistory.ALL.
            SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.EmailReportHistory.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.EmailReportHistory(rdr);
        }
        public static async Task<List<EmailReportHistory>> EmailReportHistory(int EntryID)
        {
            SqlDataReader rdr = await Utils.V("select * from EmailReportHistory where EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.EmailReportHistory(rdr);
        }
        public static async Task<List<EmailReportHistory>> EmailReportHistory(string colFKs, string startDate)
        {
            int ScheduleFK;
            DateTime d;
            // The text all, in any case, disables a filter; anything else must parse, and the
            // parsed ScheduleFK and d are only used for validation.
            if (colFKs.ToLower() != "all" && !Int32.TryParse(colFKs, out ScheduleFK))
            {
                throw new Exception("Invalid colFKs");
            }
            if (startDate.ToLower() != "all" && !DateTime.TryParse(startDate, out d))
            {
                throw new Exception("Invalid startDate");
            }
            // WHERE 1 = 1 lets each optional condition start with AND. Example: colFKs "5" and
            // startDate "all" give "... WHERE 1 = 1 AND EmailReportScheduleFK = 5 ". The raw
            // startDate text goes into the query, not the parsed d.
            SqlDataReader rdr = await Utils.V("" +
                "select * from EmailReportHistory " +
                "WHERE 1 = 1 " + (colFKs.ToLower() != "all" ? "AND EmailReportScheduleFK = " + colFKs + " " : "") +
                (startDate.ToLower() != "all" ? "AND datetimeStart >= '" + startDate + "'" : ""));
            return DTO.EmailReportHistory(rdr);
        }
        public static async Task<List<EmailReportHistory>> EmailReportHistoryFilter(string colFKs, string CL, int filterValue, int filterType, int filterFK)
        {
            if (!IsFilterCondition(CL)) throw new Exception("Invalid filter");
            // Joins the ALL output, CL and a datetimeStart bound with " and ". CL is inserted only
            // after IsFilterCondition accepts it.
            SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.EmailReportHistory.ALL(colFKs, filterType, filterFK) + " and " + CL + " and datetimeStart >= '" + filterValue.ToString(CultureInfo.InvariantCulture) + "'");
            return DTO.EmailReportHistory(rdr);
        }
        public static async Task<List<EmailReportHistory>> EmailReportHistoryFilter(string colFKs, int filterType, int filterFK, string CL)
        {
            if (!IsFilterCondition(CL)) throw new Exception("Invalid filter");
            // CL is appended straight after the ALL output, with no separator added between them.
            SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.EmailReportHistory.ALL(colFKs, filterType, filterFK) + CL);
            return DTO.EmailReportHistory(rdr);
        }
        public static async Task<List<EmailReportHistory>> EmailReportHistoryFilter(string colFKs, int filterType, int filterFK)
        {
            
            SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.EmailReportHistory.ALL(colFKs, filterType, filterFK));
            return DTO.EmailReportHistory(rdr);
        }
    

    }
}
