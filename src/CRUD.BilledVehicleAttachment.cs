/*
 * Reads billed-vehicle attachments and creates, updates and deletes attachment types by composing
 * SQL text for the Utils helpers and mapping readers through DTO. Update and delete first call
 * GetOriginal, which reloads the type by EntryID. Update then compares each column's formatted old
 * and new values and sends only the changed ones to Utils.K. Create builds parallel column, value
 * and assignment lists for Utils.I, with the type name as its only match column.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<BilledVehicleAttachment>> GetBilledVehicleAttachmentsByIds(string keyword, string ids, int value, int pageSize, int page)
        {
            // Only comma-separated parts that parse as an int survive, trimmed, so "3, x ,7"
            // becomes "3,7". A null ids is treated as empty, and input with no numeric parts
            // leaves the list empty.
            string safeIds = string.Join(",", (ids ?? "").Split(',').Select(x => x.Trim()).Where(x => int.TryParse(x, out _)));

            // The parameters arrive as (pageSize, page) but ALL takes (keyword, page, pageSize),
            // hence the swapped order here. The value is appended right after the ORDER BY text.
            SqlDataReader reader = await Utils.V(Models.BilledVehicleAttachment.ALL(keyword, page, pageSize) + " and e.EntryID in (" + safeIds + ") order by EntryID desc" + value.ToString(CultureInfo.InvariantCulture));
            return DTO.BilledVehicleAttachment(reader);
        }

        public static async Task<List<BilledVehicleAttachment>> GetBilledVehicleAttachments(string keyword, int pageSize, int page)
        {

            SqlDataReader reader = await Utils.V(Models.BilledVehicleAttachment.ALL(keyword, page, pageSize));
            return DTO.BilledVehicleAttachment(reader);
        }

        public static async Task<List<BilledVehicleAttachment>> GetBilledVehicleAttachmentByIdAndName(string id, string name)
        {
            // id must be "null" in any case or an int, and name is capped at 250 characters unless
            // it is "null". Both ToLower calls throw on a null argument.
            if (id.ToLower() != "null" && !int.TryParse(id, out int entryId))
            {
                throw new System.Exception("查ID只允許\"null\"");
            }
            if (name.ToLower() != "null" && name.Length > 250)
            {
                throw new System.Exception("查名稱字數不可超過250字");
            }

            // A "null" id becomes EntryID IS NULL; otherwise the validated number follows "= ".
            // The name is quoted by SingleQuotesExceptNull and compared with LIKE.
            SqlDataReader reader = await Utils.V("select * from v_BilledVehicleAttachment where EntryID" + (id.ToLower() == "null" ? " IS NULL" : " = " + id) + " and BilledVehicleAttachmentName like " + Utils.SingleQuotesExceptNull(name));
            return DTO.BilledVehicleAttachment(reader);
        }

        public static async Task<List<BilledVehicleAttachment>> GetBilledVehicleAttachmentsWithCondition(string keyword, int pageSize, int page, string condition)
        {

            // The condition is appended verbatim, so IsFilterCondition must accept it first.
            if (!IsFilterCondition(condition)) throw new System.Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(Models.BilledVehicleAttachment.ALL(keyword, page, pageSize) + condition);
            return DTO.BilledVehicleAttachment(reader);
        }

        public static async Task<List<BilledVehicleAttachmentType>> UpdateBilledVehicleAttachmentType(BilledVehicleAttachmentType entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Edit);


            string updates = "";
            string where = "";
            string newValue = "";
            string oldValue = "";
            // The current row is loaded before any comparison, and GetOriginal throws when EntryID
            // has no row.
            BilledVehicleAttachmentType original = await GetOriginal(entity);

            // EntryID goes only into the where list, never into updates, so the key itself is not
            // rewritten.
            newValue = Utils.valNull(entity.EntryID.ToString(CultureInfo.InvariantCulture), true);
            where = where + ",EntryID=" + newValue;
            
            newValue = Utils.valNull(entity.BilledVehicleAttachmentTypeName);
            oldValue = Utils.valNull(original.BilledVehicleAttachmentTypeName);
            // Each column is compared as the formatted text that valNull produces, and only a
            // differing column is added to updates.
            if (newValue != oldValue) updates = updates + ",BilledVehicleAttachmentTypeName=" + newValue;
            newValue = Utils.valNull(entity.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(original.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) updates = updates + ",IsRequired=" + newValue;
            
            newValue = Utils.valNull(entity.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(original.UpdatedBy.ToString(), true);
            if (newValue != oldValue) updates = updates + ",UpdatedBy='" + newValue;
            
            newValue = Utils.valNull(Utils.ToDateString(entity.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(original.UpdatedOn));
            if (newValue != oldValue) updates = updates + ",UpdatedOn=" + newValue;
            
            newValue = Utils.valNull(entity.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(original.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) updates = updates + ",IsDeleted='" + newValue;

            //跟原來一樣表示沒有其他欄位有異動
            if (updates == "") return null;

            // An unchanged row returns null before this point, so callers must handle null as well
            // as a list. Substring(1) drops the leading comma of each list.
            SqlDataReader reader = await Utils.K("BilledVehicleAttachmentType", updates.Substring(1), where.Substring(1).Replace("where ", ""));
            return DTO.BilledVehicleAttachmentType(reader);
        }
        public static async Task<List<BilledVehicleAttachmentType>> CreateBilledVehicleAttachmentType(BilledVehicleAttachmentType entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Create);


            string columns = "";
            string where = "";
            string value = "";
            string values = "";
            string updates = "";

            // The type name is the only value placed in where, so it alone forms the match
            // condition handed to Utils.I.
            value = Utils.valNull(entity.BilledVehicleAttachmentTypeName);
            where = where + ",BilledVehicleAttachmentTypeName=" + value;
            values = values + "," + value;
            columns += ",BilledVehicleAttachmentTypeName" ;
            updates = updates + ",BilledVehicleAttachmentTypeName=" + value;
            value = Utils.valNull(entity.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            values = values + "," + value;
            columns += ",IsRequired";
            updates = updates + ",IsRequired=" + value;
            value = Utils.valNull(entity.CreatedBy.ToString(), true);
            values = values + "," + value;
            columns += ",CreatedBy";
            updates = updates + ",CreatedBy=" + value;
            value = Utils.valNull(Utils.ToDateString(entity.CreatedOn));
            values = values + "," + value;
            columns += ",CreatedOn";
            updates = updates + ",CreatedOn=" + value;
            // The audit and delete columns get fixed literals: UpdatedBy and UpdatedOn are null
            // and IsDeleted is 0.
            value = "null";
            values = values + "," + value;
            columns += ",UpdatedBy";
            updates = updates + ",UpdatedBy=" + value;
            value = "null";
            values = values + "," + value;
            columns += ",UpdatedOn";
            updates = updates + ",UpdatedOn=" + value;
            value = "0";
            values = values + "," + value;
            columns += ",IsDeleted";
            updates = updates + ",IsDeleted=" + value;

            // Columns, values and assignments are passed in the order they were built, each
            // without its leading comma.
            SqlDataReader reader = await Utils.I("BilledVehicleAttachmentType", columns.Substring(1) , values.Substring(1), updates.Substring(1), where.Substring(1).Replace("where ", ""));
            return DTO.BilledVehicleAttachmentType(reader);

        }

        public static async Task<int> DeleteBilledVehicleAttachmentType(BilledVehicleAttachmentType entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Delete);

            var where = "";
            string ID = "";
            // The original is loaded so that a missing EntryID fails before Utils.M runs; its
            // value is not otherwise used.
            var original = await GetOriginal(entity);

            ID = entity.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(ID))
            {

                ID = "null";
            }

            where = where + ",EntryID=" + ID;

            // The integer result from Utils.M is returned unchanged.
            int result = await Utils.M("BilledVehicleAttachmentType", where.Substring(1).Replace("where ", ""));

            return result;
        }
        static async Task<BilledVehicleAttachmentType> GetOriginal(BilledVehicleAttachmentType entity)
        {

            SqlDataReader reader = await Utils.V("SELECT * FROM BilledVehicleAttachmentType WHERE EntryID = @EntryID", new SqlParameter("@EntryID", entity.EntryID));
            var list = DTO.BilledVehicleAttachmentType(reader);

            // list[0] throws ArgumentOutOfRangeException when no row matches, which is how a
            // missing EntryID reaches callers.
            return list[0];
        }
    }
}
