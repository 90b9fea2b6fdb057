/*
 * Builds SQL text for attachment records and attachment types from caller values, hands it to the
 * shared helpers V, I, K and M, and turns each returned reader into a list through DTO. Reads
 * accept the word "null" as a literal meaning IS NULL, and they validate or whitelist any fragment
 * before joining it into the statement. Insert, Update and Delete each await
 * BusinessLogic.ValidateBeforePost first. Update and Delete then load the stored type through
 * VisitorFeedbackAttachmentType(model), whose row-version and ownership checks must pass before
 * any write is sent.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Both arguments must be non-null, since ToLower is called on them. Each is either the
        /// word "null" in any case, which becomes IS NULL, or a value. entryID must parse as an int
        /// and updatedOn must be at most 250 characters; otherwise an exception is thrown before
        /// any query.
        /// </summary>
        public async static Task<List<VisitorFeedbackAttachment>> GetByID(string entryID, string updatedOn)
        {
            //validation
            if (entryID.ToLower() != "null" && !int.TryParse(entryID, out int entryIDNum))
                throw new Exception("Invalid EntryID");

            if (updatedOn.ToLower() != "null" && updatedOn.Length > 250)
                throw new Exception("Timestamp exceeds 250 characters");

            // Example: entryID "42" and updatedOn "NULL" give "... WHERE EntryID = 42 AND
            // UpdatedOn IS NULL". The original entryID text, not the parsed number, is what gets
            // joined.
            SqlDataReader dr = await V("SELECT * FROM VisitorFeedbackAttachments WHERE EntryID" +
                (entryID.ToLower() == "null" ? " IS NULL" : " = " + entryID) + " AND UpdatedOn" + (updatedOn.ToLower() == "null" ? " IS NULL" : " = " + SingleQuotesExceptNull(updatedOn)));

            return DTO.VisitorFeedbackAttachment(dr);
        }

        public async static Task<List<VisitorFeedbackAttachment>> GetByUpdatedOn(string updateMode, int autoRefreshPanelParam = 0, int addedCount = 0)
        {
            SqlDataReader dr = await V(Models.VisitorFeedbackAttachment.ALL(updateMode, autoRefreshPanelParam, addedCount));
            return DTO.VisitorFeedbackAttachment(dr);
        }

        public async static Task<List<VisitorFeedbackAttachment>> FindRecords(string updateMode, string fieldName, int fieldValue, int autoRefreshPanelParam = 0, int addedCount = 0)
        {
            // fieldName must pass IsColumnName, and the value is formatted with the invariant
            // culture. So fieldName "EntryID" with value 7 appends " AND EntryID=7" to the ALL
            // text.
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            SqlDataReader dr = await V(Models.VisitorFeedbackAttachment.ALL(updateMode, autoRefreshPanelParam, addedCount) +
                " AND " + fieldName + "=" + fieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.VisitorFeedbackAttachment(dr);
        }

        public async static Task<List<VisitorFeedbackAttachment>> RenderFilter(string updateMode, int autoRefreshPanelParam, int addedCount, string searchString)
        {
            if (!IsFilterCondition(searchString)) throw new Exception("Invalid filter");
            // searchString is appended with no separator, so it must carry its own leading space
            // and keyword. It is rejected unless IsFilterCondition accepts it.
            SqlDataReader dr = await V(Models.VisitorFeedbackAttachment.ALL(updateMode, autoRefreshPanelParam, addedCount) + searchString);
            return DTO.VisitorFeedbackAttachment(dr);
        }

        public async static Task<List<VisitorFeedbackAttachmentType>> Insert(VisitorFeedbackAttachmentType VFAttachmentType1)
        {
            await BusinessLogic.ValidateBeforePost(VFAttachmentType1, CrudAction.Create);

            // Five strings grow in step, each piece prefixed by ", " or " AND ". The prefixes are
            // cut once at the end, which keeps the code for every column the same.
            string fieldNames = ""
                , conField = ""
                , q = ""
                , fldValues = ""
                , setFields = "";

            q = valNull(VFAttachmentType1.VehicleAttachmentTypeName);
            // Only the type name is added to conField, so it is the sole column in the condition
            // passed to I.
            conField += " AND VehicleAttachmentTypeName=" + q;
            fldValues += ", " + q;
            fieldNames += ", VehicleAttachmentTypeName";
            setFields += ", VehicleAttachmentTypeName=" + q;

            q = valNull(VFAttachmentType1.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            fldValues += ", " + q;
            fieldNames += ", IsRequired";
            setFields += ", IsRequired=" + q;

            q = valNull(VFAttachmentType1.CreatedBy.ToString(), true);
            fldValues += ", " + q;
            fieldNames += ", CreatedBy";
            setFields += ", CreatedBy=" + q;

            q = valNull(ToDateString(VFAttachmentType1.CreatedOn));
            fldValues += ", " + q;
            fieldNames += ", CreatedOn";
            setFields += ", CreatedOn=" + q;

            // A new row ignores the model's update fields and deletion flag: UpdatedBy and
            // UpdatedOn are written as null and IsDeleted as 0.
            q = "null";
            fldValues += ", " + q;
            fieldNames += ", UpdatedBy";
            setFields += ", UpdatedBy=" + q;

            q = "null";
            fldValues += ", " + q;
            fieldNames += ", UpdatedOn";
            setFields += ", UpdatedOn=" + q;

            q = "0";
            fldValues += ", " + q;
            fieldNames += ", IsDeleted";
            setFields += ", IsDeleted=" + q;

            // Substring(2) drops the leading ", " from each list and Substring(5) drops the
            // leading " AND ". The condition therefore starts as "VehicleAttachmentTypeName=<q>".
            SqlDataReader dr = await I("tbVisitorFeedbackAttachmentType",
                fieldNames.Substring(2),
                fldValues.Substring(2),
                setFields.Substring(2),
                conField.Substring(5).Replace("AND", "WHERE"));
            return DTO.VisitorFeedbackAttachmentType(dr);
        }

        public async static Task<List<VisitorFeedbackAttachmentType>> Update(VisitorFeedbackAttachmentType VFAttachmentType1)
        {
            await BusinessLogic.ValidateBeforePost(VFAttachmentType1, CrudAction.Edit);

            string setField = ""
                , conField = ""
                , updFieldVp = ""
                , updFieldVp2 = "";

            // Throws if the row is missing or duplicated, has changed since it was read
            // (SysRowVersion), or belongs to another user without edit rights. Nothing is written
            // in those cases.
            var currentData = await VisitorFeedbackAttachmentType(VFAttachmentType1);

            var entryID = VFAttachmentType1.EntryID.ToString(CultureInfo.InvariantCulture);
            updFieldVp = valNull(entryID, true);
            conField += " AND EntryID=" + updFieldVp;

            // Each column is formatted the same way for the model and the stored row, and it is
            // written only if the two strings differ. CreatedBy and CreatedOn are never compared,
            // so an update cannot change them.
            updFieldVp = valNull(VFAttachmentType1.VehicleAttachmentTypeName);
            updFieldVp2 = valNull(currentData.VehicleAttachmentTypeName);
            if (updFieldVp != updFieldVp2)
                setField = setField + ", VehicleAttachmentTypeName=" + updFieldVp;
            var isRequired = VFAttachmentType1.IsRequired;
            updFieldVp = valNull(isRequired.ToString(CultureInfo.InvariantCulture), true);

            isRequired = currentData.IsRequired;
            updFieldVp2 = valNull(isRequired.ToString(CultureInfo.InvariantCulture), true);
            if (updFieldVp != updFieldVp2)
                setField = setField + ", IsRequired=" + updFieldVp;

            updFieldVp = valNull(VFAttachmentType1.UpdatedBy.ToString(), true);
            updFieldVp2 = valNull(currentData.UpdatedBy.ToString(), true);
            if (updFieldVp != updFieldVp2)
                setField = setField + ", UpdatedBy=" + updFieldVp;

            updFieldVp = valNull(ToDateString(VFAttachmentType1.UpdatedOn));
            updFieldVp2 = valNull(ToDateString(currentData.UpdatedOn));
            if (updFieldVp != updFieldVp2)
                setField = setField + ", UpdatedOn=" + updFieldVp;

            var isDeleted = VFAttachmentType1.IsDeleted;
            updFieldVp = valNull(isDeleted.ToString(CultureInfo.InvariantCulture), true);

            isDeleted = currentData.IsDeleted;
            updFieldVp2 = valNull(isDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (updFieldVp != updFieldVp2)
                setField = setField + ", IsDeleted=" + updFieldVp;

            // When no column differs, the method returns null, not an empty list, and K is not
            // called; callers must handle that. Example: if only IsRequired changed, setField ",
            // IsRequired=<q>" is sent as "IsRequired=<q>".
            if (setField == "")
                return null;

            SqlDataReader dr = await K("tbVisitorFeedbackAttachmentType", setField.Substring(2),
                conField.Substring(5).Replace("AND", "WHERE"));

            return DTO.VisitorFeedbackAttachmentType(dr);
        }

        public async static Task<int> Delete(VisitorFeedbackAttachmentType VFAttachmentType1)
        {
            await BusinessLogic.ValidateBeforePost(VFAttachmentType1, CrudAction.Delete);

            string conField = ""
                , updField = "";

            // The loaded record is not read again. The call still throws on a missing, duplicated,
            // changed or foreign-owned row before M is reached.
            var currentData = await VisitorFeedbackAttachmentType(VFAttachmentType1);

            updField = VFAttachmentType1.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(updField))
                updField = "NULL";
            conField += " AND EntryID=" + updField;

            return await M("tbVisitorFeedbackAttachmentType",
                conField.Substring(5).Replace("AND", "WHERE"));
        }
    }
}
