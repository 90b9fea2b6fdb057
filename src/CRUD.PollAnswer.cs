/*
 * Reads PollAnswer rows through several PollAnswer overloads that differ only in how the query
 * text is built, each mapped by DTO.PollAnswer. GetPreviousData loads one row by EntryID, checks
 * its row version, and checks whether the editor may change a record created by someone else. It
 * throws on any failure, so DeletePollAnswer and PollAnswerEdit use it as a gate before writing.
 * CreatePollAnswerOption and UpdatePollAnswerOption build column lists, value lists, a match
 * condition and an HTML change summary as strings and pass them to Utils.I.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        public static async Task<List<PollAnswer>> PollAnswer()
        {
            // An empty filter with the default page number and size returns only the first
            // default-sized page.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.PollAnswer.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.PollAnswer(dr);
        }
        public static async Task<List<PollAnswer>> PollAnswer(string SqlWhere, int PageNumber, int PageSize)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.PollAnswer.ALL(SqlWhere, PageNumber, PageSize));
            return DTO.PollAnswer(dr);
        }
        public static async Task<List<PollAnswer>> PollAnswer(string SqlWhere, int PageNumber, int PageSize, string UserEntryIDs)
        {
            // UserEntryIDs is appended unchanged after the ALL query, so it must pass
            // IsFilterCondition first or the call throws.
            if (!IsFilterCondition(UserEntryIDs)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.PollAnswer.ALL(SqlWhere, PageNumber, PageSize) + UserEntryIDs);
            return DTO.PollAnswer(dr);
        }
        public static async Task<List<PollAnswer>> PollAnswer(string PollQuestionFK, string TextAnswer)
        {
            int isCheckNumeric;
            // The text "null" skips the numeric check. Any other value must parse as an int, so
            // "12" passes and "12x" throws. The string is then appended unquoted.
            if (PollQuestionFK.ToLower() != "null")
                if (!int.TryParse(PollQuestionFK, out isCheckNumeric))
                    throw new Exception("Invalide-PollQuestionFK-not-numeric." );
            // TextAnswer is limited to 50 characters unless it is the literal "null".
            if (TextAnswer.ToLower() != "null")
                if (TextAnswer.Length > 50)
                    throw new Exception("Invalide-TextAnswer-max-length-is-50." );

            // IsNull maps stored nulls to 0 and to an empty string, so rows with a missing
            // question or answer match when the caller passes "0" or an empty answer.
            SqlDataReader dr = await Utils.V("Select * from PollAnswer A with(nolock) where IsNull(A.PollQuestionFK,0) = " + PollQuestionFK
                +" and IsNull(A.TextAnswer, '') = " +Utils.SingleQuotesExceptNull( TextAnswer));
            return DTO.PollAnswer(dr);
        }
        public static async Task<List<PollAnswer>> PollAnswer(string SqlWhere, string ExtraWhere, int EntryID, int PageNumber, int PageSize)
        {
            if (!IsFilterCondition(ExtraWhere)) throw new Exception("Invalid filter");
            // The filter is joined with " and " and the row with the given EntryID is excluded, so
            // the call finds other rows that match the same condition.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.PollAnswer.ALL(SqlWhere, PageNumber, PageSize) + " and " + ExtraWhere + " and A.[EntryID]!=" + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.PollAnswer(dr);
        }
        public static async Task<List<PollAnswer>> PollAnswer(int EntryID)
        {
            // No IsDeleted filter is applied, so soft-deleted rows are still returned.
            // GetPreviousData depends on this lookup.
            SqlDataReader dr = await Utils.V("Select * from PollAnswer where EntryID = " + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.PollAnswer(dr);
        }
        public static async Task<int> DeletePollAnswer(PollAnswer C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Delete);
            string DataDifferences = "", EntryDescription = "";
            // The returned row is not used. The call matters because GetPreviousData throws on a
            // missing row, a stale version or a denied permission, which stops the delete.
            PollAnswer PreviousData = await CRUD.GetPreviousData(C);
            EntryDescription = C.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryDescription)) EntryDescription = "null";
            // For EntryID 42 the text becomes "EntryID\t42". Substring(0) keeps it whole, and any
            // CRLF would be replaced by "$#@$".
            DataDifferences += "EntryID\t" + EntryDescription;
            return await Utils.M("Utils-Delete-Status-Flag", DataDifferences.Substring(0).Replace("\r\n", "$#@$"));
        }
        public static async Task<List<PollAnswerOption>> CreatePollAnswerOption(PollAnswerOption C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Create);
            string SqlCols = "", DataDifferences = "", strValue = "", SqlColsNEValues = "", SqlValues = "";
            // Only PollQuestionFK and PollAnswer feed the IsNull match condition and the HTML
            // change text. The audit and IsDeleted columns go only into the column and value
            // lists.
            strValue = Utils.valNull(C.PollQuestionFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            SqlCols += " ,[PollQuestionFK]";
            SqlColsNEValues += " and IsNull(PollQuestionFK, 0) = " + strValue;
            DataDifferences += "&nbsp;<br />PollQuestionFK&nbsp;=&gt;&nbsp;" + strValue;
            SqlValues += " ," + strValue;
            strValue = Utils.valNull(C.PollAnswer.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            SqlCols += " ,[PollAnswer]";
            SqlColsNEValues += " and IsNull(PollAnswer, 0) = " + strValue;
            DataDifferences += "&nbsp;<br />PollAnswer&nbsp;=&gt;&nbsp;" + strValue;
            SqlValues += " ," + strValue;
            strValue = Utils.valNull(C.CreatedBy.ToString(), true);
            SqlCols += " ,[CreatedBy]";  SqlValues += " ," + strValue; DataDifferences += "<br />CreatedBy =>" + strValue;
            strValue = Utils.valNull(Utils.ToDateString(C.CreatedOn));
            SqlCols += " ,[CreatedOn]";  SqlValues += " ," + strValue; DataDifferences += "<br />CreatedOn =>" + strValue;
            // New options always get null Updated fields and IsDeleted 0, whatever the caller
            // sent.
            strValue = "null";
            SqlCols += " ,[UpdatedBy]";  SqlValues += " ," + strValue; DataDifferences += "<br />UpdatedBy =>" + strValue;
            strValue = "null";
            SqlCols += " ,[UpdatedOn]";  SqlValues += " ," + strValue; DataDifferences += "<br />UpdatedOn =>" + strValue;
            strValue = "0";
            SqlCols += " ,[IsDeleted]";  SqlValues += " ," + strValue; DataDifferences += "<br />IsDeleted =>" + strValue;
            // Substring(2) drops the leading " ," from the column and value lists, and
            // Substring(5) drops the leading " and " from the match condition.
            SqlDataReader dr = await Utils.I("Tbl_Poll_Answer_Option", SqlCols.Substring(2), SqlValues.Substring(2), DataDifferences.Substring(2), SqlColsNEValues.Substring(5).Replace("\r\n", "$#@$"));
            return DTO.PollAnswerOption(dr);
        }
        public static async Task<List<PollAnswerOption>> UpdatePollAnswerOption(PollAnswerOption C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Update);
            string SqlCols = "", SqlColsNEValues = "", DataDifferences = "", SqlWhere="", strValue="";
            // GetForUpdate supplies the stored values that decide which fields appear in the
            // change summary.
            PollAnswerOption PreviousData = await CRUD.GetForUpdate(C);
            strValue = Utils.valNull(C.PollQuestionFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            SqlCols += " ,[PollQuestionFK] = " + strValue;
            SqlColsNEValues += " and IsNull(A.PollQuestionFK, 0) = " + strValue;
            // Change text is added only when the value differs. For PollQuestionFK 5 changed to 8,
            // it holds the ChangeFrom text, 5, a Webdings arrow glyph, the ChangeTo text and 8.
            if(PreviousData.PollQuestionFK.ToString(System.Globalization.CultureInfo.InvariantCulture) != C.PollQuestionFK.ToString(System.Globalization.CultureInfo.InvariantCulture)) DataDifferences += "PollQuestionFK =>&nbsp;" + Utils.ViewTempData("ChangeFrom") + PreviousData.PollQuestionFK.ToString(System.Globalization.CultureInfo.InvariantCulture) + "&nbsp;<span style='font-family:Webdings'>4</span>"  + Utils.ViewTempData("ChangeTo") + strValue;
            strValue = Utils.valNull(C.PollAnswer.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            SqlCols += " ,[PollAnswer] = " + strValue;
            SqlColsNEValues += " and IsNull(A.PollAnswer, 0) = " + strValue;
            if(PreviousData.PollAnswer.ToString(System.Globalization.CultureInfo.InvariantCulture) != C.PollAnswer.ToString(System.Globalization.CultureInfo.InvariantCulture)) DataDifferences += "<br />PollAnswer =>&nbsp;" + Utils.ViewTempData("ChangeFrom") + PreviousData.PollAnswer.ToString(System.Globalization.CultureInfo.InvariantCulture) + "&nbsp;<span style='font-family:Webdings'>4</span>"  + Utils.ViewTempData("ChangeTo") + strValue;
            // The condition keys on both EntryID and SysRowVersion, so a row changed since it was
            // read does not match.
            SqlWhere = " and A.[EntryID]=" + C.EntryID.ToString() + " and A.[SysRowVersion]=" + C.SysRowVersion.ToString();
            // When neither field changed, a placeholder stands in so the change summary is never
            // empty.
            if (string.IsNullOrEmpty(DataDifferences)) DataDifferences = "==NoChange== ";
            // Substring(5) drops the leading " and " from SqlWhere, and any '' in it becomes null.
            SqlDataReader dr = await Utils.I("Utils-Update-Table-Row-String-Id", SqlCols.Substring(2), SqlColsNEValues.Substring(2), DataDifferences.Substring(5).Replace("\r\n", "$#@$"), SqlWhere.Substring(5).Replace("''", "null"));
            return DTO.PollAnswerOption(dr);
        }
        public static async Task<PollAnswer> GetPreviousData(PollAnswer C)
        {
            List<PollAnswer> obj = await PollAnswer(C.EntryID);
            // Exactly one row must exist for the EntryID. Zero or duplicate rows throw the same
            // error.
            if (obj == null || obj.Count != 1) throw new Exception("Invalide-PollAnswer.");
            PollAnswer PreviousData = obj[0];
            // A SysRowVersion mismatch means the row changed after the caller read it, so the call
            // throws instead of returning stale data.
            if (PreviousData.SysRowVersion != C.SysRowVersion) throw new Exception("InvalideEntryVersion#!#");
            // The permission checks run only when both ids exist and differ. An edit by the
            // creator returns the row directly.
            if (C.UpdatedBy.HasValue && PreviousData.CreatedBy.HasValue && PreviousData.CreatedBy.Value != C.UpdatedBy.Value)
            {
                // A non-deleted Config row with this tag whose XValue is the editor's id grants
                // the edit at once and skips the user checks.
                List<Config> Configs = await DTO.Config("select XValue from Config where Tag = 'Logged-In-User-Not-From-Creator-On-Update-Can-Be-Updated-By' and XValue = '" + C.UpdatedBy.Value.ToString() + "' and IsDeleted = 0");
                if (Configs != null && Configs.Count > 0) return PreviousData;
                // The IN list holds the session user id, the session id and the creator id, each
                // falling back to the text "null". Only active, email-verified, non-deleted rows
                // count.
                List<UserData> users = await DTO.UserData("select * from UserData where IsDeleted = 0 and EntryID in("
                                                                    + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ","
                                                                    + Utils.GetSessionValue(Sessions.SessionID, "null") + ", "
                                                                    + PreviousData.CreatedBy.Value.ToString()
                                                                    + ") and IsActive = " + 1.ToString()
                                                                    + " and Email_Verified = " + 1.ToString());
                // The second check runs only when the first returned row is active and not
                // deleted. Otherwise the row is returned without throwing.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    // Both the editor and the creator must appear as active, verified users. No
                    // rows, or "0" in the first column of the first row, throws the contact
                    // message.
                    DataTable dt = await Utils.GetDTAsync("Select * from UserData with(nolock) where IsDeleted = 0 and IsActive = 1 and EntryID in ("
                                + C.UpdatedBy.Value.ToString()
                                + " ," + PreviousData.CreatedBy.Value.ToString()
                                + ") and Email_Verified = 1", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") throw new Exception("Logged-In-user-is-not-From-Creator#?#</ br><h6><a href='javascript:OpenContactUs()'>Contact Us!</a></ br></h6>#!#");
                }
            }

            // The stored row, not the incoming one, is returned so callers compare new values
            // against database values.
            return PreviousData;
       }
    }
}
