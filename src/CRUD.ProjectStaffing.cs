/*
 * Handles ProjectStaffing records: a change-only update, a delete by EntryID, and several reads
 * that send SQL text to Utils.V and map the rows with DTO.ProjectStaffing. Update and delete first
 * run BusinessLogic.ValidateBeforePost and then the ProjectStaffing(N) gate. The gate re-reads the
 * stored row, checks its SysRowVersion and, when someone other than the creator is editing, checks
 * that user's rights. The write is sent only after both steps return without throwing, so any
 * exception they raise leaves the database untouched.
 */
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.UI.WebControls;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region ProjectStaffing ==============================================
        #region UPDATE DB       
        /// <summary>
        /// Builds a SET list holding only the columns whose new value differs from the stored one.
        /// It returns the rows mapped from the Utils.K result, or null when nothing changed.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<ProjectStaffing>> UpdateProjectStaffing(ProjectStaffing N)
        {
            await BusinessLogic.ValidateBeforePost(N, Utils.CrudAction.Edit);

            string query = "";
            string lv = "";
            string valText = "";
            string valExist = "";

            // Gets the stored row through the gate, which throws if the row is missing or
            // duplicated, has a different version, or the editor lacks rights.
            var ori = await ProjectStaffing(N);

            valText = Utils.valNull(N.EntryID.ToString(CultureInfo.InvariantCulture), true);

            // The key condition starts with " AND ", and Substring(5) strips those five characters
            // before the call.
            lv = lv + " AND EntryID = " + valText;

            valText = Utils.valNull(N.ProjectFK.ToString(CultureInfo.InvariantCulture), true);
            valExist = Utils.valNull(ori.ProjectFK.ToString(CultureInfo.InvariantCulture), true);

            // Both sides go through the same valNull formatting, so the comparison is on rendered
            // text. Each changed column is appended with a leading ", ", which Substring(2)
            // removes, so the first changed column needs no special case.
            if (valText != valExist) query = query + ", ProjectFK = @ProjectFK" + valText;

            valText = Utils.valNull(N.AssignedPersonFK.ToString(CultureInfo.InvariantCulture), true);
            valExist = Utils.valNull(ori.AssignedPersonFK.ToString(CultureInfo.InvariantCulture), true);

            if (valText != valExist) query = query + ", AssignedPersonFK = @AssignedPersonFK" + valText;

            // Dates are compared after ToDateString, so two values that render to the same string
            // count as unchanged and are not written.
            valText = Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(N.DateAssigned)); valExist = Utils.valNull(Utils.ToDateString(ori.DateAssigned));

            if (valText != valExist) query = query + ", DateAssigned = @DateAssigned" + valText;

            valText = Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(N.DateLeft)); valExist = Utils.valNull(Utils.ToDateString(ori.DateLeft));

            if (valText != valExist) query = query + ", DateLeft = @DateLeft" + valText;

            valText = Utils.valNull(N.AssignedTaskFK.ToString(CultureInfo.InvariantCulture), true);
            valExist = Utils.valNull(ori.AssignedTaskFK.ToString(CultureInfo.InvariantCulture), true);

            if (valText != valExist) query = query + ", AssignedTaskFK = @AssignedTaskFK" + valText;

            valText = Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(N.TargetCompletionDate)); valExist = Utils.valNull(Utils.ToDateString(ori.TargetCompletionDate));

            if (valText != valExist) query = query + ", TargetCompletionDate = @TargetCompletionDate" + valText;

            valText = Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(N.ActualCompletionDate)); valExist = Utils.valNull(Utils.ToDateString(ori.ActualCompletionDate));

            if (valText != valExist) query = query + ", ActualCompletionDate = @ActualCompletionDate" + valText;

            // UpdatedBy is compared through ToString, so a null on either side is rendered by
            // valNull before comparing.
            valText = Utils.valNull(N.UpdatedBy.ToString(), true); valExist = Utils.valNull(ori.UpdatedBy.ToString(), true);

            if (valText != valExist) query = query + ", UpdatedBy = @UpdatedBy" + valText;

            valText = Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(N.UpdatedOn)); valExist = Utils.valNull(Utils.ToDateString(ori.UpdatedOn));

            if (valText != valExist) query = query + ", UpdatedOn = @UpdatedOn" + valText;

            valText = Utils.valNull(N.IsDeleted.ToString(), true); valExist = Utils.valNull(ori.IsDeleted.ToString(), true);

            if (valText != valExist) query = query + ", IsDeleted = @IsDeleted" + valText;

            valText = Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(N.DateTested)); valExist = Utils.valNull(Utils.ToDateString(ori.DateTested));

            if (valText != valExist) query = query + ", DateTested = @DateTested" + valText;

            valText = Utils.valNull(N.TestedBy.ToString(), true); valExist = Utils.valNull(ori.TestedBy.ToString(), true);

            if (valText != valExist) query = query + ", TestedBy = @TestedBy" + valText;
            // When no column differs, no SQL is sent and callers receive null instead of a list.
            if (query == "") return null;

            // Utils.K receives the target name, the SET list without its leading ", ", and the key
            // condition without " AND ". The Replace turns a quoted 'null' into a bare null. For
            // example, " AND EntryID = 7" becomes "EntryID = 7".
            var R = await ErpWeb.Services.MyCode.Utils.K("dbo.HJDB", query.Substring(2), lv.Substring(5).Replace("'null'", "null"));

            return DTO.ProjectStaffing(R);
        }
        #endregion UPDATE DB

        #region DELETE DB     

        /// <summary>
        /// Deletes by EntryID only. The gate call is kept for its checks: if it throws, Utils.M is
        /// never reached.
        /// </summary>
        public static async System.Threading.Tasks.Task<int> DeleteProjectStaffing(ProjectStaffing N)
        {
            await BusinessLogic.ValidateBeforePost(N, Utils.CrudAction.Delete);

            string query = "";
            string lv = "";

            var ori = await ProjectStaffing(N);

            lv = N.EntryID.ToString(CultureInfo.InvariantCulture);
            // Falls back to the literal null when the key renders as empty text.
            if (string.IsNullOrEmpty(lv)) lv = "null";

            query = query + " AND EntryID = " + lv;

            // Returns the integer result of Utils.M for the delete.
            return await ErpWeb.Services.MyCode.Utils.M("dbo.HJDB", query.Substring(5).Replace("'null'", "null"));
        }
        #endregion DELETE DB
         
        #region SELECT

        /// <summary>
        /// Concurrency and permission gate shared by update and delete. It returns the stored row,
        /// or throws to stop the operation.
        /// </summary>
        public static async System.Threading.Tasks.Task<ProjectStaffing> ProjectStaffing(ProjectStaffing N)
        {
            var pkey = await ProjectStaffing(N.EntryID);

            // Exactly one stored row is required; zero rows or several rows with the same EntryID
            // both throw.
            if (pkey == null || pkey.Count != 1) throw new Exception("There is a problem while reading the server variable!");

            var ori = pkey[0];

            // A differing SysRowVersion means the row was saved after the client read it, so the
            // stale edit is refused.
            if (ori.SysRowVersion != N.SysRowVersion) throw new Exception("Operation Stopped. Another user modified the data. Please press f5 key to refresh and start over!");

            //creator is not same as the updater
            if (N.UpdatedBy != null && ori.CreatedBy != null && ori.CreatedBy.Value != N.UpdatedBy.Value)
            {
                // If the updater has an entry in config group 'UserprofileSecLevel', the stored
                // row is returned at once and the remaining checks are skipped.
                var creator = await DTO.Config("where configid = " + N.UpdatedBy.Value.ToString() + " and configgroup = 'UserprofileSecLevel'");

                if (creator != null && creator.Count > 0) return ori;

                //retrieve the updater action power

                var localupdater = await DTO.UserData("where userid = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " and sessionid  = '"
                    + Utils.GetSessionValue(Sessions.SessionID, "null") + "' and userpersonfk = " + ori.CreatedBy.Value.ToString() + " and userdeleted = " + 0.ToString() + " and useractuallylogged = " + 1.ToString());

                // The rights query runs only when an active, non-deleted matching row is found;
                // otherwise control falls through and the row is returned.
                if (localupdater != null && localupdater.Count > 0 && localupdater[0].IsActive && !localupdater[0].IsDeleted)
                {
                    //check if the updater has lower right and not supervisor of the creator 

                    var dt = await Utils.GetDTAsync("select case when (select dbo.LowerRightSupervisor(" + N.UpdatedBy.Value.ToString()
                        + ", " + ori.CreatedBy.Value.ToString() + ", 'UserprofileSecLevel')) = 1 then 1 else 0 end", false, "", "");

                    // No row, or any value other than "1", blocks the edit.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() != "1") throw new Exception("Operation Stopped. This user does not have enough right to modify the data!");
                    dt = null;
                }
            }

            return ori;
        }
        /// <summary>
        /// First page with an empty sort string and the default page number and size.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<ProjectStaffing>> ProjectStaffingFirstPage ()
        {
            var R = await Utils.V(ErpWeb.Services.Models.ProjectStaffing.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
               
            return DTO.ProjectStaffing(R);
        }
        /// <summary>
        /// Returns a list, so a missing EntryID gives an empty list rather than null from this
        /// method.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<ProjectStaffing>> ProjectStaffing (int N) //For one
        {
            var R = await Utils.V(@"select * from dbo.ProjectStaffing where EntryID = " + N.ToString(CultureInfo.InvariantCulture));

            return DTO.ProjectStaffing(R);
        }
        /// <summary>
        /// Each parameter must be the text "null" in any letter case, or parse as its type. The
        /// parsed values are discarded, and the original strings go into the call. Only param3 is
        /// parsed as a date and quoted by SingleQuotesExceptNull; the others are inserted unquoted,
        /// so "null" becomes a SQL null.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<ProjectStaffing>> SearchProjectStaffing(string param1, string param2, string param3, string param4)
        {
            int t1;
            DateTime t3;

            if (param1.ToLower() != "null" && !int.TryParse(param1, out t1)) throw new System.Exception("Parameter EntryID must be an integer!");

            if (param2.ToLower() != "null" && !int.TryParse(param2, out t1)) throw new System.Exception("Parameter ProjectFK must be an integer!");

            if (param3.ToLower() != "null" && !DateTime.TryParse(param3, out t3)) throw new System.Exception("Parameter AssignedPersonFK must be a date!");

            if (param4.ToLower() != "null" && !int.TryParse(param4, out t1)) throw new System.Exception("Parameter AssignedTaskFK must be an integer!");

            var R = await Utils.V(@"dbo.MJDB " 
                + param1 + ", " 
                + param2 + ", " 
                + Utils.SingleQuotesExceptNull(param3) + ", " 
                + param4);
               
            return DTO.ProjectStaffing(R);
        }
        /// <summary>
        /// Page read with the caller's sort string, page number and page size passed straight to
        /// ALL.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<ProjectStaffing>> ProjectStaffingPage(string sortString, 
            int pageNumber, 
            int numberOfRowsPerPage)
        {
            var R = await Utils.V(ErpWeb.Services.Models.ProjectStaffing.ALL(sortString, pageNumber, numberOfRowsPerPage));
               
            return DTO.ProjectStaffing(R);
        }
        public static async System.Threading.Tasks.Task<List<ProjectStaffing>> ProjectStaffingFiltered(string sortString, string filterString, 
            int transRecordCount,
            int pageNumber, 
            int numberOfRowsPerPage)
        {
            if (!IsFilterCondition(filterString)) throw new Exception("Invalid filter");
            var R = await Utils.V(ErpWeb.Services.Models.ProjectStaffing.ALL(sortString, pageNumber, numberOfRowsPerPage) +
                " where " + filterString + "set @ntransrec = " + transRecordCount.ToString(CultureInfo.InvariantCulture));
               
            return DTO.ProjectStaffing(R);
        }
        #endregion SELECT
        #endregion ProjectStaffing
    }
}
