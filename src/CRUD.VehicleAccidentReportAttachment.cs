/*
 * Reads vehicle accident report attachment rows through Utils.V and maps each reader with
 * DTO.VehicleAccidentReportAttachment. It also creates attachment type records through a stored
 * procedure. UpdatePharmaCategory is the check that runs before a change: it reloads the stored
 * row by EntryID and rejects a stale SysRowVersion. When another user created the row, it also
 * runs authority, user and shared-unit lookups. The getter overloads differ only in the filter
 * text they pass to Utils.V, and the paged ones build on the model's ALL.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using System.Web.Configuration;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
    {
        #region VehicleAccidentAttachment
        /// <summary>
        /// Writes nothing and either returns the stored row, not the argument, or throws. It uses
        /// the single-row getter, so a missing EntryID throws, and the two rowversions must be
        /// equal, so an edit based on an older read is refused.
        /// </summary>
        public static async Task<VehicleAccidentReportAttachment> UpdatePharmaCategory(VehicleAccidentReportAttachment VehicleAccidentReportAttachmentForUpdate)
        {
            var list = await VehicleAccidentReportAttachment(VehicleAccidentReportAttachmentForUpdate.EntryID);

            VehicleAccidentReportAttachment currRes = list != null && list.Count == 1 ? list[0] : throw new Exception("لم يتم العثور على الفئة");

            if (currRes.SysRowVersion != VehicleAccidentReportAttachmentForUpdate.SysRowVersion)
                throw new Exception("قد تكون هناك عمليات أخرى على هذه الفئة مما يستدعي عمل تحديث للصفحة");

            // check creater
            if (VehicleAccidentReportAttachmentForUpdate.UpdatedBy.HasValue && currRes.CreatedBy.HasValue
                && currRes.CreatedBy.Value != VehicleAccidentReportAttachmentForUpdate.UpdatedBy.Value)
            {
                // check user authority 
                var configList = await DTO.Config("select 0 from " + LocalUser.UserAuthority_T + " where UserGlobalAccess=" + VehicleAccidentReportAttachmentForUpdate.UpdatedBy.Value + " and IsActive=1 and IsDeleted=0");
                // Any row from the authority table for the updating user ends the checks and
                // allows the change.
                if (configList != null && configList.Count > 0)
                    return currRes;
                var userDataList = await DTO.UserData("select CreatedBy,IsActive,IsDeleted from " + LocalUser.User_T +
                    " where (IsActive=1 and IsDeleted=0 or UserName=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " and GuID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))
                    + ") and EntryID!=" + currRes.CreatedBy.Value + "+0*" + 1 + " and CreatedBy!=" + 1);
                // The unit lookup runs only when the first returned user row is active and not
                // deleted; otherwise the change proceeds without it.
                if (userDataList != null && userDataList.Count > 0 && userDataList[0].IsActive && !userDataList[0].IsDeleted)
                {
                    // Lists user names in the units that either the updater or the creator belongs
                    // to; the inner union all select 0 adds unit 0 to the matched set.
                    var dt = await Utils.GetDTAsync("select UserName from " + LocalUser.UserUnits_T + " t111 where IsActive=1 and IsDeleted=0 and unitEntryID in (select unitEntryID from " + LocalUser.UserUnits_T + " where UserName in (" + VehicleAccidentReportAttachmentForUpdate.UpdatedBy.Value +
                        "," + currRes.CreatedBy.Value + ") and IsActive=1 and IsDeleted=0 union all select 0)", false, "", "");
                    // A null table, an empty result or a first value of "1" all throw, which
                    // blocks the change.
                    if (dt == null || dt.Rows.Count==0 || dt.Rows[0][0].ToString() == "1")
                    {
                        throw new Exception("ليس لديك صلاحية لتغيير بيانات البند");
                    }
                    dt = null;
                }
                configList = null;
                userDataList = null;
            }
            return currRes;
        }

        /// <summary>
        /// Loads the first page with an empty condition, using the paging defaults from Utils.
        /// </summary>
        public static async Task<List<VehicleAccidentReportAttachment>> VehicleAccidentReportAttachment()
        {
            SqlDataReader reader = await Utils.V(Models.VehicleAccidentReportAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.VehicleAccidentReportAttachment(reader);
        }

        /// <summary>
        /// top 1 limits the result to at most one row, and invariant culture keeps the number free
        /// of culture-specific formatting.
        /// </summary>
        public static async Task<List<VehicleAccidentReportAttachment>> VehicleAccidentReportAttachment(int EntryID)
        {
            SqlDataReader reader = await Utils.V("top 1 * from " + LocalUser.VehicleAccidentReportAttachment_T + " where EntryID=" + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.VehicleAccidentReportAttachment(reader);
        }
        /// <summary>
        /// Both arguments accept the text "null" in any case. Any other id must parse as an
        /// integer, and any other UpperEntryID may be at most 250 characters. The id is compared
        /// with the UpperEntryID column, while the UpperEntryID argument is matched against
        /// PharmaCategoryName, or becomes IS NULL when it is "null".
        /// </summary>
        public static async Task<List<VehicleAccidentReportAttachment>> VehicleAccidentReportAttachment(string id, string UpperEntryID)
        {
            if (id.ToLower() != "null")
            {
                if (false == int.TryParse(id, out var _))
                    throw new Exception("خطأ في تحديد البند");
            }
            if (UpperEntryID.ToLower() != "null" && UpperEntryID.Length > 250)
            {
                throw new Exception("خطأ في تحديد اسم الفئة");
            }
            SqlDataReader reader = await Utils.V("* from " + LocalUser.VehicleAccidentReportAttachment_T + " where UpperEntryID=" + id
                + " and PharmaCategoryName" + (UpperEntryID.ToLower() == "null" ? " IS NULL" : "=" + Utils.SingleQuotesExceptNull(UpperEntryID)));

            return DTO.VehicleAccidentReportAttachment(reader);
        }

        public static async Task<List<VehicleAccidentReportAttachment>> VehicleAccidentReportAttachment(string VehicleAccidentReportAttachmentTypeCode, int jtStartIndex, int jtPageSize)
        {
            SqlDataReader reader = await Utils.V(Models.VehicleAccidentReportAttachment.ALL(VehicleAccidentReportAttachmentTypeCode, jtStartIndex, jtPageSize));
            return DTO.VehicleAccidentReportAttachment(reader);
        }
        /// <summary>
        /// Appends a PharmaCategoryName like filter after ALL's text, then a union all select of
        /// the negated jtRecordIndex. A null SearchStr counts as empty, and single quotes are
        /// doubled. For example, O'Hara with index 20 gives like N'%O''Hara%' union all select
        /// -1*20.
        /// </summary>
        public static async Task<List<VehicleAccidentReportAttachment>> VehicleAccidentReportAttachment(string VehicleAccidentReportAttachmentTypeCode, string SearchStr, int jtRecordIndex, int jtStartIndex, int jtPageSize)
        {
            SqlDataReader reader = await Utils.V(Models.VehicleAccidentReportAttachment.ALL(VehicleAccidentReportAttachmentTypeCode, jtStartIndex, jtPageSize)
                + "PharmaCategoryName like N'%" + (SearchStr ?? "").Replace("'", "''")
                + "%' union all select -1*" + jtRecordIndex.ToString(System.Globalization.CultureInfo.InvariantCulture));

            return DTO.VehicleAccidentReportAttachment(reader);
        }
        public static async Task<List<VehicleAccidentReportAttachment>> VehicleAccidentReportAttachment(string VehicleAccidentReportAttachmentTypeCode, int jtStartIndex, int jtPageSize, string SearchStr)
        {
            // Text rejected by IsFilterCondition throws before any query; accepted text is
            // appended unchanged after ALL's output.
            if (!IsFilterCondition(SearchStr)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(Models.VehicleAccidentReportAttachment.ALL(VehicleAccidentReportAttachmentTypeCode, jtStartIndex, jtPageSize) + SearchStr);

            return DTO.VehicleAccidentReportAttachment(reader);
        }


		#endregion
		#region VehicleAccidentReportAttachmentType
        /// <summary>
        /// Validates for creation, then builds comma-led lists in step. tblColumns gets only the
        /// name entry. Each of the seven steps adds one item to each of the other three lists, so
        /// they stay aligned by position: name, IsRequired, CreatedBy, CreatedOn, two fixed nulls
        /// and a fixed 1.
        /// </summary>
        public static async Task<List<VehicleAccidentReportAttachmentType>> CreateVehicleAccidentReportAttachmentType(VehicleAccidentReportAttachmentType VehicleAccidentReportAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(VehicleAccidentReportAttachmentType, Utils.CrudAction.Create);

            string tblColumns = "", tblColumnUpdatedValuesNew = "", tblColumnUpdatedValuesField = "", tblColumnOldValues = "";
            
            string strVal = Utils.valNull(VehicleAccidentReportAttachmentType.VehicleAccidentReportAttachmentTypeName);
            tblColumns += ",VehicleAccidentReportAttachmentTypeName" + strVal;
            tblColumnOldValues += "," + strVal;
            tblColumnUpdatedValuesField += ",N'VehicleAccidentReportAttachmentTypeName '";
            tblColumnUpdatedValuesNew += ",N'اسم الفئة'" + strVal;

            strVal = Utils.valNull(VehicleAccidentReportAttachmentType.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            tblColumnOldValues += "," + strVal;
            tblColumnUpdatedValuesField += ",N'  تعديل يالقرار الإداري'";
            tblColumnUpdatedValuesNew += ",N'إجراء الأداء' " + strVal;
            strVal = Utils.valNull(VehicleAccidentReportAttachmentType.CreatedBy.ToString(), true);
            tblColumnOldValues += "," + strVal;
            tblColumnUpdatedValuesField += ",N'  لم يتم'";
            tblColumnUpdatedValuesNew += ",N'تعديل بيانات الفئة' " + strVal;
            strVal = Utils.valNull(Utils.ToDateString(VehicleAccidentReportAttachmentType.CreatedOn));
            tblColumnOldValues += "," + strVal;
            tblColumnUpdatedValuesField += ",N'  (يتصمن جدولة الأداء وتحديد المعدل الزمني لإنجاز العمل)'";
            tblColumnUpdatedValuesNew += ",N'هي الإجراءات التي قام بها الموظف لأداء ما عليه من أعمال في الإدارة' " + strVal;

            // The last three entries are fixed values, not fields of the argument.
            strVal = "null";
            tblColumnOldValues += "," + strVal;
            tblColumnUpdatedValuesField += ",N'  ما هو مقدار الوقت الذي يقضيه الموظف في انجاز العمل'";
            tblColumnUpdatedValuesNew += ",N'تعديل بيانات الفئة' " + strVal;

            strVal = "null";
            tblColumnOldValues += "," + strVal;
            tblColumnUpdatedValuesField += ",N'   '";
            tblColumnUpdatedValuesNew += ",N'' " + strVal;

            strVal = "1";
            tblColumnOldValues += "," + strVal;
            tblColumnUpdatedValuesField += ",N'   ما هو الاستحقاق (القرار) الممنوح نتيجة لآداء او عدم آدائة للآعمال والاجراءات'";
            tblColumnUpdatedValuesNew += ",N'تعديل بيانات الفئة' " + strVal;

            // Substring(1) drops the leading comma, and Substring(2) on the two label lists drops
            // the comma plus the N of their first literal; the reader returned from
            // sp_WA_CreateCategory is mapped back to a list.
            var reader = await Utils.I(@"sp_WA_CreateCategory", tblColumnUpdatedValuesField.Substring(2), tblColumnOldValues.Substring(1), tblColumnUpdatedValuesNew.Substring(2), tblColumns.Substring(1).Replace("+N' '", "+N''"));

            return DTO.VehicleAccidentReportAttachmentType(reader);
        }
        #endregion
    }
}
