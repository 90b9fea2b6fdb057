/*
 * Reads board-meeting rows by page, company, limit range or EntryID, and updates or deletes one
 * row after reloading it for checks. Every read passes SQL text, or text plus a SqlParameter, to
 * Utils.V and maps the reader with DTO.CacBodMeeting. Update and Delete call
 * BusinessLogic.ValidateBeforePost first and then FetchForChange. FetchForChange reloads the row,
 * rejects a SysRowVersion mismatch and checks whether a user other than the creator may change it.
 * Update then writes only the columns whose formatted text differs from the saved row.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Globalization;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async static Task<List<CacBodMeeting>> FetchByPageRowID(string pageName, string rowField, int rowID, int pageID, int pageSize)
        {
            return DTO.CacBodMeeting(await Utils.V(ErpWeb.Services.Models.CacBodMeeting.ALL(pageName, pageID, pageSize) + ", @" + Regex.Replace(rowField ?? "", @"[^A-Za-z0-9_]", "") + " = " + rowID.ToString(CultureInfo.InvariantCulture)));
        }
     
        public async static Task<List<CacBodMeeting>> FetchBy(int companyID)
        {
            
            // companyID is formatted with the invariant culture and passed as @CacCompanyID.
            return DTO.CacBodMeeting(await Utils.V("EXEC CacBodMeeting_ListPaging @CacCompanyID =  " + companyID.ToString(CultureInfo.InvariantCulture)));
          
        }
       
        /// <summary>
        /// Each limit must be the word null in any case, or text that int.TryParse accepts;
        /// anything else throws. The original string, not the parsed number, goes into the EXEC
        /// text, so "NULL" is sent as NULL and "10" as 10.
        /// </summary>
        public async static Task<List<CacBodMeeting>> FetchByLimit(string lowerLimit, string upperLimit)
        {
            int value;
            if (lowerLimit.ToLower() != "null" && !int.TryParse(lowerLimit, out value))
                throw new Exception("Invalid lower limit.");
            if (upperLimit.ToLower() != "null" && !int.TryParse(upperLimit, out value))
                throw new Exception("Invalid upper limit.");

            return DTO.CacBodMeeting(await Utils.V("EXEC CacBodMeeting_List  @LowerLimit = " + lowerLimit + ", @UpperLimit = " + upperLimit + ";"));
        }
       
        /// <summary>
        /// Uses an empty search with the default page number and size.
        /// </summary>
        public async static Task<List<CacBodMeeting>> FetchByTop()
        {
            return DTO.CacBodMeeting(await Utils.V(ErpWeb.Services.Models.CacBodMeeting.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public async static Task<List<CacBodMeeting>> FetchByPage(string pageName, int pageID, int pageSize)
        {
            return DTO.CacBodMeeting(await Utils.V(ErpWeb.Services.Models.CacBodMeeting.ALL(pageName, pageID, pageSize)));
        }

        /// <summary>
        /// Returns null when no column differs, which callers must read as no change.
        /// </summary>
        public async static Task<List<CacBodMeeting>> Update(CacBodMeeting cacBodMeeting)
        {
            await BusinessLogic.ValidateBeforePost(cacBodMeeting, Utils.CrudAction.Edit);

            string sK = "";
            string sM = "";
            string sX = "";
            string sY = "";

            // Throws before any SQL is built if the row is gone, its version changed, or the
            // access check fails. Otherwise it returns the saved row used for comparison.
            CacBodMeeting cacBodMeetingResult = await FetchForChange(cacBodMeeting);

            sX = Utils.valNull(cacBodMeeting.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sM += " AND EntryID = " + sX;

            sX = Utils.valNull(cacBodMeeting.CacCompanyFK.ToString(CultureInfo.InvariantCulture), true);
            sY = Utils.valNull(cacBodMeetingResult.CacCompanyFK.ToString(CultureInfo.InvariantCulture), true);
            // Only differing values are added. With CacCompanyFK 3 saved and 3 sent nothing is
            // added; with 4 sent, ", CacCompanyFK = " plus the formatted 4 is added.
            if (sX != sY)
                sK += ", CacCompanyFK = " + sX;

            sX = Utils.valNull(cacBodMeeting.CacMeetingTypeFK.ToString(), true);
            sY = Utils.valNull(cacBodMeetingResult.CacMeetingTypeFK.ToString(), true);
            if (sX != sY)
                sK += ", CacMeetingTypeFK = " + sX;

            sX = Utils.valNull(Utils.ToDateString(cacBodMeeting.MeetingDate));
            sY = Utils.valNull(Utils.ToDateString(cacBodMeetingResult.MeetingDate));
            if (sX != sY)
                sK += ", MeetingDate = " + sX;

            sX = Utils.valNull(cacBodMeeting.MeetingVenue.ToString(), true);
            sY = Utils.valNull(cacBodMeetingResult.MeetingVenue.ToString(), true);
            if (sX != sY)
                sK += ", MeetingVenue = " + sX;

            sX = Utils.valNull(Utils.ToDateString(cacBodMeeting.NextMeetingDate));
            sY = Utils.valNull(Utils.ToDateString(cacBodMeetingResult.NextMeetingDate));
            if (sX != sY)
                sK += ", NextMeetingDate = " + sX;

            sX = Utils.valNull(Utils.ToDateString(cacBodMeeting.FilingDate));
            sY = Utils.valNull(Utils.ToDateString(cacBodMeetingResult.FilingDate));
            if (sX != sY)
                sK += ", FilingDate = " + sX;

            sX = Utils.valNull(cacBodMeeting.FiledBy.ToString(CultureInfo.InvariantCulture), true);
            sY = Utils.valNull(cacBodMeetingResult.FiledBy.ToString(CultureInfo.InvariantCulture), true);
            if (sX != sY)
                sK += ", FiledBy = " + sX;

            sX = Utils.valNull(Utils.ToDateString(cacBodMeeting.DateConfirmed));
            sY = Utils.valNull(Utils.ToDateString(cacBodMeetingResult.DateConfirmed));
            if (sX != sY)
                sK += ", DateConfirmed = " + sX;

            sX = Utils.valNull(cacBodMeeting.ConfirmedBy.ToString(), true);
            sY = Utils.valNull(cacBodMeetingResult.ConfirmedBy.ToString(), true);
            if (sX != sY)
                sK += ", ConfirmedBy = " + sX;

            sX = Utils.valNull(cacBodMeeting.BillDetailsFK.ToString(), true);
            sY = Utils.valNull(cacBodMeetingResult.BillDetailsFK.ToString(), true);
            if (sX != sY)
                sK += ", BillDetailsFK = " + sX;

            // UpdatedBy and UpdatedOn follow the same rule, so they are written only when the
            // caller supplied new values.
            sX = Utils.valNull(cacBodMeeting.UpdatedBy.ToString(), true);
            sY = Utils.valNull(cacBodMeetingResult.UpdatedBy.ToString(), true);
            if (sX != sY)
                sK += ", UpdatedBy = " + sX;

            sX = Utils.valNull(Utils.ToDateString(cacBodMeeting.UpdatedOn));
            sY = Utils.valNull(Utils.ToDateString(cacBodMeetingResult.UpdatedOn));
            if (sX != sY)
                sK += ", UpdatedOn = " + sX;

            sX = Utils.valNull(cacBodMeeting.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            sY = Utils.valNull(cacBodMeetingResult.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (sX != sY)
                sK += ", IsDeleted = " + sX;

            if (sK == "")
                return null;

            // Substring(2) removes the leading comma and space, and Substring(5) removes the
            // leading " AND ". Any quoted 'NULL' in the where text becomes a bare NULL.
            return DTO.CacBodMeeting(await Utils.K("CacBodMeeting", sK.Substring(2), sM.Substring(5).Replace(@"'NULL'", @"NULL")));
        }

        /// <summary>
        /// Validates and reloads the row, then passes a where text on EntryID alone and returns the
        /// int from Utils.M.
        /// </summary>
        public async static Task<int> Delete(CacBodMeeting cacBodMeeting)
        {
            await BusinessLogic.ValidateBeforePost(cacBodMeeting, Utils.CrudAction.Delete);

            string sY = "";
            string sM = "";
            CacBodMeeting cacBodMeetingResult = await FetchForChange(cacBodMeeting);

            sY = cacBodMeeting.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(sY))
                sY = "null";
            sM += " AND EntryID = " + sY;

            return await Utils.M("CacBodMeeting", sM.Substring(5).Replace(@"'NULL'", @"NULL"));
        }

        public async static Task<List<CacBodMeeting>> CacBodMeeting(int EntryID)
        {
            // EntryID is sent as @EntryID through a SqlParameter instead of being written into the
            // text.
            return DTO.CacBodMeeting(await Utils.V("SELECT * FROM [dbo].[tbCacBodMeeting] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }

        /// <summary>
        /// Shared by Update and Delete. It returns the saved row, which Update uses as its
        /// comparison baseline.
        /// </summary>
        private async static Task<CacBodMeeting> FetchForChange(CacBodMeeting cacBodMeeting)
        {
            List<CacBodMeeting> cacBodMeetings = await CRUD.CacBodMeeting(cacBodMeeting.EntryID);
            // A null list or any count other than one throws "Record not found."
            if (cacBodMeetings == null || cacBodMeetings.Count != 1)
                throw new Exception("Record not found.");

            CacBodMeeting current = cacBodMeetings[0];
            if (current.SysRowVersion != cacBodMeeting.SysRowVersion)
                throw new Exception("The record has been changed by another user.");

            // The access check applies only when both ids are set and the editor is not the
            // creator.
            if (cacBodMeeting.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != cacBodMeeting.UpdatedBy.Value)
            {
                List<Config> configs = await DTO.Config("EXEC Config_List @UserEntryID = " + cacBodMeeting.UpdatedBy.Value.ToString() + ", @IsDeleted = 0");
                // Any Config row for the editor returns at once and skips the user and access
                // checks.
                if (configs != null && configs.Count > 0)
                    return current;

                List<UserData> users = await DTO.UserData("EXEC UserData_List @SessionUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "null") + "', @EntryID = " + current.CreatedBy.Value.ToString() + ", @LowerLimit = " + 1.ToString() + ", @UpperLimit = " + 1.ToString());
                // The access count runs only when the creator is found active and not deleted;
                // otherwise the change goes through.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable access = await Utils.GetDTAsync("SELECT COUNT(*) FROM UserAccess WHERE UserEntryID = " + cacBodMeeting.UpdatedBy.Value.ToString() + " AND OwnerEntryID = " + current.CreatedBy.Value.ToString() + " AND IsDeleted = 0", false, "", "");
                    // A missing table, no rows or a count of 0 means the editor has no UserAccess
                    // row for this owner, so the change is refused.
                    if (access == null || access.Rows.Count == 0 || access.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change this record.");
                }
            }

            return current;
        }
    }
}
