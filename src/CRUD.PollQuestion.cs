/*
 * Loads, updates, inserts and soft-filters PollQuestion rows by building SQL fragments as plain
 * strings and handing them to the helpers K, I, M and V, then mapping any reader through
 * DTO.PollQuestion. Update and delete first call PollQuestionCheck, which re-reads the stored row
 * and throws on a missing row, a row-version mismatch or a refused cross-user edit, so no write is
 * attempted unless it passes. Each list is built with a leading ", " or " and " per item, and
 * those leading separators are cut off with Substring(2) or Substring(5) just before the call.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns null rather than an empty list when no column differs, so callers must handle
        /// null; for example, if only Question changed, COLEDB becomes ", Question=..." and is sent
        /// as "Question=...".
        /// </summary>
        public static async Task<List<PollQuestion>> PollQuestionUpdate(PollQuestion PollQuestion)
        {
            // Validation runs before any read, so a validation exception stops the method before
            // the database is touched.
            await BusinessLogic.ValidateBeforePost(PollQuestion, CrudAction.Edit);
            List<PollQuestion> lstResult;
            string COLEDB = "", WHEREEDB = "", FIELD = "", VALUE = "";
            // The stored row returned here is the baseline that each incoming field is compared
            // against below.
            PollQuestion TempPollQuestion = await PollQuestionCheck(PollQuestion);
            FIELD = valNull(PollQuestion.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // EntryID goes only into the where text; its leading " and " is exactly the five
            // characters removed at the call below.
            WHEREEDB += " and EntryID=" + FIELD;
            FIELD = valNull(PollQuestion.PollFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            VALUE = valNull(TempPollQuestion.PollFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // Only columns whose rendered text differs are added, so unchanged columns never
            // appear in the set list; the comparison is on valNull's output strings, not on the
            // raw values.
            if (FIELD != VALUE) COLEDB += ", PollFK=" + FIELD;
            FIELD = valNull(PollQuestion.Question);
            VALUE = valNull(TempPollQuestion.Question);
            if (FIELD != VALUE) COLEDB += ", Question=" + FIELD;
            // UpdatedBy is nullable (HasValue is used in PollQuestionCheck), so plain ToString
            // yields empty text when it has no value and that empty text is what valNull receives.
            FIELD = valNull(PollQuestion.UpdatedBy.ToString(), true);
            VALUE = valNull(TempPollQuestion.UpdatedBy.ToString(), true);
            if (FIELD != VALUE) COLEDB += ", UpdatedBy=" + FIELD;
            FIELD = valNull(ToDateString(PollQuestion.UpdatedOn));
            VALUE = valNull(ToDateString(TempPollQuestion.UpdatedOn));
            if (FIELD != VALUE) COLEDB += ", UpdatedOn=" + FIELD;
            FIELD = valNull(PollQuestion.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            VALUE = valNull(TempPollQuestion.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (FIELD != VALUE) COLEDB += ", IsDeleted=" + FIELD;
            // An empty COLEDB means nothing changed, and no call to K is made.
            if (COLEDB == "")
                lstResult = null;
            else
            {
                // Substring(2) drops the first ", " and Substring(5) drops the first " and ";
                // single quotes in the where text are doubled before it is passed on.
                SqlDataReader myReader = await K("ErpWeb_Services.PollQuestion", COLEDB.Substring(2), WHEREEDB.Substring(5).Replace("'", "''"));
                lstResult = DTO.PollQuestion(myReader);
            }
            return lstResult;
        }

        public static async Task<List<PollQuestion>> PollQuestionInsert(PollQuestion PollQuestion)
        {
            await BusinessLogic.ValidateBeforePost(PollQuestion, CrudAction.Create);
            List<PollQuestion> lstResult;
            string COLEDB = "", WHEREEDB = "", FIELD = "", VALEDB = "", SETEDB = "";
            // PollFK is the only field that goes into all four lists, including the where text.
            FIELD = valNull(PollQuestion.PollFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            WHEREEDB += " and PollFK=" + FIELD;
            VALEDB += ", " + FIELD; COLEDB += ", PollFK"; SETEDB += ", PollFK=" + FIELD;
            FIELD = valNull(PollQuestion.Question);
            VALEDB += ", " + FIELD; COLEDB += ", Question"; SETEDB += ", Question=" + FIELD;
            FIELD = valNull(PollQuestion.CreatedBy.ToString(), true);
            VALEDB += ", " + FIELD; COLEDB += ", CreatedBy"; SETEDB += ", CreatedBy=" + FIELD;
            FIELD = valNull(ToDateString(PollQuestion.CreatedOn));
            VALEDB += ", " + FIELD; COLEDB += ", CreatedOn"; SETEDB += ", CreatedOn=" + FIELD;
            // These literals are placed directly and do not go through valNull.
            FIELD = "null";
            VALEDB += ", " + FIELD; COLEDB += ", UpdatedBy"; SETEDB += ", UpdatedBy=" + FIELD;
            FIELD = "null";
            VALEDB += ", " + FIELD; COLEDB += ", UpdatedOn"; SETEDB += ", UpdatedOn=" + FIELD;
            FIELD = "'false'";
            VALEDB += ", " + FIELD; COLEDB += ", IsDeleted"; SETEDB += ", IsDeleted=" + FIELD;
            // Example: COLEDB ", PollFK, Question, CreatedBy, ..." is sent as "PollFK, Question,
            // CreatedBy, ...", in the same order as the values in VALEDB.
            SqlDataReader myReader = await I("ErpWeb_Services.PollQuestion", COLEDB.Substring(2), VALEDB.Substring(2), SETEDB.Substring(2), WHEREEDB.Substring(5).Replace("'", "''"));
            lstResult = DTO.PollQuestion(myReader);
            return lstResult;
        }

        /// <summary>
        /// Returns the integer result of M; the where text is built from EntryID alone.
        /// </summary>
        public static async Task<int> PollQuestionDelete(PollQuestion PollQuestion)
        {
            await BusinessLogic.ValidateBeforePost(PollQuestion, CrudAction.Delete);
            string WHEREEDB = "", FIELD = "";
            // Awaited for its exceptions, so a stale row version or a refused edit stops the
            // delete.
            PollQuestion TempPollQuestion = await PollQuestionCheck(PollQuestion);
            FIELD = PollQuestion.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(FIELD)) FIELD = "null";
            WHEREEDB += " and EntryID=" + FIELD;
            int myReader = await M("ErpWeb_Services.PollQuestion", WHEREEDB.Substring(5).Replace("'", "''"));
            return myReader;
        }

        /// <summary>
        /// Checks run in a fixed order: existence, then row version, then cross-user rights, and
        /// the first failure throws.
        /// </summary>
        private static async Task<PollQuestion> PollQuestionCheck(PollQuestion PollQuestion)
        {
            // The lookup excludes soft-deleted rows, so editing or deleting an already
            // soft-deleted question fails with "Record not found.".
            List<PollQuestion> lstPollQuestion = await CRUD.PollQuestion(PollQuestion.EntryID);
            if (lstPollQuestion == null || lstPollQuestion.Count != 1)
                throw new Exception("Record not found.");
            PollQuestion TempPollQuestion = lstPollQuestion[0];
            // Differing SysRowVersion means the row was saved after the caller read it.
            if (TempPollQuestion.SysRowVersion != PollQuestion.SysRowVersion)
                throw new Exception("The record has been changed by another user.");
            // The rights check runs only when both UpdatedBy and the stored CreatedBy are set and
            // differ; a user editing their own record skips straight to the return.
            if (PollQuestion.UpdatedBy.HasValue && TempPollQuestion.CreatedBy.HasValue && TempPollQuestion.CreatedBy.Value != PollQuestion.UpdatedBy.Value)
            {
                // Any non-deleted Config row for the editing user returns early and skips the
                // creator and function checks.
                List<Config> lstConfig = await DTO.Config("UserFK=" + PollQuestion.UpdatedBy.Value.ToString() + " and isnull(IsDeleted,0)=0");
                if (lstConfig != null && lstConfig.Count > 0)
                    return TempPollQuestion;
                // Looks up the creator's user data with the current session values, asking for
                // rows 1 to 1.
                List<UserData> lstUserData = await DTO.UserData("EXEC ErpWeb_Services.SP_UserData @UserEntryID=" + GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID=" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "null")) + ", @EntryID=" + TempPollQuestion.CreatedBy.Value.ToString() + ", @MinRowNumber=" + 1.ToString() + ", @MaxRowNumber=" + 1.ToString());
                // If the creator is not found, inactive or deleted, no function check is made and
                // the edit is allowed.
                if (lstUserData != null && lstUserData.Count > 0 && lstUserData[0].IsActive && !lstUserData[0].IsDeleted)
                {
                    DataTable dtAccess = await GetDTAsync("SELECT ErpWeb_Services.fn_CanEditRecord(" + PollQuestion.UpdatedBy.Value.ToString() + ", " + TempPollQuestion.CreatedBy.Value.ToString() + ")", false, "", "");
                    // Refused when the function returns no row or its first cell reads "false" in
                    // any letter case; any other value allows the edit.
                    if (dtAccess == null || dtAccess.Rows.Count == 0 || string.Equals(dtAccess.Rows[0][0].ToString(), "false", StringComparison.OrdinalIgnoreCase))
                        throw new Exception("You are not allowed to change this record.");
                }
            }
            return TempPollQuestion;
        }

        /// <summary>
        /// Soft-deleted rows are filtered out, so a deleted EntryID yields an empty list.
        /// </summary>
        public static async Task<List<PollQuestion>> PollQuestion(int PollQuestionID)
        {
            System.Data.SqlClient.SqlDataReader myReader = await V("Select * from ErpWeb_Services.PollQuestion where isnull(IsDeleted,0)=0 and EntryID=" + PollQuestionID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.PollQuestion(myReader);
        }

        /// <summary>
        /// PollFK must be "null" in any case or an integer; for example "NULL" gives "PollFK IS
        /// NULL" and "12" gives "PollFK=12". A null argument throws at ToLower.
        /// </summary>
        public static async Task<List<PollQuestion>> PollQuestionByFK(string PollFK)
        {
            if (PollFK.ToLower() != "null" && !int.TryParse(PollFK, out _))
                throw new Exception("Invalid Foreign Key value");
            SqlDataReader myReader = await V("SELECT * from ErpWeb_Services.PollQuestion where isnull(IsDeleted,0)=0 and PollFK" + (PollFK.ToLower() == "null" ? " IS NULL" : "=" + PollFK));
            return DTO.PollQuestion(myReader);
        }

        /// <summary>
        /// The query text comes from PollQuestion.ALL with the given sort and row range.
        /// </summary>
        public static async Task<List<PollQuestion>> PollQuestionAll(string SortExpression, int MinRowNumber, int MaxRowNumber)
        {
            SqlDataReader myReader = await V(ErpWeb.Services.Models.PollQuestion.ALL(SortExpression, MinRowNumber, MaxRowNumber));
            return DTO.PollQuestion(myReader);
        }

        /// <summary>
        /// Uses an empty sort and the default page number and size from Utils.
        /// </summary>
        public static async Task<List<PollQuestion>> PollQuestionFlat()
        {
            SqlDataReader myReader = await V(ErpWeb.Services.Models.PollQuestion.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.PollQuestion(myReader);
        }
    }
}
