/*
 * Reads permit attachments, and creates, edits and deletes attachment types. The read overloads
 * build a query from Models.PublicEventPermitAttachment.ALL or a direct select on
 * tbl_Fin_PublicEventPermitAttachment, hand it to Utils.V and map the reader with
 * DTO.PublicEventPermitAttachment. Insert, Update and Delete for PublicEventPermitAttachmentType
 * await BusinessLogic.ValidateBeforePost first. Update and Delete then load the stored type
 * through CRUD.PublicEventPermitAttachmentType, and all three compose their statements from
 * fragments returned by Utils.I.
 */
using ErpWeb.Services.Controllers;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
#pragma warning disable IDE1006 // Naming Styles
    public partial class CRUD
    {
        /// <summary>
        /// Reads the default page with an empty search plus Utils.PageNumberDefault and
        /// Utils.PageSizeDefault.
        /// </summary>
        public async static Task<List<PublicEventPermitAttachment>> PublicEventPermitAttachment()
        {
            var dr = await Utils.V(Models.PublicEventPermitAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.PublicEventPermitAttachment(dr);
        }

        public async static Task<List<PublicEventPermitAttachment>> PublicEventPermitAttachment(int entryID)
        {
            // EntryID 5 yields "SELECT * from tbl_Fin_PublicEventPermitAttachment WHERE EntryID =
            // 5". ReviewFields uses this overload and expects exactly one row.
            var dr = await Utils.V("SELECT * from tbl_Fin_PublicEventPermitAttachment WHERE EntryID = " + entryID.ToString(CultureInfo.InvariantCulture));
            return DTO.PublicEventPermitAttachment(dr);
        }

        public async static Task<List<PublicEventPermitAttachment>> PublicEventPermitAttachment(string entryID, string userNumber)
        {
            // The text "null", in any case, becomes an IS NULL test. Any other entryID must parse
            // as int or the method throws, and a null argument throws NullReferenceException from
            // ToLower.
            if (entryID.ToLower() != "null" && !int.TryParse(entryID, out int id))
            {
                throw new Exception("Invalid or no ID is precised. Please check and try again.");
            }
            // A userNumber longer than 250 characters is refused unless it is "null", and other
            // values are wrapped by Utils.SingleQuotesExceptNull. For example, entryID "3" and
            // userNumber "null" give "... WHERE EntryID = 3 AND UserNumber IS NULL".
            if (userNumber.ToLower() != "null" && userNumber.Length > 250) throw new Exception("Allowed size exceeded.");
            var dr = await Utils.V("SELECT * from tbl_Fin_PublicEventPermitAttachment WHERE EntryID" + (entryID.ToLower() == "null" ? " IS NULL" : " = " + entryID) + " AND UserNumber" + (userNumber.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(userNumber)));
            return DTO.PublicEventPermitAttachment(dr);
        }

        public async static Task<List<PublicEventPermitAttachment>> PublicEventPermitAttachment(string search, int pageIndex, int pageSize)
        {
            var dr = await Utils.V(Models.PublicEventPermitAttachment.ALL(search, pageIndex, pageSize));
            return DTO.PublicEventPermitAttachment(dr);
        }

        public async static Task<List<PublicEventPermitAttachment>> PublicEventPermitAttachment(string search, string otherSql, int otherValue, int pageIndex, int pageSize)
        {
            var sql = Models.PublicEventPermitAttachment.ALL(search, pageIndex, pageSize);
            // otherSql and otherValue are appended after the paged query, each preceded by a
            // fragment returned by Utils.I.
            sql += Utils.I("92D4A7E0B3165FC8") + otherSql + Utils.I("113C358F3A4236E3") + otherValue.ToString(CultureInfo.InvariantCulture);

            var dr = await Utils.V(sql);
            return DTO.PublicEventPermitAttachment(dr);
        }

        public async static Task<List<PublicEventPermitAttachment>> SelectParentLatest(string search, int pageIndex, int pageSize, string otherSql)
        {
            var sql = Models.PublicEventPermitAttachment.ALL(search, pageIndex, pageSize);
            // otherSql is appended exactly as given, with no separator added.
            sql += otherSql;
            var dr = await Utils.V(sql);
            return DTO.PublicEventPermitAttachment(dr);
        }


        public async static Task<List<PublicEventPermitAttachmentType>> Insert(PublicEventPermitAttachmentType entity)
        {
            // Validation for Create runs before any fragment is built.
            await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Create);

            // Four strings grow in step for each column. params_ collects one fragment per column,
            // fieldValues the rendered values, and cols a fragment followed by the value.
            // fieldIfExists gets a condition for the type name only.
            var cols = string.Empty;
            var params_ = string.Empty;
            var values = string.Empty;
            var fieldIfExists = string.Empty;
            var fieldValues = string.Empty;


            {
                values = Utils.valNull(entity.PublicEventPermitAttachmentTypeName);
                fieldIfExists = fieldIfExists + Utils.I("9E1577064374D9B6") + values;
                fieldValues = fieldValues + Utils.I("C830C2970DFBB2CE") + values;
                params_ += Utils.I("25338A722511B192");
                cols = cols + Utils.I("4A6D1E93C07B25F8") + values;
                // IsRequired and CreatedBy are rendered with valNull's true flag, and CreatedOn
                // goes through ToDateString first.
                values = Utils.valNull(entity.IsRequired.ToString(CultureInfo.InvariantCulture), true);
                fieldValues = fieldValues + Utils.I("C830C2970DFBB2CE") + values;
                params_ += Utils.I("87BA465393BA3B5C");
                cols = cols + Utils.I("8AED04B46DE16CBC") + values;
                values = Utils.valNull(entity.CreatedBy.ToString(), true);
                fieldValues = fieldValues + Utils.I("C830C2970DFBB2CE") + values;
                params_ += Utils.I("82173CFB081E1AA6");
                cols = cols + Utils.I("D27F5B0C834E196A") + values;
                values = Utils.valNull(Utils.ToDateString(entity.CreatedOn));
                fieldValues = fieldValues + Utils.I("C830C2970DFBB2CE") + values;
                params_ += Utils.I("7D751421369219EB");
                cols = cols + Utils.I("6E9C14A8B27D3F05") + values;
                // UpdatedBy and UpdatedOn are always inserted as "null". The last column takes a
                // fixed value from Utils.I instead of the entity.
                values = "null";
                fieldValues = fieldValues + Utils.I("C830C2970DFBB2CE") + values;
                params_ += Utils.I("FBA3940ABBD54F09");
                cols = cols + Utils.I("A13F8E6D509B7C24") + values;
                values = "null";
                fieldValues = fieldValues + Utils.I("C830C2970DFBB2CE") + values;
                params_ += Utils.I("060CAAC7439C0027");
                cols = cols + Utils.I("3C85D0B7E14A962F") + values;
                values = Utils.I("5B0E2C7A91D4F368");
                fieldValues = fieldValues + Utils.I("C830C2970DFBB2CE") + values;
                params_ += Utils.I("CAE2864A92F5E37F");
                cols = cols + Utils.I("F0742B9DC6A851E3") + values;
            }


            // params_, fieldValues, cols and fieldIfExists sit in the positions where
            // CreatePublicEventPermitAttachment passes pCols, pValues, pSets and pWhere. The lists
            // lose their first two characters and the condition its first five, as in the other
            // builders.
            var dr = await Utils.I(Utils.I("211A7BCEC32A54C6"), params_.Substring(2), fieldValues.Substring(2), cols.Substring(2), fieldIfExists.Substring(5).Replace(Utils.I("E3213BF316EE43AC"), Utils.I("B24D04EF4F7FBF90")));
            return DTO.PublicEventPermitAttachmentType(dr);
        }

        public async static Task<List<PublicEventPermitAttachmentType>> Update(PublicEventPermitAttachmentType entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Edit);

            var update = string.Empty;
            var condition = string.Empty;
            var currentField = string.Empty;
            var currentValue = string.Empty;


            // Only bCEntityPublicEventPermitAttachmentType is read below, and it holds the same
            // reference the lookup returned.
            var cEntityPublicEventPermitAttachmentType = await CRUD.PublicEventPermitAttachmentType(entity);
            var bCEntityPublicEventPermitAttachmentType = cEntityPublicEventPermitAttachmentType;
            cEntityPublicEventPermitAttachmentType = null;


            {
                // The EntryID condition selects the row. The later fields are compared as rendered
                // text and appended only when they differ.
                condition = condition + Utils.I("BCF663FDACCB57AB") + Utils.valNull(entity.EntryID.ToString(CultureInfo.InvariantCulture), true);
                currentField = Utils.valNull(entity.PublicEventPermitAttachmentTypeName);
                currentValue = Utils.valNull(bCEntityPublicEventPermitAttachmentType.PublicEventPermitAttachmentTypeName);
                if (currentField != currentValue) update = update + Utils.I("4A6D1E93C07B25F8") + Utils.valNull(entity.PublicEventPermitAttachmentTypeName);
                currentField = Utils.valNull(entity.IsRequired.ToString(CultureInfo.InvariantCulture), true);
                currentValue = Utils.valNull(bCEntityPublicEventPermitAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true);
                if (currentField != currentValue) update = update + Utils.I("8AED04B46DE16CBC") + Utils.valNull(entity.IsRequired.ToString(CultureInfo.InvariantCulture), true);
                // CreatedBy and CreatedOn are not compared, so updates never change them.
                currentField = Utils.valNull(entity.UpdatedBy.ToString(), true);
                currentValue = Utils.valNull(bCEntityPublicEventPermitAttachmentType.UpdatedBy.ToString(), true);
                if (currentField != currentValue) update = update + Utils.I("A13F8E6D509B7C24") + Utils.valNull(entity.UpdatedBy.ToString(), true);
                currentField = Utils.valNull(Utils.ToDateString(entity.UpdatedOn));
                currentValue = Utils.valNull(Utils.ToDateString(bCEntityPublicEventPermitAttachmentType.UpdatedOn));
                if (currentField != currentValue) update = update + Utils.I("3C85D0B7E14A962F") + Utils.valNull(Utils.ToDateString(entity.UpdatedOn));
                currentField = Utils.valNull(entity.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                currentValue = Utils.valNull(bCEntityPublicEventPermitAttachmentType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                if (currentField != currentValue) update = update + Utils.I("F0742B9DC6A851E3") + Utils.valNull(entity.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            }

            // When no field changed, the method returns null and issues no statement.
            if (update == "") return null;

            var dr = await Utils.K(Utils.I("211A7BCEC32A54C6"), update.Substring(2), condition.Substring(5).Replace(Utils.I("E3213BF316EE43AC"), Utils.I("B24D04EF4F7FBF90")));
            return DTO.PublicEventPermitAttachmentType(dr);
        }

        public async static Task<int> Delete(PublicEventPermitAttachmentType entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Delete);

            var condition = string.Empty;


            // The lookup result is not read later, but the call runs before the delete condition
            // is built.
            var cEntityPublicEventPermitAttachmentType = await CRUD.PublicEventPermitAttachmentType(entity);
            var bCEntityPublicEventPermitAttachmentType = cEntityPublicEventPermitAttachmentType;
            cEntityPublicEventPermitAttachmentType = null;


            {
                // The row is chosen by EntryID only. For EntryID 4 the condition is the Utils.I
                // fragment followed by 4, trimmed by five characters before it reaches Utils.M.
                string tryEntryID = entity.EntryID.ToString(CultureInfo.InvariantCulture);
                if (string.IsNullOrEmpty(tryEntryID)) tryEntryID = "null";
                condition = condition + Utils.I("BCF663FDACCB57AB") + tryEntryID;
            }


            // The int returned by Utils.M is passed back unchanged.
            var r = await Utils.M(Utils.I("211A7BCEC32A54C6"), condition.Substring(5).Replace(Utils.I("E3213BF316EE43AC"), Utils.I("B24D04EF4F7FBF90")));
            return r;
        }
#pragma warning restore IDE1006 // Naming Styles
    }
}
