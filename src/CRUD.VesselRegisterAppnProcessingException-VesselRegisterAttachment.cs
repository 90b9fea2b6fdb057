/*
 * Runs reads and writes for vessel register attachments, plus one ordered read of processing
 * exceptions. Create, update and delete each begin with BusinessLogic.ValidateBeforePost; update
 * and delete then call filldata, which reloads the stored row by EntryID and enforces the
 * row-version and creator/updater checks before anything is sent. Create builds field, value, set
 * and change strings one field at a time; update compares each field with the stored row and sends
 * only those that differ. Readers returned from Utils are turned into lists by
 * DTO.VesselRegisterAttachment.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<VesselRegisterAppnProcessingException>> VesselRegisterAppnProcessingException(string where, int page, int pageSize, string orderby)
        {
            // orderby must pass IsFilterCondition and is appended unchanged to the paged ALL query
            // for processing exceptions.
            if (!IsFilterCondition(orderby)) throw new Exception("Invalid filter");
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.VesselRegisterAppnProcessingException.ALL(where, page, pageSize) + orderby);
            return DTO.VesselRegisterAppnProcessingException(dr);
        }

        public static async Task<List<VesselRegisterAttachment>> VesselRegisterAttachment(VesselRegisterAttachment postdata)
        {
            await BusinessLogic.ValidateBeforePost(postdata, Utils.CrudAction.Create);

            string sqlfields = "";
            string sqlvalues = "";
            string changes = "";
            string val = "";
            string sqlset = "";

            // Each field adds a fragment to sqlvalues, sqlfields and sqlset; only VesselRegisterFK
            // and Filename also add to changes, which becomes the last argument to Utils.I.
            val = Utils.valNull(postdata.VesselRegisterFK.ToString(CultureInfo.InvariantCulture), isNumeric: true);
            changes += global::A.OTWB.B(1906132) + val;
            sqlvalues += global::A.OTWB.B(2226) + val;
            sqlfields += global::A.OTWB.B(1906181);
            sqlset += global::A.OTWB.B(1906218) + val;

            val = Utils.valNull(postdata.Filename);
            changes += global::A.OTWB.B(1510186) + val;
            sqlvalues += global::A.OTWB.B(2226) + val;
            sqlfields += global::A.OTWB.B(1510219);
            sqlset += global::A.OTWB.B(1510240) + val;

            // Numeric fields pass isNumeric: true to valNull; text fields use its default.
            val = Utils.valNull(postdata.FileSize.ToString(), isNumeric: true);
            sqlvalues += global::A.OTWB.B(2226) + val;
            sqlfields += global::A.OTWB.B(1510267);
            sqlset += global::A.OTWB.B(1510288) + val;

            val = Utils.valNull(postdata.MimeType);
            sqlvalues += global::A.OTWB.B(2226) + val;
            sqlfields += global::A.OTWB.B(1510315);
            sqlset += global::A.OTWB.B(1510336) + val;

            val = Utils.valNull(postdata.Notes);
            sqlvalues += global::A.OTWB.B(2226) + val;
            sqlfields += global::A.OTWB.B(1493949);
            sqlset += global::A.OTWB.B(1493964) + val;

            val = Utils.valNull(postdata.AttachmentType.ToString(), isNumeric: true);
            sqlvalues += global::A.OTWB.B(2226) + val;
            sqlfields += global::A.OTWB.B(1510363);
            sqlset += global::A.OTWB.B(1510396) + val;

            val = Utils.valNull(postdata.CreatedBy.ToString(), isNumeric: true);
            sqlvalues += global::A.OTWB.B(2226) + val;
            sqlfields += global::A.OTWB.B(1492285);
            sqlset += global::A.OTWB.B(1492308) + val;

            val = Utils.valNull(Utils.ToDateString(postdata.CreatedOn));
            sqlvalues += global::A.OTWB.B(2226) + val;
            sqlfields += global::A.OTWB.B(1492337);
            sqlset += global::A.OTWB.B(1492360) + val;

            // The last three fragments use constant arguments instead of postdata fields, so none
            // of these values comes from the caller.
            val = global::A.OTWB.B(1525);
            sqlvalues += global::A.OTWB.B(2226) + val;
            sqlfields += global::A.OTWB.B(1492389);
            sqlset += global::A.OTWB.B(1492412) + val;

            val = global::A.OTWB.B(1525);
            sqlvalues += global::A.OTWB.B(2226) + val;
            sqlfields += global::A.OTWB.B(1492441);
            sqlset += global::A.OTWB.B(1492464) + val;

            val = global::A.OTWB.B(1534);
            sqlvalues += global::A.OTWB.B(2226) + val;
            sqlfields += global::A.OTWB.B(1492493);
            sqlset += global::A.OTWB.B(1492516) + val;

            // Each string is trimmed of its first characters with Substring before the call, and
            // changes also goes through a Replace.
            SqlDataReader dr = await Utils.I(global::A.OTWB.B(1915374), sqlfields.Substring(2), sqlvalues.Substring(2), sqlset.Substring(2), changes.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.VesselRegisterAttachment(dr);
        }

        public static async Task<List<VesselRegisterAttachment>> VesselRegisterAttachment_update(VesselRegisterAttachment updatedata)
        {
            await BusinessLogic.ValidateBeforePost(updatedata, Utils.CrudAction.Edit);

            string sqlset = "";
            string changes = "";
            string val = "";
            string oldval = "";

            // filldata throws on a missing row, a stale SysRowVersion or the creator/updater rule,
            // and returns the stored row used in every comparison below.
            VesselRegisterAttachment olddata = await filldata(updatedata);

            // changes holds only the EntryID fragment and becomes the last argument to Utils.K.
            val = Utils.valNull(updatedata.EntryID.ToString(CultureInfo.InvariantCulture), isNumeric: true);
            changes += global::A.OTWB.B(1492638) + val;

            val = Utils.valNull(updatedata.VesselRegisterFK.ToString(CultureInfo.InvariantCulture), isNumeric: true);
            oldval = Utils.valNull(olddata.VesselRegisterFK.ToString(CultureInfo.InvariantCulture), isNumeric: true);
            // A field is added to sqlset only when its valNull form differs from the stored one,
            // so unchanged fields are never sent.
            if (val != oldval) { sqlset += global::A.OTWB.B(1906218) + val; }

            val = Utils.valNull(updatedata.Filename);
            oldval = Utils.valNull(olddata.Filename);
            if (val != oldval) { sqlset += global::A.OTWB.B(1510240) + val; }

            val = Utils.valNull(updatedata.FileSize.ToString(), isNumeric: true);
            oldval = Utils.valNull(olddata.FileSize.ToString(), isNumeric: true);
            if (val != oldval) { sqlset += global::A.OTWB.B(1510288) + val; }

            val = Utils.valNull(updatedata.MimeType);
            oldval = Utils.valNull(olddata.MimeType);
            if (val != oldval) { sqlset += global::A.OTWB.B(1510336) + val; }

            val = Utils.valNull(updatedata.Notes);
            oldval = Utils.valNull(olddata.Notes);
            if (val != oldval) { sqlset += global::A.OTWB.B(1493964) + val; }

            val = Utils.valNull(updatedata.AttachmentType.ToString(), isNumeric: true);
            oldval = Utils.valNull(olddata.AttachmentType.ToString(), isNumeric: true);
            if (val != oldval) { sqlset += global::A.OTWB.B(1510396) + val; }

            // UpdatedBy and UpdatedOn come from the caller, so an edit that changes nothing else
            // still sends them when they differ from the stored values.
            val = Utils.valNull(updatedata.UpdatedBy.ToString(), isNumeric: true);
            oldval = Utils.valNull(olddata.UpdatedBy.ToString(), isNumeric: true);
            if (val != oldval) { sqlset += global::A.OTWB.B(1492412) + val; }

            val = Utils.valNull(Utils.ToDateString(updatedata.UpdatedOn));
            oldval = Utils.valNull(Utils.ToDateString(olddata.UpdatedOn));
            if (val != oldval) { sqlset += global::A.OTWB.B(1492464) + val; }

            val = Utils.valNull(updatedata.IsDeleted.ToString(CultureInfo.InvariantCulture), isNumeric: true);
            oldval = Utils.valNull(olddata.IsDeleted.ToString(CultureInfo.InvariantCulture), isNumeric: true);
            if (val != oldval) { sqlset += global::A.OTWB.B(1492516) + val; }

            // When no field differs no call is made and null is returned, so callers must accept a
            // null list.
            if (sqlset == "")
            {
                return null;
            }

            SqlDataReader dr = await Utils.K(global::A.OTWB.B(1915374), sqlset.Substring(2), changes.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.VesselRegisterAttachment(dr);
        }

        public static async Task<int> VesselRegisterAttachment_delete(VesselRegisterAttachment postdata)
        {
            await BusinessLogic.ValidateBeforePost(postdata, Utils.CrudAction.Delete);

            string changes = "";

            // filldata runs here for its checks; a stale or missing row throws before Utils.M is
            // reached.
            var fdata = await filldata(postdata);
            string entryid = postdata.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(entryid))
            {
                entryid = global::A.OTWB.B(1525);
            }
            changes = changes + global::A.OTWB.B(1492638) + entryid;

            int rowsAffected = await Utils.M(global::A.OTWB.B(1915374), changes.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return rowsAffected;
        }

        /// <summary>
        /// Shared guard for attachment update and delete: requires exactly one stored row with the
        /// caller's EntryID and an equal SysRowVersion, then, when UpdatedBy is set and differs
        /// from the stored CreatedBy, runs a config lookup, a session-user lookup and a final query
        /// in that order.
        /// </summary>
        public static async Task<VesselRegisterAttachment> filldata(VesselRegisterAttachment postdata)
        {
            var x = await VesselRegisterAttachment(postdata.EntryID);
            if (x == null || x.Count != 1) throw new Exception(global::A.OTWB.B(1492669));

            var fdata = x[0];

            if (fdata.SysRowVersion != postdata.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));

            if (postdata.UpdatedBy.HasValue && fdata.CreatedBy != null && fdata.CreatedBy.Value != postdata.UpdatedBy.Value)
            {
                // A non-empty config result for the updater ends the checks; otherwise only an
                // active, undeleted session-user match leads to the final query, whose null table,
                // empty result or first cell equal to a fixed value throws.
                var ucfg = await DTO.Config(global::A.OTWB.B(14533) + postdata.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                if (ucfg == null || ucfg.Count == 0)
                {
                    var uinfo = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + fdata.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1 + global::A.OTWB.B(16477) + 1);
                    if ((uinfo != null) && (uinfo.Count > 0) && (uinfo[0].IsActive == true) && (uinfo[0].IsDeleted == false))
                    {
                        var companyentryid = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + postdata.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + fdata.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                        if (companyentryid == null || companyentryid.Rows.Count == 0 || companyentryid.Rows[0][0].ToString() == global::A.OTWB.B(1534)) throw new Exception(global::A.OTWB.B(1492988));
                        companyentryid = null;
                    }
                    uinfo = null;
                    ucfg = null;
                }

            }

            return fdata;
        }

        /// <summary>
        /// Default read: an empty filter with the default page number and size from Utils.
        /// </summary>
        public static async Task<List<VesselRegisterAttachment>> VesselRegisterAttachment()
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.VesselRegisterAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.VesselRegisterAttachment(dr);
        }

        /// <summary>
        /// filldata reads the stored row through this overload, passing the caller's EntryID.
        /// </summary>
        public static async Task<List<VesselRegisterAttachment>> VesselRegisterAttachment(int EntryID)
        {
            SqlDataReader dr = await Utils.V(global::A.OTWB.B(1915435) + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.VesselRegisterAttachment(dr);
        }
    }
}
