/*
 * Reads Objects rows, checks a stored Objects row before an edit, and creates and edits
 * OfficerDesignation rows. GetForEdit reads the row by EntryID and compares SysRowVersion. When
 * someone other than the creator edits, it lets users with an active role through, and otherwise
 * queries TemporaryUserData and a permission function before returning the stored copy. The
 * Objects overloads build SELECT text, check any caller text spliced into it, pass the text to
 * Utils.V and map the result with DTO.Objects. The OfficerDesignation methods validate first,
 * build separator-prefixed fragments, trim the first separator and call Utils.I or Utils.K.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<Objects> GetForEdit(Objects _Objects)
        {
            List<Objects> listObjects = await CRUD.Objects(_Objects.EntryID);
            // Zero or several rows throw, so only a single existing record continues.
            if (listObjects == null || listObjects.Count != 1)
                throw new Exception("Entry invalid!");

            Objects _ObjectsFrom = listObjects[0];
            if (_ObjectsFrom.SysRowVersion != _Objects.SysRowVersion)
                throw new Exception("Entry changed!");

            // The remaining checks run only when the editor and the creator are both known and
            // differ.
            if (_Objects.UpdatedBy.HasValue && _ObjectsFrom.CreatedBy.HasValue
                && _ObjectsFrom.CreatedBy.Value != _Objects.UpdatedBy.Value)
            {
                // Any AspNetUserRoles row linking the editor to an active, undeleted role returns
                // the stored row at once.
                List<Config> aspUserRoles = await DTO.Config("SELECT * FROM [AspNetUserRoles] WHERE [UserId] = " + _Objects.UpdatedBy.Value.ToString() + " AND [RoleId] IN (SELECT [RoleId] FROM [AspNetRoles] WHERE [IsActive] = 1 AND [IsDeleted] = 0)");
                if (aspUserRoles != null && aspUserRoles.Count > 0)
                {
                    return _ObjectsFrom;
                }

                // Missing session values become the text null. The row must match the session user
                // and session, carry the creator id as EntryTypeCode, and meet the SemiAuthorized
                // module and Edit menu privilege levels.
                List<UserData> userData = await DTO.UserData("SELECT [UserEntryID] = [EntryID], [FirstName]" +
                                    " FROM [TemporaryUserData]" +
                                    " WHERE [EntryID] = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                                    " AND [SessionID] = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) +
                                    " AND [EntryTypeCode] = " + _ObjectsFrom.CreatedBy.Value.ToString() +
                                    " AND [ModulePrivilege] >= " + ScreenUtils.ModulePrivilege.SemiAuthorized.ToString() +
                                    " AND [MenuPrivilege] >= " + ScreenUtils.MenuPrivilege.Edit.ToString());
                // Without an active, undeleted first row, the edit is allowed.
                if (userData != null && userData.Count > 0
                    && userData[0].IsActive
                    && !userData[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync("SELECT DELETE_OfficerDesignation(" + _Objects.UpdatedBy.Value.ToString() + ", " + _ObjectsFrom.CreatedBy.Value.ToString() + ")", false, "", "");
                    // No rows, or a first value of "0" from DELETE_OfficerDesignation, rejects the
                    // edit.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("Edit invalid!");
                    }
                }
            }

            return _ObjectsFrom;
        }

        public static async Task<List<Objects>> Objects()
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.Objects.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.Objects(dr);
        }

        public static async Task<List<Objects>> Objects(int EntryID)
        {
            SqlDataReader dr = await Utils.V(
                "SELECT * FROM [Objects] WHERE [EntryID] = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.Objects(dr);
        }

        public static async Task<List<Objects>> Objects(string search, string partID)
        {
            // "null" skips the 250-character limit. For partID, "null" selects PartID IS NULL, and
            // any other value must parse as an int because it is spliced in unquoted.
            if (search.ToLower() != "null" && search.Length > 250)
            {
                throw new Exception("search invalid");
            }

            if (partID.ToLower() != "null" && !int.TryParse(partID, out _))
            {
                throw new Exception("partID invalid");
            }

            // Matches names that contain search, compared case- and accent-insensitively through
            // the Latin1_General_CI_AI collation, ordered by name.
            SqlDataReader dr = await Utils.V(
                "SELECT * FROM [Objects] WHERE [ObjectsName] LIKE '%' + " + Utils.SingleQuotesExceptNull(search) + " + '%' COLLATE Latin1_General_CI_AI" +
                " AND [PartID]" + (partID.ToLower() == "null" ? " IS NULL" : " = " + partID) +
                " ORDER BY [ObjectsName]");
            return DTO.Objects(dr);
        }

        public static async Task<List<Objects>> Objects(string search, int index, int pageSize)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.Objects.ALL(search, index, pageSize));
            return DTO.Objects(dr);
        }

        public static async Task<List<Objects>> Objects(string search, string field, int value, int index, int pageSize)
        {
            // field may contain only word characters, square brackets and dots, and null passes;
            // e.g. [Code] passes, while "Code;" fails.
            if (field != null && !Regex.IsMatch(field, @"^[\w\[\]\.]*$"))
            {
                throw new Exception("field invalid");
            }

            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.Objects.ALL(search, index, pageSize) + " AND " + field + " = " + value.ToString(CultureInfo.InvariantCulture));
            return DTO.Objects(dr);
        }

        public static async Task<List<Objects>> Objects(string search, int index, int pageSize, string order)
        {
            // order must be blank, or an optional ORDER BY followed by comma-separated columns,
            // each with an optional ASC or DESC, matched case-insensitively. E.g. "ORDER BY [Name]
            // DESC, Id" passes, and anything with a semicolon fails.
            if (!string.IsNullOrWhiteSpace(order)
                && !Regex.IsMatch(order, @"^\s*(ORDER\s+BY\s+)?[\w\[\]\.]+(\s+(ASC|DESC))?(\s*,\s*[\w\[\]\.]+(\s+(ASC|DESC))?)*\s*$", RegexOptions.IgnoreCase))
            {
                throw new Exception("order invalid");
            }

            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.Objects.ALL(search, index, pageSize) + order);
            return DTO.Objects(dr);
        }

        public static async Task<List<OfficerDesignation>> CreateOfficerDesignation(OfficerDesignation _OfficerDesignation)
        {
            await BusinessLogic.ValidateBeforePost(_OfficerDesignation, Utils.CrudAction.Create);

            // w holds the columns, k the values in the same order, b the column = value pairs, and
            // c the key condition on OfficerDesignationName alone.
            string w = "", c = "", k = "", b = "";
            string s;

            s = Utils.valNull(_OfficerDesignation.OfficerDesignationName);
            c = c + " AND [OfficerDesignationName] = " + s; k = k + ", " + s;
            w = w + ", [OfficerDesignationName]";
            b = b + ", [OfficerDesignationName] = " + s;

            s = Utils.valNull(_OfficerDesignation.CreatedBy.ToString(), true);
            k = k + ", " + s;
            w = w + ", [CreatedBy]"; ;
            b = b + ", [CreatedBy] = " + s;

            s = Utils.valNull(Utils.ToDateString(_OfficerDesignation.CreatedOn));
            k = k + ", " + s;
            w = w + ", CreatedOn";
            b = b + ", [CreatedOn] = " + s;

            // A new row always starts with null UpdatedBy and UpdatedOn and IsDeleted 0, whatever
            // the input holds.
            s = "null";
            k = k + ", " + s;
            w = w + ", [UpdatedBy]";
            b = b + ", [UpdatedBy] = " + s;

            s = "null";
            k = k + ", " + s;
            w = w + ", [UpdatedOn]";
            b = b + ", [UpdatedOn] = " + s;

            s = "0";
            k = k + ", " + s;
            w = w + ", IsDeleted";
            b = b + ", [IsDeleted] = " + s;

            // The three comma lists lose their leading ", ", and c.Substring(5) drops the leading
            // " AND " from the single condition.
            SqlDataReader dr = await Utils.I("[OfficerDesignation]", w.Substring(2), k.Substring(2), b.Substring(2), c.Substring(5).Replace("AND", "WHERE"));
            return DTO.OfficerDesignation(dr);
        }

        /// <summary>
        /// Returns null when no column differs from the stored row; otherwise it passes the changed
        /// assignments and the EntryID condition to Utils.K.
        /// </summary>
        public static async Task<List<OfficerDesignation>> EditOfficerDesignation(OfficerDesignation _OfficerDesignation)
        {
            await BusinessLogic.ValidateBeforePost(_OfficerDesignation, Utils.CrudAction.Edit);

            string w = "", c = "";
            string s, sFrom;

            // The stored row is read first, and every comparison below is made against it.
            OfficerDesignation _OfficerDesignationFrom = await CRUD.OfficerDesignation(_OfficerDesignation);
            s = Utils.valNull(_OfficerDesignation.EntryID.ToString(CultureInfo.InvariantCulture), true);

            c = c + " AND [EntryID] = " + s;

            s = Utils.valNull(_OfficerDesignation.OfficerDesignationName);
            sFrom = Utils.valNull(_OfficerDesignationFrom.OfficerDesignationName);
            // Changes are detected on value text, so an unchanged name adds no assignment.
            if (s != sFrom) w = w + ", [OfficerDesignationName] = " + s;

            s = Utils.valNull(_OfficerDesignation.UpdatedBy.ToString(), true);
            sFrom = Utils.valNull(_OfficerDesignationFrom.UpdatedBy.ToString(), true);
            if (s != sFrom) w = w + ", [UpdatedBy] = " + s;

            s = Utils.valNull(Utils.ToDateString(_OfficerDesignation.UpdatedOn));
            sFrom = Utils.valNull(Utils.ToDateString(_OfficerDesignationFrom.UpdatedOn));
            if (s != sFrom) w = w + ", [UpdatedOn] = " + s;

            s = Utils.valNull(_OfficerDesignation.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            sFrom = Utils.valNull(_OfficerDesignationFrom.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (s != sFrom) w = w + ", [IsDeleted] = " + s;

            if (w == "") return null;

            // w.Substring(2) removes the first ", ", and c.Substring(5) removes " AND ", leaving
            // "[EntryID] = " followed by the id.
            SqlDataReader dr = await Utils.K("[OfficerDesignation]", w.Substring(2), c.Substring(5).Replace("AND", "WHERE"));
            return DTO.OfficerDesignation(dr);
        }
    }
}
