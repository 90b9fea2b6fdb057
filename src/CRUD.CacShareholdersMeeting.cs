/*
 * Reads CacShareholdersMeeting rows and edits or deletes them. Reads build SQL from
 * Models.CacShareholdersMeeting.ALL, or from SQLSelect plus the Constraint text, pass it to
 * Utils.V and map the result with DTO.CacShareholdersMeeting. Delete and Edit call
 * BusinessLogic.ValidateBeforePost first and then CheckConcurrency. CheckConcurrency reloads the
 * row by EntryID, rejects a changed SysRowVersion, applies cross-user permission rules, and
 * returns the stored copy. Edit diffs every column against that copy, and the table name always
 * comes from SQLTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<CacShareholdersMeeting>> CacShareholdersMeeting()
        {
            // Uses an empty filter and the default page number and size from Utils.
            return DTO.CacShareholdersMeeting(await Utils.V(Models.CacShareholdersMeeting.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        public static async Task<List<CacShareholdersMeeting>> CacShareholdersMeeting(int EntryID)
        {
            // The AND clause follows directly after Constraint, so together they must form a valid
            // condition after SQLSelect's text.
            return DTO.CacShareholdersMeeting(await Utils.V($@"{new Models.CacShareholdersMeeting().SQLSelect()}{Constraint} AND dbo.CacShareholdersMeeting.EntryID = {EntryID.ToString(CultureInfo.InvariantCulture)}"));
        }
        public static async Task<List<CacShareholdersMeeting>> CacShareholdersMeeting(string searchstring, string exactsearchstring)
        {
            int IntTmp;
            // Each string must be empty or parse as an int, otherwise it throws. ToLower changes
            // nothing for digits, and a null argument throws NullReferenceException.
            if (searchstring.ToLower() != "" && !int.TryParse(searchstring, out IntTmp)) { throw new Exception("The value to be searched must be an integer."); }
            if (exactsearchstring.ToLower() != "" && !int.TryParse(exactsearchstring, out IntTmp)) { throw new Exception("The value to be exact-searched must be an integer."); }

            // Example: searchstring "12" and exactsearchstring "" give LIKE '%12%' and LIKE '%'.
            // Any EntryID containing 12, such as 112 or 1203, matches.
            return DTO.CacShareholdersMeeting(await Utils.V($@"{new Models.CacShareholdersMeeting().SQLSelect()}
            {Constraint} 
            AND (dbo.CacShareholdersMeeting.EntryID LIKE '%{searchstring}%') 
            AND(dbo.CacShareholdersMeeting.EntryID LIKE '{exactsearchstring}%') 
            "));
        }
        public static async Task<List<CacShareholdersMeeting>> CacShareholdersMeeting(string searchstring, int pageIndex, int pageSize)
        {
            // searchstring is passed as ALL's first argument.
            return DTO.CacShareholdersMeeting(await Utils.V(Models.CacShareholdersMeeting.ALL(searchstring, pageIndex, pageSize)));
        }
        public static async Task<List<CacShareholdersMeeting>> CacShareholdersMeeting(string searchstring, string ForeignKeyField, int ForeignKeyValue, int pageIndex, int pageSize)
        {
            // Only a value accepted by IsColumnName is concatenated into the SQL. Anything else
            // throws ArgumentException naming ForeignKeyField.
            if (!IsColumnName(ForeignKeyField)) throw new ArgumentException("Invalid column name.", nameof(ForeignKeyField));
            // Appends " AND <field> = <value>", for example " AND CacCompanyFK = 7", after the ALL
            // text.
            return DTO.CacShareholdersMeeting(await Utils.V(Models.CacShareholdersMeeting.ALL(searchstring, pageIndex, pageSize) + " AND " + ForeignKeyField + " = " + ForeignKeyValue.ToString(CultureInfo.InvariantCulture)));
        }
        /// <summary>
        /// Returns the stored row for the caller to diff against, or throws to stop the write.
        /// </summary>
        private static async Task<CacShareholdersMeeting> CheckConcurrency(CacShareholdersMeeting CacShrMtg)
        {
            List<CacShareholdersMeeting> CacShrMtgList = await CacShareholdersMeeting(CacShrMtg.EntryID);
            // Zero or several rows both count as not found.
            if (CacShrMtgList == null || CacShrMtgList.Count != 1) throw new Exception("The record could not be found.");
            CacShareholdersMeeting CacShrMtgFromDB = CacShrMtgList[0];
            // A differing SysRowVersion means someone saved after this copy was loaded.
            if (CacShrMtgFromDB.SysRowVersion != CacShrMtg.SysRowVersion) throw new Exception("The record has been changed by another user. Please reload it and try again.");
            // The checks apply only when both ids have values and the updater is not the creator.
            if (CacShrMtg.UpdatedBy.HasValue && CacShrMtgFromDB.CreatedBy.HasValue && CacShrMtgFromDB.CreatedBy.Value != CacShrMtg.UpdatedBy.Value)
            {
                // Any Config row for the updater's UserFK allows the edit at once.
                List<Config> Configs = await DTO.Config(" AND dbo.Config.UserFK = " + CacShrMtg.UpdatedBy.Value.ToString() + " ");
                if (Configs != null && Configs.Count > 0) return CacShrMtgFromDB;
                // Passes query-string-style text with the session ids, the creator's id, and
                // pageIndex and pageSize of 1.
                List<UserData> Users = await DTO.UserData("?UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "") + "&EntryID=" + CacShrMtgFromDB.CreatedBy.Value.ToString() + "&pageIndex=" + 1.ToString() + "&pageSize=" + 1.ToString());
                // If no active, non-deleted user is found, nothing throws and the stored row is
                // returned.
                if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                {
                    // dbo.fnIsSupervisor receives the updater and then the creator. No row or a
                    // first cell of "0" throws.
                    DataTable Dt = await Utils.GetDTAsync("SELECT dbo.fnIsSupervisor(" + CacShrMtg.UpdatedBy.Value.ToString() + "," + CacShrMtgFromDB.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (Dt == null || Dt.Rows.Count == 0 || Dt.Rows[0][0].ToString() == "0") throw new Exception("You are not allowed to edit a record created by another user.");
                }
            }
            return CacShrMtgFromDB;
        }
        public static async Task<int> Delete(CacShareholdersMeeting CacShareholdersMeeting)
        {
            await BusinessLogic.ValidateBeforePost(CacShareholdersMeeting, Utils.CrudAction.Delete);
            string SqlFields = "";
            string SqlValues = "";
            // The returned row is discarded. The call only serves to throw when the delete is not
            // allowed.
            await CheckConcurrency(CacShareholdersMeeting);
            SqlValues = CacShareholdersMeeting.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(SqlValues)) { SqlValues = "NULL"; }
            SqlFields += $@" ,EntryID={SqlValues}";
            // " ,EntryID=42" becomes "EntryID=42" after Substring(2). The method returns Utils.M's
            // integer as is.
            return await Utils.M(new Models.CacShareholdersMeeting().SQLTable, SqlFields.Substring(2).Replace(@"""NULL""", "NULL"));
        }
        public static async Task<List<CacShareholdersMeeting>> Edit(CacShareholdersMeeting CacShrMtg)
        {
            await BusinessLogic.ValidateBeforePost(CacShrMtg, Utils.CrudAction.Edit);
            string SqlFields = "", SqlValues = "", FldVal = "", FldValTmp="";
            // Loaded after validation. It supplies every FldValTmp baseline below.
            CacShareholdersMeeting CacShrMtgFromDB = await CheckConcurrency(CacShrMtg);
            //Field For Update Must Be Kept in Sync With Database Schema
            FldVal = Utils.valNull(CacShrMtg.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // EntryID goes into SqlValues as the key and is never placed in SqlFields.
            SqlValues = SqlValues + " ,EntryID=" + FldVal;
            // For each column, FldVal is the new formatted value and FldValTmp the stored one. The
            // column is appended only when the two strings differ.
            FldVal = Utils.valNull(CacShrMtg.CacCompanyFK.ToString(CultureInfo.InvariantCulture), true);
            FldValTmp = Utils.valNull(CacShrMtgFromDB.CacCompanyFK.ToString(CultureInfo.InvariantCulture), true);
            if (FldVal != FldValTmp) SqlFields = SqlFields + ",CacCompanyFK=" + FldVal;
            FldVal = Utils.valNull(CacShrMtg.CacMeetingTypeFK.ToString(), true);
            FldValTmp = Utils.valNull(CacShrMtgFromDB.CacMeetingTypeFK.ToString(), true);
            if (FldVal != FldValTmp) SqlFields = SqlFields + ",CacMeetingTypeFK=" + FldVal;
            FldVal = Utils.valNull(Utils.ToDateString(CacShrMtg.MeetingDate));
            FldValTmp = Utils.valNull(Utils.ToDateString(CacShrMtgFromDB.MeetingDate));
            if (FldVal != FldValTmp) SqlFields = SqlFields + ",MeetingDate=" + FldVal;
            FldVal = Utils.valNull(CacShrMtg.MeetingVenue.ToString(), true);
            FldValTmp = Utils.valNull(CacShrMtgFromDB.MeetingVenue.ToString(), true);
            if (FldVal != FldValTmp) SqlFields = SqlFields + ",MeetingVenue=" + FldVal;
            FldVal = Utils.valNull(Utils.ToDateString(CacShrMtg.NextMeetingDate));
            FldValTmp = Utils.valNull(Utils.ToDateString(CacShrMtgFromDB.NextMeetingDate));
            if (FldVal != FldValTmp) SqlFields = SqlFields + ",NextMeetingDate=" + FldVal;
            FldVal = Utils.valNull(Utils.ToDateString(CacShrMtg.FilingDate));
            FldValTmp = Utils.valNull(Utils.ToDateString(CacShrMtgFromDB.FilingDate));
            if (FldVal != FldValTmp) SqlFields = SqlFields + ",FilingDate=" + FldVal;
            FldVal = Utils.valNull(CacShrMtg.FiledBy.ToString(CultureInfo.InvariantCulture), true);
            FldValTmp = Utils.valNull(CacShrMtgFromDB.FiledBy.ToString(CultureInfo.InvariantCulture), true);
            if (FldVal != FldValTmp) SqlFields = SqlFields + ",FiledBy=" + FldVal;
            FldVal = Utils.valNull(Utils.ToDateString(CacShrMtg.DateConfirmed));
            FldValTmp = Utils.valNull(Utils.ToDateString(CacShrMtgFromDB.DateConfirmed));
            if (FldVal != FldValTmp) SqlFields = SqlFields + ",DateConfirmed=" + FldVal;
            FldVal = Utils.valNull(CacShrMtg.ConfirmedBy.ToString(), true);
            FldValTmp = Utils.valNull(CacShrMtgFromDB.ConfirmedBy.ToString(), true);
            if (FldVal != FldValTmp) SqlFields = SqlFields + ",ConfirmedBy=" + FldVal;
            FldVal = Utils.valNull(CacShrMtg.BillDetailsFK.ToString(), true);
            FldValTmp = Utils.valNull(CacShrMtgFromDB.BillDetailsFK.ToString(), true);
            if (FldVal != FldValTmp) SqlFields = SqlFields + ",BillDetailsFK=" + FldVal;
            // UpdatedBy and UpdatedOn come from the submitted object, not from the session.
            FldVal = Utils.valNull(CacShrMtg.UpdatedBy.ToString(), true);
            FldValTmp = Utils.valNull(CacShrMtgFromDB.UpdatedBy.ToString(), true);
            if (FldVal != FldValTmp) SqlFields = SqlFields + ",UpdatedBy=" + FldVal;
            FldVal = Utils.valNull(Utils.ToDateString(CacShrMtg.UpdatedOn));
            FldValTmp = Utils.valNull(Utils.ToDateString(CacShrMtgFromDB.UpdatedOn));
            if (FldVal != FldValTmp) SqlFields = SqlFields + ",UpdatedOn=" + FldVal;
            FldVal = Utils.valNull(CacShrMtg.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            FldValTmp = Utils.valNull(CacShrMtgFromDB.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (FldVal != FldValTmp) SqlFields = SqlFields + ",IsDeleted=" + FldVal;
            //Field For Update Must Be Kept in Sync With Database Schema
            if (SqlFields == "") { return null; }
            // Reached only when some column changed, because an empty SqlFields returns null
            // above. For example, a changed MeetingVenue alone yields "MeetingVenue=<value>" with
            // the key "EntryID=<value>".
            return DTO.CacShareholdersMeeting(await Utils.K(new Models.CacShareholdersMeeting().SQLTable, SqlFields.Substring(1), SqlValues.Substring(2).Replace(@"""NULL""", "NULL")));
        }
    }
}
