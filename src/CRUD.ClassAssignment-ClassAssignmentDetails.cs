/*
 * Reads, creates, edits and deletes ClassAssignmentDetails rows, and runs filtered, paged reads of
 * ClassAssignment rows. Each method builds a SQL text, passes it to a Utils helper and turns the
 * returned reader into DTO lists. Create, edit and delete first run
 * BusinessLogic.ValidateBeforePost. Edit and delete then reload the stored row through
 * ClassAssignmentDetails(C). That method throws when the row is missing, its SysRowVersion has
 * moved on, or a user other than the creator lacks approval rights. Edit sends only the columns
 * whose formatted text differs from the stored row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Paged search over ClassAssignment: the query from ClassAssignment.ALL for the search
        /// text, page and page size has SearchStatement appended verbatim, so that text must
        /// continue the generated query.
        /// </summary>
        public static async Task<List<ClassAssignment>> ClassAssignment(string SearchText, int Page, int PageSize, string SearchStatement)
        {
            // IsFilterCondition gates the appended text; when it returns false nothing is queried
            // and an exception is thrown.
            if (!IsFilterCondition(SearchStatement)) throw new Exception("Invalid filter");
            System.Data.SqlClient.SqlDataReader Reader;
            Reader = await Utils.V(ErpWeb.Services.Models.ClassAssignment.ALL(SearchText, Page, PageSize) + SearchStatement);
            return DTO.ClassAssignment(Reader);
        }

        public static async Task<List<ClassAssignmentDetails>> ClassAssignmentDetails(int EntryID)
        {
            System.Data.SqlClient.SqlDataReader Reader;
            // EntryID is an int formatted with the invariant culture, so the WHERE clause always
            // holds plain digits, e.g. 42 gives "WHERE EntryID = 42".
            Reader = await Utils.V("SELECT * FROM ClassAssignment.RVWA WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.ClassAssignmentDetails(Reader);
        }

        /// <summary>
        /// Builds four comma-separated fragments in step: a column list, a value list, a column =
        /// value list and an AND condition.
        /// </summary>
        public static async Task<List<ClassAssignmentDetails>> ClassAssignmentCreate(ClassAssignmentDetails C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Create);

            // Each fragment is built with a leading separator (", " or " AND ") that is cut off
            // just before the call.
            string BufferForUpdate = "";
            string BufferForValue = "";
            string BufferForInsertionText = "";
            string BufferForInsertionValues = "";
            string BufferedValue = "";

            //ClassAssignmentFK
            BufferedValue = Utils.valNull(C.ClassAssignmentFK.ToString(CultureInfo.InvariantCulture), true);
            // Only ClassAssignmentFK and QuestionBankFK go into the condition fragment, so this
            // pair is the lookup key passed along with the new row.
            BufferForValue = BufferForValue + " AND [ClassAssignmentFK] = " + BufferedValue;
            BufferForInsertionText = BufferForInsertionText + @",
        [ClassAssignmentFK]";
            BufferForInsertionValues = BufferForInsertionValues + ", " + BufferedValue;
            BufferForUpdate = BufferForUpdate + ", " + @"
        [ClassAssignmentFK] = " + BufferedValue;

            //QuestionBankFK
            BufferedValue = Utils.valNull(C.QuestionBankFK.ToString(CultureInfo.InvariantCulture), true);
            BufferForValue = BufferForValue + " AND [QuestionBankFK] = " + BufferedValue;
            BufferForInsertionText = BufferForInsertionText + @",
        [QuestionBankFK]";
            BufferForInsertionValues = BufferForInsertionValues + ", " + BufferedValue;
            BufferForUpdate = BufferForUpdate + ", " + @"
        [QuestionBankFK] = " + BufferedValue;

            //CreatedBy
            BufferedValue = Utils.valNull(C.CreatedBy.ToString(), true);
            // From CreatedBy onward, columns go into the insert and update fragments but not into
            // the condition.
            BufferForInsertionText = BufferForInsertionText + @",
        [CreatedBy]";
            BufferForInsertionValues = BufferForInsertionValues + ", " + BufferedValue;
            BufferForUpdate = BufferForUpdate + ", " + @"
        [CreatedBy] = " + BufferedValue;

            //CreatedOn
            BufferedValue = Utils.valNull(Utils.ToDateString(C.CreatedOn));
            BufferForInsertionText = BufferForInsertionText + @",
        [CreatedOn]";
            BufferForInsertionValues = BufferForInsertionValues + ", " + BufferedValue;
            BufferForUpdate = BufferForUpdate + ", " + @"
        [CreatedOn] = " + BufferedValue;

            //UpdatedBy
            BufferedValue = "NULL";
            // UpdatedBy and UpdatedOn are always written as NULL on create, whatever the incoming
            // object holds.
            BufferForInsertionText = BufferForInsertionText + @",
        [UpdatedBy]";
            BufferForInsertionValues = BufferForInsertionValues + ", " + BufferedValue;
            BufferForUpdate = BufferForUpdate + ", " + @"
        [UpdatedBy] = " + BufferedValue;

            //UpdatedOn
            BufferedValue = "NULL";
            BufferForInsertionText = BufferForInsertionText + @",
        [UpdatedOn]";
            BufferForInsertionValues = BufferForInsertionValues + ", " + BufferedValue;
            BufferForUpdate = BufferForUpdate + ", " + @"
        [UpdatedOn] = " + BufferedValue;

            //IsDeleted
            BufferedValue = "'False'";
            // IsDeleted is always 'False' on create, ignoring C.IsDeleted.
            BufferForInsertionText = BufferForInsertionText + @",
        [IsDeleted]";
            BufferForInsertionValues = BufferForInsertionValues + ", " + BufferedValue;
            BufferForUpdate = BufferForUpdate + ", " + @"
        [IsDeleted] = " + BufferedValue;

            //MultipleChoiceCount
            BufferedValue = Utils.valNull(C.MultipleChoiceCount.ToString(), true);
            BufferForInsertionText = BufferForInsertionText + @",
       [MultipleChoiceCount]";
            BufferForInsertionValues = BufferForInsertionValues + ", " + BufferedValue;
            BufferForUpdate = BufferForUpdate + ", " + @"
        [MultipleChoiceCount] = " + BufferedValue;

            //CorrectAnswerPoints
            BufferedValue = Utils.valNull(C.CorrectAnswerPoints.ToString(), true);
            BufferForInsertionText = BufferForInsertionText + @",
        [CorrectAnswerPoints]";
            BufferForInsertionValues = BufferForInsertionValues + ", " + BufferedValue;
            BufferForUpdate = BufferForUpdate + ", " + @"
        [CorrectAnswerPoints] = " + BufferedValue;

            //WrongAnswerPoints
            BufferedValue = Utils.valNull(C.WrongAnswerPoints.ToString(), true);
            BufferForInsertionText = BufferForInsertionText + @",
        [WrongAnswerPoints]";
            BufferForInsertionValues = BufferForInsertionValues + ", " + BufferedValue;
            BufferForUpdate = BufferForUpdate + ", " + @"
        [WrongAnswerPoints] = " + BufferedValue;

            System.Data.SqlClient.SqlDataReader Reader;
            // Substring(2) drops the leading ", " and Substring(5) the leading " AND ". For
            // example, FKs 7 and 12 give the condition "[ClassAssignmentFK] = 7 AND
            // [QuestionBankFK] = 12".
            Reader = await Utils.I(@"ClassAssignment.Entry", BufferForInsertionText.Substring(2), BufferForInsertionValues.Substring(2), BufferForUpdate.Substring(2), BufferForValue.Substring(5).Replace(", ", ""));
            return DTO.ClassAssignmentDetails(Reader);
        }

        /// <summary>
        /// Sends an update only for columns whose formatted new value differs from the stored row.
        /// Returns null, without any further call, when nothing differs.
        /// </summary>
        public static async Task<List<ClassAssignmentDetails>> ClassAssignmentEdit(ClassAssignmentDetails C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Edit);

            string BufferForUpdate = "";
            string BufferForValue = "";

            // This reload must come before the comparisons: it supplies the baseline values and
            // throws on a row-version mismatch or a failed rights check.
            ClassAssignmentDetails SourceRow = await CRUD.ClassAssignmentDetails(C);
            ClassAssignmentDetails TargetRow = SourceRow;
            SourceRow = null;
            string C1 = "";
            string C2 = "";
            // EntryID is the only part of the condition fragment, so the update targets a single
            // row.
            C1 = Utils.valNull(C.EntryID.ToString(CultureInfo.InvariantCulture), true);
            BufferForValue = BufferForValue + " AND [EntryID] = " + C1;
            C1 = Utils.valNull(C.ClassAssignmentFK.ToString(CultureInfo.InvariantCulture), true);
            C2 = Utils.valNull(TargetRow.ClassAssignmentFK.ToString(CultureInfo.InvariantCulture), true);
            // Comparison is on the formatted strings, so a change is sent only when the valNull
            // text differs. CreatedBy and CreatedOn are never compared, so edits cannot change
            // them.
            if (C1 != C2)
                BufferForUpdate = BufferForUpdate + ", " + @"
        [ClassAssignmentFK] = " + C1;
            C1 = Utils.valNull(C.QuestionBankFK.ToString(CultureInfo.InvariantCulture), true);
            C2 = Utils.valNull(TargetRow.QuestionBankFK.ToString(CultureInfo.InvariantCulture), true);
            if (C1 != C2)
                BufferForUpdate = BufferForUpdate + ", " + @"
        [QuestionBankFK] = " + C1;
            C1 = Utils.valNull(C.UpdatedBy.ToString(), true);
            C2 = Utils.valNull(TargetRow.UpdatedBy.ToString(), true);
            if (C1 != C2)
                BufferForUpdate = BufferForUpdate + ", " + @"
        [UpdatedBy] = " + C1;
            C1 = Utils.valNull(Utils.ToDateString(C.UpdatedOn));
            C2 = Utils.valNull(Utils.ToDateString(TargetRow.UpdatedOn));
            if (C1 != C2)
                BufferForUpdate = BufferForUpdate + ", " + @"
        [UpdatedOn] = " + C1;
            C1 = Utils.valNull(C.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            C2 = Utils.valNull(TargetRow.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (C1 != C2)
                BufferForUpdate = BufferForUpdate + ", " + @"
        [IsDeleted] = " + C1;
            C1 = Utils.valNull(C.MultipleChoiceCount.ToString(), true);
            C2 = Utils.valNull(TargetRow.MultipleChoiceCount.ToString(), true);
            if (C1 != C2)
                BufferForUpdate = BufferForUpdate + ", " + @"
        [MultipleChoiceCount] = " + C1;
            C1 = Utils.valNull(C.CorrectAnswerPoints.ToString(), true);
            C2 = Utils.valNull(TargetRow.CorrectAnswerPoints.ToString(), true);
            if (C1 != C2)
                BufferForUpdate = BufferForUpdate + ", " + @"
        [CorrectAnswerPoints] = " + C1;
            C1 = Utils.valNull(C.WrongAnswerPoints.ToString(), true);
            C2 = Utils.valNull(TargetRow.WrongAnswerPoints.ToString(), true);
            if (C1 != C2)
                BufferForUpdate = BufferForUpdate + ", " + @"
        [WrongAnswerPoints] = " + C1;
            // An empty buffer means no compared column changed.
            if (BufferForUpdate == "")
            {
                return null;
            }

            System.Data.SqlClient.SqlDataReader Reader;
            // Same prefix trimming as in create: ", " is cut from the SET list and " AND " from
            // the condition.
            Reader = await Utils.K("ClassAssignment.Entry", BufferForUpdate.Substring(2), BufferForValue.Substring(5).Replace(", ", ""));
            return DTO.ClassAssignmentDetails(Reader);
        }

        #region ClassAssignmentDelete

        /// <summary>
        /// Returns the int produced by Utils.M for the condition "[EntryID] = n".
        /// </summary>
        public static async Task<int> ClassAssignmentDelete(ClassAssignmentDetails C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Delete);

            string BufferForUpdate = "";
            string BufferForCondition = "";

            // Awaited for its checks only: a missing row, a stale SysRowVersion or a rights
            // failure throws here, before anything is sent to Utils.M.
            ClassAssignmentDetails SourceRow = await CRUD.ClassAssignmentDetails(C);
            ClassAssignmentDetails TargetRow = SourceRow;
            SourceRow = null;
            // Formatting an int gives text such as "15". The condition then becomes "[EntryID] =
            // 15" once Substring(2) strips ", ".
            BufferForCondition = C.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(BufferForCondition))
            {
                BufferForCondition = "NULL";
            }
            BufferForUpdate = BufferForUpdate + ", [EntryID] = " + BufferForCondition;

            int Result = await Utils.M("ClassAssignment.Entry", BufferForUpdate.Substring(2).Replace(", ", ""));

            return Result;
        }

        #endregion ClassAssignmentDelete

        #region ClassAssignmentDetails

        /// <summary>
        /// Unfiltered read using the default page number and page size from Utils.
        /// </summary>
        public static async Task<List<ClassAssignmentDetails>> ClassAssignmentDetails()
        {
            System.Data.SqlClient.SqlDataReader Reader;
            Reader = await Utils.V(ErpWeb.Services.Models.ClassAssignmentDetails.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.ClassAssignmentDetails(Reader);
        }

        /// <summary>
        /// Returns the stored row for C.EntryID after the concurrency and approval checks; edit and
        /// delete use it as their baseline.
        /// </summary>
        public static async Task<ClassAssignmentDetails> ClassAssignmentDetails(ClassAssignmentDetails C)
        {
            List<ClassAssignmentDetails> CList = await ClassAssignmentDetails(C.EntryID);

            // Exactly one match is required; zero or several rows both throw.
            if (CList == null || CList.Count != 1)
                throw new Exception("No record found.");
            ClassAssignmentDetails TargetRow = CList[0];
            // A differing SysRowVersion means the row changed after C was read, so the caller must
            // reload it.
            if (TargetRow.SysRowVersion != C.SysRowVersion)
                throw new Exception("Error:Your changes can not be saved because while your where making changes, someone has changed data in the database. " + "Please re-open the data and reapply changes.");
            // Rights are checked only when both UpdatedBy and CreatedBy are set and differ. A
            // creator editing their own row, or a missing id on either side, skips straight to the
            // final return.
            if (C.UpdatedBy.HasValue && TargetRow.CreatedBy.HasValue && TargetRow.CreatedBy.Value != C.UpdatedBy.Value)
            {
                // Any Config row with Lkey 'AllowSameUserToApproveItsOwnEntry' whose LValue equals
                // the updater's id lets the row through without further checks.
                List<Config> ConfigList = await DTO.Config(@"Select * From Config Where Lkey = 'AllowSameUserToApproveItsOwnEntry' And LValue = '" + C.UpdatedBy.Value.ToString() + @"'");
                if (ConfigList != null && ConfigList.Count > 0)
                {
                    return TargetRow;
                }
                else
                {
                    // One batch reads the session user's UserData row and runs PermissionForReset
                    // with the session id, the creator's id and 1, 1. The first row of the result
                    // decides Validated.
                    List<UserData> UsersList = await DTO.UserData(@"Select * From UserData Where EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "") + @" Exec PermissionForReset " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + @", " + TargetRow.CreatedBy.Value.ToString() + @", " + 1.ToString() + @", " + 1.ToString());
                    bool Validated = false;
                    // Only an active, non-deleted first row enables the super-admin check.
                    // Otherwise no exception is raised and the stored row is returned.
                    if (UsersList != null && UsersList.Count > 0 && UsersList[0].IsActive && UsersList[0].IsDeleted == false)
                    {
                        Validated = true;
                    }
                    if (Validated == true)
                    {
                        DataTable DT1;
                        // m1 is the creator and m2 the updater, so the creator's IsSuperAdmin wins
                        // unless it is NULL, then the updater's, then 0.
                        DT1 = await Utils.GetDTAsync("" + @"Select IsNull(Coalesce(m1.IsSuperAdmin,m2.IsSuperAdmin),0) IsSuperAdmin
                From UserData m1, UserData m2 Where m2.EntryID = " + C.UpdatedBy.Value.ToString() + @" and m1.EntryID = " + TargetRow.CreatedBy.Value.ToString() + @"");
                        // Throws when no row comes back or the first cell reads "False".
                        if (DT1 == null || DT1.Rows.Count == 0 || DT1.Rows[0][0].ToString() == "False")
                        {
                            throw new Exception("Please select different user that created this item to approve this item.");
                        }

                        DT1 = null;
                    }
                }
            }

            return TargetRow;
        }

        #endregion ClassAssignmentDetails
    }
}
