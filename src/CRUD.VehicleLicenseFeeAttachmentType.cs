/*
 * Provides lookup, insert, update and delete for vehicle licence fee attachment types, with the
 * SQL text pieces coming from A.OTWB.B calls keyed by number. Put and Delete first call
 * CheckVehicleLicenseFeeAttachmentType, which reloads the row and requires exactly one match with
 * the same SysRowVersion. When the editor is not the creator, it also checks the creator's access
 * before returning the stored row. Post builds parallel strings from the incoming object for
 * Utils.I; Put sends only the columns whose text differs from the stored row to Utils.K; Delete
 * passes the key text to Utils.M.
 */
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// The parameterless overload returns the first page of the ALL query at the default page
        /// size, not every row.
        /// </summary>
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<VehicleLicenseFeeAttachmentType>> VehicleLicenseFeeAttachmentType() { return DTO.VehicleLicenseFeeAttachmentType(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.VehicleLicenseFeeAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault))); }
        /// <summary>
        /// Appends the id, written in invariant culture, to a fixed query text;
        /// CheckVehicleLicenseFeeAttachmentType relies on this overload to reload a row by EntryID.
        /// </summary>
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<VehicleLicenseFeeAttachmentType>> VehicleLicenseFeeAttachmentType(int i) { return DTO.VehicleLicenseFeeAttachmentType(await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(2920999) + i.ToString(System.Globalization.CultureInfo.InvariantCulture))); }
        /// <summary>
        /// Name is appended to the query text as given, so it must already be in the form that
        /// query expects.
        /// </summary>
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<VehicleLicenseFeeAttachmentType>> VehicleLicenseFeeAttachmentType(string Name) { return DTO.VehicleLicenseFeeAttachmentType(await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(2921149) + Name)); }
        /// <summary>
        /// Passes Name, PageIndex and PageSize straight through to the ALL query builder.
        /// </summary>
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<VehicleLicenseFeeAttachmentType>> VehicleLicenseFeeAttachmentType(string Name, int PageIndex, int PageSize) { return DTO.VehicleLicenseFeeAttachmentType(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.VehicleLicenseFeeAttachmentType.ALL(Name, PageIndex, PageSize))); }
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<VehicleLicenseFeeAttachmentType>> PostVehicleLicenseFeeAttachmentType(VehicleLicenseFeeAttachmentType l)
        {
            await BusinessLogic.ValidateBeforePost(l, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            string c = "", f = "", v = "", loc = "", q = "";
            // Each line sets v from one source, appends it after a fixed prefix to loc and q, and
            // adds a fixed text to c. Only the type name is also added to f.
            v = ErpWeb.Services.MyCode.Utils.valNull(l.VehicleLicenseFeeAttachmentTypeName); f += global::A.OTWB.B(2920681) + v; loc += global::A.OTWB.B(2226) + v; c += global::A.OTWB.B(2920768); q += global::A.OTWB.B(2920843) + v;
            v = ErpWeb.Services.MyCode.Utils.valNull(l.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true); loc += global::A.OTWB.B(2226) + v; c += global::A.OTWB.B(1511118); q += global::A.OTWB.B(1511143) + v;
            v = ErpWeb.Services.MyCode.Utils.valNull(l.CreatedBy.ToString(), true); loc += global::A.OTWB.B(2226) + v; c += global::A.OTWB.B(1492285); q += global::A.OTWB.B(1492308) + v;
            v = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(l.CreatedOn)); loc += global::A.OTWB.B(2226) + v; c += global::A.OTWB.B(1492337); q += global::A.OTWB.B(1492360) + v;
            // The last three entries use fixed texts rather than fields of l, so those columns are
            // written the same way for every new row, whatever the caller set.
            v = global::A.OTWB.B(1525); loc += global::A.OTWB.B(2226) + v; c += global::A.OTWB.B(1492389); q += global::A.OTWB.B(1492412) + v;
            v = global::A.OTWB.B(1525); loc += global::A.OTWB.B(2226) + v; c += global::A.OTWB.B(1492441); q += global::A.OTWB.B(1492464) + v;
            v = global::A.OTWB.B(1534); loc += global::A.OTWB.B(2226) + v; c += global::A.OTWB.B(1492493); q += global::A.OTWB.B(1492516) + v;
            // c, loc and q lose their first two characters and f its first five, and one fixed
            // text in f is replaced by another before the call.
            var dr = await ErpWeb.Services.MyCode.Utils.I(global::A.OTWB.B(2920924), c.Substring(2), loc.Substring(2), q.Substring(2), f.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.VehicleLicenseFeeAttachmentType(dr);
        }
        /// <summary>
        /// Returns null without writing when nothing differs; CheckVehicleLicenseFeeAttachmentType
        /// has still verified the version and access by then.
        /// </summary>
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<VehicleLicenseFeeAttachmentType>> PutVehicleLicenseFeeAttachmentType(VehicleLicenseFeeAttachmentType l)
        {
            await BusinessLogic.ValidateBeforePost(l, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            System.Data.SqlClient.SqlDataReader dr; string f = "", wc = "", v = "", ov = "";
            VehicleLicenseFeeAttachmentType l0;
            // The check throws on a missing row, a version conflict or denied access, so the
            // comparisons below always run against the current stored row.
            l0 = await CRUD.CheckVehicleLicenseFeeAttachmentType(l);
            // EntryID goes only into wc, the key text, and never into f, the list of changed
            // columns.
            v = ErpWeb.Services.MyCode.Utils.valNull(l.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            wc += global::A.OTWB.B(1492638) + v;
            // Each column is compared as valNull text against l0, and only differing columns are
            // appended to f. For example, if only IsRequired changed, f holds that single pair.
            v = ErpWeb.Services.MyCode.Utils.valNull(l.VehicleLicenseFeeAttachmentTypeName); ov = ErpWeb.Services.MyCode.Utils.valNull(l0.VehicleLicenseFeeAttachmentTypeName); if (v != ov) f += global::A.OTWB.B(2920843) + v;
            v = ErpWeb.Services.MyCode.Utils.valNull(l.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true); ov = ErpWeb.Services.MyCode.Utils.valNull(l0.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true); if (v != ov) f += global::A.OTWB.B(1511143) + v;
            v = ErpWeb.Services.MyCode.Utils.valNull(l.UpdatedBy.ToString(), true); ov = ErpWeb.Services.MyCode.Utils.valNull(l0.UpdatedBy.ToString(), true); if (v != ov) f += global::A.OTWB.B(1492412) + v;
            v = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(l.UpdatedOn)); ov = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(l0.UpdatedOn)); if (v != ov) f += global::A.OTWB.B(1492464) + v;
            v = ErpWeb.Services.MyCode.Utils.valNull(l.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true); ov = ErpWeb.Services.MyCode.Utils.valNull(l0.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true); if (v != ov) f += global::A.OTWB.B(1492516) + v;
            if (f == "") return null;
            // f.Substring(2) cuts the prefix before the first pair, and wc.Substring(5) cuts the
            // prefix before the key.
            dr = await ErpWeb.Services.MyCode.Utils.K(global::A.OTWB.B(2920924), f.Substring(2), wc.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.VehicleLicenseFeeAttachmentType(dr);
        }
        public static async System.Threading.Tasks.Task<int> DeleteVehicleLicenseFeeAttachmentType(VehicleLicenseFeeAttachmentType l)
        {
            await BusinessLogic.ValidateBeforePost(l, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            string wc = "", EntryID_out = ""; VehicleLicenseFeeAttachmentType l0;
            // This call matters for its checks: it throws on a missing row, a version conflict or
            // denied access, so no delete is sent in those cases.
            l0 = await CRUD.CheckVehicleLicenseFeeAttachmentType(l);
            EntryID_out = l.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(EntryID_out)) EntryID_out = global::A.OTWB.B(1525);
            wc += global::A.OTWB.B(1492638) + EntryID_out;
            return await ErpWeb.Services.MyCode.Utils.M(global::A.OTWB.B(2920924), wc.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }
        public static async System.Threading.Tasks.Task<VehicleLicenseFeeAttachmentType> CheckVehicleLicenseFeeAttachmentType(VehicleLicenseFeeAttachmentType o)
        {
            var l = await CRUD.VehicleLicenseFeeAttachmentType(o.EntryID);
            if (l == null || l.Count != 1) throw new System.Exception(global::A.OTWB.B(1492669));
            VehicleLicenseFeeAttachmentType l0 = l[0];
            if (l0.SysRowVersion != o.SysRowVersion) throw new System.Exception(global::A.OTWB.B(1492740));
            // As in the attachment path, the access check runs only when UpdatedBy and CreatedBy
            // are both set and differ.
            if (o.UpdatedBy.HasValue && l0.CreatedBy.HasValue && l0.CreatedBy.Value != o.UpdatedBy.Value)
            {
                var Users = await DTO.UserData(global::A.OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + l0.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                // An inactive, deleted or unknown creator leaves User null, which skips the second
                // query, so the stored row is returned.
                var User = Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted ? Users[0] : null;
                if (User != null)
                {
                    var UserAccess = await ErpWeb.Services.MyCode.Utils.GetDTAsync(global::A.OTWB.B(1492892) + o.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + l0.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                    // A missing table, no rows, or a first cell equal to the text from B(1534) all
                    // throw; any other value accepts the edit.
                    if (UserAccess == null || UserAccess.Rows.Count == 0 || UserAccess.Rows[0][0].ToString() == global::A.OTWB.B(1534)) throw new System.Exception(global::A.OTWB.B(1492988));
                }
            }
            return l0;
        }
    }
}
