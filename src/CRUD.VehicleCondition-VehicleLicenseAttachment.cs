/*
 * Reads VehicleCondition rows, and creates, edits, deletes and fetches VehicleLicenseAttachment
 * rows, by building SQL text, passing it to Utils helpers and mapping each SqlDataReader to model
 * lists with Models.DTO. The VehicleCondition readers send SELECT text to Utils.V and differ only
 * in how they extend the query from VehicleCondition.ALL. Each attachment writer first awaits
 * BusinessLogic.ValidateBeforePost for its CrudAction and then hands the built text to Utils.I,
 * Utils.K or Utils.M. Edit and delete first load the stored row through
 * GetVehicleLicenseAttachment, which matches on EntryID and TenantIP, so the caller's model must
 * carry both.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async static Task<List<Models.VehicleCondition>> GetVehicleConditions(string IP)
        {
            // The literal "null", in any case, selects rows whose tenantip IS NULL. Any other
            // value longer than 150 characters is rejected before a query is built; a shorter one
            // is compared through SingleQuotesExceptNull.
            if (IP.ToLower() != "null" && IP.Length > 150) { throw new Exception("invalid request"); };

            // Only rows with Is_Deleted_VC = 0 are returned, whichever tenant branch is taken.
            SqlDataReader dr = await Utils.V("select * from VehicleCondition where Is_Deleted_VC = 0 and tenantip" + (IP.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(IP)));
            return Models.DTO.VehicleCondition(dr);
        }

        public async static Task<List<Models.VehicleCondition>> GetVehicleConditions(string IP, int scp, int vmfk)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.VehicleCondition.ALL(IP, scp, vmfk));
            return Models.DTO.VehicleCondition(dr);
        }

        public async static Task<List<Models.VehicleCondition>> GetVehicleConditions(string IP, string filter, int eid, int scp, int vmfk)
        {
            // The filter is placed as given between the ALL text and the INDEV_VC condition, so it
            // must already be SQL that continues that text. eid is formatted with the invariant
            // culture.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.VehicleCondition.ALL(IP, scp, vmfk) + " " + filter + " and INDEV_VC = " + eid.ToString(CultureInfo.InvariantCulture));
            return Models.DTO.VehicleCondition(dr);
        }

        public async static Task<List<Models.VehicleCondition>> GetVehicleConditions(string IP, int scp, int vmfk, string filter)
        {
            // The filter is appended straight after the ALL text, so IsFilterCondition must accept
            // it first; a rejected filter raises an Exception and no query runs.
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.VehicleCondition.ALL(IP, scp, vmfk) + filter);
            return Models.DTO.VehicleCondition(dr);
        }

        //VEHICLE LICENSE ATTACHMENTS
        public async static Task<List<Models.VehicleLicenseAttachment>> CreateVehicleLicenseAttachment(Models.VehicleLicenseAttachment MBT)
        {
            // Validation comes first, so a rejected model throws before any SQL text is built.
            await BusinessLogic.ValidateBeforePost(MBT, Utils.CrudAction.Create);

            // s collects column names, ss values, fd "col = val" assignments and fs " and col =
            // val" match conditions. Each entry starts with a separator, which the Substring calls
            // at the end strip off.
            string s = "";
            string fs = "";
            string ss = "";
            string val = "";
            string fd = "";

            // Only VehicleLicenseFK and Filename are added to fs, so the match condition passed to
            // Utils.I uses just these two columns.
            val = Utils.valNull(MBT.VehicleLicenseFK.ToString(CultureInfo.InvariantCulture), true);
            fs = fs + " and VehicleLicenseFK = " + val;
            ss = ss + ", " + val;
            s += ", VehicleLicenseFK";
            fd = fd + ", VehicleLicenseFK = " + val;

            val = Utils.valNull(MBT.Filename);
            fs = fs + " and Filename = " + val;
            ss = ss + ", " + val;
            s += ", Filename";
            fd = fd + ", Filename = " + val;

            val = Utils.valNull(MBT.FileSize.ToString(), true);
            ss = ss + ", " + val;
            s += ", FileSize";
            fd = fd + ", FileSize = " + val;

            val = Utils.valNull(MBT.MimeType);
            ss = ss + ", " + val;
            s += ", MimeType";
            fd = fd + ", MimeType = " + val;

            val = Utils.valNull(MBT.Notes);
            ss = ss + ", " + val;
            s += ", Notes";
            fd = fd + ", Notes = " + val;

            val = Utils.valNull(MBT.AttachmentType.ToString(), true);
            ss = ss + ", " + val;
            s += ", AttachmentType";
            fd = fd + ", AttachmentType = " + val;

            val = Utils.valNull(MBT.CreatedBy.ToString(), true);
            ss = ss + ", " + val;
            s += ", CreatedBy";
            fd = fd + ", CreatedBy = " + val;

            val = Utils.valNull(Utils.ToDateString(MBT.CreatedOn));
            ss = ss + ", " + val;
            s += ", CreatedOn";
            fd = fd + ", CreatedOn = " + val;

            // On create, UpdatedBy and UpdatedOn are always written as SQL null and IsDeleted as
            // 0, whatever the model holds.
            val = "null";
            ss = ss + ", " + val;
            s += ", UpdatedBy";
            fd = fd + ", UpdatedBy = " + val;

            val = "null";
            ss = ss + ", " + val;
            s += ", UpdatedOn";
            fd = fd + ", UpdatedOn = " + val;

            val = "0";
            ss = ss + ", " + val;
            s += ", IsDeleted";
            fd = fd + ", IsDeleted = " + val;

            // Substring(2) drops the leading ", " and Substring(5) drops the leading " and ". For
            // example, " and VehicleLicenseFK = 7 and Filename = X" becomes "VehicleLicenseFK = 7
            // and Filename = X". Empty quoted strings in the condition are then turned into null.
            SqlDataReader dr = await Utils.I("VehicleLicenseAttachment", s.Substring(2), ss.Substring(2), fd.Substring(2), fs.Substring(5).Replace("''", "null"));
            return Models.DTO.VehicleLicenseAttachment(dr);
        }

        public async static Task<List<Models.VehicleLicenseAttachment>> EditVehicleLicenseAttachment(Models.VehicleLicenseAttachment MBT)
        {
            await BusinessLogic.ValidateBeforePost(MBT, Utils.CrudAction.Edit);

            string fd = "";
            string ss = "";
            string id1 = "";
            string id2 = "";
            // GetVehicleLicenseAttachment indexes [0], so when no row matches EntryID and TenantIP
            // it throws before any update text is built.
            Models.VehicleLicenseAttachment EMBT = await GetVehicleLicenseAttachment(MBT);
            Models.VehicleLicenseAttachment BMBT = EMBT;
            EMBT = null;
            // ss holds only the EntryId condition, which becomes the row selector passed to
            // Utils.K.
            id1 = Utils.valNull(MBT.EntryID.ToString(CultureInfo.InvariantCulture), true);
            ss = ss + " and EntryId = " + id1;

            // Each column formats both the new value and the stored value the same way, and adds
            // "col = new" to fd only when the two texts differ. CreatedBy and CreatedOn are not
            // compared, so an edit never changes them.
            id1 = Utils.valNull(MBT.VehicleLicenseFK.ToString(CultureInfo.InvariantCulture), true);
            id2 = Utils.valNull(BMBT.VehicleLicenseFK.ToString(CultureInfo.InvariantCulture), true);
            if (id1 != id2) fd = fd + ", VehicleLicenseFK = " + id1;

            id1 = Utils.valNull(MBT.Filename);
            id2 = Utils.valNull(BMBT.Filename);
            if (id1 != id2) fd = fd + ", Filename = " + id1;

            id1 = Utils.valNull(MBT.FileSize.ToString(), true);
            id2 = Utils.valNull(BMBT.FileSize.ToString(), true);
            if (id1 != id2) fd = fd + ", FileSize = " + id1;

            id1 = Utils.valNull(MBT.MimeType);
            id2 = Utils.valNull(BMBT.MimeType);
            if (id1 != id2) fd = fd + ", MimeType = " + id1;

            id1 = Utils.valNull(MBT.Notes);
            id2 = Utils.valNull(BMBT.Notes);
            if (id1 != id2) fd = fd + ", Notes = " + id1;

            id1 = Utils.valNull(MBT.AttachmentType.ToString(), true);
            id2 = Utils.valNull(BMBT.AttachmentType.ToString(), true);
            if (id1 != id2) fd = fd + ", AttachmentType = " + id1;

            id1 = Utils.valNull(MBT.UpdatedBy.ToString(), true);
            id2 = Utils.valNull(BMBT.UpdatedBy.ToString(), true);
            if (id1 != id2) fd = fd + ", UpdatedBy = " + id1;

            id1 = Utils.valNull(Utils.ToDateString(MBT.UpdatedOn));
            id2 = Utils.valNull(Utils.ToDateString(BMBT.UpdatedOn));
            if (id1 != id2) fd = fd + ", UpdatedOn = " + id1;

            id1 = Utils.valNull(MBT.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            id2 = Utils.valNull(BMBT.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (id1 != id2) fd = fd + ", IsDeleted = " + id1;

            if (fd == "")
            {
                return null; // to identify whether no changes made or not
            }

            // Substring(2) strips the leading ", " from the assignments, and Substring(5) reduces
            // " and EntryId = n" to "EntryId = n".
            SqlDataReader dr = await Utils.K("VehicleLicenseAttachment", fd.Substring(2), ss.Substring(5).Replace("''", "null"));
            return Models.DTO.VehicleLicenseAttachment(dr);
        }

        public async static Task<int> DeleteVehicleLicenseAttachment(Models.VehicleLicenseAttachment MBT)
        {
            await BusinessLogic.ValidateBeforePost(MBT, Utils.CrudAction.Delete);

            string fd = "";
            string val = "";
            // The lookup throws when no row matches EntryID and TenantIP, so the delete stops
            // before Utils.M is called.
            Models.VehicleLicenseAttachment EMBT = await GetVehicleLicenseAttachment(MBT);
            Models.VehicleLicenseAttachment BMBT = EMBT;
            EMBT = null;
            val = MBT.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(val))
                val = "null";
            fd = fd + " and EntryId = " + val;
            // The condition passed to Utils.M is "EntryId = n", and the int it returns is passed
            // back to the caller.
            return await Utils.M("VehicleLicenseAttachment", fd.Substring(5).Replace("''", "null"));
        }

        public async static Task<Models.VehicleLicenseAttachment> GetVehicleLicenseAttachment(Models.VehicleLicenseAttachment MBT)
        {
            // A null TenantIP is treated as empty, and single quotes are doubled inside the N'...'
            // literal; for example, O'Hare becomes N'O''Hare'.
            SqlDataReader dataReader = await Utils.V("select * from VehicleLicenseAttachment where EntryId = " + MBT.EntryID.ToString(CultureInfo.InvariantCulture) + " and TenantIP = N'" + (MBT.TenantIP ?? "").Replace("'", "''") + "'");
            // Indexing [0] throws when nothing matches; when several rows match, only the first
            // one is returned.
            return Models.DTO.VehicleLicenseAttachment(dataReader)[0];
        }
    }
}
