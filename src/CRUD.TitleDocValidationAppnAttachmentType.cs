/*
 * Loads TitleDocValidationAppnAttachmentType rows through several query shapes and checks whether
 * a caller may change a stored row. Every reader comes from V and is mapped by
 * DTO.TitleDocValidationAppnAttachmentType. Update writes nothing itself: it reloads the row by
 * EntryID and requires a matching SysRowVersion. When the updater is not the creator, it also
 * consults config, session user data and a permission query before returning the stored copy.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;
using System.Web.UI.WebControls;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Reloads the row through the int overload below, and exactly one row must come back or
        /// #NDUPD123 is thrown. A different SysRowVersion means the row changed since the client
        /// read it and raises #NDUPD777.
        /// </summary>
        public static async Task<TitleDocValidationAppnAttachmentType> Update(TitleDocValidationAppnAttachmentType C)
        {
            var lr = await CRUD.TitleDocValidationAppnAttachmentType(C.EntryID);
            if (lr == null || lr.Count != 1) throw new Exception("Please contact Sales support (#NDUPD123)");

            var E = lr[0];

            if (E.SysRowVersion != C.SysRowVersion)
                throw new Exception("Please contact Sales support (#NDUPD777)");

            // The ownership checks run only when both ids are present and differ. A config row for
            // the updater ends the checks at once and returns the stored row.
            if (C.UpdatedBy.HasValue &&
                E.CreatedBy.HasValue &&
                E.CreatedBy.Value != C.UpdatedBy.Value)
            {
                var config = await DTO.Config(gfDAL.UserData() + C.UpdatedBy.Value + gfDAL.ByEntryID);
                if (config != null && config.Count > 0)
                    return E;
                var existingUsers = await DTO.UserData(gfDAL.UserData() + Utils.GetSessionValue(Sessions.UserEntryID, globalv1) + gfDAL.UserByCredentials + Utils.GetSessionValue(Sessions.SessionID, globalv1) + gfDAL.UserCheckLimit1 + E.CreatedBy.Value + gfDAL.UserCheckLimit2 + 1.ToString() + gfDAL.UserCheckLimit3 + 1.ToString());
                // The permission query runs only when the session user lookup finds an active,
                // undeleted user. An empty table or a first cell of "0" then rejects the update
                // with #NDUPD987. If the lookup finds nobody, the update is allowed.
                if (existingUsers != null && existingUsers.Count > 0 && existingUsers[0].IsActive &&
                    existingUsers[0].IsDeleted == false)
                {
                    System.Data.DataTable dt = await Utils.GetDTAsync(" " + gfDAL.UserAllow + " " + C.UpdatedBy.Value + @"','" + E.CreatedBy.Value + @"','UPD' ", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        throw new Exception("Please contact Sales support (#NDUPD987)");
                    dt = null;
                }
                config = null;
                existingUsers = null;
            }

            // Returns the stored record E, not the incoming C.
            return E;
        }

        /// <summary>TitleDocValidationAppnAttachmentType_bLoadAll.
        /// </summary>
        public static async Task<List<TitleDocValidationAppnAttachmentType>> TitleDocValidationAppnAttachmentType()
        {
            // Loads the first page with an empty filter and the default page number and size.
            var reader = await V(ErpWeb.Services.Models.TitleDocValidationAppnAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.TitleDocValidationAppnAttachmentType(reader);
        }

        public static async Task<List<TitleDocValidationAppnAttachmentType>> TitleDocValidationAppnAttachmentType(int EntryID)
        {
            var reader = await V(gfDAL.ByEntryID + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.TitleDocValidationAppnAttachmentType(reader);
        }

        /// <summary>TitleDocValidationAppnAttachmentType_bLoadAllByTitleDocValidationAppnFK.
        /// </summary>
        public static async Task<List<TitleDocValidationAppnAttachmentType>> TitleDocValidationAppnAttachmentType(string TitleDocValidationAppnFK)
        {
            // The 150-character limit is skipped when the lowercased argument equals globalv1.
            // Otherwise a 151-character key throws before any query runs.
            if (TitleDocValidationAppnFK.ToLower() != globalv1 && TitleDocValidationAppnFK.Length > 150)
                throw new Exception("TitleDocValidationAppnFK Invalid");

            var reader = await V(gfDAL.ByFK + SingleQuotesExceptNull(TitleDocValidationAppnFK));
            return DTO.TitleDocValidationAppnAttachmentType(reader);
        }

        /// <summary>TitleDocValidationAppnAttachmentType_bLoadPageWhere.
        /// </summary>
        public static async Task<List<TitleDocValidationAppnAttachmentType>> TitleDocValidationAppnAttachmentType(string TitleDocValidationAppnFK, int PageNo, int RowsPerPage)
        {
            var reader = await V(ErpWeb.Services.Models.TitleDocValidationAppnAttachmentType.ALL(TitleDocValidationAppnFK, PageNo, RowsPerPage));
            return DTO.TitleDocValidationAppnAttachmentType(reader);
        }

        public static async Task<List<TitleDocValidationAppnAttachmentType>> TitleDocValidationAppnAttachmentType(string TitleDocValidationAppnFK, string FieldName, int FieldValue, int PageNo, int RowsPerPage)
        {
            // An empty FieldName skips the check. Otherwise only word characters, dots and square
            // brackets are allowed, so t.[EntryID] passes and EntryID = 1 fails on its spaces.
            if (!string.IsNullOrEmpty(FieldName) && !Regex.IsMatch(FieldName, @"^[\w.\[\]]*$"))
                throw new Exception("FieldName Invalid");

            var reader = await V(ErpWeb.Services.Models.TitleDocValidationAppnAttachmentType.ALL(TitleDocValidationAppnFK, PageNo, RowsPerPage) + " AND " + FieldName + " = " + FieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.TitleDocValidationAppnAttachmentType(reader);
        }

        /// <summary>TitleDocValidationAppnAttachmentType_bLoadPageOrderByWhere.
        /// </summary>
        public static async Task<List<TitleDocValidationAppnAttachmentType>> TitleDocValidationAppnAttachmentType(string TitleDocValidationAppnFK, int PageNo, int RowsPerPage, string OrderByDESC)
        {
            // The pattern accepts an optional ORDER BY followed by comma-separated column names,
            // each with an optional ASC or DESC, in any letter case. "ORDER BY Name DESC, EntryID"
            // passes, as does an empty or whitespace-only string. The text is appended directly
            // after the ALL output.
            if (!string.IsNullOrEmpty(OrderByDESC) && !Regex.IsMatch(OrderByDESC, @"^\s*((order\s+by\s+)?[\w\.\[\]]+(\s+(asc|desc))?(\s*,\s*[\w\.\[\]]+(\s+(asc|desc))?)*)?\s*$", RegexOptions.IgnoreCase))
                throw new Exception("OrderByDESC Invalid");

            var reader = await V(ErpWeb.Services.Models.TitleDocValidationAppnAttachmentType.ALL(TitleDocValidationAppnFK, PageNo, RowsPerPage) + OrderByDESC);
            return DTO.TitleDocValidationAppnAttachmentType(reader);
        }
    }


}
