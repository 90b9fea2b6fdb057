/*
 * Handles BilledVehicle filtered reads and BilledVehicleAttachment reads, creates, edits and
 * deletes against the BilledVehicleAttachments table, as members of the partial CRUD class. Reads
 * build SQL text, await Utils.V and map the reader with DTO methods. Each write calls
 * BusinessLogic.ValidateBeforePost first. Edit and delete then call CheckBeforeDeleteOrUpdate,
 * which reloads the stored row and throws on a missing row, a row-version mismatch or a failed
 * user-hierarchy check, before the EntryID condition goes to Utils.K or Utils.M. Create builds
 * four parallel text lists for Utils.I.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<BilledVehicle>> BilledVehicle(string JoinTables, int CustomerFK, int DealershipFK, string AdditionalFilter)
        {
            // AdditionalFilter is appended directly after the ALL text, so it must pass
            // IsFilterCondition first.
            if (!IsFilterCondition(AdditionalFilter)) throw new Exception("Invalid filter");
            SqlDataReader o = await Utils.V(Models.BilledVehicle.ALL(JoinTables, CustomerFK, DealershipFK) + AdditionalFilter);
            List<BilledVehicle> l = DTO.BilledVehicle(o);
            return l;
        }
        public static async Task<List<BilledVehicleAttachment>> BilledVehicleAttachment()
        {
            // Uses an empty condition with the default page number and page size.
            SqlDataReader o = await Utils.V(Models.BilledVehicleAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            List<BilledVehicleAttachment> l = DTO.BilledVehicleAttachment(o);
            return l;
        }
        public static async Task<List<BilledVehicleAttachment>> BilledVehicleAttachment(int EntryID)
        {
            // Reads the table directly by EntryID; CheckBeforeDeleteOrUpdate relies on this
            // returning exactly one row.
            SqlDataReader o = await Utils.V("SELECT * FROM BilledVehicleAttachments WHERE EntryID=" + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            List<BilledVehicleAttachment> l = DTO.BilledVehicleAttachment(o);
            return l;
        }

        /// <summary>
        /// Builds four lists in step: p holds " AND col=value" pairs for BilledVehicleFK and
        /// Filename only, fi_p the bracketed column names, fi_v the values in the same order, and
        /// iv "col=value" pairs. Each entry starts with a separator that is cut off at the end.
        /// </summary>
        public static async Task<List<BilledVehicleAttachment>> BilledVehicleAttachment(BilledVehicleAttachment billedvehiclefileAttachment)
        {
            await BusinessLogic.ValidateBeforePost(billedvehiclefileAttachment, Utils.CrudAction.Create);
            string p = "";
            string fi_p = "";
            string fi_v = "";
            string iv = "";
            String v;
            v = Utils.valNull(billedvehiclefileAttachment.BilledVehicleFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            p += " AND " + "BilledVehicleFK" + "=" + v; fi_p += ",[BilledVehicleFK]"; fi_v += "," + v; iv += "," + "BilledVehicleFK" + "=" + v;
            v = Utils.valNull(billedvehiclefileAttachment.Filename);
            p += " AND " + "Filename" + "=" + v; fi_p += ",[Filename]"; fi_v += "," + v; iv += "," + "Filename" + "=" + v;
            v = Utils.valNull(billedvehiclefileAttachment.FileSize.ToString(), true);
            fi_p += ",[FileSize]"; fi_v += "," + v; iv += "," + "FileSize" + "=" + v;
            v = Utils.valNull(billedvehiclefileAttachment.MimeType);
            fi_p += ",[MimeType]"; fi_v += "," + v; iv += "," + "MimeType" + "=" + v;
            v = Utils.valNull(billedvehiclefileAttachment.Notes);
            fi_p += ",[Notes]"; fi_v += "," + v; iv += "," + "Notes" + "=" + v;
            v = Utils.valNull(billedvehiclefileAttachment.AttachmentType.ToString(), true);
            fi_p += ",[AttachmentType]"; fi_v += "," + v; iv += "," + "AttachmentType" + "=" + v;
            v = Utils.valNull(billedvehiclefileAttachment.CreatedBy.ToString(), true);
            fi_p += ",[CreatedBy]"; fi_v += "," + v; iv += "," + "CreatedBy" + "=" + v;
            v = Utils.valNull(Utils.ToDateString(billedvehiclefileAttachment.CreatedOn));
            fi_p += ",[CreatedOn]"; fi_v += "," + v; iv += "," + "CreatedOn" + "=" + v;
            // UpdatedBy, UpdatedOn and IsDeleted ignore the object's values; a new row always gets
            // NULL, NULL and 'False'.
            v = "NULL";
            fi_p += ",[UpdatedBy]"; fi_v += "," + v; iv += "," + "UpdatedBy" + "=" + v;
            v = "NULL";
            fi_p += ",[UpdatedOn]"; fi_v += "," + v; iv += "," + "UpdatedOn" + "=" + v;
            v = "'False'";
            fi_p += ",[IsDeleted]"; fi_v += "," + v; iv += "," + "IsDeleted" + "=" + v;
            // Substring(1) drops the leading comma of each list and Substring(5) the leading " AND
            // " of p. For example, BilledVehicleFK 12 and Filename a.pdf give "BilledVehicleFK=…
            // AND Filename=…". Replace then strips every "SET " substring from that condition.
            SqlDataReader o = await Utils.I("BilledVehicleAttachments", fi_p.Substring(1), fi_v.Substring(1), iv.Substring(1), p.Substring(5).Replace("SET ", ""));
            List<BilledVehicleAttachment> l = DTO.BilledVehicleAttachment(o);
            return l;
        }
        public static async Task<List<BilledVehicleAttachment>> EditBilledVehicleAttachment(BilledVehicleAttachment billedvehiclefileAttachment)
        {
            await BusinessLogic.ValidateBeforePost(billedvehiclefileAttachment, Utils.CrudAction.Edit);
            string fi = "";
            string p = "";
            string v1 = "";
            string vo = "";
            // Must run before the comparisons, because Old supplies the stored values and the call
            // throws on conflicts.
            BilledVehicleAttachment Old = await CheckBeforeDeleteOrUpdate(billedvehiclefileAttachment);
            v1 = Utils.valNull(billedvehiclefileAttachment.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            p += " AND " + "EntryID" + "=" + v1;
            v1 = Utils.valNull(billedvehiclefileAttachment.BilledVehicleFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            vo = Utils.valNull(Old.BilledVehicleFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // Each field below joins fi only when its valNull text differs from the stored one.
            // CreatedBy and CreatedOn are never compared, so an edit never changes them.
            if (v1 != vo) fi = fi + "," + "BilledVehicleFK" + "=" + v1;
            v1 = Utils.valNull(billedvehiclefileAttachment.Filename);
            vo = Utils.valNull(Old.Filename);
            if (v1 != vo) fi = fi + "," + "Filename" + "=" + v1;
            v1 = Utils.valNull(billedvehiclefileAttachment.FileSize.ToString(), true);
            vo = Utils.valNull(Old.FileSize.ToString(), true);
            if (v1 != vo) fi = fi + "," + "FileSize" + "=" + v1;
            v1 = Utils.valNull(billedvehiclefileAttachment.MimeType);
            vo = Utils.valNull(Old.MimeType);
            if (v1 != vo) fi = fi + "," + "MimeType" + "=" + v1;
            v1 = Utils.valNull(billedvehiclefileAttachment.Notes);
            vo = Utils.valNull(Old.Notes);
            if (v1 != vo) fi = fi + "," + "Notes" + "=" + v1;
            v1 = Utils.valNull(billedvehiclefileAttachment.AttachmentType.ToString(), true);
            vo = Utils.valNull(Old.AttachmentType.ToString(), true);
            if (v1 != vo) fi = fi + "," + "AttachmentType" + "=" + v1;
            v1 = Utils.valNull(billedvehiclefileAttachment.UpdatedBy.ToString(), true);
            vo = Utils.valNull(Old.UpdatedBy.ToString(), true);
            if (v1 != vo) fi = fi + "," + "UpdatedBy" + "=" + v1;
            v1 = Utils.valNull(Utils.ToDateString(billedvehiclefileAttachment.UpdatedOn));
            vo = Utils.valNull(Utils.ToDateString(Old.UpdatedOn));
            if (v1 != vo) fi = fi + "," + "UpdatedOn" + "=" + v1;
            v1 = Utils.valNull(billedvehiclefileAttachment.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            vo = Utils.valNull(Old.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (v1 != vo) fi = fi + "," + "IsDeleted" + "=" + v1;
            // With no differing field nothing is sent and null is returned, not an empty list.
            if (fi == "") return null;
            // fi loses its leading comma and p its leading " AND " before both go to Utils.K.
            SqlDataReader o = await Utils.K("BilledVehicleAttachments", fi.Substring(1), p.Substring(5).Replace("SET ", ""));
            List<BilledVehicleAttachment> l = DTO.BilledVehicleAttachment(o);
            return l;
        }
        public static async Task<int> DeleteBilledVehicleAttachment(BilledVehicleAttachment billedvehiclefileAttachment)
        {
            await BusinessLogic.ValidateBeforePost(billedvehiclefileAttachment, Utils.CrudAction.Delete);
            String ids;
            ids = "";
            string v = "";
            // Old is unused here; the call is kept for the checks it performs before the delete.
            BilledVehicleAttachment Old = await CheckBeforeDeleteOrUpdate(billedvehiclefileAttachment);
            v = billedvehiclefileAttachment.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(v)) v = "NULL";
            ids = ids + " AND " + "EntryID" + "=" + v;
            // Returns the integer that Utils.M yields for the EntryID condition.
            int i = await Utils.M("BilledVehicleAttachments", ids.Substring(5).Replace("SET ", ""));
            return i;
        }
        public static async Task<BilledVehicleAttachment> CheckBeforeDeleteOrUpdate(BilledVehicleAttachment billedvehiclefileAttachment)
        {
            List<BilledVehicleAttachment> OB = await BilledVehicleAttachment(billedvehiclefileAttachment.EntryID);
            // Zero rows or more than one row with this EntryID both stop the update or delete.
            if (OB == null || OB.Count != 1) throw new System.Exception("DATA INTEGRITY VIOLATION: موضوع شده مورد نظر شما وجود ندارد. لطفا با بخش پشتیبانی تماس بگیرید.");
            BilledVehicleAttachment Old = OB[0];
            // A different SysRowVersion means the stored row has changed since the caller read it,
            // so the write is refused.
            if (Old.SysRowVersion != billedvehiclefileAttachment.SysRowVersion)
                throw new System.Exception("رکورد مورد نظر در همین لحظه و توسط کاربر دیگری تغییر داده شده است، لطفا اطلاعات خود را با دقت بررسی نمایید و مجدداً تغییرات خود را اعمال کنید.");
            // The cross-user check runs only when both ids are present and the updater is not the
            // creator.
            if (billedvehiclefileAttachment.UpdatedBy.HasValue && Old.CreatedBy.HasValue && Old.CreatedBy.Value != billedvehiclefileAttachment.UpdatedBy.Value)
            {
                // If the updater has a SecurityHandlesCRUDConflict config whose value is '1', the
                // hierarchy check is skipped entirely.
                List<Config> configs = await DTO.Config("c.EntryID=" + billedvehiclefileAttachment.UpdatedBy.Value.ToString() + " AND cKey='SecurityHandlesCRUDConflict' AND ISNULL(cValue,'0') = '1' ");
                if (configs == null || configs.Count == 0)
                {
                    List<UserData> user;
                    // Looks up colleagues under the session user with "NULL" as the default for
                    // missing session values. The creator id goes in o, and h and d are both 1.
                    user = await DTO.UserData("Users.GetListOfColleaguesUnder?UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + "&o=" + Old.CreatedBy.Value.ToString() + "&h=" + 1.ToString() + "&d=" + 1.ToString());
                    // An empty result or an inactive or deleted first user leaves the call passing
                    // without the parent check.
                    if (user != null && user.Count > 0 && user[0].IsActive && !user[0].IsDeleted)
                    {
                        // ISNULL makes the query return 1 when a tbUserHierarchy row has the
                        // updater as parent and the creator as child, and 0 otherwise.
                        DataTable dt = await Utils.GetDTAsync(" SELECT ISNULL((SELECT top 1 1 FROM tbUserHierarchy WHERE ParentUserEntryID=" + billedvehiclefileAttachment.UpdatedBy.Value.ToString() + " AND ChildUserEntryID=" + Old.CreatedBy.Value.ToString() + "),0) isParent", false, "", "");
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        {
                            throw new System.Exception("رکورد مورد نظر در همین لحظه و توسط کاربر دیگری تغییر داده شده است، لطفا اطلاعات خود را با دقت بررسی نمایید و مجدداً تغییرات خود را اعمال کنید. (محدودیت در سطح کاربری مانع نمایش کاربر ثبت کننده این رکورد اصلی بوده است).");
                        }
                        dt = null;
                    }
                    user = null;
                }
            }
            // Returns the stored row so the edit method can compare each submitted field against
            // it.
            return Old;
        }
    }
}
