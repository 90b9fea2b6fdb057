/*
 * Edits and deletes poll answer option rows in Tbl_Poll_Answer_Option using optimistic
 * concurrency, and offers several read queries that build SQL text and map the returned
 * SqlDataReader through DTO.PollAnswerOption. Each write first runs
 * BusinessLogic.ValidateBeforePost, then loads the stored row through GetForUpdate. GetForUpdate
 * throws when the row is missing or its SysRowVersion is stale, and in some cases when the editor
 * is not the creator. The update path compares the incoming object with the stored copy field by
 * field and sends only the columns that differ, so callers must pass the SysRowVersion they read.
 * Reads either reuse the SQL returned by PollAnswerOption.ALL, optionally extended by a checked
 * filter, or query by key with isDeleted = 0.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using System.Web;
using System.Web.UI.WebControls;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        #region "POST_DB - Update/Delete"
        /// <summary>
        /// Returns null without touching the database when no compared field differs. Otherwise it
        /// passes Utils.K the table name, a SET-style list and a WHERE condition, and maps the
        /// returned reader. CreatedBy, CreatedOn and IsActive are not compared, so changes to them
        /// are not written here.
        /// </summary>
        public async static Task<List<PollAnswerOption>> Update(PollAnswerOption P)
        {
            await BusinessLogic.ValidateBeforePost(P, MyCode.Utils.CrudAction.Edit);

            string Params = "";
            string Values = "";
            string OldValue = "";
            string NewValue = "";
            // GetForUpdate throws before any SQL is built if the row is gone or its SysRowVersion
            // differs, so a stale client copy never reaches the write.
            PollAnswerOption OldPollAnswerOption = await GetForUpdate(P);

            // Despite the names, OldValue holds the incoming value and NewValue the stored one;
            // the incoming value is what gets written. The key goes into Values with a leading "
            // AND " that Substring(5) later removes, so EntryID 7 ends up as "EntryID = 7".
            OldValue = MyCode.Utils.valNull(P.EntryID.ToString(CultureInfo.InvariantCulture), true);
            Values = Values + " AND EntryID = " + OldValue;

            OldValue = MyCode.Utils.valNull(P.PollQuestionFK.ToString(CultureInfo.InvariantCulture), true);
            NewValue = MyCode.Utils.valNull(OldPollAnswerOption.PollQuestionFK.ToString(CultureInfo.InvariantCulture), true);
            // Each column is appended with a ", " prefix only when the two normalized strings
            // differ. Substring(2) strips the first prefix, so changing PollAnswer and IsDeleted
            // yields "PollAnswer = ..., IsDeleted = ...".
            if (OldValue != NewValue) Params = Params + ", PollQuestionFK = " + OldValue;

            OldValue = MyCode.Utils.valNull(P.PollAnswer.ToString(CultureInfo.InvariantCulture), true);
            NewValue = MyCode.Utils.valNull(OldPollAnswerOption.PollAnswer.ToString(CultureInfo.InvariantCulture), true);
            if (OldValue != NewValue) Params = Params + ", PollAnswer = " + OldValue;

            OldValue = MyCode.Utils.valNull(P.UpdatedBy.ToString(), true);
            NewValue = MyCode.Utils.valNull(OldPollAnswerOption.UpdatedBy.ToString(), true);
            if (OldValue != NewValue) Params = Params + ", UpdatedBy = " + OldValue;

            // Dates go through ToDateString before valNull, without the second argument used for
            // the other columns, so both sides are formatted the same way before they are
            // compared.
            OldValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(P.UpdatedOn));
            NewValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(OldPollAnswerOption.UpdatedOn));
            if (OldValue != NewValue) Params = Params + ", UpdatedOn = " + OldValue;

            OldValue = MyCode.Utils.valNull(P.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            NewValue = MyCode.Utils.valNull(OldPollAnswerOption.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (OldValue != NewValue) Params = Params + ", IsDeleted = " + OldValue;

            if (Params == "") return null;

            // Any quoted '-1' in the WHERE condition is rewritten to NULL before the call.
            SqlDataReader dr = await MyCode.Utils.K("Tbl_Poll_Answer_Option", Params.Substring(2), Values.Substring(5).Replace("'-1'", "NULL"));
            return DTO.PollAnswerOption(dr);
        }

        /// <summary>
        /// Deletes by EntryID after the same validation and concurrency check as Update, and
        /// returns the integer result of Utils.M.
        /// </summary>
        public async static Task<int> Delete(PollAnswerOption P)
        {
            await BusinessLogic.ValidateBeforePost(P, MyCode.Utils.CrudAction.Delete);

            string Params = "";
            // The loaded row is not read afterwards; the call is there for the checks inside
            // GetForUpdate, whose exceptions stop the delete.
            PollAnswerOption OldPollAnswerOption = await GetForUpdate(P);

            string UpdatedBy_s = P.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(UpdatedBy_s))
            {
                UpdatedBy_s = "null";
            }
            // Builds " AND EntryID = n"; Substring(5) drops the leading " AND ", leaving "EntryID
            // = n".
            Params = Params + " AND EntryID = " + UpdatedBy_s;

            int res = await MyCode.Utils.M("Tbl_Poll_Answer_Option", Params.Substring(5).Replace("'-1'", "NULL"));
            return res;
        }
        #endregion

        #region "GET_DB <SysRowVersion>"
        /// <summary>
        /// Loads the current row by EntryID and returns it only if exactly one non-deleted row is
        /// found and its SysRowVersion equals the caller's; otherwise it throws. A second,
        /// permission stage runs only when UpdatedBy on the incoming object and CreatedBy on the
        /// stored row are both set and differ.
        /// </summary>
        public async static Task<PollAnswerOption> GetForUpdate(PollAnswerOption P)
        {
            List<PollAnswerOption> objPollAnswerOption = await CRUD.PollAnswerOption(P.EntryID);
            // Because the by-key query filters on isDeleted = 0, a soft-deleted row is reported
            // the same way as a missing one.
            if (objPollAnswerOption == null || objPollAnswerOption.Count != 1) throw new Exception("Object not found!");
            PollAnswerOption PollAnswerOption = objPollAnswerOption[0];
            if (PollAnswerOption.SysRowVersion != P.SysRowVersion) throw new Exception("Another transaction watough username you use is changed this record! Please try again.");

            if (P.UpdatedBy != null && PollAnswerOption.CreatedBy != null && PollAnswerOption.CreatedBy.Value != P.UpdatedBy.Value)
            {
                List<Config> objs = await DTO.Config("SELECT IsAllow FROM Config WHERE isAllow = 'P.80' AND Code = " + P.UpdatedBy.Value.ToString() + " AND Code = 'PollAnswerOption'");
                // Any row returned by the Config query lets the editor through without the user
                // and role lookups below.
                if (objs != null && objs.Count > 0) return PollAnswerOption;

                List<UserData> users = await DTO.UserData("SELECT U.UserEntryID, UserName, LevelSecurity FROM UserData u WHERE isActive = 1 and isDeleted = 0 and U.UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + " and SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + "' and UserEntryID = " + PollAnswerOption.CreatedBy.Value.ToString() + " And LevelSecurity = 1 AND c.CompanyEntryID =1");

                // When the user query returns no active, non-deleted user, the role check is
                // skipped and the stored row is returned.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await MyCode.Utils.GetDTAsync("SELECT * FROM Tbl_SoftwareFunctions F INNER JOIN Tbl_RolesOnSoftwareFunctions R ON F.EntryID=R.Tbl_SoftwareFunctionsFK INNER JOIN Tbl_Roles L ON R.Tbl_RoleEntryID=L.EntryID INNER JOIN Tbl_RoleUserData O ON L.EntryID=O.Tbl_RolesFK WHERE F.Code = " + P.UpdatedBy.Value.ToString() + " AND O.EntityID = " + PollAnswerOption.CreatedBy.Value.ToString(), false, "", "");
                    // Throws with the message shown when the role query returns no rows or its
                    // first cell reads "1".
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "1") throw new Exception("کاربر مورد نظر دارای دسترسی به این صفحه نمی باشد.");
                    dt = null;
                }
                objs = null;
                users = null;
            }
            return PollAnswerOption;
        }
        #endregion

        #region "QueryDB_<>"
        /// <summary>
        /// Default listing: passes an empty first argument and the default page number and size to
        /// PollAnswerOption.ALL.
        /// </summary>
        public async static Task<List<PollAnswerOption>> PollAnswerOption()
        {
            SqlDataReader dr = await MyCode.Utils.V(ErpWeb.Services.Models.PollAnswerOption.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.PollAnswerOption(dr);
        }

        public async static Task<List<PollAnswerOption>> PollAnswerOption(int EntryID)
        {
            // EntryID is an int formatted with the invariant culture, so only digits and an
            // optional minus sign reach the SQL text.
            SqlDataReader dr = await MyCode.Utils.V(@"SELECT EntryID, PollQuestionFK, PollAnswer, IsActive, IsDeleted, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn FROM Tbl_Poll_Answer_Option WHERE isDeleted = 0 AND EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.PollAnswerOption(dr);
        }

        public async static Task<List<PollAnswerOption>> PollAnswerOption(string PollQuestionFK, string PollAnswer)
        {
            // Each argument must be "null" in any letter case or parse as an int. "null" becomes
            // an IS NULL test and a number becomes an equality, so ("12", "null") selects rows
            // with PollQuestionFK = 12 AND PollAnswer IS NULL.
            if (PollQuestionFK.ToLower() != "null" && !int.TryParse(PollQuestionFK, out int i)) throw new Exception("Please inter a number or Null into the [PollQuestionFK] field!");
            if (PollAnswer.ToLower() != "null" && !int.TryParse(PollAnswer, out int j)) throw new Exception("Please inter a number or Null into the [PollAnswer] field!");
            SqlDataReader dr = await MyCode.Utils.V(@"SELECT EntryID, PollQuestionFK, PollAnswer, IsActive, IsDeleted, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn FROM Tbl_Poll_Answer_Option WHERE isDeleted = 0 and PollQuestionFK" + (PollQuestionFK.ToLower() == "null" ? " IS NULL" : " = " + PollQuestionFK) + " AND PollAnswer" + (PollAnswer.ToLower() == "null" ? " IS NULL" : " = " + PollAnswer));
            return DTO.PollAnswerOption(dr);
        }

        public async static Task<List<PollAnswerOption>> PollAnswerOption(string PollQuestionFK, int FirstRow, int LastRow)
        {
            SqlDataReader dr = await MyCode.Utils.V(ErpWeb.Services.Models.PollAnswerOption.ALL(PollQuestionFK, FirstRow, LastRow));
            return DTO.PollAnswerOption(dr);
        }

        public async static Task<List<PollAnswerOption>> PollAnswerOption(string PollQuestionFK, int FirstRow, int LastRow, string KeyFields)
        {
            // KeyFields is appended verbatim to the ALL query, so it is rejected unless
            // IsFilterCondition accepts it.
            if (!IsFilterCondition(KeyFields)) throw new Exception("Invalid filter");
            SqlDataReader dr = await MyCode.Utils.V(ErpWeb.Services.Models.PollAnswerOption.ALL(PollQuestionFK, FirstRow, LastRow) + KeyFields);
            return DTO.PollAnswerOption(dr);
        }

        public async static Task<List<PollAnswerOption>> PollAnswerOption(string PollQuestionFK, string KeyField, int KeyEntryID, int FirstRow, int LastRow)
        {
            // KeyField is placed unquoted in a WHERE clause, so it must pass IsColumnName. The
            // query then lists rows whose KeyField is below KeyEntryID, for example "WHERE EntryID
            // < 50".
            if (!IsColumnName(KeyField)) throw new ArgumentException("Invalid column name.", nameof(KeyField));
            SqlDataReader dr = await MyCode.Utils.V(ErpWeb.Services.Models.PollAnswerOption.ALL(PollQuestionFK, FirstRow, LastRow) + " WHERE " + KeyField + " < " + KeyEntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.PollAnswerOption(dr);
        }

        #endregion
    }
}
