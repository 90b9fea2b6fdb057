/*
 * Reads InvoiceAttachment rows through several overloads and checks an attachment before a change
 * with InvoiceAttachmentCheck. It also creates and updates InvoiceAttachmentType rows with C and
 * U. Every read passes SQL text, or text plus a parameter, to Utils.V and maps the reader with
 * DTO.InvoiceAttachment. C and U build strings whose pieces carry a leading separator that
 * Substring strips, and U writes only columns whose formatted value changed since the row was
 * read.
 */
using System;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region UserManagement
        #region InvoiceAttachment
        public static async Task<System.Collections.Generic.List<ErpWeb.Services.Models.InvoiceAttachment>> InvoiceAttachment(int EntryID)
        {
        // This is the only overload here that binds its value as a SqlParameter. The column list
        // comes from _SelectSQL of a new InvoiceAttachment instance.
        var resReader = await Utils.V(new ErpWeb.Services.Models.InvoiceAttachment()._SelectSQL + " FROM [tbInvoiceAttachment] WHERE [tbInvoiceAttachment].[EntryID] = @EntryID", new SqlParameter("@EntryID", EntryID)); return DTO.InvoiceAttachment(resReader);
        }
        public static async Task<System.Collections.Generic.List<ErpWeb.Services.Models.InvoiceAttachment>> InvoiceAttachment()
        {
        var resReader = await Utils.V(ErpWeb.Services.Models.InvoiceAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)); return DTO.InvoiceAttachment(resReader);
        }
        public static async Task<System.Collections.Generic.List<ErpWeb.Services.Models.InvoiceAttachment>> InvoiceAttachment(string search = "", int PageNum = 1, int PageSize = 25)
        {
        var resReader = await Utils.V(ErpWeb.Services.Models.InvoiceAttachment.ALL(search, PageNum, PageSize)); return DTO.InvoiceAttachment(resReader);
        }
        public static async Task<System.Collections.Generic.List<ErpWeb.Services.Models.InvoiceAttachment>> InvoiceAttachment(string lan = "", int SearchBy = 0, string Search = "", int PageNum = 1, int PageSize = 25)
        {
            // lan must be the literal null in any letter case or parse as an int, so the text
            // placed after the procedure name is a number or null. A Search longer than 250
            // characters throws unless it is null. Both strings must be non-null, because ToLower
            // is called on them.
            if (lan.ToLower() != "null" && !int.TryParse(lan, out int EntryID)) throw new Exception("Invalid EntryID");
            if (Search.ToLower() != "null" && Search.Length > 250) throw new Exception("string too long");
            var resReader = await Utils.V("exec spGetListInvoiceAttachment " + lan + "," + Utils.SingleQuotesExceptNull(Search)); return DTO.InvoiceAttachment(resReader);
        }
        public static async Task<System.Collections.Generic.List<ErpWeb.Services.Models.InvoiceAttachment>> InvoiceAttachment(string lan = "", int SearchBy = 0, string Search = "", int ORDERBy = 0, int PageNum = 1, int PageSize = 25)
        {
        // Search is used as the ORDER BY column and must pass IsColumnName. ORDERBy is appended
        // after it as an invariant-culture integer.
        if (!IsColumnName(Search)) throw new ArgumentException("Invalid column name.", nameof(Search));
        var resReader = await Utils.V(ErpWeb.Services.Models.InvoiceAttachment.ALL(lan, PageNum, PageSize) + " Order by " + Search + " " + ORDERBy.ToString(CultureInfo.InvariantCulture)); return DTO.InvoiceAttachment(resReader);
        }
        public static async Task<System.Collections.Generic.List<ErpWeb.Services.Models.InvoiceAttachment>> InvoiceAttachment(string lan = "", int SearchBy = 0, int PageNum = 1, int PageSize = 25, string Criteria = "")
        {
        // Criteria is appended verbatim to ALL's text, so IsFilterCondition must accept it first.
        if (!IsFilterCondition(Criteria)) throw new Exception("Invalid filter");
        var resReader = await Utils.V(ErpWeb.Services.Models.InvoiceAttachment.ALL(lan, PageNum, PageSize) +Criteria); return DTO.InvoiceAttachment(resReader);
        }
        #endregion
        #endregion
        /// <summary>
        /// Returns the stored row after requiring exactly one match for IA.EntryID and an equal
        /// SysRowVersion. When UpdatedBy and CreatedBy are both set and differ, a matching config
        /// row returns early and allows the change. Otherwise, only for an active, non-deleted
        /// creator, spHasInvoiceAttachment decides, and an empty result or 0 throws.
        /// </summary>
        public static async Task<ErpWeb.Services.Models.InvoiceAttachment> InvoiceAttachmentCheck(
              ErpWeb.Services.Models.InvoiceAttachment IA)
        {
            var list = await InvoiceAttachment(IA.EntryID);
            if (list == null || list.Count != 1) throw new Exception("InvoiceAttachment not found to update.");
            var db = list[0];
            if (db.SysRowVersion != IA.SysRowVersion) throw new Exception("InvoiceAttachment is updated by another user.");
            if (IA.UpdatedBy.HasValue && db.CreatedBy.HasValue && db.CreatedBy.Value != IA.UpdatedBy.Value)
            {
                var res = await DTO.Config("select * from Config where ConfigName = 'allowSameUserToApproveOwnMRs' and UpdatedBy = " + IA.UpdatedBy.Value.ToString() + " and ConfigValue = 'False'");
                if (res != null && res.Count > 0) return db;
                var user = await DTO.UserData("select * from UserData where UserEntryID =" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " and SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "null") + "' and PersonID = " + db.CreatedBy.Value.ToString() + " and IsActive = " + 1.ToString() + " and RoleID <= " + 1.ToString());
                if (user != null && user.Count > 0 && user[0].IsActive == true && user[0].IsDeleted == false)
                {
                    var UE = await Utils.GetDTAsync("exec spHasInvoiceAttachment " + IA.UpdatedBy.Value.ToString() + "," + db.CreatedBy.Value.ToString());
                    if (UE == null || UE.Rows.Count == 0 || UE.Rows[0][0].ToString() == "0")
                        throw new Exception("Same user can not approve his own InvoiceAttachment.");
                }
            }

            return db;
        }
        #region BL
        /// <summary>
        /// Validates for Create, then builds fields, values and update in the same column order,
        /// each piece prefixed with a comma. fields and values lose one character and update loses
        /// two. critria holds only the name, so the condition sent to Utils.I matches on
        /// InvoiceAttachmentTypeName.
        /// </summary>
        public static async Task<System.Collections.Generic.List<InvoiceAttachmentType>> C(InvoiceAttachmentType r)
        {
            await BusinessLogic.ValidateBeforePost(r, Utils.CrudAction.Create);

            var fields = "";
            var values = "";
            var update = "";
            var critria = "";
            var tmp = "";
            tmp = Utils.valNull(r.InvoiceAttachmentTypeName);
            critria += ",[InvoiceAttachmentTypeName] = " + tmp;
            values += "," + tmp; update += ", InvoiceAttachmentTypeName = " + tmp; fields += ",[InvoiceAttachmentTypeName]";
            tmp = Utils.valNull(r.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            values += "," + tmp; update += ", IsRequired = " + tmp; fields += ",[IsRequired]";
            tmp = Utils.valNull(r.CreatedBy.ToString(), true);
            values += "," + tmp; update += ", CreatedBy = " + tmp; fields += ",[CreatedBy]";
            tmp = Utils.valNull(r.CreatedOn.ToDateString());
            values += "," + tmp; update += ", CreatedOn = " + tmp; fields += ",[CreatedOn]";
            // A new type starts with null UpdatedBy and UpdatedOn and IsDeleted 0, regardless of
            // r.
            tmp = "null";
            values += "," + tmp; update += ", UpdatedBy = " + tmp; fields += ",[UpdatedBy]";
            tmp = "null";
            values += "," + tmp; update += ", UpdatedOn = " + tmp; fields += ",[UpdatedOn]";
            tmp = "0";
            values += "," + tmp; update += ", IsDeleted = " + tmp; fields += ",[IsDeleted]";

            var resReader = await Utils.I("InvoiceAttachmentType", fields.Substring(1), values.Substring(1), update.Substring(2),
                critria.Substring(1).Replace(",", " and "));
            return DTO.InvoiceAttachmentType(resReader);
        }

        /// <summary>
        /// CheckInvoiceAttachmentTypeForEdit runs before any comparison and supplies the stored
        /// row. Each column is written only when its formatted value differs. Changing only
        /// IsRequired leaves update as , IsRequired = plus the new value, and Substring(2) drops
        /// the leading comma and space. CreatedBy and CreatedOn are never updated, and the row is
        /// chosen by EntryID.
        /// </summary>
        public static async Task<System.Collections.Generic.List<InvoiceAttachmentType>> U(InvoiceAttachmentType r)
        {
            await BusinessLogic.ValidateBeforePost(r, Utils.CrudAction.Edit);

            var update = "";
            var critria = "";
            var tmp = "";
            var old = "";
            var rOld = await CRUD.CheckInvoiceAttachmentTypeForEdit(r);
            tmp = Utils.valNull(r.EntryID.ToString(CultureInfo.InvariantCulture), true);
            critria += ",[EntryID] = " + tmp + "";
            old = Utils.valNull(rOld.InvoiceAttachmentTypeName);
            tmp = Utils.valNull(r.InvoiceAttachmentTypeName);
            if (old != tmp) update += ", InvoiceAttachmentTypeName = " + tmp;
            old = Utils.valNull(rOld.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            tmp = Utils.valNull(r.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (old != tmp) update += ", IsRequired = " + tmp + "";
            tmp = Utils.valNull(r.UpdatedBy.ToString(), true);
            old = Utils.valNull(rOld.UpdatedBy.ToString(), true);
            if (old != tmp) update += ", UpdatedBy = " + tmp + "";
            tmp = Utils.valNull(r.UpdatedOn.ToDateString());
            old = Utils.valNull(rOld.UpdatedOn.ToDateString());
            if (old != tmp) update += ", UpdatedOn = " + tmp + "";
            old = Utils.valNull(rOld.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            tmp = Utils.valNull(r.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (old != tmp) update += ", IsDeleted = " + tmp + "";

            // With nothing changed, no update call is made and null is returned instead of a list.
            if (update == "") return null;

            var resReader = await Utils.K("InvoiceAttachmentType", update.Substring(2), critria.Substring(1).Replace(",", " and "));
            return DTO.InvoiceAttachmentType(resReader);
        }
        #endregion BL
    }
}
