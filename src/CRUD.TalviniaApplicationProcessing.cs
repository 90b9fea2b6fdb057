/*
 * Reads TalviniaApplicationProcessing rows through several CRUD overloads and inserts
 * TalviniaApplicationProcessingAction rows. Each read overload builds query text, awaits Utils.V
 * with it and passes the result to DTO.TalviniaApplicationProcessing, which maps it into a list.
 * The query text is a full SELECT, the model's ALL paging text, or a condition fragment. The
 * overload that takes an entry reuses the EntryID read to reload the stored row. It then allows an
 * edit only if the row versions match and, when the editor is not the creator, only after checking
 * configuration, user data and a database function. The insert awaits
 * BusinessLogic.ValidateBeforePost first, then builds parallel column, value, assignment and
 * key-condition strings for Utils.I.
 */
using System;



using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Globalization;
using System.Threading.Tasks;
using System.Text.RegularExpressions;


using System.Web;
using System.Web.Security;
using System.IO;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        //********************* Talvinia Application Processing ***************
        public static async Task<TalviniaApplicationProcessing>  TalviniaApplicationProcessing( TalviniaApplicationProcessing Entry)
        {
            List<TalviniaApplicationProcessing> oList;
            TalviniaApplicationProcessing obj;

            // Reloads the stored row through the EntryID overload below; anything other than
            // exactly one row, whether zero or duplicates, is rejected before any other check
            // runs.
            oList = await TalviniaApplicationProcessing(Entry.EntryID);
            if (oList ==null || oList.Count != 1 ){ throw new Exception("Inavlid Entry ID given"); }

            obj = oList[0];
            // The caller's SysRowVersion must equal the stored one, so an entry loaded before
            // someone else saved it is refused.
            if (obj.SysRowVersion != Entry.SysRowVersion) { throw new Exception("Data manipulation, changes done outside the change management process"); }
            // The ownership checks run only when both the editor and the stored creator are known
            // and differ; an editor who created the row, or a row with no creator, goes straight
            // to returning the stored copy.
            if (Entry.UpdatedBy != null && obj.CreatedBy != null && obj.CreatedBy.Value != Entry.UpdatedBy.Value){
                List<Config> timeout;
                // If the editor has a UserWorkTimeout configuration row, the method returns at
                // once and none of the remaining checks apply.
                timeout = await DTO.Config("ConfigKey IN ('UserWorkTimeout' )   AND User_ID = "+Entry.UpdatedBy.Value.ToString() +" AND ConfigKey='UserWorkTimeout' ");
                if (timeout !=null && timeout.Count > 0 ) { return obj; }
                List<UserData> lstUser;
                // Looks up the creator in the context of the current session user and session ID,
                // keeping only creators whose WorkTimeout_Duration and WorkTimeout_Unit are both
                // greater than 1.
                lstUser = await DTO.UserData("E.EntryID= "+ Utils.GetSessionValue(Sessions.UserEntryID) +" AND G.SessionID_2 = '"+ Utils.GetSessionValue(Sessions.SessionID)+"' AND U.EntryID= "+ 
                    obj.CreatedBy.Value.ToString() + " AND U.WorkTimeout_Duration > " + 1.ToString() + " AND U.WorkTimeout_Unit > " + 1.ToString());
                // The database function is consulted only for an active, non-deleted match; with
                // no match the edit is allowed.
                if (lstUser !=null && lstUser.Count >0 && lstUser[0].IsActive && !lstUser[0].IsDeleted ){ 
                DataTable dt;
                // dbo.fiTalvinia_WorkBy receives the editor ID, then the creator ID; a null or
                // empty result, or a first cell of "0", blocks the edit.
                dt = await Utils.GetDTAsync("SELECT dbo.[fiTalvinia_WorkBy] ( "+ Entry.UpdatedBy.Value.ToString() + " ,  " + obj.CreatedBy.Value.ToString()+  " )");
                if (dt ==null || dt.Rows.Count ==0 || dt.Rows[0][0].ToString() ==  "0" ) { throw new Exception("You are not allowed to change as another user is currently working on the data"); }
                dt =null;
                }
            }
            // Callers get the stored row, not the Entry they passed in, so the returned values
            // reflect the database.
            return obj;
        }



          //********************* Talvinia Application Processing ***************
        public static async Task<List<TalviniaApplicationProcessing>> TalviniaApplicationProcessing()
        {
            // Default listing: empty sort text with Utils.PageNumberDefault and
            // Utils.PageSizeDefault.
            return DTO.TalviniaApplicationProcessing(await Utils.V(ErpWeb.Services.Models.TalviniaApplicationProcessing.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<TalviniaApplicationProcessing>> TalviniaApplicationProcessing(int EntryID)
        {
            // EntryID is formatted with the invariant culture so the number text does not depend
            // on the server culture; the guard above expects this query to return exactly one row.
            return DTO.TalviniaApplicationProcessing(await Utils.V("SELECT * FROM dbo.tbTalviniaApplicationProcessing X WHERE 1=1  AND X.EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<TalviniaApplicationProcessing>> TalviniaApplicationProcessing(string EntryID, string ProcessingActionFK, string ActionBy, string ActionDate)
        {
            int intValue;
            DateTime dateValue;

            // Each argument is either the text "null" in any letter case, meaning the column must
            // be NULL, or a value that must parse; each failure names its argument. A null
            // reference, as opposed to the text, throws from ToLower.
            if (EntryID.ToLower() != "null" && !int.TryParse(EntryID, out intValue)) { throw new Exception("Invalid Entry ID given"); }
            if (ProcessingActionFK.ToLower() != "null" && !int.TryParse(ProcessingActionFK, out intValue)) { throw new Exception("Invalid processing action given"); }
            if (ActionBy.ToLower() != "null" && !int.TryParse(ActionBy, out intValue)) { throw new Exception("Invalid action by given"); }
            if (ActionDate.ToLower() != "null" && !DateTime.TryParse(ActionDate, out dateValue)) { throw new Exception("Invalid action date given"); }

            // Example: EntryID "NULL" and ProcessingActionFK "5" yield " AND X.EntryID IS NULL AND
            // X.ProcessingActionFK = 5"; the parsed values are discarded, so the caller's own text
            // is concatenated, and ActionDate first passes through Utils.SingleQuotesExceptNull.
            return DTO.TalviniaApplicationProcessing(await Utils.V("  AND X.EntryID" + (EntryID.ToLower() == "null" ? " IS NULL" : " = " + EntryID) + " AND X.ProcessingActionFK" + (ProcessingActionFK.ToLower() == "null" ? " IS NULL" : " = " + ProcessingActionFK) + " AND ActionBy" + (ActionBy.ToLower() == "null" ? " IS NULL" : " = " + ActionBy) + " AND X.ActionDate" + (ActionDate.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(ActionDate))));
        }

        public static async Task<List<TalviniaApplicationProcessing>> TalviniaApplicationProcessing(string Sort, int PageNo, int PageSize)
        {
            return DTO.TalviniaApplicationProcessing(await Utils.V(ErpWeb.Services.Models.TalviniaApplicationProcessing.ALL(Sort, PageNo, PageSize)));
        }

        public static async Task<List<TalviniaApplicationProcessing>> TalviniaApplicationProcessing(string Sort, string Column, int Value, int PageNo, int PageSize)
        {
            // Column may contain only letters, digits, underscores, dots and square brackets, so
            // "X.[ActionBy]" passes while text with spaces or quotes throws; the check is skipped
            // for null or empty Column.
            if (!string.IsNullOrEmpty(Column) && !Regex.IsMatch(Column, @"^[\w\.\[\]]+$")) { throw new Exception("Invalid column given"); }
            // The equality condition is appended after the ALL text, with Value formatted in the
            // invariant culture.
            return DTO.TalviniaApplicationProcessing(await Utils.V(ErpWeb.Services.Models.TalviniaApplicationProcessing.ALL(Sort, PageNo, PageSize) + " AND " + Column + " = " + Value.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<TalviniaApplicationProcessing>> TalviniaApplicationProcessing(string Sort, int PageNo, int PageSize, string SQLWhereClause)
        {

            // The raw clause is appended unchanged, so it is accepted only when IsFilterCondition
            // approves it.
            if (!IsFilterCondition(SQLWhereClause)) throw new Exception("Invalid filter");
            return DTO.TalviniaApplicationProcessing(await Utils.V(ErpWeb.Services.Models.TalviniaApplicationProcessing.ALL(Sort, PageNo, PageSize) + SQLWhereClause));
        }

        //********************* TalviniaApplicationProcessingAction ***************

        public static async Task<List<TalviniaApplicationProcessingAction>> TalviniaApplicationProcessingAction(TalviniaApplicationProcessingAction Entry)
        {
            string strWhere, strcols, strvals, strList ,ProcessActionFK;

            // Validation is awaited before any SQL text is built, so an exception from it stops
            // the insert before any string is prepared.
            await BusinessLogic.ValidateBeforePost(Entry, Utils.CrudAction.Create);

            strList = "";
            // Each field adds to four strings at once: a comma-led column list, a matching value
            // list, a "column= value" list and, for key columns only, an " AND "-led condition.
            strcols = ""; strvals = ""; strWhere = ""; ProcessActionFK = "";ProcessActionFK =  Utils.valNull(Entry.ProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            strWhere = strWhere + " AND ProcessingActionFK = " + ProcessActionFK; strvals = strvals + ", " + ProcessActionFK; strcols += ", ProcessingActionFK"; strList = strList + ", ProcessingActionFK= " + ProcessActionFK;
            ProcessActionFK = Utils.valNull(Entry.ParentFK.ToString(), true);
            strWhere = strWhere + " AND ParentFK = " + ProcessActionFK; strvals = strvals + ", " + ProcessActionFK; strcols += ", ParentFK"; strList = strList + ", ParentFK= " + ProcessActionFK;
            ProcessActionFK = Utils.valNull(Entry.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            strWhere = strWhere + " AND ActionBy = " + ProcessActionFK; strvals = strvals + ", " + ProcessActionFK; strcols += ", ActionBy"; strList = strList + ", ActionBy= " + ProcessActionFK;
            // From here on, fields stay out of strWhere, so only ProcessingActionFK, ParentFK and
            // ActionBy make up the key condition.
            ProcessActionFK = Utils.valNull(Entry.ActionRequired);
            strvals = strvals + ", " + ProcessActionFK; strcols += ", ActionRequired"; strList = strList + ", ActionRequired= " + ProcessActionFK;
            ProcessActionFK = Utils.valNull(Entry.ExpectedDuration.ToString(CultureInfo.InvariantCulture), true);
            strvals = strvals + ", " + ProcessActionFK; strcols += ", ExpectedDuration"; strList = strList + ", ExpectedDuration= " + ProcessActionFK;
            ProcessActionFK = Utils.valNull(Entry.DurationUnit.ToString(CultureInfo.InvariantCulture), true);
            strvals = strvals + ", " + ProcessActionFK; strcols += ", DurationUnit"; strList = strList + ", DurationUnit= " + ProcessActionFK;
            ProcessActionFK = Utils.valNull(Entry.SortOrder);
            strvals = strvals + ", " + ProcessActionFK; strcols += ", SortOrder"; strList = strList + ", SortOrder= " + ProcessActionFK;
            ProcessActionFK = Utils.valNull(Entry.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            strvals = strvals + ", " + ProcessActionFK; strcols += ", IsRequired"; strList = strList + ", IsRequired= " + ProcessActionFK;
            ProcessActionFK = Utils.valNull(Entry.CreatedBy.ToString(), true);
            strvals = strvals + ", " + ProcessActionFK; strcols += ", CreatedBy"; strList = strList + ", CreatedBy= " + ProcessActionFK;
            ProcessActionFK = Utils.valNull(Utils.ToDateString(Entry.CreatedOn));
            strvals = strvals + ", " + ProcessActionFK; strcols += ", CreatedOn"; strList = strList + ", CreatedOn= " + ProcessActionFK;
            // IsDeleted, IsActive and IsSystemEntry are fixed as quoted '0', '1' and '0' whatever
            // the Entry holds.
            ProcessActionFK = "'0'";
            strvals = strvals + ", " + ProcessActionFK; strcols += ", IsDeleted"; strList = strList + ", IsDeleted= " + ProcessActionFK;
            ProcessActionFK = "'1'";
            strvals = strvals + ", " + ProcessActionFK; strcols += ", IsActive"; strList = strList + ", IsActive= " + ProcessActionFK;
            ProcessActionFK = "'0'";
            strvals = strvals + ", " + ProcessActionFK; strcols += ", IsSystemEntry"; strList = strList + ", IsSystemEntry= " + ProcessActionFK;
            // Substring(2) drops the leading ", " and Substring(5) drops the leading " AND ". For
            // example, " AND ProcessingActionFK = 3 AND ParentFK = 7 AND ActionBy = 12" becomes
            // "ProcessingActionFK = 3 AND ParentFK = 7 AND ActionBy = 12", and every single quote
            // in it is then doubled.
            return DTO.TalviniaApplicationProcessingAction(await Utils.I("TalviniaApplicationProcessingAction", strcols.Substring(2), strvals.Substring(2), strList.Substring(2), (strWhere.Substring(5)).Replace("'", "''")));
        }

      
    }
}
