/*
 * Reads StaffLoanRequestAttachment rows and creates, updates and deletes
 * StaffLoanRequestAttachmentType rows. Each read builds SQL text, passes it to Utils.V and hands
 * the result to DTO.StaffLoanRequestAttachment. Every write first awaits
 * BusinessLogic.ValidateBeforePost with the matching CrudAction. Update and Delete then await
 * Post, which reloads the stored row and checks its SysRowVersion. Create and Update build
 * comma-led lists and strip the leading separator before passing them on.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<StaffLoanRequestAttachment>> StaffLoanRequestAttachmentByEntryID(string _EntryID, string _Where = "")
        {
            if (!IsFilterCondition(_Where)) throw new Exception("Invalid filter");
            // The text "null", in any letter case, asks for rows whose EntryID IS NULL. Any other
            // text must parse as an int, so "abc" throws and "42" passes. A null _EntryID throws
            // at ToLower.
            if (_EntryID.ToLower() != "null" && !int.TryParse(_EntryID, out int EntryID))
                throw new Exception("FIELD_ENTRY_ID_MUST_BE_AN_INTEGER");

            if (_Where.ToLower() != "null" && _Where.Length > 250)
                throw new Exception("FIELD_WHERE_MAX_LENGTH_IS_250_CHARACTERS");

            // The original _EntryID text goes into the SQL, not the parsed number. With "42" and
            // "IsDeleted=0" this gives WHERE EntryID=42 AND IsDeleted=0. An empty or "null" filter
            // adds nothing.
            var dt = await Utils.V(
                "SELECT * FROM StaffLoanRequestAttachment WHERE EntryID" + (_EntryID.ToLower() == "null" ? " IS NULL" : "=" + _EntryID) +
                (string.IsNullOrEmpty(_Where) || _Where.ToLower() == "null" ? "" : " AND " + _Where));
            return DTO.StaffLoanRequestAttachment(dt);
        }

        public static async Task<List<StaffLoanRequestAttachment>> StaffLoanRequestAttachmentAll(string _Select, int _Skip, int _Take)
        {
            var dt = await Utils.V(Models.StaffLoanRequestAttachment.ALL(_Select, _Skip, _Take));
            return DTO.StaffLoanRequestAttachment(dt);
        }

        public static async Task<List<StaffLoanRequestAttachment>> StaffLoanRequestAttachmentByField(string _Select, string _Field, int _Value, int _Skip, int _Take)
        {
            // _Field is inserted as a bare identifier, so it must pass IsColumnName before any SQL
            // is built.
            if (!IsColumnName(_Field)) throw new ArgumentException("Invalid column name.", nameof(_Field));
            // With _Field "IsDeleted" and _Value 0, " AND IsDeleted=0" is appended to the text
            // from ALL.
            var dt = await Utils.V(Models.StaffLoanRequestAttachment.ALL(_Select, _Skip, _Take) + " AND " + _Field + "=" + _Value.ToString(CultureInfo.InvariantCulture));
            return DTO.StaffLoanRequestAttachment(dt);
        }

        public static async Task<List<StaffLoanRequestAttachment>> StaffLoanRequestAttachmentWhere(string _Select, int _Skip, int _Take, string _Where)
        {
            if (!IsFilterCondition(_Where)) throw new Exception("Invalid filter");
            // _Where is appended with no separator, so it must begin with its own keyword, such as
            // " AND IsDeleted=0".
            var dt = await Utils.V(Models.StaffLoanRequestAttachment.ALL(_Select, _Skip, _Take) + _Where);
            return DTO.StaffLoanRequestAttachment(dt);
        }

        public static async Task<List<StaffLoanRequestAttachmentType>> Create(StaffLoanRequestAttachmentType m)
        {
            await BusinessLogic.ValidateBeforePost(m, Utils.CrudAction.Create);
            string Post = "", Field = "", Value = "", Where = "", F = "";

            // Only the name joins Where, so it is the sole match condition. Field, Value and Post
            // are built in step, one entry per column.
            F = Utils.valNull(m.StaffLoanRequestAttachmentTypeName); Where += " AND StaffLoanRequestAttachmentTypeName=" + F; Value += ", " + F; Field += ", StaffLoanRequestAttachmentTypeName"; Post += ", StaffLoanRequestAttachmentTypeName=" + F;
            F = Utils.valNull(m.IsRequired.ToString(CultureInfo.InvariantCulture), true); Value += ", " + F; Field += ", IsRequired"; Post += ", IsRequired=" + F;
            F = Utils.valNull(m.CreatedBy.ToString(), true); Value += ", " + F; Field += ", CreatedBy"; Post += ", CreatedBy=" + F;
            F = Utils.valNull(Utils.ToDateString(m.CreatedOn)); Value += ", " + F; Field += ", CreatedOn"; Post += ", CreatedOn=" + F;
            // UpdatedBy and UpdatedOn are written as null and IsDeleted as 0, whatever the model
            // holds.
            F = "null"; Value += ", " + F; Field += ", UpdatedBy"; Post += ", UpdatedBy=" + F;
            F = "null"; Value += ", " + F; Field += ", UpdatedOn"; Post += ", UpdatedOn=" + F;
            F = "0"; Value += ", " + F; Field += ", IsDeleted"; Post += ", IsDeleted=" + F;
            // Substring(2) drops the leading ", " and Substring(5) drops the leading " AND ".
            // Every list has at least one entry, so these calls have text to cut. The Replace
            // turns "=null" into " IS NULL".
            var dt = await Utils.I("StaffLoanRequestAttachmentType", Field.Substring(2), Value.Substring(2), Post.Substring(2), Where.Substring(5).Replace("=null", " IS NULL"));
            return DTO.StaffLoanRequestAttachmentType(dt);
        }

        public static async Task<List<StaffLoanRequestAttachmentType>> Update(StaffLoanRequestAttachmentType m)
        {
            await BusinessLogic.ValidateBeforePost(m, Utils.CrudAction.Edit);
            string Post = "", Field = "", F1 = "", F2 = "";
            // Post throws on a SysRowVersion mismatch or a failed owner check. Its stored copy is
            // what each field is compared against.
            StaffLoanRequestAttachmentType m_old = await CRUD.Post(m);

            F1 = Utils.valNull(m.EntryID.ToString(CultureInfo.InvariantCulture), true);
            Field += " AND EntryID=" + F1;
            F1 = Utils.valNull(m.StaffLoanRequestAttachmentTypeName); F2 = Utils.valNull(m_old.StaffLoanRequestAttachmentTypeName);
            // Only fields that differ from the stored row join Post. CreatedBy and CreatedOn are
            // never compared, so an edit leaves them unchanged.
            if (F1 != F2) Post += ", StaffLoanRequestAttachmentTypeName=" + F1;
            F1 = Utils.valNull(m.IsRequired.ToString(CultureInfo.InvariantCulture), true); F2 = Utils.valNull(m_old.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (F1 != F2) Post += ", IsRequired=" + F1;
            F1 = Utils.valNull(m.UpdatedBy.ToString(), true); F2 = Utils.valNull(m_old.UpdatedBy.ToString(), true);
            if (F1 != F2) Post += ", UpdatedBy=" + F1;
            F1 = Utils.valNull(Utils.ToDateString(m.UpdatedOn)); F2 = Utils.valNull(Utils.ToDateString(m_old.UpdatedOn));
            if (F1 != F2) Post += ", UpdatedOn=" + F1;
            F1 = Utils.valNull(m.IsDeleted.ToString(CultureInfo.InvariantCulture), true); F2 = Utils.valNull(m_old.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (F1 != F2) Post += ", IsDeleted=" + F1;
            // When nothing differs, Utils.K is not called and the caller gets null, not an empty
            // list.
            if (Post == "")
                return null;
            var dt = await Utils.K("StaffLoanRequestAttachmentType", Post.Substring(2), Field.Substring(5).Replace("=null", " IS NULL"));
            return DTO.StaffLoanRequestAttachmentType(dt);
        }

        public static async Task<int> Delete(StaffLoanRequestAttachmentType m)
        {
            await BusinessLogic.ValidateBeforePost(m, Utils.CrudAction.Delete);
            string Field = "", F = "";
            // Post's version and owner checks run before the delete condition is built, so a stale
            // copy throws here.
            StaffLoanRequestAttachmentType m_old = await Post(m);

            F = m.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(F))
                F = "null";
            Field += " AND EntryID=" + F;
            return await Utils.M("StaffLoanRequestAttachmentType", Field.Substring(5).Replace("=null", " IS NULL"));
        }
    }
}
