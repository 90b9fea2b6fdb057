/*
 * Creates, reads, updates and deletes job applicant attachment types in
 * [Source].[tb_JobApplicantAttachmentType], and reads them from
 * [Source].[vw_JobApplicantAttachmentType]. Every write awaits BusinessLogic.ValidateBeforePost
 * first. Update and Delete then call GetOriginal, which reloads the row by EntryID and throws on a
 * missing row, a SysRowVersion mismatch or a failed sharing check. Insert passes column names,
 * values, column=value pairs and a name condition to Utils.I, Update passes only changed pairs to
 * Utils.K, and reads pass query text to Utils.V. DTO.JobApplicantAttachmentType maps every reader
 * to a list.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Each field appends to four strings in step, and every piece starts with a separator that
        /// the final Substring calls remove: two characters for ", " and five for " AND ". Example:
        /// after two fields SQLColumn is ", [JobApplicantAttachmentTypeName], [IsRequired]", and
        /// Substring(2) leaves "[JobApplicantAttachmentTypeName], [IsRequired]". Only the name
        /// enters SQLCondition, so the match is on name alone.
        /// </summary>
        public static async Task<List<JobApplicantAttachmentType>> Insert(JobApplicantAttachmentType CLASS)
        {
            await BusinessLogic.ValidateBeforePost(CLASS, Utils.CrudAction.Create);

            string SQLColumn = "";
            string SQLCondition = "";
            string tempC = "";
            string SQLValue = "";
            string SQLColumnValue = "";

            tempC = Utils.valNull(CLASS.JobApplicantAttachmentTypeName);
            SQLCondition = SQLCondition + " AND [JobApplicantAttachmentTypeName]=" + tempC;
            SQLValue = SQLValue + ", " + tempC;
            SQLColumn = SQLColumn + ", [JobApplicantAttachmentTypeName]";
            SQLColumnValue = SQLColumnValue + ", [JobApplicantAttachmentTypeName]=" + tempC;

            // IsRequired is formatted with the invariant culture so the text does not depend on
            // the thread culture, then passed to valNull with true like the other non-text values.
            tempC = Utils.valNull(CLASS.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            SQLValue = SQLValue + ", " + tempC;
            SQLColumn = SQLColumn + ", [IsRequired]";
            SQLColumnValue = SQLColumnValue + ", [IsRequired]=" + tempC;

            // A null CreatedBy becomes an empty string from Nullable.ToString before valNull sees
            // it.
            tempC = Utils.valNull(CLASS.CreatedBy.ToString(), true);
            SQLValue = SQLValue + ", " + tempC;
            SQLColumn = SQLColumn + ", [CreatedBy]";
            SQLColumnValue = SQLColumnValue + ", [CreatedBy]=" + tempC;

            tempC = Utils.valNull(Utils.ToDateString(CLASS.CreatedOn));
            SQLValue = SQLValue + ", " + tempC;
            SQLColumn = SQLColumn + ", [CreatedOn]";
            SQLColumnValue = SQLColumnValue + ", [CreatedOn]=" + tempC;

            // On insert, UpdatedBy and UpdatedOn are always CONST_NULL and IsDeleted is always 0,
            // regardless of what CLASS carries.
            tempC = Globals.Globals.CONST_NULL;
            SQLValue = SQLValue + ", " + tempC;
            SQLColumn = SQLColumn + ", [UpdatedBy]";
            SQLColumnValue = SQLColumnValue + ", [UpdatedBy]=" + tempC;

            tempC = Globals.Globals.CONST_NULL;
            SQLValue = SQLValue + ", " + tempC;
            SQLColumn = SQLColumn + ", [UpdatedOn]";
            SQLColumnValue = SQLColumnValue + ", [UpdatedOn]=" + tempC;

            tempC = "0";
            SQLValue = SQLValue + ", " + tempC;
            SQLColumn = SQLColumn + ", [IsDeleted]";
            SQLColumnValue = SQLColumnValue + ", [IsDeleted]=" + tempC;

            SqlDataReader RS = await Utils.I(
                "[Source].[tb_JobApplicantAttachmentType]",
                SQLColumn.Substring(2),
                SQLValue.Substring(2),
                SQLColumnValue.Substring(2),
                SQLCondition.Substring(5)
            );

            return DTO.JobApplicantAttachmentType(RS);
        }

        /// <summary>
        /// GetOriginal must run before the comparison, because it both supplies the stored values
        /// and raises the concurrency and permission exceptions. Only the name, IsRequired,
        /// UpdatedBy, UpdatedOn and IsDeleted are compared. Each pair is normalized by valNull with
        /// the same arguments, so equal values give equal strings and do not produce a pair.
        /// </summary>
        public static async Task<List<JobApplicantAttachmentType>> Update(JobApplicantAttachmentType NEW_CLASS)
        {
            await BusinessLogic.ValidateBeforePost(NEW_CLASS, Utils.CrudAction.Edit);
            JobApplicantAttachmentType OLD_CLASS = await GetOriginal(NEW_CLASS);

            string SQLValue = "";
            string SQLCondition = "";

            string tempC = "";
            string tempE = "";

            // After Substring(5) removes " AND ", the condition reads "EntryID=" followed by the
            // valNull result for the key.
            tempC = Utils.valNull(NEW_CLASS.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            SQLCondition = SQLCondition + " AND EntryID=" + tempC;

            tempC = Utils.valNull(NEW_CLASS.JobApplicantAttachmentTypeName);
            tempE = Utils.valNull(OLD_CLASS.JobApplicantAttachmentTypeName);
            if (tempC != tempE) SQLValue = SQLValue + ", [JobApplicantAttachmentTypeName]=" + tempC;

            tempC = Utils.valNull(NEW_CLASS.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            tempE = Utils.valNull(OLD_CLASS.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (tempC != tempE) SQLValue = SQLValue + ", [IsRequired]=" + tempC;

            tempC = Utils.valNull(NEW_CLASS.UpdatedBy.ToString(), true);
            tempE = Utils.valNull(OLD_CLASS.UpdatedBy.ToString(), true);
            if (tempC != tempE) SQLValue = SQLValue + ", [UpdatedBy]=" + tempC;

            tempC = Utils.valNull(Utils.ToDateString(NEW_CLASS.UpdatedOn));
            tempE = Utils.valNull(Utils.ToDateString(OLD_CLASS.UpdatedOn));
            if (tempC != tempE) SQLValue = SQLValue + ", [UpdatedOn]=" + tempC;

            tempC = Utils.valNull(NEW_CLASS.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            tempE = Utils.valNull(OLD_CLASS.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (tempC != tempE) SQLValue = SQLValue + ", [IsDeleted]=" + tempC;

            // Returns null, not an empty list, when no compared column changed; Utils.K is then
            // not called.
            if (SQLValue == "") return null;

            // Substring(2) strips the ", " before the first changed pair, and single quotes in the
            // condition are doubled before it is passed on.
            SqlDataReader RS = await Utils.K(
                "[Source].[tb_JobApplicantAttachmentType]",
                SQLValue.Substring(2),
                SQLCondition.Substring(5).Replace("'", "''")
            );

            return DTO.JobApplicantAttachmentType(RS);
        }

        /// <summary>
        /// GetOriginal is awaited only for its checks, so a missing, changed or unshared row throws
        /// before Utils.M runs. EntryID is an int, so the condition is "EntryID=" plus its
        /// invariant digits: " AND EntryID=42" becomes "EntryID=42" after Substring(5). The int
        /// from Utils.M is returned as is.
        /// </summary>
        public static async Task<int> Delete(JobApplicantAttachmentType CLASS)
        {
            await BusinessLogic.ValidateBeforePost(CLASS, Utils.CrudAction.Delete);
            JobApplicantAttachmentType OLD_CLASS = await GetOriginal(CLASS);

            string SQLValue = "";
            string tempC = "";

            tempC = CLASS.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(tempC)) tempC = Globals.Globals.CONST_NULL;
            SQLValue = SQLValue + " AND EntryID=" + tempC;

            int effected = await Utils.M("[Source].[tb_JobApplicantAttachmentType]", SQLValue.Substring(5).Replace("'", "''"));

            return effected;
        }

        /// <summary>
        /// Reloads by EntryID and demands exactly one row, then compares SysRowVersion so that an
        /// edit made from an outdated read fails with CONST_RECORD_CHANGED. The sharing checks run
        /// only when UpdatedBy and the stored CreatedBy both have values and differ.
        /// </summary>
        private static async Task<JobApplicantAttachmentType> GetOriginal(JobApplicantAttachmentType CLASS)
        {
            List<JobApplicantAttachmentType> RESULT = await JobApplicantAttachmentType(CLASS.EntryID);

            if (RESULT == null || RESULT.Count != 1) throw new Exception(Globals.Globals.CONST_RECORD_DOESNT_EXIST);

            JobApplicantAttachmentType OLD_CLASS = RESULT[0];

            if (OLD_CLASS.SysRowVersion != CLASS.SysRowVersion) throw new Exception(Globals.Globals.CONST_RECORD_CHANGED);

            if (CLASS.UpdatedBy.HasValue && OLD_CLASS.CreatedBy.HasValue && OLD_CLASS.CreatedBy.Value != CLASS.UpdatedBy.Value)
            {
                List<Config> CONTROLS = await DTO.Config("ConfigBy" + CLASS.UpdatedBy.Value.ToString() + Globals.Globals.CONST_SINGLE_QUOTE);
                // Any Config row for the updating user returns the stored row at once, skipping
                // the UserData and sharing checks.
                if (CONTROLS != null && CONTROLS.Count > 0) return OLD_CLASS;

                List<UserData> RESULTUD = await DTO.UserData("PMIS.sp_authorization_get_item" + Utils.GetSessionValue(Sessions.UserEntryID, Globals.Globals.CONST_NULL) + Globals.Globals.CONST_SINGLE_QUOTE + Utils.GetSessionValue(Sessions.SessionID, Globals.Globals.CONST_NULL) + Globals.Globals.CONST_SINGLE_QUOTE + OLD_CLASS.CreatedBy.Value.ToString() + Globals.Globals.CONST_SINGLE_QUOTE + 1.ToString() + Globals.Globals.CONST_SINGLE_QUOTE + 1.ToString());
                // When no active, non-deleted UserData row comes back, the block ends without
                // throwing and the stored row is returned.
                if (RESULTUD != null && RESULTUD.Count > 0 && RESULTUD[0].IsActive && !RESULTUD[0].IsDeleted)
                {
                    // Both user ids go into the IN list. The edit is refused with
                    // PMIS.sharing_failed when the table is null, has no rows, or has "0" as its
                    // first cell.
                    DataTable dt = await Utils.GetDTAsync("FROM [PMIS].[vw_Userdata] UD  WHERE UD.IsActive=1 AND (UD.IsDeleted IS NULL OR UD.IsDeleted=0) AND UD.JobDescriptionID IN (SELECT JobDescriptionID FROM [PMIS].[tb_Employee] WHERE EntryID IN (" + CLASS.UpdatedBy.Value.ToString() + ", " + OLD_CLASS.CreatedBy.Value.ToString() + "))", false, "", "");

                    if (dt == null || dt.Rows.Count == 0 || (dt.Rows[0][0].ToString() == "0"))
                    {
                        throw new Exception("PMIS.sharing_failed");
                    }
                    else
                    {
                        dt = null;
                    }
                }
                CONTROLS = null;
                RESULTUD = null;
            }

            return OLD_CLASS;
        }

        /// <summary>
        /// Uses an empty first argument with the default page number and page size from Utils.
        /// </summary>
        public static async Task<List<JobApplicantAttachmentType>> JobApplicantAttachmentType()
        {
            SqlDataReader RS = await Utils.V(ErpWeb.Services.Models.JobApplicantAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.JobApplicantAttachmentType(RS);
        }

        public static async Task<List<JobApplicantAttachmentType>> JobApplicantAttachmentType(int EntryID)
        {
            // The int key is formatted with the invariant culture, so the query text always ends
            // in plain digits.
            SqlDataReader RS = await Utils.V("SELECT * FROM [Source].[vw_JobApplicantAttachmentType] WHERE EntryID=" + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.JobApplicantAttachmentType(RS);
        }

        public static async Task<List<JobApplicantAttachmentType>> JobApplicantAttachmentType(string JSON)
        {
            // Values longer than 150 characters are refused unless they equal CONST_NULL after
            // lowercasing. The literal "null", in any letter case, becomes an IS NULL test instead
            // of an equality with a quoted value.
            if (JSON.ToLower() != Globals.Globals.CONST_NULL && JSON.Length > 150) throw new Exception("<h1>Query String JSON.Length>150</h1>");

            SqlDataReader RS = await Utils.V("SELECT * FROM [Source].[vw_JobApplicantAttachmentType] WHERE JSON" + (JSON.ToLower() == "null" ? " IS NULL" : "=" + Utils.SingleQuotesExceptNull(JSON)));
            return DTO.JobApplicantAttachmentType(RS);
        }

        public static async Task<List<JobApplicantAttachmentType>> JobApplicantAttachmentType(string SORTEXPRESSION, int PAGE, int PAGESIZE)
        {
            // The sort expression and paging values are handed to ALL unchanged.
            SqlDataReader RS = await Utils.V(ErpWeb.Services.Models.JobApplicantAttachmentType.ALL(SORTEXPRESSION, PAGE, PAGESIZE));
            return DTO.JobApplicantAttachmentType(RS);
        }
    }
}
