using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region [ SchoolAttachment ]
        #if REPEAT // built in CRUD.SchoolAttachment.CreateUpdateDelete.cs
        public static async Task<List<SchoolAttachment>> SchoolAttachment(String SchoolAttachmentIDObjectIDOrObjectEntryIDOrEntryID, Int32 ObjectID, Int32 ObjectEntryID)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.SchoolAttachment.ALL(SchoolAttachmentIDObjectIDOrObjectEntryIDOrEntryID, ObjectID, ObjectEntryID));
            return DTO.SchoolAttachment(dr);
        }
        #endif
        public static async Task<List<SchoolAttachment>> SchoolAttachment(String SchoolAttachmentIDObjectIDOrObjectEntryIDOrEntryID, String FilterText, Int32 FilterID, int page, int pageSize)
        {
            if (!IsFilterCondition(FilterText)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.SchoolAttachment.ALL(SchoolAttachmentIDObjectIDOrObjectEntryIDOrEntryID, page, pageSize) + global::A.OTWB.B(1493668) + FilterText + global::A.OTWB.B(1493675) + FilterID.ToString(CultureInfo.InvariantCulture));
            return DTO.SchoolAttachment(dr);
        }
        public static async Task<List<SchoolAttachment>> SchoolAttachment(String SchoolAttachmentIDObjectIDOrObjectEntryIDOrEntryID, Int32 ObjectID, Int32 ObjectEntryID, String extraFilter)
        {
            if (!IsFilterCondition(extraFilter)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.SchoolAttachment.ALL(SchoolAttachmentIDObjectIDOrObjectEntryIDOrEntryID, ObjectID, ObjectEntryID) + extraFilter);
            return DTO.SchoolAttachment(dr);
        }
        #endregion
        #region [ SchoolAttachmentType ]
        public static async Task<List<SchoolAttachmentType>> UpdateSchoolAttachmentType(SchoolAttachmentType obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Create);

            String columns = "";
            String filter = "";
            String value = "";
            String values = "";
            String assignments = "";

            value = Utils.valNull(obj.SchoolAttachmentTypeName);
            filter += global::A.OTWB.B(2213038) + value;
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(2213103);
            assignments += global::A.OTWB.B(2213156) + value;

            value = Utils.valNull(obj.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1511118);
            assignments += global::A.OTWB.B(1511143) + value;

            value = Utils.valNull(obj.CreatedBy.ToString(), true);
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492285);
            assignments += global::A.OTWB.B(1492308) + value;

            value = Utils.valNull(Utils.ToDateString(obj.CreatedOn));
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492337);
            assignments += global::A.OTWB.B(1492360) + value;

            value = global::A.OTWB.B(1525);
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492389);
            assignments += global::A.OTWB.B(1492412) + value;

            value = global::A.OTWB.B(1525);
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492441);
            assignments += global::A.OTWB.B(1492464) + value;

            value = global::A.OTWB.B(1534);
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492493);
            assignments += global::A.OTWB.B(1492516) + value;

            SqlDataReader dr = await Utils.I(global::A.OTWB.B(2213215), columns.Substring(2), values.Substring(2), assignments.Substring(2), filter.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            return DTO.SchoolAttachmentType(dr);
        }

        public static async Task<List<SchoolAttachmentType>> SaveSchoolAttachmentType(SchoolAttachmentType obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Edit);

            String changes = "";
            String filter = "";

            SchoolAttachmentType oldObj = await GetStoredSchoolAttachmentType(obj);

            String id = Utils.valNull(obj.EntryID.ToString(CultureInfo.InvariantCulture), true);
            filter += global::A.OTWB.B(1492638) + id;

            String v2 = Utils.valNull(obj.SchoolAttachmentTypeName);
            String v1 = Utils.valNull(oldObj.SchoolAttachmentTypeName);
            if (v2 != v1) changes += global::A.OTWB.B(2213156) + v2;

            v2 = Utils.valNull(obj.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            v1 = Utils.valNull(oldObj.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (v2 != v1) changes += global::A.OTWB.B(1511143) + v2;

            v2 = Utils.valNull(obj.UpdatedBy.ToString(), true);
            v1 = Utils.valNull(oldObj.UpdatedBy.ToString(), true);
            if (v2 != v1) changes += global::A.OTWB.B(1492412) + v2;

            v2 = Utils.valNull(Utils.ToDateString(obj.UpdatedOn));
            v1 = Utils.valNull(Utils.ToDateString(oldObj.UpdatedOn));
            if (v2 != v1) changes += global::A.OTWB.B(1492464) + v2;

            v2 = Utils.valNull(obj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            v1 = Utils.valNull(oldObj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (v2 != v1) changes += global::A.OTWB.B(1492516) + v2;

            if (changes == "") return null;

            SqlDataReader dr = await Utils.K(global::A.OTWB.B(2213215), changes.Substring(2), filter.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.SchoolAttachmentType(dr);
        }

        public static async Task<int> DeleteSchoolAttachmentType(SchoolAttachmentType obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Delete);

            String filter = "";

            await GetStoredSchoolAttachmentType(obj);
            String id = obj.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(id)) id = global::A.OTWB.B(1525);

            filter += global::A.OTWB.B(1492638) + id;
            int result = await Utils.M(global::A.OTWB.B(2213215), filter.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return result;
        }

        public static async Task<List<SchoolAttachmentType>> SchoolAttachmentType(int entryID)
        {
            SqlDataReader dr = await Utils.V(new ErpWeb.Services.Models.SchoolAttachmentType()._SelectSQL + " where EntryID = @EntryID", new SqlParameter("@EntryID", entryID));
            return DTO.SchoolAttachmentType(dr);
        }

        public static async Task<SchoolAttachmentType> GetStoredSchoolAttachmentType(SchoolAttachmentType obj)
        {
            List<SchoolAttachmentType> oldObj_list = await SchoolAttachmentType(obj.EntryID);
            SchoolAttachmentType oldObj;

            if (oldObj_list == null || oldObj_list.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
            oldObj = oldObj_list[0];

            if (oldObj.SysRowVersion != obj.SysRowVersion)
                throw new Exception(global::A.OTWB.B(1492740));

            if (obj.UpdatedBy.HasValue && oldObj.CreatedBy.HasValue &&
                oldObj.CreatedBy.Value != obj.UpdatedBy.Value)
            {
                List<Config> check_list = await DTO.Config(global::A.OTWB.B(14533) + obj.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                if (check_list == null || check_list.Count == 0)
                {
                    List<UserData> UD_list = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) +
                                                 Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) +
                                                 oldObj.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() +
                                                 global::A.OTWB.B(16477) + 1.ToString());
                    if (UD_list != null && UD_list.Count > 0 && UD_list[0].IsActive && !UD_list[0].IsDeleted)
                    {
                        DataTable dt = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + obj.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + oldObj.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false);

                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        {
                            throw new Exception(global::A.OTWB.B(1492988));
                        }

                        dt = null;
                    }
                }
            }

            return oldObj;
        }

        public static async Task<List<SchoolAttachmentType>> SchoolAttachmentTypeFirstPage()
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.SchoolAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.SchoolAttachmentType(dr);
        }
        #endregion
    }
}
