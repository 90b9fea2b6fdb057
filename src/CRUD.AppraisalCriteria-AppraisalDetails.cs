/*
 * Deletes and verifies AppraisalCriteria rows, reads them in several filtered forms, and creates
 * and updates AppraisalDetails rows for the CRUD partial class. VerifyAppraisalCriteria is the
 * shared guard: it reloads the row through AppraisalCriteria(int) and compares SysRowVersion. When
 * another user is editing, it also consults DTO.Config, DTO.UserData and a permission query. Reads
 * pass text built from AppraisalCriteria.ALL or stored procedure calls to Utils.V and map the
 * result through DTO.AppraisalCriteria. The AppraisalDetails writes build delimited column and
 * value strings for named stored procedures and hand them to Utils.I or Utils.K.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Runs ValidateBeforePost, then VerifyAppraisalCriteria for its exceptions, then deletes
        /// by EntryID. Unlike AppraisalCriteria_Delete, it returns whatever Utils.M yields.
        /// </summary>
        public static async Task<int> Delete(AppraisalCriteria criteria)
        {
            await BusinessLogic.ValidateBeforePost(criteria, Utils.CrudAction.Delete);

            string result = "";
            string entryID = "";

            var existingLeveType = await VerifyAppraisalCriteria(criteria);

            entryID = criteria.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryID)) entryID = "null";
            // Substring(5) later drops the leading " AND ", so EntryID 7 gives "EntryID = 7". The
            // Replace swaps any "# " for "[/]".
            result += " AND EntryID = " + entryID;

            var n = await Utils.M("AppraisalCriteria", result.Substring(5).Replace("# ", "[/]"));

            return n;
        }

        /// <summary>
        /// Returns the stored row or throws. The lookup must yield exactly one row, and a different
        /// SysRowVersion means the client holds an out-of-date copy.
        /// </summary>
        public static async Task<AppraisalCriteria> VerifyAppraisalCriteria(AppraisalCriteria criteria)
        {
            var existingAppraisalCriteria = await AppraisalCriteria(criteria.EntryID);

            if (existingAppraisalCriteria == null || existingAppraisalCriteria.Count != 1) throw new Exception("Invalid Criteria Name.");

            var existingCriteria = existingAppraisalCriteria[0];
                
            //session expired / incorrect values passed
            if (existingCriteria.SysRowVersion != criteria.SysRowVersion)
                throw new Exception("Please close the view and re-open.");


            // check if user active
            if (criteria.UpdatedBy.HasValue && existingCriteria.CreatedBy.HasValue &&
                existingCriteria.CreatedBy.Value != criteria.UpdatedBy.Value) //Check if the person updating this record created the record
            {
                // If DTO.Config returns any row for the updater, the check stops and the stored
                // row is returned.
                var existingVotingUserData = 
                    await DTO.Config("SELECT * FROM Vote WHERE EntryID = " +
                                      criteria.UpdatedBy.Value.ToString() +
                                      " AND [Status] = 'Active' AND ToDate is null AND TenantFK = ");


                if (existingVotingUserData != null && existingVotingUserData.Count > 0) return existingCriteria;


                // Looks up the creator with page number 1 and page size 1, passing "null" as the
                // fallback argument to each GetSessionValue call.
                var result = await DTO.UserData("EXEC Core_getUserData @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                    ",@TenantFK=" + Utils.GetSessionValue(Sessions.SessionID, "null") + ",@flag=1,@searchValue=" + existingCriteria.CreatedBy.Value.ToString() + ",@pageNumber=" + 1.ToString() + ",@pageSize=" + 1.ToString());

                
                // If the creator is not found, inactive or deleted, the check ends and the stored
                // row is returned. The permission query below therefore runs only for an active
                // creator.
                if (!(result != null && result.Count > 0 && result[0].IsActive && !result[0].IsDeleted))
                    return existingCriteria;
                    
                
                // Only the first cell of the result matters. No rows, or a first cell of 0, throws
                // the permission message; any other value lets the stored row through.
                var dt = await Utils.GetDTAsync("SELECT TOP 1 'X' FROM Vote WHERE EntryID = " +
                                        criteria.UpdatedBy.Value.ToString() + "[/]" +
                                        existingCriteria.CreatedBy.Value.ToString() + " IN (SELECT TOP 3 Sub1.EntryID CreatedBy FROM (SELECT CONVERT(VARCHAR,ISNULL(EntryFK,0)) + CONVERT(VARCHAR,ISNULL(VoterFK,0)) AS GroupByID,Vote.* FROM Vote WHERE InACTIVE = 1 AND Vote.TenantFK = 2 AND Vote.[Status] = 'Resolved') Sub1 INNER JOIN (SELECT CONVERT(VARCHAR,ISNULL(EntryFK,0)) + CONVERT(VARCHAR,ISNULL(VoterFK,0)) AS GroupByID,Vote.* FROM Vote WHERE IsActive = 1 and TenantFK = 2 AND Vote.[Status] = 'Voted') Sub2 ON Sub1.GroupByID = Sub2.GroupByID INNER JOIN (SELECT * FROM Users WHERE IsDeleted = 0 AND IsActive = 1 AND TenantFK = 2 AND convert(varchar,dateoftermination,103) = CONVERT(VARCHAR,GetUTCDate(),103) AND Users.ProfileTemplateFK NOT IN (SELECT EntryID FROM ProfileTemplate WHERE TemplateName = 'Student') Order BY NEWID()) Sub3 ON Sub3.EntryID = Sub1.EntryID ORDER BY NEWID()",
                                        false, "", "");

                
                if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    throw new Exception("User does not have permission to delete this criteria");
            }

            return existingCriteria;
        }

        /// <summary>
        /// Uses an empty filter and the page defaults from Utils.
        /// </summary>
        public static async Task<List<AppraisalCriteria>> AppraisalCriteria()
        {
            var dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.AppraisalCriteria.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.AppraisalCriteria(dr);
        }


        /// <summary>
        /// VerifyAppraisalCriteria depends on this lookup. The id goes to
        /// SchoolAppraisal_getAppraisalCriteria in invariant-culture form.
        /// </summary>
        public static async Task<List<AppraisalCriteria>> AppraisalCriteria(int entryId)
        {
            var dr = await ErpWeb.Services.MyCode.Utils.V("EXEC SchoolAppraisal_getAppraisalCriteria " + entryId.ToString(CultureInfo.InvariantCulture));
            return DTO.AppraisalCriteria(dr);
        }

        /// <summary>
        /// Text longer than 150 characters is rejected unless it is the word null in any case: a
        /// 151-character search throws, while 150 passes. The value is then formatted by
        /// Utils.SingleQuotesExceptNull and passed to SchoolAppraisal_getAppraisalCriteriaBySearch.
        /// A null argument fails at ToLower.
        /// </summary>
        public static async Task<List<AppraisalCriteria>> AppraisalCriteria(string searchTerms)
        {
            if (searchTerms.ToLower() != "null" && searchTerms.Length > 150)
            {
                throw new Exception("Search text is too long.");
            }


            var dr = await Utils.V("EXEC SchoolAppraisal_getAppraisalCriteriaBySearch " + Utils.SingleQuotesExceptNull(searchTerms));
            return DTO.AppraisalCriteria(dr);
        }

        /// <summary>
        /// A plain paged search through ALL, with no extra filter text.
        /// </summary>
        public static async Task<List<AppraisalCriteria>> AppraisalCriteria(string searchTerms, int pageNumber, int pageSize)
        {
            var dr = await Utils.V(ErpWeb.Services.Models.AppraisalCriteria.ALL(searchTerms, pageNumber, pageSize));
            return DTO.AppraisalCriteria(dr);
        }

        /// <summary>
        /// Appends "[/]" + whereClause + "[/-]" + isDeleted to ALL's text, so whereClause "X" with
        /// isDeleted 0 adds "[/]X[/-]0".
        /// </summary>
        public static async Task<List<AppraisalCriteria>> AppraisalCriteria(string searchTerms, string whereClause, int isDeleted, int pageNumber, int pageSize)
        {
            var dr = await Utils.V(ErpWeb.Services.Models.AppraisalCriteria.ALL(searchTerms, pageNumber, pageSize) +
                                   "[/]" + whereClause +
                                   "[/-]" + isDeleted.ToString(CultureInfo.InvariantCulture));
            return DTO.AppraisalCriteria(dr);
        }

        /// <summary>
        /// orderBy must pass IsFilterCondition and is appended directly after ALL's text, with no
        /// separator.
        /// </summary>
        public static async Task<List<AppraisalCriteria>> AppraisalCriteria(string searchTerms, int pageNumber, int pageSize, string orderBy)
        { 
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            var dr = await Utils.V(ErpWeb.Services.Models.AppraisalCriteria.ALL(searchTerms, pageNumber, pageSize) + orderBy);
            return DTO.AppraisalCriteria(dr);
        }

        public static async Task<List<AppraisalDetails>> Create(AppraisalDetails appraisalDetails)
        {
            await BusinessLogic.ValidateBeforePost(appraisalDetails, Utils.CrudAction.Create);

            string columns = "";
            string colNames = "";
            string values = "";
            string valueParameters = ""; //used for array string

            {
                var val = Utils.valNull(appraisalDetails.AppraisalFK.ToString(CultureInfo.InvariantCulture), true);

                // valueParameters begins with "[@AppraisalParameter/]". The call cuts its first
                // five characters and the first two from columns, values and colNames, so columns
                // is sent starting at "AppraisalFK/]".
                valueParameters = valueParameters + "[@AppraisalParameter/]" + val;
                values = values + "[/]" + val;
                columns += "[#AppraisalFK/]";
                colNames = colNames + "@AppraisalParameter/" + val;
            }

            {
                var val = Utils.valNull(appraisalDetails.DepartmentAppraisalCriteriaFK.ToString(CultureInfo.InvariantCulture), true);

                valueParameters = valueParameters + "[@DepartmentAppraisalCriteriaParameter/]" + val;
                values = values + "[/]" + val;
                columns += "[#DepartmentAppraisalCriteriaFK/]";
                colNames = colNames + "@DepartmentAppraisalCriteriaParameter/" + val;
            }

            {
                var val = Utils.valNull(appraisalDetails.ActualScore.ToString(CultureInfo.InvariantCulture), true);

                values = values + "[/]" + val;
                columns += "[#ActualScore/]";
                colNames = colNames + "@ActualScoreParameter/" + val;
            }

            {
                var val = Utils.valNull(appraisalDetails.Notes);

                values = values + "[/]" + val;
                columns += "[#Notes/]";
                colNames = colNames + "@NotesParameter/" + val;
            }

            {
                var val = Utils.valNull(appraisalDetails.CreatedBy.ToString(), true);

                values = values + "[/]" + val;
                columns += "[#CreatedBy/]";
                colNames = colNames + "@CreatedByParameter/" + val;
            }

            {
                var val = Utils.valNull(Utils.ToDateString(appraisalDetails.CreatedOn));

                values = values + "[/]" + val;
                columns += "[#CreatedOn/]";
                colNames = colNames + "@CreatedOnParameter/" + val;
            }

            {
                var val = "null";

                values = values + "[/]" + val;
                columns += "[#UpdatedBy/]";
                colNames = colNames + "@UpdatedByParameter/" + val;
            }

            {
                var val = "null";

                values = values + "[/]" + val;
                columns += "[#UpdatedOn/]";
                colNames = colNames + "@UpdatedOnParameter/" + val;
            }

            {
                var val = "0";

                values = values + "[/]" + val;
                columns += "[#SysRowVersion/]";
                colNames = colNames + "@SysRowVersionParameter/" + val;
            }

            //SchoolAppraisal_addAppraisalDetails
            //@AppraisalFK,@DepartmentAppraisalCriteriaFK,@ActualScore,@Notes,@CreatedBy,@CreatedOn,@UpdatedBy,@UpdatedOn,@SysRowVersion
            var dr =
                await Utils.I("SchoolAppraisal_addAppraisalDetails",
                    columns.Substring(2),
                    values.Substring(2),
                    colNames.Substring(2),
                    valueParameters.Substring(5).Replace("# ", "[/]")
                );

            return DTO.AppraisalDetails(dr);
        }

        /// <summary>
        /// Rejects a missing or stale row before building anything. The current row is read through
        /// SchoolAppraisal_getAppraisalDetails by EntryID and must be unique with a matching
        /// SysRowVersion.
        /// </summary>
        public static async Task<List<AppraisalDetails>> Update(AppraisalDetails appraisalDetails)
        {
            await BusinessLogic.ValidateBeforePost(appraisalDetails, Utils.CrudAction.Update);
            
            string entering = "";
            string setValue = "";
            string whereClause = "";
            string criteria = "";


            var existingAppraisalDetails = await DTO.AppraisalDetails("EXEC SchoolAppraisal_getAppraisalDetails " + appraisalDetails.EntryID);


            if (existingAppraisalDetails == null || existingAppraisalDetails.Count != 1) throw new Exception("Invalid AppraisalDetails.");

            var existingAppraisalDetail = existingAppraisalDetails[0];

            //session expired / incorrect values passed
            if (existingAppraisalDetail.SysRowVersion != appraisalDetails.SysRowVersion)
                throw new Exception("Please close the view and re-open.");

            
            {
                // entering starts empty, so the first fragment has no separator. The two foreign
                // keys go into both whereClause and setValue joined by " AND ", and the later
                // fields switch the separator to ", ".
                var val = Utils.valNull(appraisalDetails.AppraisalFK.ToString(CultureInfo.InvariantCulture), true);
                whereClause = whereClause + entering + "AppraisalFK = " + val;
                setValue = setValue + entering + "AppraisalFK = " + val;
                entering = " AND ";
                criteria += " - " + "Appraisal :" + existingAppraisalDetail.AppraisalFK + " -> " + appraisalDetails.AppraisalFK;
            }

            {
                var val = Utils.valNull(appraisalDetails.DepartmentAppraisalCriteriaFK.ToString(CultureInfo.InvariantCulture), true);
                whereClause = whereClause + entering + "DepartmentAppraisalCriteriaFK = " + val;
                setValue = setValue + entering + "DepartmentAppraisalCriteriaFK = " + val;
                entering = " AND ";
                criteria += " - " + "DepartmentAppraisalCriteria :" + existingAppraisalDetail.DepartmentAppraisalCriteriaFK + " -> " + appraisalDetails.DepartmentAppraisalCriteriaFK;
            }

            {
                // From here on the fields go only into setValue, so the row is located by the two
                // foreign keys rather than by EntryID.
                var val = Utils.valNull(appraisalDetails.ActualScore.ToString(CultureInfo.InvariantCulture), true);
                setValue = setValue + entering + "ActualScore = " + val;
                entering = ", ";
                criteria += " - " + "ActualScore :" + existingAppraisalDetail.ActualScore + " -> " + appraisalDetails.ActualScore;
            }

            {
                var val = Utils.valNull(appraisalDetails.Notes);
                setValue = setValue + entering + "Notes = " + val;
                entering = ", ";
                criteria += " - " + "Notes :" + existingAppraisalDetail.Notes + " -> " + appraisalDetails.Notes;
            }

            {
                var val = Utils.valNull(appraisalDetails.CreatedBy.ToString(), true);
                setValue = setValue + entering + "CreatedBy = " + val;
                entering = ", ";
                criteria += " - " + "CreatedBy :" + existingAppraisalDetail.CreatedBy + " -> " + appraisalDetails.CreatedBy;
            }

            {
                var val = Utils.valNull(Utils.ToDateString(appraisalDetails.CreatedOn));
                setValue = setValue + entering + "CreatedOn = " + val;
                entering = ", ";
                criteria += " - " + "CreatedOn :" + existingAppraisalDetail.CreatedOn + " -> " + appraisalDetails.CreatedOn;
            }

            {
                // IsActive and IsDeleted are written as 1 and SysRowVersion as 0, whatever
                // appraisalDetails holds.
                var val = Utils.valNull(1.ToString(CultureInfo.InvariantCulture), true);
                setValue = setValue + entering + "IsActive = " + val;
                entering = ", ";
                criteria += " - " + "IsActive :" + existingAppraisalDetail.IsActive + " -> " + appraisalDetails.IsActive;
            }

            {
                var val = Utils.valNull(1.ToString(CultureInfo.InvariantCulture), true);
                setValue = setValue + entering + "IsDeleted = " + val;
                entering = ", ";
                criteria += " - " + "IsDeleted :" + existingAppraisalDetail.IsDeleted + " -> " + appraisalDetails.IsDeleted;
            }

            {
                var val = Utils.valNull(0.ToString(CultureInfo.InvariantCulture), true);
                setValue = setValue + entering + "SysRowVersion = " + val;
                entering = ", ";
                criteria += " - " + "SysRowVersion :" + existingAppraisalDetail.SysRowVersion + " -> " + appraisalDetails.SysRowVersion;
            }

            // setValue loses its first two characters, while whereClause is passed whole as
            // "AppraisalFK = " + val + " AND DepartmentAppraisalCriteriaFK = " + val.
            var dr = await Utils.K("SchoolAppraisal_updateAppraisalDetails",
                setValue.Substring(2),
                whereClause);

            // Whatever Utils.K yields is mapped through DTO.AppraisalDetails and returned.
            return DTO.AppraisalDetails(dr);
        }
    }
}
