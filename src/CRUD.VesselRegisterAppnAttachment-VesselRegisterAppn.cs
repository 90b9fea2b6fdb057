/*
 * Writes and reads attachment rows for vessel register applications, and reads the applications
 * themselves. Create, Edit and Delete each start with BusinessLogic.ValidateBeforePost. Edit and
 * Delete then call VesselRegisterAppnAttachmentCheck, which throws if the stored row is missing,
 * has changed or is protected by the self-edit rules. The writes build comma-prefixed SQL
 * fragments and pass them to Utils.I (insert), Utils.K (changed columns) or Utils.M (row count).
 * The read methods check any caller-supplied sort or filter text before appending it to the ALL
 * query of VesselRegisterAppn.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Insert/Update/Delete

        /// <summary>
        /// Builds four strings in parallel, one fragment per column: the column list, the value
        /// list, "[col]=value" assignments and an AND-joined condition.
        /// </summary>
        public static async Task<List<VesselRegisterAppnAttachment>> Create(VesselRegisterAppnAttachment X)
        {
            List<VesselRegisterAppnAttachment> r;

            await BusinessLogic.ValidateBeforePost(X, Utils.CrudAction.Create);
            string Col = "";
            string queryStringValues = "";
            string New = "";
            string Val = "";
            string colValues = "";


            New = Utils.valNull(X.VesselRegisterAppnFK.ToString(CultureInfo.InvariantCulture), true);
            // Only VesselRegisterAppnFK and Filename form the condition handed to Utils.I. The
            // other columns are written but not matched.
            queryStringValues = queryStringValues + " AND [VesselRegisterAppnFK]=" + New;
            Val = Val + "," + New;
            Col += ",[VesselRegisterAppnFK]";
            colValues = colValues + ",[VesselRegisterAppnFK]=" + New;

            New = Utils.valNull(X.Filename);
            queryStringValues = queryStringValues + " AND [Filename]=" + New;
            Val = Val + "," + New;
            Col += ",[Filename]";
            colValues = colValues + ",[Filename]=" + New;

            New = Utils.valNull(X.FileSize.ToString(), true);
            Val = Val + "," + New;
            Col += ",[FileSize]";
            colValues = colValues + ",[FileSize]=" + New;

            New = Utils.valNull(X.MimeType);
            Val = Val + "," + New;
            Col += ",[MimeType]";
            colValues = colValues + ",[MimeType]=" + New;

            New = Utils.valNull(X.Notes);
            Val = Val + "," + New;
            Col += ",[Notes]";
            colValues = colValues + ",[Notes]=" + New;

            New = Utils.valNull(X.AttachmentType.ToString(), true);
            Val = Val + "," + New;
            Col += ",[AttachmentType]";
            colValues = colValues + ",[AttachmentType]=" + New;

            New = Utils.valNull(X.CreatedBy.ToString(), true);
            Val = Val + "," + New;
            Col += ",[CreatedBy]";
            colValues = colValues + ",[CreatedBy]=" + New;

            New = Utils.valNull(Utils.ToDateString(X.CreatedOn));
            Val = Val + "," + New;
            Col += ",[CreatedOn]";
            colValues = colValues + ",[CreatedOn]=" + New;

            // A new attachment always starts with UpdatedBy and UpdatedOn as NULL and IsDeleted as
            // 0, whatever X holds.
            New = "NULL";
            Val = Val + "," + New;
            Col += ",[UpdatedBy]";
            colValues = colValues + ",[UpdatedBy]=" + New;

            New = "NULL";
            Val = Val + "," + New;
            Col += ",[UpdatedOn]";
            colValues = colValues + ",[UpdatedOn]=" + New;

            New = "0";
            Val = Val + "," + New;
            Col += ",[IsDeleted]";
            colValues = colValues + ",[IsDeleted]=" + New;


            // Substring(1) strips the leading comma from each list and Substring(5) strips the
            // leading " AND " from the condition. Any "&=" in the condition becomes "=".
            SqlDataReader SDR = await Utils.I("VesselRegisterAppnAttachment", Col.Substring(1), Val.Substring(1), colValues.Substring(1), queryStringValues.Substring(5).Replace("&=", "="));


            r = DTO.VesselRegisterAppnAttachment(SDR);

            return r;
        }

        /// <summary>
        /// Validates for Edit, loads the stored row through the check method, then compares each
        /// field's valNull text with the stored one. Only changed fields join cmd. If only Notes
        /// differs, cmd is ",[Notes]=" plus the new value, and Utils.K receives it without the
        /// leading comma.
        /// </summary>
        public static async Task<List<VesselRegisterAppnAttachment>> Edit(VesselRegisterAppnAttachment X)
        {
            List<VesselRegisterAppnAttachment> r;

            await BusinessLogic.ValidateBeforePost(X, Utils.CrudAction.Edit);
            string cmd = "";
            string queryStringValues = "";
            // The check throws when the row is missing, when the row version differs or when the
            // self-edit rules refuse the change, so no update runs in those cases.
            VesselRegisterAppnAttachment oldData = await CRUD.VesselRegisterAppnAttachmentCheck(X);

            VesselRegisterAppnAttachment Z = oldData;
            oldData = null;


            string New, Old;

            // EntryID only forms the key and is never put in the list of changed columns.
            New = Utils.valNull(X.EntryID.ToString(CultureInfo.InvariantCulture), true);
            queryStringValues = queryStringValues + ",[EntryID]=" + New;

            New = Utils.valNull(X.VesselRegisterAppnFK.ToString(CultureInfo.InvariantCulture), true);

            Old = Utils.valNull(Z.VesselRegisterAppnFK.ToString(CultureInfo.InvariantCulture), true);
            if (New != Old)
                cmd = cmd + ",[VesselRegisterAppnFK]=" + New;

            New = Utils.valNull(X.Filename);

            Old = Utils.valNull(Z.Filename);
            if (New != Old)
                cmd = cmd + ",[Filename]=" + New;

            New = Utils.valNull(X.FileSize.ToString(), true);

            Old = Utils.valNull(Z.FileSize.ToString(), true);
            if (New != Old)
                cmd = cmd + ",[FileSize]=" + New;

            New = Utils.valNull(X.MimeType);

            Old = Utils.valNull(Z.MimeType);
            if (New != Old)
                cmd = cmd + ",[MimeType]=" + New;

            New = Utils.valNull(X.Notes);

            Old = Utils.valNull(Z.Notes);
            if (New != Old)
                cmd = cmd + ",[Notes]=" + New;

            New = Utils.valNull(X.AttachmentType.ToString(), true);

            Old = Utils.valNull(Z.AttachmentType.ToString(), true);
            if (New != Old)
                cmd = cmd + ",[AttachmentType]=" + New;

            // UpdatedBy and UpdatedOn are compared like any other field, so they are written only
            // when the caller sets them to values that differ from the stored ones.
            New = Utils.valNull(X.UpdatedBy.ToString(), true);

            Old = Utils.valNull(Z.UpdatedBy.ToString(), true);
            if (New != Old)
                cmd = cmd + ",[UpdatedBy]=" + New;

            New = Utils.valNull(Utils.ToDateString(X.UpdatedOn));

            Old = Utils.valNull(Utils.ToDateString(Z.UpdatedOn));
            if (New != Old)
                cmd = cmd + ",[UpdatedOn]=" + New;

            New = Utils.valNull(X.IsDeleted.ToString(CultureInfo.InvariantCulture), true);

            Old = Utils.valNull(Z.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (New != Old)
                cmd = cmd + ",[IsDeleted]=" + New;
            // Returns null, not an empty list, when nothing differs, and then Utils.K is never
            // called.
            if (cmd == "")
                return null;


            SqlDataReader SDR = await Utils.K("VesselRegisterAppnAttachment", cmd.Substring(1), queryStringValues.Substring(1).Replace("&=", "="));
            r = DTO.VesselRegisterAppnAttachment(SDR);

            return r;
        }

        /// <summary>
        /// Validates for Delete and runs the same stored-row check. It then passes "[EntryID]=n" as
        /// the only condition to Utils.M and returns the number of rows it reports.
        /// </summary>
        public static async Task<int> Delete(VesselRegisterAppnAttachment X)
        {
            int r;

            await BusinessLogic.ValidateBeforePost(X, Utils.CrudAction.Delete);
            string cmd = "";
            string queryStringValues = "";
            VesselRegisterAppnAttachment oldData = await CRUD.VesselRegisterAppnAttachmentCheck(X);

            VesselRegisterAppnAttachment Z = oldData;
            oldData = null;

            queryStringValues = X.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(queryStringValues))
                queryStringValues = "NULL";

            cmd = cmd + ",[EntryID]=" + queryStringValues;

            int rowAffacted = await Utils.M("VesselRegisterAppnAttachment", cmd.Substring(1).Replace("&=", "="));

            r = rowAffacted;

            return r;
        }
        #endregion

        #region Access Data

        /// <summary>
        /// Every argument must parse: PortFK and CreatedBy as integers and CreatedOn as a DateTime,
        /// otherwise the call throws an exception naming the parameter. The values are then joined
        /// into equality clauses on V_VesselRegisterAppn.
        /// </summary>
        public static async Task<List<VesselRegisterAppn>> GetVesselRegisterAppnByFilter(string PortFK, string CreatedBy, string CreatedOn)
        {
            if (PortFK.ToLower() != "All")
                if (!int.TryParse(PortFK, out _))
                {
                    throw new Exception("Invalid value for parameter [@PortFK]");
                }

            if (CreatedBy.ToLower() != "All")
                if (!int.TryParse(CreatedBy, out _))
                {
                    throw new Exception("Invalid value for parameter [@CreatedBy]");
                }

            if (CreatedOn.ToLower() != "All")
                if (!DateTime.TryParse(CreatedOn, out _))
                {
                    throw new Exception("Invalid value for parameter [@CreatedOn]");
                }

            SqlDataReader x = await Utils.V("SELECT * FROM V_VesselRegisterAppn WHERE PortFK = " + PortFK + " AND CreatedBy = " + CreatedBy + " AND CreatedOn = " + CreatedOn);
            List<VesselRegisterAppn> r = DTO.VesselRegisterAppn(x);

            return r;
        }

        /// <summary>
        /// PortFK, the start row index and the maximum row count go straight to ALL, which produces
        /// the whole query.
        /// </summary>
        public static async Task<List<VesselRegisterAppn>> VesselRegisterAppn(string PortFK, int StartRowIndex, int MaximumRows)
        {
            SqlDataReader x = await Utils.V(Models.VesselRegisterAppn.ALL(PortFK, StartRowIndex, MaximumRows));
            List<VesselRegisterAppn> r = DTO.VesselRegisterAppn(x);
            return r;
        }

        public static async Task<List<VesselRegisterAppn>> GetVesselRegisterAppnSorted(string PortFK, string sortExpression, int rowOffset, int StartRowIndex, int MaximumRows)
        {
            // An empty sort expression passes. Otherwise it must be an optional "order by", then
            // comma-separated names made of word characters, dots or brackets, each with an
            // optional asc or desc. "Name desc, [PortFK]" passes, while "Name;x" throws.
            if (!string.IsNullOrEmpty(sortExpression) && !Regex.IsMatch(sortExpression, @"^\s*((order\s+by\s+)?[\w\.\[\]]+(\s+(asc|desc))?(\s*,\s*[\w\.\[\]]+(\s+(asc|desc))?)*)?\s*$", RegexOptions.IgnoreCase))
                throw new ArgumentException("Invalid sort expression");

            // Paging here comes from rowOffset and MaximumRows in the OFFSET/FETCH clause, added
            // after the query that ALL builds.
            SqlDataReader x = await Utils.V(Models.VesselRegisterAppn.ALL(PortFK, StartRowIndex, MaximumRows) + " ORDER BY " + sortExpression + " OFFSET " + rowOffset.ToString(CultureInfo.InvariantCulture) + " ROWS FETCH NEXT " + MaximumRows.ToString(CultureInfo.InvariantCulture) + " ROWS ONLY");
            List<VesselRegisterAppn> r = DTO.VesselRegisterAppn(x);
            return r;
        }

        public static async Task<List<VesselRegisterAppn>> GetVesselRegisterAppnWhere(string VesselRegisterAppnPK, int StartRowIndex, int MaximumRows, string addWhere)
        {
            // addWhere must pass IsFilterCondition before it is appended to the ALL query,
            // otherwise the call throws.
            if (!IsFilterCondition(addWhere)) throw new Exception("Invalid filter");
            SqlDataReader x = await Utils.V(Models.VesselRegisterAppn.ALL(VesselRegisterAppnPK, StartRowIndex, MaximumRows) + addWhere);
            List<VesselRegisterAppn> r = DTO.VesselRegisterAppn(x);
            return r;
        }

        #endregion
    }
}
