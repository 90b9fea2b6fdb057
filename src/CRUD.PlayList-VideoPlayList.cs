/*
 * Checks whether a PlayList may be edited, reads PlayList rows through private FilterDataAsync
 * overloads and public helpers, and inserts VideoPlayList rows. UpdateNoAsync loads the stored
 * PlayList through PlayList(int) and requires exactly one row with an equal SysRowVersion. When
 * the editor differs from the creator, it queries authentication, employee and username tables
 * before it decides, and it either returns the stored row or throws. AddNewAsync validates the new
 * item, builds column, value, assignment and key strings side by side, and lets SQL compute the
 * next EntryID. Every PlayList read maps its result through DTO.PlayList.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored PlayList rather than v once the version and ownership checks pass;
        /// each failed check throws.
        /// </summary>
        public static async Task<PlayList> UpdateNoAsync(PlayList v)
        {
            List<PlayList> L = await PlayList(v.EntryID);
            if (L == null || L.Count != 1) throw new Exception("Unknown data not properly found!");
            PlayList OriginalValue = L[0];
            // A differing SysRowVersion means the row was written after v was read, so the change
            // is refused.
            if (OriginalValue.SysRowVersion != v.SysRowVersion) throw new Exception("Data has already been changed. Please cancel this change and requery.!");
            if (v.UpdatedBy.HasValue && OriginalValue.CreatedBy.HasValue && OriginalValue.CreatedBy.Value != v.UpdatedBy.Value)
            {
                // Any tblAuthenticate row for the editor's id lets the edit through without the
                // checks below.
                List<Config> Users = await DTO.Config($"SELECT * FROM  tblAuthenticate WHERE AuthenticateID = " + v.UpdatedBy.Value.ToString());
                if (Users == null || Users.Count == 0)
                {
                    // Otherwise, the creator is looked up in VW_EMPLOYEE for the session's
                    // employee code and company, with empty text used when a session value is
                    // missing. OFFSET (1 - 1) ROWS FETCH NEXT 1 ROWS ONLY works out to OFFSET 0,
                    // so at most the first row ordered by column 1 comes back.
                    List<UserData> Users2 = await DTO.UserData($"SELECT * FROM VW_EMPLOYEE u WHERE EmployeeCode='{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "")}' AND u.CompanyCode = { ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") } AND AuthenticateId = {OriginalValue.CreatedBy.Value.ToString()}  ORDER BY 1 OFFSET (" + 1.ToString() + " - 1) ROWS FETCH NEXT " + 1.ToString() + " ROWS ONLY");
                    // The username check runs only when that first row is active and not deleted;
                    // otherwise nothing here throws.
                    if (Users2 != null && Users2.Count > 0 && Users2[0].IsActive && !Users2[0].IsDeleted)
                    {
                        // Of the editor and the creator, it reads the username with the higher
                        // RoleID; the edit is refused when no row comes back or that name is
                        // admin.
                        DataTable DT = await ErpWeb.Services.MyCode.Utils.GetDTAsync($"SELECT TOP 1 username FROM tblAuthenticate WHERE authenticateid IN ({v.UpdatedBy.Value.ToString()}, {OriginalValue.CreatedBy.Value.ToString()}) ORDER BY RoleID DESC", false, "", "");
                        if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "admin")
                            throw new Exception("You don't have write permissions. Kindly contact Admin for proper permissions. Thanks");
                        DT=null;
                    }
                    Users=null;
                    Users2=null;
                }
            }
            return OriginalValue;
        }

        /// <summary>
        /// Reads the default page, using an empty search text and the default page number and page
        /// size from Utils.
        /// </summary>
        public static async Task<List<PlayList>> GetList()
        {
            var reader = await ErpWeb.Services.MyCode.Utils.V(Models.PlayList.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.PlayList(reader);
        }

        /// <summary>
        /// Passes the search text and paging straight to PlayList.ALL.
        /// </summary>
        private static async Task<List<PlayList>> FilterDataAsync(string SearchText, int PageNo, int PageSize)
        {
            var reader = await ErpWeb.Services.MyCode.Utils.V(Models.PlayList.ALL(SearchText, PageNo, PageSize));
            return DTO.PlayList(reader);
        }
        private static async Task<List<PlayList>> FilterDataAsync(string SearchText, string ColumnName, int ColumnValue, int PageNo, int PageSize)
        {
            // A non-empty column name must start with a letter or underscore and contain only
            // letters, digits, underscores and dots. It is appended without brackets and the value
            // as invariant-culture digits, for example AND PlayCount = 3.
            if (!string.IsNullOrEmpty(ColumnName) && !Regex.IsMatch(ColumnName, @"^[A-Za-z_][A-Za-z0-9_\.]*$"))                throw new Exception("Invalid column!");
            var reader = await ErpWeb.Services.MyCode.Utils.V(Models.PlayList.ALL(SearchText, PageNo, PageSize) + " AND " + ColumnName + " = " + ColumnValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.PlayList(reader);
        }
        private static async Task<List<PlayList>> FilterDataAsync(string SearchText, int PageNo, int PageSize, string OrderByClause)
        {
            // The ORDER BY text must pass IsFilterCondition and is then appended with no
            // separator, so it must begin with its own space.
            if (!IsFilterCondition(OrderByClause)) throw new Exception("Invalid filter");
            var reader = await ErpWeb.Services.MyCode.Utils.V(Models.PlayList.ALL(SearchText, PageNo, PageSize) + OrderByClause);
            return DTO.PlayList(reader);
        }
        private static async Task<List<PlayList>> FilterDataAsync(int EntryId)
        {
            // EntryId is formatted with the invariant culture, so the query text does not depend
            // on the current culture.
            var reader = await ErpWeb.Services.MyCode.Utils.V($" Select * FROM tblPlayList  WHERE  EntryId = {EntryId.ToString(System.Globalization.CultureInfo.InvariantCulture)}");
            return DTO.PlayList(reader);
        }
        private static async Task<List<PlayList>> FilterDataAsync(string ColumnName, string EntryId)
        {
            if (ColumnName.ToLower() != "template" && ColumnName.Length > 500)                throw new Exception("Invalid column!");
            if (EntryId.ToLower() != "template" && !int.TryParse(EntryId, out int id))                throw new Exception("Invalid integer");
            // Column names here may also contain square brackets, so a bracketed name such as
            // [VideoId] is accepted; the checked EntryId text is spliced in as given.
            if (!string.IsNullOrEmpty(ColumnName) && !Regex.IsMatch(ColumnName, @"^[A-Za-z0-9_\.\[\]]+$")) throw new Exception("Invalid column name");
            var reader = await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM tblPlayList  WHERE " + ColumnName + " = " + EntryId);
            return DTO.PlayList(reader);
        }

        /// <summary>
        /// Inserts one VideoPlayList and returns what DTO.VideoPlayList maps from the result of
        /// Utils.I.
        /// </summary>
        public static async Task<List<VideoPlayList>> AddNewAsync(VideoPlayList v)
        {
            await BusinessLogic.ValidateBeforePost(v, MyCode.Utils.CrudAction.Create);

            string Values = "";
            string cols = "";
            string StrNotNull = "";
            string ParamStr = "";
            string tmp = "";
            // PlayListFK and VideoId alone make up StrNotNull, the AND-joined key condition; the
            // other columns go only into the value, column and assignment lists.
            tmp = ErpWeb.Services.MyCode.Utils.valNull(v.PlayListFK.ToString(CultureInfo.InvariantCulture), true);
            StrNotNull += " AND PlayListFK=" + tmp;
            Values += ", " + tmp;
            cols += ", " + "PlayListFK";
            ParamStr += ", PlayListFK=" + tmp;
            tmp = ErpWeb.Services.MyCode.Utils.valNull(v.VideoId.ToString(CultureInfo.InvariantCulture), true);
            StrNotNull += " AND VideoId=" + tmp;
            Values += ", " + tmp;
            cols += ", " + "VideoId";
            ParamStr += ", VideoId=" + tmp;
            tmp = ErpWeb.Services.MyCode.Utils.valNull(v.PlayCount.ToString(), true);
            Values += ", " + tmp;
            cols += ", " + "PlayCount";
            ParamStr += ", PlayCount=" + tmp;
            tmp = ErpWeb.Services.MyCode.Utils.valNull(v.CreatedBy.ToString(), true);
            Values += ", " + tmp;
            cols += ", " + "CreatedBy";
            ParamStr += ", CreatedBy=" + tmp;
            tmp = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(v.CreatedOn));
            Values += ", " + tmp;
            cols += ", " + "CreatedOn";
            ParamStr += ", CreatedOn=" + tmp;
            // IsDeleted and IsActive are both written as 0, whatever v holds.
            tmp = "0";
            Values += ", " + tmp;
            cols += ", " + "IsDeleted";
            ParamStr += ", IsDeleted=" + tmp;
            tmp = "0";
            Values += ", " + tmp;
            cols  += ", " + "IsActive";
            ParamStr += ", IsActive=" + tmp;
            // EntryID is computed inside SQL as one above the current maximum: with a highest
            // EntryID of 41 the new row gets 42, and on an empty table ISNULL turns the missing
            // maximum into 0, giving 1.
            tmp = "(SELECT ISNULL(MAX(EntryID),0)+1 FROM tblVideoPlayList)";
            Values += ", " + tmp;
            cols += ", " + "EntryID";
            ParamStr += ", EntryID=" + tmp;
            // Substring(2) trims the leading ", " from the three lists, and Substring(5) trims the
            // leading " AND " from StrNotNull, leaving a condition of the form PlayListFK=... AND
            // VideoId=....
            var reader = await ErpWeb.Services.MyCode.Utils.I("tblVideoPlayList", cols.Substring(2), Values.Substring(2), ParamStr.Substring(2), StrNotNull.Substring(5).Replace(", (SELECT", "(SELECT"));
            return DTO.VideoPlayList(reader);
        }

        public static async Task<List<PlayList>> PlayList(int EntryID)
        {
            return DTO.PlayList(await Utils.V("SELECT * FROM [dbo].[tbPlayList] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
