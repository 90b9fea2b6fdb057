using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.UI;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Represents CRUD operations.
    /// </summary>
    public partial class CRUD
    {
        /// <summary>
        /// Retrieves all corporate officers.
        /// </summary>
        /// <returns></returns>
        public static async Task<List<CorporateOfficers>>CorporateOfficers()
        {
            var dr = await V (ErpWeb.Services.Models.CorporateOfficers.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CorporateOfficers(dr);
        }

        /// <summary>
        /// Retrieves corporate officers.
        /// </summary>
        /// <param name="qs">Search text.</param>
        /// <param name="pageNumber">Page to return. Set to zero of -1 to return all records.</param>
        /// <param name="itemsPerPage">Number of records to return per page.</param>
        /// <returns></returns>
        public static async Task<List<CorporateOfficers>> CorporateOfficers(string qs, int pageNumber, int itemsPerPage)
        {
            var dr = await V(ErpWeb.Services.Models.CorporateOfficers.ALL(qs, pageNumber, itemsPerPage));
            return DTO.CorporateOfficers(dr);
        }

        /// <summary>
        /// Retrieves corporate officers filtered by a field value.
        /// </summary>
        /// <param name="qs">Search text.</param>
        /// <param name="field">Field name to filter on.</param>
        /// <param name="value">Value the field must have.</param>
        /// <param name="pageNumber">Page to return.</param>
        /// <param name="itemsPerPage">Number of records to return per page.</param>
        /// <returns></returns>
        public static async Task<List<CorporateOfficers>> CorporateOfficers(string qs, string field, int value, int pageNumber, int itemsPerPage)
        {
            string column;
            using (var builder = new SqlCommandBuilder())
                column = builder.QuoteIdentifier(field);
            var dr = await V(ErpWeb.Services.Models.CorporateOfficers.ALL(qs, pageNumber, itemsPerPage) + " AND " + column + " = " + value.ToString(CultureInfo.InvariantCulture));
            return DTO.CorporateOfficers(dr);
        }

        /// <summary>
        /// Retrieves corporate officers.
        /// </summary>
        /// <param name="s">Search field. Set to empty to return all records.</param>
        /// <param name="d">Local ID.</param>
        /// <param name="dt">Date that the record was created. Applies only to profiles that contain date field.</param>
        /// <returns></returns>
        public static async Task<List<CorporateOfficers>> CorporateOfficers(string s, string d, string dt)
        {
            if (s.ToLower() != "" && !int.TryParse(s, out int n))
                throw new Exception("Invalid integer provided officer info for [s] parameter.");
            if (d.ToLower() != "" && !int.TryParse(d, out n))
                throw new Exception("Invalid integer provided officer info for [d] paramer.");
            if (dt.ToLower() != "" && !DateTime.TryParse(dt, out DateTime x))
                throw new Exception("Invalid date provided officer info for [dt] paramer.");
            var dr = await V("SELECT * FROM dbo.CorporateOfficers WHERE corporateFK = " + s + " and officer = " + d + " ORDER BY dateAppointed DESC" + dt);
            return DTO.CorporateOfficers(dr);
        }

        /// <summary>
        /// Retrieves all corporate officers.
        /// </summary>
        /// <param name="qs">Search text.</param>
        /// <param name="pageNumber">Page to return. Set to zero to return all records.</param>
        /// <param name="itemsPerPage">Number of records to return per page.</param>
        /// <param name="orderBy">Field name followed by sorting direction (asc, desc).</param>
        public static async Task<List<CorporateOfficers>> CorporateOfficers(string qs, int pageNumber, int itemsPerPage, string orderBy)
        {
            var dr = await V (ErpWeb.Services.Models.CorporateOfficers.ALL(qs, pageNumber, itemsPerPage));
            return DTO.CorporateOfficers(dr);
        }

        /// <summary>
        /// Updates the changed fields of a corporate officer.
        /// </summary>
        /// <param name="o">Corporate officer to update.</param>
        /// <returns>Updated records, or null when nothing changed.</returns>
        public static async Task<List<CorporateOfficers>> Edit(CorporateOfficers o)
        {
            await BusinessLogic.ValidateBeforePost(o, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            string sets = "", where = "", newValue = "", oldValue = "";
            CorporateOfficers original = await Find(o);

            newValue = valNull(o.EntryID.ToString(CultureInfo.InvariantCulture), true);
            where = where + " AND EntryID = " + newValue;

            newValue = valNull(o.CorporateFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = valNull(original.CorporateFK.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) sets = sets + ", corporateFK = " + newValue;

            newValue = valNull(o.Officer.ToString(CultureInfo.InvariantCulture), true);
            oldValue = valNull(original.Officer.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) sets = sets + ", officer = " + newValue;

            newValue = valNull(o.OfficerDesignationFK.ToString(), true);
            oldValue = valNull(original.OfficerDesignationFK.ToString(), true);
            if (newValue != oldValue) sets = sets + ", officerDesignationFK = " + newValue;

            newValue = valNull(ToDateString(o.DateAppointed));
            oldValue = valNull(ToDateString(original.DateAppointed));
            if (newValue != oldValue) sets = sets + ", dateAppointed = " + newValue;

            newValue = valNull(ToDateString(o.DateTerminated));
            oldValue = valNull(ToDateString(original.DateTerminated));
            if (newValue != oldValue) sets = sets + ", dateTerminated = " + newValue;

            newValue = valNull(o.Notes);
            oldValue = valNull(original.Notes);
            if (newValue != oldValue) sets = sets + ", notes = " + newValue;

            newValue = valNull(o.UpdatedBy.ToString(), true);
            oldValue = valNull(original.UpdatedBy.ToString(), true);
            if (newValue != oldValue) sets = sets + ", updatedBy = " + newValue;

            newValue = valNull(ToDateString(o.UpdatedOn));
            oldValue = valNull(ToDateString(original.UpdatedOn));
            if (newValue != oldValue) sets = sets + ", updatedOn = " + newValue;

            newValue = valNull(o.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = valNull(original.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) sets = sets + ", isDeleted = " + newValue;

            if (sets == "")
                return null;

            var dr = await Utils.K("CorporateOfficers", sets.Substring(2), where.Substring(5).Replace("''", "NULL"));
            return DTO.CorporateOfficers(dr);
        }

        /// <summary>
        /// Deletes a corporate officer.
        /// </summary>
        /// <param name="o">Corporate officer to delete.</param>
        public static async Task<int> Delete(CorporateOfficers o)
        {
            await BusinessLogic.ValidateBeforePost(o, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            string log = "", rowID = "";
            CorporateOfficers original = await Find(o);
            rowID = o.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(rowID))
                rowID = "";
            log = log + " AND EntryID = " + rowID;
            return await Utils.M("CorporateOfficers", log.Substring(5).Replace("''", "NULL"));
        }

        /// <summary>
        /// Finds a corporate officer.
        /// </summary>
        /// <param name="o">Corporate officer to find.</param>
        public static async Task<CorporateOfficers> Find(CorporateOfficers o)
        {
            var d = await CorporateOfficers (o.EntryID);
            if (d == null || d.Count != 1) throw new Exception("Corporate officer not found in the database.");
            var original = d[0];

            if (original.SysRowVersion != o.SysRowVersion) throw new Exception("Record being edited has been modified by another user. Click OK to reload the screen to get the updated information.");

            // Check for SysSecurity
            if (o.UpdatedBy.HasValue && original.CreatedBy.HasValue && original.CreatedBy.Value != o.UpdatedBy.Value)
            {
                var u = await DTO.Config("SELECT * from Config where EntryID=" + o.UpdatedBy.Value.ToString());
                if (u == null || u.Count == 0)
                {
                    // Check for Sys Parameter access.
                    var su = await DTO.UserData("SELECT * from UserData where ConfigFK=" + GetSessionValue(Sessions.UserEntryID, "") + " and sessionID=" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "")) + " and isActive=1 and createdBy=" + original.CreatedBy.Value.ToString() + " and userLevelFK=" + 1.ToString() + " and systemFK=" + 1.ToString());
                    if (su != null && su.Count > 0 && su[0].IsActive && !su[0].IsDeleted)
                    {
                        // Check to see if they are on the dbo access
                        var dt = await GetDTAsync("SELECT sysConfigFK, sysUserLevelFK, sysSystemFK from SysSecurityAccess where syscnfgId=" + o.UpdatedBy.Value.ToString() + " and sysacl like '%" + original.CreatedBy.Value.ToString() + "|%' order by sysCreatedOn", false, "", "");
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "O")
                        {
                            // This user can not access this record.
                            throw new Exception("You do not have access to edit this record.");
                        }
                        dt = null;
                    }
                    u = null;
                    su = null;
                }
            }

            return original;
        }

        /// <summary>
        /// Finds a corporate officer.
        /// </summary>
        /// <param name="id">ID of the corporate officer to find.</param>
        public static async Task<List<CorporateOfficers>> CorporateOfficers(int id)
        {
            var dr = await V ("WHERE EntryID = " + id.ToString(CultureInfo.InvariantCulture));
            return DTO.CorporateOfficers(dr);
        }
    }
}
