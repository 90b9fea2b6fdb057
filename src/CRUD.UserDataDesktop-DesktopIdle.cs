/*
 * Builds SQL text to insert, update and delete UserDataDesktop rows and to read DesktopIdle rows,
 * then hands that text to the Utils helpers I, K, M and V and maps the returned reader through
 * DTO. Create, Edit and Delete first await BusinessLogic.ValidateBeforePost. Edit and Delete then
 * load the stored row through CheckBeforeChange, which enforces the SysRowVersion match and the
 * cross-user edit rule before any SQL is built. Each write collects fragments that begin with a
 * separator and trims that separator with Substring just before the call. Edit sends only the
 * columns whose rendered value differs from the stored one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Data.SqlClient;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using Newtonsoft.Json;
using System.Xml.Serialization;
using System.CodeDom;
using System.Runtime.CompilerServices;
using static System.Net.Mime.MediaTypeNames;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Linq;
using System.Data.Entity;
using System.Net;
using System.Net.Mail;
using System.Threading.Tasks;
using static System.Net.WebRequestMethods;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Create update delete
        /// <summary>
        /// Builds four parallel strings: the column list, the value list, a "col=value" set list
        /// and a condition that uses only UserDataFK and SystemID. All four go to Utils.I together
        /// with the table name.
        /// </summary>
        public static async Task<List<UserDataDesktop>> Create(UserDataDesktop data)
        {
            try
            {
                await BusinessLogic.ValidateBeforePost(data, CrudAction.Create);

                string sqlcol = "";
                string sqlwhere = "";
                string fieldvalue = "";
                string sqlval = "";
                string sqlset = "";

                // valNull is called with true for numeric columns and without it for text and
                // dates, so each value is rendered the way its column needs.
                fieldvalue=valNull(data.UserDataFK.ToString(CultureInfo.InvariantCulture), true) ;
                sqlwhere=sqlwhere+" and [UserDataFK]="+fieldvalue;
                sqlval=sqlval+", "+fieldvalue;
                sqlcol+=", [UserDataFK]";
                sqlset=sqlset+", [UserDataFK]="+fieldvalue;
                fieldvalue=valNull(data.SystemID) ;
                sqlwhere=sqlwhere+" and [SystemID]="+fieldvalue;
                sqlval=sqlval+", "+fieldvalue;
                sqlcol+=", [SystemID]";
                sqlset=sqlset+", [SystemID]="+fieldvalue;
                fieldvalue=valNull(data.Notes) ;
                sqlval=sqlval+", "+fieldvalue;
                sqlcol+=", [Notes]";
                sqlset=sqlset+", [Notes]="+fieldvalue;
                fieldvalue=valNull(data.CreatedBy.ToString(), true) ;
                sqlval=sqlval+", "+fieldvalue;
                sqlcol+=", [CreatedBy]";
                sqlset=sqlset+", [CreatedBy]="+fieldvalue;
                fieldvalue=valNull(ToDateString(data.CreatedOn)) ;
                sqlval=sqlval+", "+fieldvalue;
                sqlcol+=", [CreatedOn]";
                sqlset=sqlset+", [CreatedOn]="+fieldvalue;
                // UpdatedBy and UpdatedOn are always written as NULL and IsDeleted as 0 on create,
                // whatever the incoming object holds.
                fieldvalue="NULL";
                sqlval=sqlval+", "+fieldvalue;
                sqlcol+=", [UpdatedBy]";
                sqlset=sqlset+", [UpdatedBy]="+fieldvalue;
                fieldvalue="NULL";
                sqlval=sqlval+", "+fieldvalue;
                sqlcol+=", [UpdatedOn]";
                sqlset=sqlset+", [UpdatedOn]="+fieldvalue;
                fieldvalue="0";
                sqlval=sqlval+", "+fieldvalue;
                sqlcol+=", [IsDeleted]";
                sqlset=sqlset+", [IsDeleted]="+fieldvalue;
                // Substring(2) drops the leading ", " and Substring(5) drops the leading " and ".
                // For example, " and [UserDataFK]=7 and [SystemID]=…" becomes "[UserDataFK]=7 and
                // [SystemID]=…". Backslashes in the condition are then doubled. None of the
                // strings can be empty here, because every field is appended unconditionally.
                var dr = await MyCode.Utils.I("UserDataDesktop", sqlcol.Substring(2), sqlval.Substring(2), sqlset.Substring(2), sqlwhere.Substring(5).Replace(@"\", @"\\"));
                return DTO.UserDataDesktop(dr);

            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns null without touching the database when no tracked column changed. Otherwise it
        /// sends only the changed "[col]=value" pairs, keyed on EntryID.
        /// </summary>
        public static async Task<List<UserDataDesktop>> Edit(UserDataDesktop data)
        {
            try
            {
                await BusinessLogic.ValidateBeforePost(data, CrudAction.Edit);

                string sqlcol = "";
                string sqlwhere = "";
                string fieldvalue = "";
                string oldvalue = "";

                // Throws if the row is missing, if its SysRowVersion differs, or if the updating
                // user may not change another user's record. The stored row becomes the baseline
                // for the comparisons below.
                var oldData = await CheckBeforeChange(data);
                var currentData = oldData;
                oldData = null;
                // EntryID is used only in the condition and is never compared or updated.
                fieldvalue=valNull(data.EntryID.ToString(CultureInfo.InvariantCulture), true) ;
                sqlwhere=sqlwhere+" and [EntryID]="+fieldvalue;
                fieldvalue=valNull(data.UserDataFK.ToString(CultureInfo.InvariantCulture), true) ;
                oldvalue=valNull(currentData.UserDataFK.ToString(CultureInfo.InvariantCulture), true) ;
                // Both sides are rendered through the same valNull call, so comparing the strings
                // detects a change in the SQL literal that would be written. For example,
                // UserDataFK 5 against a stored 5 adds nothing.
                if (fieldvalue!=oldvalue) sqlcol+=", [UserDataFK]="+fieldvalue;
                fieldvalue=valNull(data.SystemID) ;
                oldvalue=valNull(currentData.SystemID) ;
                if (fieldvalue!=oldvalue) sqlcol+=", [SystemID]="+fieldvalue;
                fieldvalue=valNull(data.Notes) ;
                oldvalue=valNull(currentData.Notes) ;
                if (fieldvalue!=oldvalue) sqlcol+=", [Notes]="+fieldvalue;
                fieldvalue=valNull(data.UpdatedBy.ToString(), true) ;
                oldvalue=valNull(currentData.UpdatedBy.ToString(), true) ;
                if (fieldvalue!=oldvalue) sqlcol+=", [UpdatedBy]="+fieldvalue;
                fieldvalue=valNull(ToDateString(data.UpdatedOn)) ;
                oldvalue=valNull(ToDateString(currentData.UpdatedOn)) ;
                if (fieldvalue!=oldvalue) sqlcol+=", [UpdatedOn]="+fieldvalue;
                fieldvalue=valNull(data.IsDeleted.ToString(CultureInfo.InvariantCulture), true) ;
                oldvalue=valNull(currentData.IsDeleted.ToString(CultureInfo.InvariantCulture), true) ;
                if (fieldvalue!=oldvalue) sqlcol+=", [IsDeleted]="+fieldvalue;
                // An empty sqlcol means nothing changed. The early null return also stops
                // Substring(2) from running on an empty string, where it would throw.
                if (sqlcol=="") return null;else{
                var dr = await MyCode.Utils.K("UserDataDesktop", sqlcol.Substring(2), sqlwhere.Substring(5).Replace(@"\", @"\\"));return DTO.UserDataDesktop(dr);
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Runs the same stored-row checks as Edit, so a stale or unauthorised delete throws before
        /// any SQL is sent. The result of Utils.M is returned unchanged.
        /// </summary>
        public static async Task<int> Delete(UserDataDesktop data)
        {
            try
            {
                await BusinessLogic.ValidateBeforePost(data, CrudAction.Delete);

                string sqlcol = "";
                string fieldvalue = "";


                var oldData = await CheckBeforeChange(data);
                var currentData = oldData;
                oldData = null;


                fieldvalue=data.EntryID.ToString(CultureInfo.InvariantCulture) ;
                if (String.IsNullOrEmpty(fieldvalue)) fieldvalue="NULL";
                sqlcol=sqlcol+" and [EntryID]="+fieldvalue;

                // Substring(5) removes the leading " and ", which leaves "[EntryID]=n" as the
                // condition.
                return await M("UserDataDesktop", sqlcol.Substring(5).Replace(@"\", @"\\"));
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        #endregion

        #region Gets

        /// <summary>
        /// Each argument is either the literal "null", in any letter case, or must parse as an int
        /// or a DateTime. Otherwise the method throws before any query runs.
        /// </summary>
        public static async Task<List<DesktopIdle>> DesktopIdle(string UserDataFK, string Date)
        {
            int userDataFK;
            DateTime date;
            if (UserDataFK.ToLower() != "null" && !int.TryParse(UserDataFK, out userDataFK))
            {
                throw new Exception("Invalid user.");
            }
            if (Date.ToLower() != "null" && !DateTime.TryParse(Date, out date))
            {
                throw new Exception("Invalid date.");
            }
            // "null" becomes an IS NULL test. Otherwise the original text is inserted, and the
            // date is quoted exactly as passed rather than as the parsed value. For example,
            // ("12", "null") gives "select * from DesktopIdle where UserDataFK=12 and IdleDate IS
            // NULL".
            var dr = await MyCode.Utils.V("select * from DesktopIdle where UserDataFK"+(UserDataFK.ToLower() == "null" ? " IS NULL" : "="+UserDataFK)+" and IdleDate"+(Date.ToLower() == "null" ? " IS NULL" : "='"+Date + "'"));
            return DTO.DesktopIdle(dr);
        }
        /// <summary>
        /// Paging and the user filter are delegated entirely to DesktopIdle.ALL.
        /// </summary>
        public static async Task<List<DesktopIdle>> DesktopIdle(string UserDataFK, int PageNo, int CountPerPage)
        {
            var dr = await MyCode.Utils.V(ErpWeb.Services.Models.DesktopIdle.ALL(UserDataFK, PageNo, CountPerPage));
            return DTO.DesktopIdle(dr);
        }
        public static async Task<List<DesktopIdle>> DesktopIdle(string UserDataFK, string Filter, int EntryID, int PageNo, int CountPerPage)
        {
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            // Appends " and Filter and EntryID>n" to the ALL query, so only rows past the given
            // EntryID that also match the filter are returned. Filter must pass IsFilterCondition
            // first.
            var dr = await MyCode.Utils.V(ErpWeb.Services.Models.DesktopIdle.ALL(UserDataFK, PageNo, CountPerPage)+" and "+Filter+" and EntryID>"+EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.DesktopIdle(dr);
        }
        public static async Task<List<DesktopIdle>> DesktopIdle(string UserDataFK, int PageNo, int CountPerPage, string Filter)
        {
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            // Filter is appended with no separator, so it has to supply its own leading keyword or
            // operator.
            var dr = await MyCode.Utils.V(ErpWeb.Services.Models.DesktopIdle.ALL(UserDataFK, PageNo, CountPerPage)+Filter);
            return DTO.DesktopIdle(dr);
        }
        #endregion

        #region Aux. methods
        /// <summary>
        /// Shared by Edit and Delete. It returns the stored row only when exactly one row has this
        /// EntryID and its SysRowVersion equals the incoming one.
        /// </summary>
        private static async Task<UserDataDesktop> CheckBeforeChange(UserDataDesktop data)
        {
            var records = await UserDataDesktop(data.EntryID);
            if (records == null || records.Count != 1) throw new Exception("Record not found.");
            var currentData = records[0];
            if (currentData.SysRowVersion != data.SysRowVersion) throw new Exception("The record was changed by another user.");
            // The rights check runs only when both UpdatedBy and the stored CreatedBy are set and
            // they differ. A user changing their own record, or a record with no creator, skips
            // it.
            if (data.UpdatedBy.HasValue && currentData.CreatedBy.HasValue && currentData.CreatedBy.Value != data.UpdatedBy.Value)
            {
                // If any SuperUser config row names the updating user, the stored row is returned
                // at once and the remaining checks are skipped.
                var configs = await DTO.Config("ConfigName='SuperUser' and ConfigValue='"+data.UpdatedBy.Value.ToString()+"'");
                if (configs != null && configs.Count > 0) return currentData;
                // Looks up the record's creator through UserDataGet, passing session values or
                // "NULL" when the session has none, and asks for page 1 with one row.
                var users = await DTO.UserData("exec UserDataGet @UserEntryID="+GetSessionValue(Sessions.UserEntryID, "NULL")+", @SessionID='"+GetSessionValue(Sessions.SessionID, "NULL")+"', @EntryID="+currentData.CreatedBy.Value.ToString()+", @PageNo="+1.ToString()+", @CountPerPage="+1.ToString());
                // The permission function is consulted only when the creator was found and is
                // active and not deleted. Otherwise the change is allowed.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    var dt = await GetDTAsync("select dbo.CanEditUserData("+data.UpdatedBy.Value.ToString()+", "+currentData.CreatedBy.Value.ToString()+")", false, "", "");
                    // An empty result, or a first cell of "0" from dbo.CanEditUserData, refuses
                    // the change.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not allowed to change this record.");
                    }
                }
            }
            return currentData;
        }
        #endregion


        /// <summary>
        /// The only query in this file that passes its value as a SqlParameter rather than
        /// concatenating it into the SQL text.
        /// </summary>
        public static async Task<List<UserDataDesktop>> UserDataDesktop(int EntryID)
        {
            return DTO.UserDataDesktop(await Utils.V("SELECT * FROM [dbo].[tbUserDataDesktop] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
