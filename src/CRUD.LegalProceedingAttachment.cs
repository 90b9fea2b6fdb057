/*
 * Reads LegalProceedingAttachment rows by case, with optional ordering, paging and filtering, and
 * inserts, updates and deletes LegalProceedingAttachmentType rows on the shared CRUD class. Reads
 * build SQL for Utils.V and map the reader through DTO. The type writes validate with
 * BusinessLogic.ValidateBeforePost. Update and Delete then load the stored row through
 * LegalProceedingAttachmentType_SELECT before building comma-joined lists for Utils.K or M, while
 * Insert sends its lists to Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<LegalProceedingAttachment>> LegalProceedingAttachment(string CaseID, string orderBy)
        {
            // CaseID is placed raw into the procedure call, so it must be the word null in any
            // letter case or parse as an int. A null CaseID or orderBy throws a
            // NullReferenceException from ToLower.
            if (CaseID.ToLower() != "null" && !int.TryParse(CaseID, out int nCaseID))
            {
                throw new Exception("FIELD_MUST_BE_INT,CaseID");
            }

            // orderBy is limited to 250 characters unless it is the word null.
            if (orderBy.ToLower() != "null" && orderBy.Length > 250)
            {
                throw new Exception("ORDERBY_TOO_LONG");
            }

            SqlDataReader rd = await Utils.V("exec [dbo].[LegalProceedingAttachment.ALL] @CaseID=" + CaseID + ", @OrderBy=" + Utils.SingleQuotesExceptNull(orderBy));
            var lst = DTO.LegalProceedingAttachment(rd);
            return lst;
        }
        public static async Task<List<LegalProceedingAttachment>> LegalProceedingAttachment(string CaseID, int from, int size)
        {
            // CaseID is not checked here; it goes straight into the ALL query with the paging
            // values.
            SqlDataReader rd = await Utils.V(Models.LegalProceedingAttachment.ALL(CaseID, from, size));

            var lst = DTO.LegalProceedingAttachment(rd);
            return lst;
        }
        public static async Task<List<LegalProceedingAttachment>> LegalProceedingAttachment(string CaseID, int from, int size, string strWhere)
        {
            // strWhere is appended raw, so IsFilterCondition is the only check on it.
            if (!IsFilterCondition(strWhere)) throw new Exception("Invalid filter");
            SqlDataReader rd = await Utils.V(Models.LegalProceedingAttachment.ALL(CaseID, from, size) + strWhere);

            var lst = DTO.LegalProceedingAttachment(rd);
            return lst;
        }
        public static async Task<List<LegalProceedingAttachment>> LegalProceedingAttachment(string CaseID, string strWhere, int orderBy, int from, int size)
        {
            if (!IsFilterCondition(strWhere)) throw new Exception("Invalid filter");
            // orderBy is an int, so the clause sorts by column position; for example, 2 gives "
            // ORDER BY 2".
            SqlDataReader rd = await Utils.V(Models.LegalProceedingAttachment.ALL(CaseID, from, size) + @" where " + strWhere + @" ORDER BY " + orderBy.ToString(CultureInfo.InvariantCulture));

            var lst = DTO.LegalProceedingAttachment(rd);
            return lst;
        }
        public static async Task<List<LegalProceedingAttachmentType>> Insert(LegalProceedingAttachmentType LegalProceedingAttachmentType)
        {
            
            await BusinessLogic.ValidateBeforePost(LegalProceedingAttachmentType, Utils.CrudAction.Create);

            // param holds column names, va the values, assign the name=value pairs and cond the
            // duplicate-check filter; only the type name goes into cond.
            string param = "";
            string cond = "";
            string va = "";
            string assign = "";

            string ent = null;

            ent = Utils.valNull(LegalProceedingAttachmentType.LegalProceedingAttachmentTypeName);
            cond += " AND LegalProceedingAttachmentTypeName = " + ent;
            va += ", " + ent;
            param += ",LegalProceedingAttachmentTypeName";
            assign += ",LegalProceedingAttachmentTypeName=" + ent;
            ent = Utils.valNull(LegalProceedingAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            va += ", " + ent;
            param += ",IsRequired";
            assign += ",IsRequired=" + ent;
            ent = Utils.valNull(LegalProceedingAttachmentType.CreatedBy.ToString(), true);
            va += ", " + ent;
            param += ",CreatedBy";
            assign += ",CreatedBy=" + ent;
            ent = Utils.valNull(Utils.ToDateString(LegalProceedingAttachmentType.CreatedOn));
            va += ", " + ent;
            param += ",CreatedOn";
            assign += ",CreatedOn=" + ent;
            // UpdatedBy, UpdatedOn and IsDeleted are fixed to null, null and 0 on insert.
            ent = "null";
            va += ", " + ent;
            param += ",UpdatedBy";
            assign += ",UpdatedBy=" + ent;
            ent = "null";
            va += ", " + ent;
            param += ",UpdatedOn";
            assign += ",UpdatedOn=" + ent;
            ent = "0";
            va += ", " + ent;
            param += ",IsDeleted";
            assign += ",IsDeleted=" + ent;


            // The prefixes differ per list, so the cuts differ. param and assign start with ","
            // and lose one character, va starts with ", " and loses two, and cond loses " AND ".
            // In cond every ; becomes a comma.
            SqlDataReader rd = await Utils.I("LegalProceedingAttachmentType", param.Substring(1), va.Substring(2), assign.Substring(1), cond.Substring(5).Replace(";", ","));
            var lst = DTO.LegalProceedingAttachmentType(rd);
            return lst;
        }
        public static async Task<List<LegalProceedingAttachmentType>> Update(LegalProceedingAttachmentType LegalProceedingAttachmentType)
        {

            await BusinessLogic.ValidateBeforePost(LegalProceedingAttachmentType, Utils.CrudAction.Edit);
            string param = "", cond = "", va = "";
            string pk = null;

            // Unlike the attachment update, no SysRowVersion or creator check runs here; the
            // stored row only serves as the comparison base.
            LegalProceedingAttachmentType old = await LegalProceedingAttachmentType_SELECT(LegalProceedingAttachmentType);
            LegalProceedingAttachmentType ent = old;
            old = null;

            // pk is reused: it first holds the key for cond, then each new value, while va holds
            // the matching stored value.
            pk = Utils.valNull(LegalProceedingAttachmentType.EntryID.ToString(CultureInfo.InvariantCulture), true);
            cond += ", EntryID=" + pk;

            pk = Utils.valNull(LegalProceedingAttachmentType.LegalProceedingAttachmentTypeName);
            va = Utils.valNull(ent.LegalProceedingAttachmentTypeName);
            // Only changed columns enter param; CreatedBy and CreatedOn are not compared, so they
            // cannot change here.
            if (pk != va) param += ",LegalProceedingAttachmentTypeName=" + pk;
            pk = Utils.valNull(LegalProceedingAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            va = Utils.valNull(ent.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (pk != va) param += ",IsRequired=" + pk;
            pk = Utils.valNull(LegalProceedingAttachmentType.UpdatedBy.ToString(), true);
            va = Utils.valNull(ent.UpdatedBy.ToString(), true);
            if (pk != va) param += ",UpdatedBy=" + pk;
            pk = Utils.valNull(Utils.ToDateString(LegalProceedingAttachmentType.UpdatedOn));
            va = Utils.valNull(Utils.ToDateString(ent.UpdatedOn));
            if (pk != va) param += ",UpdatedOn=" + pk;
            pk = Utils.valNull(LegalProceedingAttachmentType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            va = Utils.valNull(ent.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (pk != va) param += ",IsDeleted=" + pk;
            ent = null;

            // If nothing changed, the method returns null without calling Utils.K.
            if (param == "")
            {
                return null;
            }
            // cond ", EntryID=7" becomes "EntryID=7" after Substring(2).
            SqlDataReader rd = await Utils.K("LegalProceedingAttachmentType", param.Substring(1), cond.Substring(2).Replace(";", ","));
            var lst = DTO.LegalProceedingAttachmentType(rd);

            return lst;
        }
        public static async Task<int> Delete(LegalProceedingAttachmentType LegalProceedingAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(LegalProceedingAttachmentType, Utils.CrudAction.Delete);
            string cond = "", pk = null;
            // Loading the stored row makes an unknown EntryID fail before the delete is sent.
            LegalProceedingAttachmentType old = await LegalProceedingAttachmentType_SELECT(LegalProceedingAttachmentType);
            pk = LegalProceedingAttachmentType.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(pk))
            {
                pk = "null";
            }
            cond += ", EntryID=" + pk;
            old = null;
            // Utils.M receives the table name and "EntryID=n"; its integer result is returned.
            int res = await Utils.M("LegalProceedingAttachmentType", cond.Substring(2).Replace(";", ","));
            return res;
        }
        private static async Task<LegalProceedingAttachmentType> LegalProceedingAttachmentType_SELECT(LegalProceedingAttachmentType LegalProceedingAttachmentType)
        {
            // Indexing [0] on the mapped list throws when no row has this EntryID, which is how
            // Update and Delete reject missing keys.
            SqlDataReader rd = await Utils.V("SELECT * FROM [dbo].[LegalProceedingAttachmentType] WHERE EntryID=" + LegalProceedingAttachmentType.EntryID);
            var old = DTO.LegalProceedingAttachmentType(rd)[0];
            return old;
        }
    }
}
