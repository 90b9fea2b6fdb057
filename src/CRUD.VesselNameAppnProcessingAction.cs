/*
 * Reads, edits and deletes VesselNameAppnProcessingAction rows for the CRUD partial class by
 * building SQL text, handing it to the Utils helpers and mapping the results through DTO. Post and
 * Delete both run BusinessLogic.ValidateBeforePost first. They then call
 * CheckVesselNameAppnProcessingAction, which reloads the stored row through the EntryID read
 * overload and refuses stale or disallowed saves before any write SQL is sent. Post writes only
 * the columns whose formatted value differs from that stored row, so the checked row also serves
 * as the baseline for change detection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using System.Threading.Tasks;
using static System.Net.Mime.MediaTypeNames;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        /// <summary>
        /// Loads the stored row for m.EntryID and requires exactly one match. It then requires
        /// m.SysRowVersion to equal the stored value, so a row changed since it was read is
        /// refused. The value returned is the stored row, not m, and Post uses it for its
        /// comparisons.
        /// </summary>
        private static async Task<VesselNameAppnProcessingAction> CheckVesselNameAppnProcessingAction(VesselNameAppnProcessingAction m)
        {
            var xList = await VesselNameAppnProcessingAction(m.EntryID); 
            if (xList == null || xList.Count != 1) { throw new Exception("VesselNameAppnProcessingAction - Row not Found"); }
            var dto = xList[0];
            if (dto.SysRowVersion != m.SysRowVersion) { throw new Exception("Save aborted, VesselNameAppnProcessingAction row has been updated by another user. Try again!!"); }

            // Both UpdatedBy and CreatedBy must be set and must differ; if either is null, the
            // user checks below are skipped entirely.
            if ((m.UpdatedBy.HasValue && dto.CreatedBy.HasValue && dto.CreatedBy.Value != m.UpdatedBy.Value))
            {
                // Only undeleted Config rows count here, so an updater whose Config rows are all
                // deleted still goes on to the creator check.
                List<Config> OriginalUserchapas = await DTO.Config("SELECT EntryID FROM Config WHERE  UserFK = " + m.UpdatedBy.Value.ToString() + " AND IsDeleted = 0");
                if (OriginalUserchapas == null || OriginalUserchapas.Count == 0)
                { 
                    List<UserData> Users = await DTO.UserData("SELECT Userdata.IsActive,Userdata.IsDeleted FROM dbo.Userdata_Authorized(" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", '" + Utils.GetSessionValue(Sessions.SessionID, "null") + "') AS Userdata WHERE EntryID = " + dto.CreatedBy.Value.ToString() + " AND IsRowAuthorized = " + 1.ToString() + " AND   IsForeignKeyAuthorized = " + 1.ToString());
                    // The age query runs only when the creator's row is returned through
                    // Userdata_Authorized for the session user and is active and not deleted. Any
                    // other result lets the save go ahead.
                    if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                    {
                        // The CASE tests age first, so a RowIX older than 30 days yields
                        // SysRowExpired even when the updater has Config rows. The Config count
                        // has no IsDeleted filter, so deleted rows count. Example: updater 7 has
                        // one deleted Config row and creator 3's RowIX is 10 days old, which gives
                        // DatabaseProtected; at 40 days old it gives SysRowExpired.
                        Task<DataTable> dtVarCheck = Utils.GetDTAsync(@"SELECT CASE WHEN GetDATE() > DATEADD(DD,30, RowIX) THEN 'SysRowExpired' WHEN (SELECT COUNT(*) FROM Config WHERE UserFK = " + m.UpdatedBy.Value.ToString() + @") > 0  THEN 'DatabaseProtected' 
                                                                            ELSE 'ProceedWithLogin' END FROM Config WHERE Config.EntryID = " + dto.CreatedBy.Value.ToString() + @" ");
                        var dt = await dtVarCheck;
                        // Only an empty result or DatabaseProtected throws; SysRowExpired and
                        // ProceedWithLogin both fall through to return dto.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "DatabaseProtected")
                            throw new Exception("Deletion was unsuccessful - this may be a Special User");
                        dt = null;
                    }
                    Users = null;
                }
            }
            return dto;
        }

        public static async Task<List<VesselNameAppnProcessingAction>> Post(VesselNameAppnProcessingAction m)
        {
            await BusinessLogic.ValidateBeforePost(m, Utils.CrudAction.Edit);
            VesselNameAppnProcessingAction dto = await CheckVesselNameAppnProcessingAction(m);  
            string sqlBuilder = "";
            string sqlBuilderLOG = "";
            string ColValue = "";
            string OriginalValue = "";
            
            // EntryID feeds only the WHERE text. Every other column is compared as a formatted
            // string against the stored row and is appended as " ,Column= value" only when the two
            // differ.
            ColValue = Utils.valNull(m.EntryID.ToString(), true); sqlBuilderLOG = sqlBuilderLOG + " AND EntryID = " + ColValue;
            ColValue = Utils.valNull(m.ProcessingActionFK.ToString(), true); OriginalValue = Utils.valNull(dto.ProcessingActionFK.ToString(), true);
            if (ColValue != OriginalValue) sqlBuilder = sqlBuilder + " ,ProcessingActionFK= " + ColValue;
            ColValue = Utils.valNull(m.ParentFK.ToString(), true); OriginalValue = Utils.valNull(dto.ParentFK.ToString(), true);
            if (ColValue != OriginalValue) sqlBuilder = sqlBuilder + " ,ParentFK= " + ColValue;
            ColValue = Utils.valNull(m.ActionBy.ToString(), true); OriginalValue = Utils.valNull(dto.ActionBy.ToString(), true);
            if (ColValue != OriginalValue) sqlBuilder = sqlBuilder + " ,ActionBy= " + ColValue;
            // ActionRequired and SortOrder are passed to valNull without the true flag that the
            // other columns use.
            ColValue = Utils.valNull(m.ActionRequired); OriginalValue = Utils.valNull(dto.ActionRequired);
            if (ColValue != OriginalValue) sqlBuilder = sqlBuilder + " ,ActionRequired= " + ColValue;
            ColValue = Utils.valNull(m.ExpectedDuration.ToString(), true); OriginalValue = Utils.valNull(dto.ExpectedDuration.ToString(), true);
            if (ColValue != OriginalValue) sqlBuilder = sqlBuilder + " ,ExpectedDuration= " + ColValue;
            ColValue = Utils.valNull(m.DurationUnit.ToString(), true); OriginalValue = Utils.valNull(dto.DurationUnit.ToString(), true);
            if (ColValue != OriginalValue) sqlBuilder = sqlBuilder + " ,DurationUnit= " + ColValue;
            ColValue = Utils.valNull(m.SortOrder); OriginalValue = Utils.valNull(dto.SortOrder);
            if (ColValue != OriginalValue) sqlBuilder = sqlBuilder + " ,SortOrder= " + ColValue;
            ColValue = Utils.valNull(m.IsRequired.ToString(), true); OriginalValue = Utils.valNull(dto.IsRequired.ToString(), true);
            if (ColValue != OriginalValue) sqlBuilder = sqlBuilder + " ,IsRequired= " + ColValue;
            ColValue = Utils.valNull(m.UpdatedBy.ToString(), true); OriginalValue = Utils.valNull(dto.UpdatedBy.ToString(), true);
            if (ColValue != OriginalValue) sqlBuilder = sqlBuilder + " ,UpdatedBy= " + ColValue;
            // Dates are compared after ToDateString, so two values that format to the same string
            // count as unchanged.
            ColValue = Utils.valNull(Utils.ToDateString(m.UpdatedOn)); OriginalValue = Utils.valNull(Utils.ToDateString(dto.UpdatedOn));
            if (ColValue != OriginalValue) sqlBuilder = sqlBuilder + " ,UpdatedOn= " + ColValue;
            ColValue = Utils.valNull(m.IsDeleted.ToString(), true); OriginalValue = Utils.valNull(dto.IsDeleted.ToString(), true);
            if (ColValue != OriginalValue) sqlBuilder = sqlBuilder + " ,IsDeleted= " + ColValue;
            // When no column differs, the method returns null without calling Utils.K, so callers
            // must handle null as well as a list.
            if (sqlBuilder == "") return null;
            
            // Substring(2) drops the leading " ," and Substring(5) the leading " AND ". Example:
            // if only SortOrder changed to 2 for EntryID 15, the strings passed are "SortOrder= 2"
            // and "EntryID = 15". Any '' in the WHERE text becomes NULL.
            var dr = await Utils.K("VesselNameAppnProcessingAction", sqlBuilder.Substring(2), sqlBuilderLOG.Substring(5).Replace("''", "NULL"));
            return DTO.VesselNameAppnProcessingAction(dr);
        }

        public static async Task<int> Delete(VesselNameAppnProcessingAction m)
        {
            await BusinessLogic.ValidateBeforePost(m, Utils.CrudAction.Delete);
            // The check must pass before the delete: a missing row, a mismatched SysRowVersion or
            // a DatabaseProtected result throws here.
            VesselNameAppnProcessingAction dto = await CheckVesselNameAppnProcessingAction(m);
            string sqlQuery = "";
            string entryIdValue = m.EntryID.ToString();
            entryIdValue = string.IsNullOrEmpty(entryIdValue) ? "null" : entryIdValue;
            sqlQuery += " AND EntryID = " + entryIdValue;
            // " AND EntryID = 15" becomes "EntryID = 15" after Substring(5), and the int from
            // Utils.M is returned unchanged.
            return await Utils.M(@"VesselNameAppnProcessingAction", sqlQuery.Substring(5).Replace("''", "NULL"));
        }

        public static async Task<List<VesselNameAppnProcessingAction>> VesselNameAppnProcessingAction()
        {
            // Gives the unfiltered list: an empty filter with the default page number and size
            // from Utils.
            var dt = await Utils.V(ErpWeb.Services.Models.VesselNameAppnProcessingAction.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.VesselNameAppnProcessingAction(dt);

        }

        public static async Task<List<VesselNameAppnProcessingAction>> VesselNameAppnProcessingAction(int EntryID)
        {
            // CheckVesselNameAppnProcessingAction relies on this overload, so an id that matches
            // no row fails that method's one-row test.
            var dt = await Utils.V(@"SELECT * FROM VesselNameAppnProcessingAction WHERE EntryID = " + EntryID.ToString());
            return DTO.VesselNameAppnProcessingAction(dt);
        }

        public static async Task<List<VesselNameAppnProcessingAction>> VesselNameAppnProcessingAction(string ProcessingActionFK, string ParentFK, string ActionBy)
        {
            int ParsedValue;
            // Each key is either the word null in any case, which becomes IS NULL, or it must
            // parse as an int; otherwise the call throws before any query is built. The original
            // string, not the parsed value, goes into the SQL. Example: ("12", "NULL", "5") gives
            // WHERE ProcessingActionFK = 12 AND ParentFK IS NULL AND ActionBy = 5. A null argument
            // throws on ToLower.
            if (ProcessingActionFK.ToLower() != "null" && !int.TryParse(ProcessingActionFK, out ParsedValue)) { throw new Exception("Invalid ProcessingActionFK value"); }
            if (ParentFK.ToLower() != "null" && !int.TryParse(ParentFK, out ParsedValue)) { throw new Exception("Invalid ParentFK value"); }
            if (ActionBy.ToLower() != "null" && !int.TryParse(ActionBy, out ParsedValue)) { throw new Exception("Invalid ActionBy value"); }
            var dt = await Utils.V(@"SELECT * FROM VesselNameAppnProcessingAction WHERE ProcessingActionFK" + (ProcessingActionFK.ToLower() == "null" ? " IS NULL" : " = " + ProcessingActionFK) + " AND ParentFK" + (ParentFK.ToLower() == "null" ? " IS NULL" : " = " + ParentFK) + " AND ActionBy" + (ActionBy.ToLower() == "null" ? " IS NULL" : " = " + ActionBy));
            return DTO.VesselNameAppnProcessingAction(dt);
        }

        public static async Task<List<VesselNameAppnProcessingAction>> VesselNameAppnProcessingAction(string Filter, int PageNumber, int PageSize)
        {
            // Filter and paging are passed straight to ALL, which builds the whole query text.
            var dt = await Utils.V(ErpWeb.Services.Models.VesselNameAppnProcessingAction.ALL(Filter, PageNumber, PageSize));
            return DTO.VesselNameAppnProcessingAction(dt);
        }

        public static async Task<List<VesselNameAppnProcessingAction>> VesselNameAppnProcessingAction(string Filter, string ColumnName, int ColumnValue, int PageNumber, int PageSize)
        {
            // The column name is wrapped in brackets with any ] doubled, so "a]b" becomes [a]]b],
            // and a null name becomes []. The condition is then appended as an AND clause to the
            // text that ALL returns.
            var dt = await Utils.V(ErpWeb.Services.Models.VesselNameAppnProcessingAction.ALL(Filter, PageNumber, PageSize) + " AND [" + (ColumnName ?? "").Replace("]", "]]") + "] = " + ColumnValue.ToString());
            return DTO.VesselNameAppnProcessingAction(dt);
        }


    }
}
