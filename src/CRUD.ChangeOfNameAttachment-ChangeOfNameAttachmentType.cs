/*
 * Reads change-of-name attachments and creates, patches and deletes change-of-name attachment
 * types. It builds SQL text for the Utils helpers and maps their readers through DTO. Reads either
 * query the table with LIKE or start from ChangeOfNameAttachment.ALL and append a checked where
 * clause. Writes await ValidateBeforePost first. Patch and Delete then await CRUD.Update; Patch
 * uses its result as the stored baseline for finding changed columns.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using CrudAction = ErpWeb.Services.MyCode.Utils.CrudAction;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Read

        public static async Task<List<ChangeOfNameAttachment>> ChangeOfNameAttachment(string id, string value)
        {
            int nValue;
            // id is accepted only as "*" or as text that int.TryParse can read; anything else
            // throws.
            if (id.ToLower() != "*" && !int.TryParse(id, out nValue))
            {
                throw new Exception("Invalid parameter");
            }
            // A value longer than 250 characters throws unless it is "*".
            if (value.ToLower() != "*" && value.Length > 250)
            {
                throw new Exception("Invalid length: value");
            }
            // Both columns are matched with LIKE. id goes in as given and value goes through
            // SingleQuotesExceptNull, so id "12" yields "ChangeOfNameAttachmentID like 12".
            SqlDataReader objReader = await Utils.V("SELECT * " + " FROM ChangeOfNameAttachment WHERE ChangeOfNameAttachmentID like " + id + " AND ChangeOfNameAttachmentName like " + Utils.SingleQuotesExceptNull(value));
            return DTO.ChangeOfNameAttachment(objReader);
        }

        public static async Task<List<ChangeOfNameAttachment>> ChangeOfNameAttachment(string column, int skip, int take)
        {
            SqlDataReader objReader = await Utils.V(ErpWeb.Services.Models.ChangeOfNameAttachment.ALL(column, skip, take));
            return DTO.ChangeOfNameAttachment(objReader);
        }

        public static async Task<List<ChangeOfNameAttachment>> ChangeOfNameAttachment(string orderBy, string whereClause, int orderByColumn, int skip, int take)
        {
            if (!IsFilterCondition(whereClause)) throw new Exception("Invalid filter");
            // orderByColumn is a column position, not a name: 2 appends " ORDER BY 2", which sorts
            // by the second selected column. whereClause must pass IsFilterCondition because it is
            // joined verbatim after " WHERE ".
            SqlDataReader objReader = await Utils.V(ErpWeb.Services.Models.ChangeOfNameAttachment.ALL(orderBy, skip, take) + " WHERE " + whereClause + " ORDER BY " + orderByColumn.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.ChangeOfNameAttachment(objReader);
        }

        public static async Task<List<ChangeOfNameAttachment>> ChangeOfNameAttachment(string orderBy, int skip, int take, string whereClause)
        {
            if (!IsFilterCondition(whereClause)) throw new Exception("Invalid filter");
            // The clause is appended directly after the paged base query, with no keyword added in
            // between.
            SqlDataReader objReader = await Utils.V(ErpWeb.Services.Models.ChangeOfNameAttachment.ALL(orderBy, skip, take) + whereClause);
            return DTO.ChangeOfNameAttachment(objReader);
        }
        #endregion

        #region Create

        public static async Task<List<ChangeOfNameAttachmentType>> Post(ChangeOfNameAttachmentType data)
        {
            await BusinessLogic.ValidateBeforePost(data, CrudAction.Create);
            // Four lists grow in step while strValue holds the current rendered value: field
            // names, values, assignments, and a match condition that uses
            // ChangeOfNameAttachmentTypeName alone.
            string strFields = "";
            string strWhere = "";
            string strValue = "";
            string strValues = "";
            string strUpdate = "";

            strValue = Utils.valNull(data.ChangeOfNameAttachmentTypeName);
            strWhere = strWhere + " AND ChangeOfNameAttachmentTypeName=" + strValue;
            strValues = strValues + ", " + strValue;
            strFields = strFields + ", ChangeOfNameAttachmentTypeName";
            strUpdate = strUpdate + ", ChangeOfNameAttachmentTypeName=" + strValue;
            strValue = Utils.valNull(data.IsRequired.ToString(), true);
            strValues = strValues + ", " + strValue;
            strFields = strFields + ", IsRequired";
            strUpdate = strUpdate + ", IsRequired=" + strValue;
            strValue = Utils.valNull(data.CreatedBy.ToString(), true);
            strValues = strValues + ", " + strValue;
            strFields = strFields + ", CreatedBy";
            strUpdate = strUpdate + ", CreatedBy=" + strValue;
            strValue = Utils.valNull(Utils.ToDateString(data.CreatedOn));
            strValues = strValues + ", " + strValue;
            strFields = strFields + ", CreatedOn";
            strUpdate = strUpdate + ", CreatedOn=" + strValue;
            // UpdatedBy, UpdatedOn and IsDeleted are written with the fixed value 0 rather than
            // fields of data.
            strValue = "0";
            strValues = strValues + ", " + strValue;
            strFields = strFields + ", UpdatedBy";
            strUpdate = strUpdate + ", UpdatedBy=" + strValue;
            strValue = "0";
            strValues = strValues + ", " + strValue;
            strFields = strFields + ", UpdatedOn";
            strUpdate = strUpdate + ", UpdatedOn=" + strValue;
            strValue = "0";
            strValues = strValues + ", " + strValue;
            strFields = strFields + ", IsDeleted";
            strUpdate = strUpdate + ", IsDeleted=" + strValue;

            // Substring(2) and Substring(5) drop the leading ", " and " AND ". If the name renders
            // as NULL, "ChangeOfNameAttachmentTypeName=NULL" becomes
            // "ChangeOfNameAttachmentTypeName IS NULL".
            SqlDataReader objReader = await Utils.I("ChangeOfNameAttachmentType", strFields.Substring(2), strValues.Substring(2), strUpdate.Substring(2), strWhere.Substring(5).Replace("=NULL", " IS NULL"));
            return DTO.ChangeOfNameAttachmentType(objReader);
        }
        #endregion

        #region Update

        public static async Task<List<ChangeOfNameAttachmentType>> Patch(ChangeOfNameAttachmentType data)
        {
            await BusinessLogic.ValidateBeforePost(data, CrudAction.Edit);
            string strSet = "";
            string strWhere = "";
            string strValue = "";
            string strPrevValue = "";
            // The row from CRUD.Update is the baseline: each value is rendered with Utils.valNull
            // and compared as text with the stored one.
            ChangeOfNameAttachmentType objInfo = await CRUD.Update(data);
            ChangeOfNameAttachmentType oldData = objInfo;
            objInfo = null;
            strValue = Utils.valNull(data.EntryID.ToString(), true);
            strWhere = strWhere + " AND EntryID=" + strValue;
            strValue = Utils.valNull(data.ChangeOfNameAttachmentTypeName);
            strPrevValue = Utils.valNull(oldData.ChangeOfNameAttachmentTypeName);
            // Only columns whose rendered text differs are added to the SET list.
            if(strValue != strPrevValue) strSet = strSet + ", ChangeOfNameAttachmentTypeName=" + strValue;
            strValue = Utils.valNull(data.IsRequired.ToString(), true);
            strPrevValue = Utils.valNull(oldData.IsRequired.ToString(), true);
            if(strValue != strPrevValue) strSet = strSet + ", IsRequired=" + strValue;
            strValue = Utils.valNull(data.UpdatedBy.ToString(), true);
            strPrevValue = Utils.valNull(oldData.UpdatedBy.ToString(), true);
            if(strValue != strPrevValue) strSet = strSet + ", UpdatedBy=" + strValue;
            strValue = Utils.valNull(Utils.ToDateString(data.UpdatedOn));
            strPrevValue = Utils.valNull(Utils.ToDateString(oldData.UpdatedOn));
            if(strValue != strPrevValue) strSet = strSet + ", UpdatedOn=" + strValue;
            strValue = Utils.valNull(data.IsDeleted.ToString(), true);
            strPrevValue = Utils.valNull(oldData.IsDeleted.ToString(), true);
            if(strValue != strPrevValue) strSet = strSet + ", IsDeleted=" + strValue;

            // When nothing changed, no SQL is sent and null is returned.
            if (strSet == "")
            {
                return null;
            }
            else
            {
                // Once " AND " is cut off, the where text is "EntryID=" followed by the rendered
                // id.
                SqlDataReader objReader = await Utils.K("ChangeOfNameAttachmentType", strSet.Substring(2), strWhere.Substring(5).Replace("=NULL", " IS NULL"));
                return DTO.ChangeOfNameAttachmentType(objReader);
            }
        }
        #endregion

        #region Delete

        public static async Task<int> Delete(ChangeOfNameAttachmentType data)
        {
            await BusinessLogic.ValidateBeforePost(data, CrudAction.Delete);
            string strWhere = "";
            string sqlEntryID = "";
            // Awaited before the delete, so any exception it throws stops the delete.
            ChangeOfNameAttachmentType objInfo = await CRUD.Update(data);
            ChangeOfNameAttachmentType oldData = objInfo;
            objInfo = null;
            sqlEntryID = data.EntryID.ToString();
            if (string.IsNullOrEmpty(sqlEntryID))
            {
                // Falls back to Utils.NULL when the id text is empty, and the replace turns
                // "EntryID=NULL" into "EntryID IS NULL".
                sqlEntryID = Utils.NULL;
            }
            strWhere = strWhere + " AND EntryID=" + sqlEntryID;

            int sqlResult = await Utils.M("ChangeOfNameAttachmentType", strWhere.Substring(5).Replace("=NULL", " IS NULL"));
            // The integer from Utils.M is returned unchanged.
            return sqlResult;
        }
        #endregion
    }
}
