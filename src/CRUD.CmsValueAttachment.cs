/*
 * Reads attachment rows and writes attachment-type rows by assembling SQL text and handing it to
 * Utils.V, I, K or M, with each returned reader passed to a DTO method whose list is returned. The
 * select overloads differ only in how the filter is formed: a fixed EntryID, a lookup value OR a
 * name pattern, or the paged text from CmsValueAttachment.ALL with a column test or suffix
 * appended. Each write first awaits BusinessLogic.ValidateBeforePost with its CrudAction. Update
 * and delete then await GetBeforeSave, so a missing row, a stale SysRowVersion or a refused edit
 * of another user's row throws before any statement is built.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Select

        /// <summary>
        /// Returns the attachments whose EntryID equals entryID. Invariant-culture formatting keeps
        /// the number's text independent of the thread's culture, so 42 goes into the WHERE clause
        /// as 42.
        /// </summary>
        public static async Task<List<CmsValueAttachment>> CmsValueAttachment(int entryID)
        {
            SqlDataReader Rdr;

            Rdr = await MyCode.Utils.V("SELECT      tblCmsValueAttachment.EntryID, tblCmsValueAttachment.ValueID," +
                                  "     tblCmsValueAttachment.AttachmentTypeID, tblCmsValueAttachment.AttachmentName," +
                                  "     tblCmsValueAttachment.AttachmentFileName, tblCmsValueAttachment.AttachmentFileOriginalName," +
                                  "     tblCmsValueAttachment.AttachmentLinkCode, tblCmsValueAttachment.AttachmentNote," +
                                  "     tblCmsValueAttachment.CreatedBy, tblCmsValueAttachment.CreatedOn," +
                                  "     tblCmsValueAttachment.UpdatedBy, tblCmsValueAttachment.UpdatedOn," +
                                  "     tblCmsValueAttachment.IsDeleted" +
                                  " FROM         tblCmsValueAttachment" +
                                  " WHERE tblCmsValueAttachment.EntryID = " + entryID.ToString(CultureInfo.InvariantCulture));

            return DTO.CmsValueAttachment(Rdr);
        }

        /// <summary>
        /// Matches rows by EntryID OR by AttachmentName LIKE searchText. Either argument may be the
        /// word null in any letter case, which skips its check; a null reference instead throws
        /// from ToLower. Example: "5" and "inv%" give EntryID = 5 OR AttachmentName LIKE, followed
        /// by "inv%" as SingleQuotesExceptNull formats it.
        /// </summary>
        public static async Task<List<CmsValueAttachment>> CmsValueAttachment(string lcwLookupOption, string searchText)
        {
            SqlDataReader Rdr;

            // The lookup value is concatenated unquoted into the WHERE text, so anything other
            // than integer text or the word null is refused here; the parsed value itself is not
            // used.
            if (lcwLookupOption.ToLower() != "null" && !int.TryParse(lcwLookupOption, out int intValue)) throw new Exception("Enter a valid integer.");

            // Longer search text is refused before any query is built.
            if (searchText.ToLower() != "null" && searchText.Length > 250) throw new Exception("Please enter a maximum of 250 characters.");

            Rdr = await MyCode.Utils.V("SELECT tblCmsValueAttachment.EntryID, tblCmsValueAttachment.ValueID," +
            "     tblCmsValueAttachment.AttachmentTypeID, tblCmsValueAttachment.AttachmentName," +
            "     tblCmsValueAttachment.AttachmentFileName, tblCmsValueAttachment.AttachmentFileOriginalName," +
            "     tblCmsValueAttachment.AttachmentLinkCode, tblCmsValueAttachment.AttachmentNote," +
            "     tblCmsValueAttachment.CreatedBy, tblCmsValueAttachment.CreatedOn," +
            "     tblCmsValueAttachment.UpdatedBy, tblCmsValueAttachment.UpdatedOn," +
            "     tblCmsValueAttachment.IsDeleted" +
            " FROM         tblCmsValueAttachment" +
            " WHERE tblCmsValueAttachment.EntryID = " + lcwLookupOption + " OR tblCmsValueAttachment.AttachmentName LIKE " + MyCode.Utils.SingleQuotesExceptNull(searchText));

            return DTO.CmsValueAttachment(Rdr);
        }

        /// <summary>
        /// The call lists pageIndex before pageSize, the reverse of this method's own parameter
        /// order.
        /// </summary>
        public static async Task<List<CmsValueAttachment>> CmsValueAttachment(string where, int pageSize, int pageIndex)
        {
            SqlDataReader Rdr;

            Rdr = (await MyCode.Utils.V(ErpWeb.Services.Models.CmsValueAttachment.ALL(where, pageIndex, pageSize)));

            return DTO.CmsValueAttachment(Rdr);
        }

        /// <summary>
        /// Adds an equality test on one column to the paged query; the appended text starts with
        /// AND, so it relies on the text from ALL accepting a further condition. Example: ValueID
        /// and 7 append " AND ValueID = 7".
        /// </summary>
        public static async Task<List<CmsValueAttachment>> CmsValueAttachment(string where, string fieldName, int fieldValue, int pageSize, int pageIndex)
        {
            SqlDataReader Rdr;

            // fieldName goes into the SQL as a bare column name, so IsColumnName must accept it; a
            // refusal throws ArgumentException naming the parameter.
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            Rdr = (await MyCode.Utils.V(ErpWeb.Services.Models.CmsValueAttachment.ALL(where, pageIndex, pageSize) + " AND " + fieldName + " = " + fieldValue.ToString(CultureInfo.InvariantCulture)));

            return DTO.CmsValueAttachment(Rdr);
        }

        /// <summary>
        /// orderBy is appended straight after ALL's text with no separator, so it must carry its
        /// own leading space and keywords, e.g. " ORDER BY EntryID"; a value IsFilterCondition
        /// refuses throws "Invalid filter" before any query runs.
        /// </summary>
        public static async Task<List<CmsValueAttachment>> CmsValueAttachmentAllPaged(string where, int pageSize, int pageIndex, string orderBy)
        {
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            SqlDataReader Rdr;
            Rdr = (await MyCode.Utils.V(ErpWeb.Services.Models.CmsValueAttachment.ALL(where, pageIndex, pageSize) + orderBy));

            return DTO.CmsValueAttachment(Rdr);
        }

        #endregion

        /// <summary>
        /// Four strings grow in step: fields lists the columns, v2 the values in the same order,
        /// where the column = value pairs, and currentValues the AND criteria, which hold only the
        /// type name. Every piece carries its separator in front, so Substring(2) later strips the
        /// first ", " and Substring(5) the first " AND ". Example: after the name step fields is ",
        /// CmsValueAttachmentTypeName", and Substring(2) leaves the bare name.
        /// </summary>
        public static async Task<List<CmsValueAttachmentType>> CreateCmsValueAttachmentType(CmsValueAttachmentType postData)
        {
            await BusinessLogic.ValidateBeforePost(postData, MyCode.Utils.CrudAction.Create);

            {
                string fields, where, v1, v2, currentValues;

                fields = "";
                currentValues = "";
                v1 = "";
                v2 = "";
                where = "";

                v1 = MyCode.Utils.valNull(postData.CmsValueAttachmentTypeName);

                currentValues = currentValues + " AND CmsValueAttachmentTypeName = " + v1;

                v2 = v2 + ", " + v1 + "";

                fields = fields + ", CmsValueAttachmentTypeName";

                where = where + ", " + "CmsValueAttachmentTypeName" + " = " + v1;

                v1 = MyCode.Utils.valNull(postData.IsRequired.ToString(CultureInfo.InvariantCulture), true);

                v2 = v2 + ", " + v1 + "";

                fields = fields + ", IsRequired";

                where = where + ", " + "IsRequired" + " = " + "" + v1 + "";

                v1 = MyCode.Utils.valNull(postData.CreatedBy.ToString(), true);

                v2 = v2 + ", " + v1 + "";

                fields = fields + ", CreatedBy";

                where = where + ", " + "CreatedBy" + " = " + "" + v1 + "";

                v1 = MyCode.Utils.valNull(MyCode.Utils.ToDateString(postData.CreatedOn));

                v2 = v2 + ", " + v1 + "";

                fields = fields + ", CreatedOn";

                where = where + ", " + "CreatedOn" + " = " + "" + v1 + "";

                // UpdatedBy and UpdatedOn are written as null and IsDeleted as 0 whatever postData
                // holds, so a new type starts with no update stamp and not deleted.
                v1 = "null";

                v2 = v2 + ", " + v1 + "";

                fields = fields + ", UpdatedBy";

                where = where + ", " + "UpdatedBy" + " = " + "" + v1 + "";

                v1 = "null";

                v2 = v2 + ", " + v1 + "";

                fields = fields + ", UpdatedOn";

                where = where + ", " + "UpdatedOn" + " = " + "" + v1 + "";

                v1 = "0";

                v2 = v2 + ", " + v1 + "";

                fields = fields + ", IsDeleted";

                where = where + ", " + "IsDeleted" + " = " + "" + v1 + "";

                // Utils.I receives the table name, the column list, the value list, the pair list
                // and the criteria, each with its leading separator trimmed.
                return DTO.CmsValueAttachmentType(await MyCode.Utils.I("CmsValueAttachmentType", fields.Substring(2), v2.Substring(2), where.Substring(2), currentValues.Substring(5).Replace("','", "','")));
            }
        }

        /// <summary>
        /// Writes only columns whose new value differs from the stored row GetBeforeSave returns.
        /// Both sides are formatted through valNull the same way and compared as text; a mismatch
        /// appends "column = new value" to where. CreatedBy and CreatedOn are never compared, so an
        /// edit cannot change them. Example: if only IsDeleted differs, where is ", IsDeleted = "
        /// plus the new value, and Substring(2) drops the comma.
        /// </summary>
        public static async Task<List<CmsValueAttachmentType>> UpdateCmsValueAttachmentType(CmsValueAttachmentType postData)
        {
            await BusinessLogic.ValidateBeforePost(postData, MyCode.Utils.CrudAction.Edit);

            {
                string where, v1, v2;
                CmsValueAttachmentType currentData;

                where = "";
                v1 = "";
                v2 = "";
                string currentValues = "";

                currentData = await GetBeforeSave(postData);

                CmsValueAttachmentType oldData = currentData;
                currentData = null;
                string valuesEntryID;

                valuesEntryID = MyCode.Utils.valNull(postData.EntryID.ToString(CultureInfo.InvariantCulture), true);

                // The row is identified by postData.EntryID, the same ID GetBeforeSave looked up;
                // Substring(5) later leaves "EntryID = " followed by it.
                currentValues = currentValues + " AND EntryID = " + valuesEntryID;

                v1 = MyCode.Utils.valNull(postData.CmsValueAttachmentTypeName);

                v2 = MyCode.Utils.valNull(oldData.CmsValueAttachmentTypeName);

                if (v1 != v2) where = where + ", " + "CmsValueAttachmentTypeName" + " = " + v1;

                string oldValuesIsRequired;
                string valuesIsRequired;

                valuesIsRequired = MyCode.Utils.valNull(postData.IsRequired.ToString(CultureInfo.InvariantCulture), true);

                oldValuesIsRequired = MyCode.Utils.valNull(oldData.IsRequired.ToString(CultureInfo.InvariantCulture), true);

                if (valuesIsRequired != oldValuesIsRequired) where = where + ", " + "IsRequired" + " = " + "" + valuesIsRequired + "";

                string oldValuesUpdatedBy;
                string valuesUpdatedBy;

                valuesUpdatedBy = MyCode.Utils.valNull(postData.UpdatedBy.ToString(), true);

                oldValuesUpdatedBy = MyCode.Utils.valNull(oldData.UpdatedBy.ToString(), true);

                if (valuesUpdatedBy != oldValuesUpdatedBy) where = where + ", " + "UpdatedBy" + " = " + "" + valuesUpdatedBy + "";

                string oldValuesUpdatedOn;
                string valuesUpdatedOn;

                valuesUpdatedOn = MyCode.Utils.valNull(MyCode.Utils.ToDateString(postData.UpdatedOn));

                oldValuesUpdatedOn = MyCode.Utils.valNull(MyCode.Utils.ToDateString(oldData.UpdatedOn));

                if (valuesUpdatedOn != oldValuesUpdatedOn) where = where + ", " + "UpdatedOn" + " = " + "" + valuesUpdatedOn + "";

                string oldValuesIsDeleted;
                string valuesIsDeleted;

                valuesIsDeleted = MyCode.Utils.valNull(postData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);

                oldValuesIsDeleted = MyCode.Utils.valNull(oldData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);

                if (valuesIsDeleted != oldValuesIsDeleted) where = where + ", " + "IsDeleted" + " = " + "" + valuesIsDeleted + "";

                // With no changed column, null is returned rather than an empty list, and Utils.K
                // is not called.
                if (where == "")
                {
                    return null;
                }

                return DTO.CmsValueAttachmentType(await MyCode.Utils.K("CmsValueAttachmentType", where.Substring(2), currentValues.Substring(5).Replace("','", "','")));
            }
        }

        /// <summary>
        /// GetBeforeSave is awaited only for its checks: its row goes unused, but a missing row, a
        /// SysRowVersion mismatch or a refused edit of another user's row throws before Utils.M is
        /// reached.
        /// </summary>
        public static async Task<int> DeleteCmsValueAttachmentType(CmsValueAttachmentType postData)
        {
            await BusinessLogic.ValidateBeforePost(postData, MyCode.Utils.CrudAction.Delete);

            {
                string currentValues, values;
                CmsValueAttachmentType currentData;

                currentValues = "";
                values = "";

                currentData = await GetBeforeSave(postData);

                CmsValueAttachmentType oldData = currentData;
                currentData = null;

                values = postData.EntryID.ToString(CultureInfo.InvariantCulture);

                if (string.IsNullOrEmpty(values))
                {
                    values = "null";
                }

                currentValues = currentValues + " AND EntryID = " + values;

                // Utils.M gets the table name and the criterion "EntryID = n"; its integer result
                // is returned as is.
                return await MyCode.Utils.M("CmsValueAttachmentType", currentValues.Substring(5).Replace("','", "','"));
            }
        }
    }
}
