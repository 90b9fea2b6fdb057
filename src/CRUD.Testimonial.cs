/*
 * Reads, creates, edits and deletes Testimonial rows by building SQL text for the Utils helpers
 * and turning each returned reader into a list with DTO.Testimonial. Create, Edit and Delete all
 * start with BusinessLogic.ValidateBeforePost. Edit and Delete then call GetTestimonial, which
 * reloads the stored row by EntryID and throws if the row is missing, its SysRowVersion differs,
 * or the updating user may not change another user's record. Edit sends only the columns whose
 * formatted value differs from the stored row, and it returns null when nothing changed.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Models.Testimonial.ALL builds the query text, so all filtering and paging rules live
        /// there; this overload only passes its three arguments through.
        /// </summary>
        public static async Task<List<Testimonial>> Testimonial(string WhereFilter, int PageNumber, int LimitRows)
        {
            var reader = await Utils.V(Models.Testimonial.ALL(WhereFilter, PageNumber, LimitRows));
            return DTO.Testimonial(reader);
        }

        /// <summary>
        /// The id is formatted with the invariant culture, so the digits are the same under any
        /// server locale. GetTestimonial uses this overload and requires exactly one row back.
        /// </summary>
        public static async Task<List<Testimonial>> Testimonial(int EntryID)
        {
            var reader = await Utils.V(@"
                SELECT * FROM Testimonial where EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));

            return DTO.Testimonial(reader);
        }

        /// <summary>
        /// Both arguments must be non-null, because ToLower is called on them first. A value longer
        /// than 150 characters is rejected before spTestimonialSorted runs.
        /// </summary>
        public static async Task<List<Testimonial>> Testimonial(
            string SortOrder,
            string SortBy)
        {
            if ((SortOrder.ToLower() != "") && SortOrder.Length > 150) {
              throw new Exception("The length of SortOrder can not exceed 150");
            }
            if ((SortBy.ToLower() != "") && SortBy.Length > 150) {
              throw new Exception("The length of SortBy can not exceed 150");
            }
            var reader = await Utils.V(@"
                exec spTestimonialSorted @SortOrder = " + Utils.SingleQuotesExceptNull(SortOrder) + @",
                    @SortBy = " + Utils.SingleQuotesExceptNull(SortBy));

            return DTO.Testimonial(reader);
        }

        public static async Task<List<Testimonial>> Testimonial()
        {
            var reader = await Utils.V(Models.Testimonial.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.Testimonial(reader);
        }

        /// <summary>
        /// Builds four strings in step for each column: Fields holds the column names, SqlValues
        /// the values, SqlValuesWithColNames the col=value pairs, and T a condition. Each piece
        /// starts with a separator that is cut off before the call.
        /// </summary>
        public static async Task<List<Testimonial>> Create(Testimonial Testimonial)
        {
            await BusinessLogic.ValidateBeforePost(Testimonial, Utils.CrudAction.Create);

            String Fields = "";
            String SqlValues = "";
            String SqlValuesWithColNames = "";
            string S = string.Empty;
            string T = string.Empty;

            S = Utils.valNull(Testimonial.FullName);
            SqlValuesWithColNames += ", FullName=" + S;
            Fields += ", FullName";
            SqlValues += ", " + S;
            S = Utils.valNull(Testimonial.CompanyName);
            SqlValuesWithColNames += ", CompanyName=" + S;
            Fields += ", CompanyName";
            SqlValues += ", " + S;
            S = Utils.valNull(Testimonial.CorporateTitle);
            SqlValuesWithColNames += ", CorporateTitle=" + S;
            Fields += ", CorporateTitle";
            SqlValues += ", " + S;
            S = Utils.valNull(Testimonial.CommentsHeader);
            // Only CommentsHeader and EmailAddress are added to T, so T ends up as just these two
            // comparisons joined by and.
            T += " and CommentsHeader=" + S;
            SqlValuesWithColNames += ", CommentsHeader=" + S;
            Fields += ", CommentsHeader";
            SqlValues += ", " + S;
            S = Utils.valNull(Testimonial.CommentsBody);
            SqlValuesWithColNames += ", CommentsBody=" + S;
            Fields += ", CommentsBody";
            SqlValues += ", " + S;
            S = Utils.valNull(Testimonial.EmailAddress);
            T += " and EmailAddress=" + S;
            SqlValuesWithColNames += ", EmailAddress=" + S;
            Fields += ", EmailAddress";
            SqlValues += ", " + S;
            S = Utils.valNull(Testimonial.ipAddress);
            SqlValuesWithColNames += ", ipAddress=" + S;
            Fields += ", ipAddress";
            SqlValues += ", " + S;
            S = Utils.valNull(Testimonial.CreatedBy.ToString(), true);
            SqlValuesWithColNames += ", CreatedBy=" + S;
            Fields += ", CreatedBy";
            SqlValues += ", " + S;
            S = Utils.valNull(Utils.ToDateString(Testimonial.CreatedOn));
            SqlValuesWithColNames += ", CreatedOn=" + S;
            Fields += ", CreatedOn";
            SqlValues += ", " + S;
            // On create, UpdatedBy and UpdatedOn are always written as null and IsDeleted as 0,
            // whatever the incoming object holds.
            S = "null";
            SqlValuesWithColNames += ", UpdatedBy=" + S;
            Fields += ", UpdatedBy";
            SqlValues += ", " + S;
            S = "null";
            SqlValuesWithColNames += ", UpdatedOn=" + S;
            Fields += ", UpdatedOn";
            SqlValues += ", " + S;
            S = "0";
            SqlValuesWithColNames += ", IsDeleted=" + S;
            Fields += ", IsDeleted";
            SqlValues += ", " + S;

            // Substring(2) drops the leading ", " and Substring(5) drops the leading " and ". For
            // example, " and CommentsHeader=x and EmailAddress=y" becomes "CommentsHeader=x and
            // EmailAddress=y".
            var reader = await Utils.I("Testimonial", Fields.Substring(2), SqlValues.Substring(2), SqlValuesWithColNames.Substring(2), T.Substring(5).Replace(" ; ", " "));
            return DTO.Testimonial(reader);
        }

        /// <summary>
        /// Each field is passed through the same Utils.valNull formatting on both sides, so only a
        /// real change adds a column. CreatedBy and CreatedOn are never part of the update.
        /// </summary>
        public static async Task<List<Testimonial>> Edit(Testimonial Testimonial)
        {
            await BusinessLogic.ValidateBeforePost(Testimonial, Utils.CrudAction.Edit);

            String KeyValues = "";
            String NewValues = "";
            string S = string.Empty;
            // GetTestimonial throws on a missing row, a stale SysRowVersion or missing rights. Its
            // result is the baseline for the comparisons below.
            var OriginalEntity = await GetTestimonial(Testimonial);

            S = Utils.valNull(Testimonial.EntryID.ToString(CultureInfo.InvariantCulture), true);
            KeyValues += " and EntryID=" + S;

            S = Utils.valNull(Testimonial.FullName);
            if (S != Utils.valNull(OriginalEntity.FullName)) {
                NewValues += ", FullName=" + S;
            }
            S = Utils.valNull(Testimonial.CompanyName);
            if (S != Utils.valNull(OriginalEntity.CompanyName)) {
                NewValues += ", CompanyName=" + S;
            }
            S = Utils.valNull(Testimonial.CorporateTitle);
            if (S != Utils.valNull(OriginalEntity.CorporateTitle)) {
                NewValues += ", CorporateTitle=" + S;
            }
            S = Utils.valNull(Testimonial.CommentsHeader);
            if (S != Utils.valNull(OriginalEntity.CommentsHeader)) {
                NewValues += ", CommentsHeader=" + S;
            }
            S = Utils.valNull(Testimonial.CommentsBody);
            if (S != Utils.valNull(OriginalEntity.CommentsBody)) {
                NewValues += ", CommentsBody=" + S;
            }
            S = Utils.valNull(Testimonial.EmailAddress);
            if (S != Utils.valNull(OriginalEntity.EmailAddress)) {
                NewValues += ", EmailAddress=" + S;
            }
            S = Utils.valNull(Testimonial.ipAddress);
            if (S != Utils.valNull(OriginalEntity.ipAddress)) {
                NewValues += ", ipAddress=" + S;
            }
            S = Utils.valNull((Testimonial.UpdatedBy).ToString(), true);
            if (S != Utils.valNull((OriginalEntity.UpdatedBy).ToString(), true)) {
                NewValues += ", UpdatedBy=" + S;
            }
            S = Utils.valNull(Utils.ToDateString(Testimonial.UpdatedOn));
            if (S != Utils.valNull(Utils.ToDateString(OriginalEntity.UpdatedOn))) {
                NewValues += ", UpdatedOn=" + S;
            }
            S = Utils.valNull(Testimonial.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (S != Utils.valNull(OriginalEntity.IsDeleted.ToString(CultureInfo.InvariantCulture), true)) {
                NewValues += ", IsDeleted=" + S;
            }
            // When no column changed, no update is sent and the caller gets null instead of a
            // list.
            if (NewValues == "") {
                return null;
            }
            // If only FullName changed, NewValues is ", FullName=x" and Substring(2) gives
            // "FullName=x". KeyValues loses its leading " and " the same way.
            var reader = await Utils.K("Testimonial", NewValues.Substring(2), KeyValues.Substring(5).Replace(" ; ", " "));
            return DTO.Testimonial(reader);
        }

        /// <summary>
        /// GetTestimonial is called for its existence, row-version and rights checks before the
        /// EntryID condition goes to Utils.M. The int from Utils.M is returned unchanged.
        /// </summary>
        public static async Task<int> Delete(Testimonial Testimonial)
        {
            await BusinessLogic.ValidateBeforePost(Testimonial, Utils.CrudAction.Delete);

            String KeyValues = "";
            string S = string.Empty;
            var OriginalEntity = await GetTestimonial(Testimonial);

            S = Testimonial.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(S)) {
                S = "null";
            }
            KeyValues += " and EntryID=" + S;
            return await Utils.M("Testimonial", KeyValues.Substring(5).Replace(" ; ", " "));
        }

        /// <summary>
        /// Shared guard for Edit and Delete. The stored row must exist exactly once and carry the
        /// caller's SysRowVersion. When UpdatedBy differs from the stored CreatedBy, the updater
        /// must also be allowed to change another user's record.
        /// </summary>
        private static async Task<Testimonial> GetTestimonial(Testimonial Testimonial)
        {
            var arr = await CRUD.Testimonial(
                Testimonial.EntryID);
            if (arr == null || arr.Count != 1) {
                throw new Exception("Please specify existing EntryID primary-key");
            }
            var entity = arr[0];
            // A copy that was read before someone else saved no longer matches here, so it is
            // refused.
            if (entity.SysRowVersion != Testimonial.SysRowVersion) {
                throw new Exception("Can not update. The record has been updated by another user.");
            }
            // The rights checks run only when both ids are set and differ. A user changing their
            // own record, or a record with no CreatedBy, skips them.
            if (entity.CreatedBy != null && Testimonial.UpdatedBy != null
                && entity.CreatedBy != Testimonial.UpdatedBy) {
                //Test whether user has rights to update another's data
                var UserRights =
                    await DTO.Config("PermissionOnOthersData=" + Testimonial.UpdatedBy.ToString() + "");
                if (UserRights != null && UserRights.Count > 0) {
                    return entity;
                }
                // Looks up the current session's user, joined to the record's creator, and
                // requires the session row to be active and not deleted.
                var userData = await DTO.UserData("AspNetUsers.AspNetUserID=" 
                    + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " and UserSessions.SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "null") + @"'"
                    + " and Users.UserEntryID=" + entity.CreatedBy.Value.ToString() + " and UserSessions.IsActive=" + 1.ToString() + " and UserSessions.IsDeleted=" + 0.ToString());
                var IsUserActive =
                       userData != null
                    && userData.Count > 0
                    && userData[0].IsActive
                    && !userData[0].IsDeleted;
                // When no active user row comes back, the rights query is skipped and the record
                // is returned.
                if (IsUserActive) {
                    var DT = await Utils.GetDTAsync(@"SELECT r.Rights FROM
                    AspNetRoles a  with (nolock) left outer join
                    AspNetUserRoles m  with (nolock) on a.Id=m.RoleId
                    left outer join
                    AspNetMenuAccess r  with (nolock) ON a.Id=r.RoleID
                    WHERE m.RoleID=a.Id and UserID=" + Testimonial.UpdatedBy.ToString() + " and r.EntryID=" + entity.CreatedBy.Value.ToString()
                        + @" and r.IsDeleted=0 ", false, "", "");
                    // No row, or a first cell that reads "0", counts as missing rights and stops
                    // the edit or delete.
                    if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "0") {
                        throw new Exception("Rights not available to update another user's record.");
                    }
                    DT = null;
                }
                userData = null;
            }
            return entity;
        }
    }
}
