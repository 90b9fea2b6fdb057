/*
 * Covers the whole life of a notification record: lookups by id, by user and text, and through a
 * search procedure, plus insert, update and delete. All writes first run
 * BusinessLogic.ValidateBeforePost. Update and delete then call GetOriginal, which re-reads the
 * row and applies the version and permission rules. Statements are joined from plain text and each
 * reader is mapped with DTO.Notification.
 */
#pragma warning disable
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Uses the default page number and page size with an empty filter.
        /// </summary>
        public static async Task<List<Notification>> Notification()
        {
            SqlDataReader sqlReader = await Utils.V(ErpWeb.Services.Models.Notification.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.Notification(sqlReader);
        }
        public static async Task<List<Notification>> Notification(int ID)
        {
            SqlDataReader sqlReader;
            // Returns a list so GetOriginal can require exactly one match.
            sqlReader = await Utils.V("select " + ErpWeb.Services.Models.Notification.AllFields + " from Notification where EntryID=" + ID.ToString(CultureInfo.InvariantCulture));
            return DTO.Notification(sqlReader);
        }
        public static async Task<List<Notification>> Notification(string UserDataFK, string Notice)
        {
            int ParsedUserDataFK;
            // Both arguments must be non-null strings, because ToLower throws on null; the word
            // "null" in any letter case means no value.
            if (UserDataFK.ToLower() != "null" && !int.TryParse(UserDataFK, out ParsedUserDataFK)) throw new Exception("UserDataFK must be a number.");
            if (Notice.ToLower() != "null" && Notice.Length > 200) throw new Exception("Notice can not be longer than 200 characters.");
            SqlDataReader sqlReader;
            // For example, UserDataFK "NULL" and Notice "Hi" give the condition UserDataFK IS NULL
            // and Notice= followed by the quoted text from SingleQuotesExceptNull.
            sqlReader = await Utils.V("select " + ErpWeb.Services.Models.Notification.AllFields + " from Notification where UserDataFK" + (UserDataFK.ToLower() == "null" ? " IS NULL" : "=" + UserDataFK) + " and Notice" + (Notice.ToLower() == "null" ? " IS NULL" : "=" + Utils.SingleQuotesExceptNull(Notice)));
            return DTO.Notification(sqlReader);
        }
        /// <summary>
        /// Calls the search procedure whose name is built as dbo.NoticeGet plus
        /// Notification.ModuleTag plus Search, with a parameter-name list and a matching value
        /// list.
        /// </summary>
        public static async Task<List<Notification>> SEARCH(string Notice, int PageNumber, int PageSize)
        {
            SqlDataReader sqlReader;
            string Keywords = "";
            string Parameters = "";

            // Notice is added to both lists or to neither, so names and values stay aligned. For
            // example, Notice "abc", page 2 and size 10 give "@Notice,@PageNumber,@PageSize" and
            // "abc,2,10".
            if (!string.IsNullOrEmpty(Notice)) Keywords += ",@Notice";
            Keywords += ",@PageNumber,@PageSize";
            Parameters = "";
            if (!string.IsNullOrEmpty(Notice)) Parameters = Parameters + "," + Notice;
            Parameters = Parameters + "," + PageNumber + "," + PageSize;
            // Substring(1) drops the leading comma, and any "''" in the value list becomes null.
            sqlReader = await MyCode.DB.EXECUTEASYNC("dbo.NoticeGet" + ErpWeb.Services.Models.Notification.ModuleTag + "Search", Keywords.Substring(1), Parameters.Substring(1).Replace("''", "null"));
            return DTO.Notification(sqlReader);
        }

        /// <summary>
        /// Builds the insert's columns and values plus an assignment list, and a match condition
        /// that uses only UserDataFK and Notice.
        /// </summary>
        public static async Task<List<Notification>> Post(Notification Notification)
        {
            await BusinessLogic.ValidateBeforePost(Notification, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            string Columns = "", Values = "", Fields1 = "", Fields2 = "", Keywords = "";

            // Each statement appends the same field to Columns, Fields2 and Keywords in order, and
            // only the first two also go into Values.
            Fields1 = Utils.valNull(Notification.UserDataFK.ToString(CultureInfo.InvariantCulture), true); Values += " and UserDataFK=" + Fields1; Fields2 = Fields2 + ", " + Fields1; Columns += ", UserDataFK"; Keywords += ", UserDataFK = " + Fields1;
            Fields1 = Utils.valNull(Notification.Notice); Values += " and Notice=" + Fields1; Fields2 = Fields2 + ", " + Fields1; Columns += ", Notice"; Keywords += ", Notice = " + Fields1;
            Fields1 = Utils.valNull(Utils.ToDateString(Notification.DateRead)); Fields2 = Fields2 + ", " + Fields1; Columns += ", DateRead"; Keywords += ", DateRead = " + Fields1;
            Fields1 = Utils.valNull(Utils.ToDateString(Notification.DateIssued)); Fields2 = Fields2 + ", " + Fields1; Columns += ", DateIssued"; Keywords += ", DateIssued = " + Fields1;
            Fields1 = Utils.valNull(Notification.CreatedBy.ToString(), true); Fields2 = Fields2 + ", " + Fields1; Columns += ", CreatedBy"; Keywords += ", CreatedBy = " + Fields1;
            Fields1 = Utils.valNull(Utils.ToDateString(Notification.CreatedOn)); Fields2 = Fields2 + ", " + Fields1; Columns += ", CreatedOn"; Keywords += ", CreatedOn = " + Fields1;
            // New notifications always start with UpdatedBy and UpdatedOn set to null and
            // IsDeleted set to 0.
            Fields1 = "null"; Fields2 = Fields2 + ", " + Fields1; Columns += ", UpdatedBy"; Keywords += ", UpdatedBy = " + Fields1;
            Fields1 = "null"; Fields2 = Fields2 + ", " + Fields1; Columns += ", UpdatedOn"; Keywords += ", UpdatedOn = " + Fields1;
            Fields1 = "0"; Fields2 = Fields2 + ", " + Fields1; Columns += ", IsDeleted"; Keywords += ", IsDeleted = " + Fields1;

            // Substring(2) removes the leading ", " and Substring(5) the leading " and "; after
            // that, every "''" in the condition becomes null.
            SqlDataReader sqlReader = await Utils.I("Notification", Columns.Substring(2), Fields2.Substring(2), Keywords.Substring(2), Values.Substring(5).Replace("''", "null"));
            return DTO.Notification(sqlReader);
        }

        /// <summary>
        /// Sends only the changed fields as assignments keyed by EntryID, comparing each against
        /// the stored row.
        /// </summary>
        public static async Task<List<Notification>> Put(Notification Notification)
        {
            await BusinessLogic.ValidateBeforePost(Notification, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            string Keywords = "", Values = "";
            // Throws before any comparison if the row is gone, stale or not editable by this user.
            Notification OldNotification = await GetOriginal(Notification);

            Values += " and EntryID=" + Utils.valNull(Notification.EntryID.ToString(CultureInfo.InvariantCulture), true);
            string NewFields = Utils.valNull(Notification.UserDataFK.ToString(CultureInfo.InvariantCulture), true);
            string OldFields = Utils.valNull(OldNotification.UserDataFK.ToString(CultureInfo.InvariantCulture), true);
            // A field is included only when its text form differs. For example, changing just
            // Notice gives Keywords ", Notice = <value>", which becomes "Notice = <value>" after
            // Substring(2).
            if (OldFields != NewFields) Keywords += ", UserDataFK = " + NewFields;
            NewFields = Utils.valNull(Notification.Notice); OldFields = Utils.valNull(OldNotification.Notice);
            if (OldFields != NewFields) Keywords += ", Notice = " + NewFields;
            NewFields = Utils.valNull(Utils.ToDateString(Notification.DateRead)); OldFields = Utils.valNull(Utils.ToDateString(OldNotification.DateRead));
            if (OldFields != NewFields) Keywords += ", DateRead = " + NewFields;
            NewFields = Utils.valNull(Utils.ToDateString(Notification.DateIssued)); OldFields = Utils.valNull(Utils.ToDateString(OldNotification.DateIssued));
            if (OldFields != NewFields) Keywords += ", DateIssued = " + NewFields;
            NewFields = Utils.valNull(Notification.UpdatedBy.ToString(), true); OldFields = Utils.valNull(OldNotification.UpdatedBy.ToString(), true);
            if (OldFields != NewFields) Keywords += ", UpdatedBy = " + NewFields;
            NewFields = Utils.valNull(Utils.ToDateString(Notification.UpdatedOn)); OldFields = Utils.valNull(Utils.ToDateString(OldNotification.UpdatedOn));
            if (OldFields != NewFields) Keywords += ", UpdatedOn = " + NewFields;
            NewFields = Utils.valNull(Notification.IsDeleted.ToString(CultureInfo.InvariantCulture), true); OldFields = Utils.valNull(OldNotification.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (OldFields != NewFields) Keywords += ", IsDeleted = " + NewFields;

            // No changes returns null without touching the database.
            if (Keywords == "") return null;

            // The condition is "EntryID=<id>" once the leading " and " is stripped.
            SqlDataReader sqlReader = await Utils.K("Notification", Keywords.Substring(2), Values.Substring(5).Replace("''", "null"));
            return DTO.Notification(sqlReader);
        }

        public static async Task<int> Delete(Notification Notification)
        {
            await BusinessLogic.ValidateBeforePost(Notification, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

            string Values = "";
            // The result is discarded; the call is there so that the version and permission checks
            // can throw before the delete.
            await GetOriginal(Notification);
            string EntryID;
            EntryID = Notification.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(EntryID)) EntryID = "null";
            Values = Values + " and EntryID=" + EntryID;
            return await Utils.M("Notification", Values.Substring(5).Replace("''", "null"));
        }

        /// <summary>
        /// Loads the stored notification and enforces three rules before any change: exactly one
        /// row exists, its SysRowVersion matches the caller's, and a different updater passes the
        /// permission checks.
        /// </summary>
        private static async Task<Notification> GetOriginal(Notification Notification)
        {
            List<Notification> Found = await CRUD.Notification(Notification.EntryID);
            if (Found == null || Found.Count != 1) throw new Exception("Notification record was not found.");
            Notification Original = Found[0];
            // A version mismatch means the row was saved by someone else since the caller read it,
            // so the caller's copy is refused.
            if (Original.SysRowVersion != Notification.SysRowVersion) throw new Exception("Notification record was changed by another user.");

            // Checks only run when UpdatedBy and the stored CreatedBy are both set and differ.
            if (Notification.UpdatedBy.HasValue && Original.CreatedBy.HasValue && Original.CreatedBy.Value != Notification.UpdatedBy.Value)
            {
                List<Config> Configs = await DTO.Config("select * from Config where UserDataFK=" + Notification.UpdatedBy.Value.ToString() + " and IsDeleted=0");
                // Any active Config row for the updater, meaning IsDeleted=0, grants the edit at
                // once.
                if (Configs != null && Configs.Count > 0) return Original;

                // Fetches the creator through dbo.UserDataGetSearch, passing the session user and
                // a quoted session id, with page 1 and size 1.
                List<UserData> Users = await DTO.UserData("exec dbo.UserDataGetSearch @CurrentUserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ", @EntryID=" + Original.CreatedBy.Value.ToString() + ", @PageNumber=" + "1" + ", @PageSize=" + "1");
                if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                {
                    // The edit is allowed only if dbo.CanEditUserData(updater, creator) returns a
                    // first cell other than "0"; an empty result is also refused.
                    DataTable Result = await Utils.GetDTAsync("select dbo.CanEditUserData(" + Notification.UpdatedBy.Value.ToString() + ", " + Original.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (Result == null || Result.Rows.Count == 0 || Result.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change this record.");
                }
            }
            return Original;
        }
    }
}
