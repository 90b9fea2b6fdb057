/*
 * Reads parking location attachments, and creates, edits and deletes parking location attachment
 * types, by joining field values into SQL text. The reads take the parent EntryID. They also take
 * either a list of type names or a start and length window, which may be followed by caller filter
 * text that must first pass IsFilterCondition. Create, Edit and Delete each await
 * BusinessLogic.ValidateBeforePost before building anything, so a failed validation stops the call
 * before any query is sent. Edit reads the stored row through Get by EntryID and uses it as the
 * baseline for deciding which columns to send.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Http.Headers;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Each argument is checked unless it is the text "undefined" in any casing: EntryID must
        /// parse as an int, and UnitEntryID may be at most 250 characters. The strings, not parsed
        /// values, are then joined into the query, with UnitEntryID first passed through
        /// Utils.SingleQuotesExceptNull. A null argument throws a NullReferenceException at
        /// ToLower, before any check.
        /// </summary>
        public async Task<List<ParkingLocationAttachment>> ParkingLocationAttachment(string EntryID, string UnitEntryID)
        {
            int intEntryID;
            if (EntryID.ToLower() != "undefined")
            {
                if (!int.TryParse(EntryID, out intEntryID))
                    throw new Exception("Parking Location Entry ID is not valid.");
            }
            if (UnitEntryID.ToLower() != "undefined")
            {
                // Only the length is tested here: 250 characters pass and 251 are refused, and the
                // content is not examined.
                if (UnitEntryID.Length > 250)
                    throw new Exception("Unit Entry ID is not valid (should be a comma separated int values");
            }
            var reader = await Utils.V(
                "SELECT EntryID, ParkingLocationEntryID, ParkingLocationAttachmentTypeName, AttachmentFileName, ContentDisposition, " 
                + "AttachmentType, Attachment, AttachedBy, AttachedOn, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted "
                + "FROM ParkingLocationAttachments Where ParkingLocationEntryID = " 
                + EntryID + " and ParkingLocationAttachmentTypeName in (" + Utils.SingleQuotesExceptNull(UnitEntryID));
            var dataTransferObjects = DTO.ParkingLocationAttachment(reader);
            return dataTransferObjects;
        }
        public async Task<List<ParkingLocationAttachment>> ParkingLocationAttachment(string EntryID,int start,int length)
        {
            var reader = await Utils.V(
                Models.ParkingLocationAttachment.ALL(EntryID, start, length));
            var dataTransferObjects = DTO.ParkingLocationAttachment(reader);
            return dataTransferObjects;
        }
        /// <summary>
        /// whereClause is joined after " AND ", and the rows are ordered by the output column at
        /// position iSortCol. The invariant culture keeps the digits plain, so 3 becomes "ORDER BY
        /// 3".
        /// </summary>
        public async Task<List<ParkingLocationAttachment>> ParkingLocationAttachment(string EntryID, String whereClause, int iSortCol, int start, int length)
        {
            if (!IsFilterCondition(whereClause)) throw new Exception("Invalid filter");
            var reader = await Utils.V(
                Models.ParkingLocationAttachment.ALL(EntryID, start, length) + " AND " + whereClause + " ORDER BY " + iSortCol.ToString(CultureInfo.InvariantCulture));
            var dataTransferObjects = DTO.ParkingLocationAttachment(reader);
            return dataTransferObjects;
        }
        /// <summary>
        /// Unlike the overload above, whereClause is appended straight after the ALL text with no
        /// joining word, so the caller supplies any leading AND and spacing.
        /// </summary>
        public async Task<List<ParkingLocationAttachment>> ParkingLocationAttachment(string EntryID, int start, int length, String whereClause)
        {
            if (!IsFilterCondition(whereClause)) throw new Exception("Invalid filter");
            var reader = await Utils.V(
                Models.ParkingLocationAttachment.ALL(EntryID, start, length) + whereClause);
            var dataTransferObjects = DTO.ParkingLocationAttachment(reader);
            return dataTransferObjects;
        }
        /// <summary>
        /// Each field is formatted once and added in step to the column list, the value list and a
        /// Column=value list. Every piece starts with ", ", so Substring(2) later drops only the
        /// first separator. sLogValues gets the type name alone.
        /// </summary>
        public async Task<List<ParkingLocationAttachmentType>> Create(ParkingLocationAttachmentType ParkingLocationAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(ParkingLocationAttachmentType, Utils.CrudAction.Create);
            string sColumns = "";
            string sValues = "";
            string sLogColumns = "";
            string sLogValues = "";
            string sTemp;
            sTemp = Utils.valNull(ParkingLocationAttachmentType.ParkingLocationAttachmentTypeName);
            sValues = sValues + ", " + sTemp;
            sLogValues = sLogValues + ", " + sTemp;
            sColumns += ", ParkingLocationAttachmentTypeName";
            sLogColumns = sLogColumns + ", ParkingLocationAttachmentTypeName=" + sTemp;
            sTemp = Utils.valNull(ParkingLocationAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            sValues = sValues + ", " + sTemp;
            sColumns += ", IsRequired";
            sLogColumns = sLogColumns + ", IsRequired=" + sTemp;
            sTemp = Utils.valNull(ParkingLocationAttachmentType.CreatedBy.ToString(), true);
            sValues = sValues + ", " + sTemp;
            sColumns += ", CreatedBy";
            sLogColumns = sLogColumns + ", CreatedBy=" + sTemp;
            sTemp = Utils.valNull(Utils.ToDateString(ParkingLocationAttachmentType.CreatedOn));
            sValues = sValues + ", " + sTemp;
            sColumns += ", CreatedOn";
            sLogColumns = sLogColumns + ", CreatedOn=" + sTemp;
            // A new row is always written with UpdatedBy and UpdatedOn as NULL and IsDeleted as 0,
            // whatever the incoming object holds.
            sTemp = "NULL";
            sValues = sValues + ", " + sTemp;
            sColumns += ", UpdatedBy";
            sLogColumns = sLogColumns + ", UpdatedBy=" + sTemp;
            sTemp = "NULL";
            sValues = sValues + ", " + sTemp;
            sColumns += ", UpdatedOn";
            sLogColumns = sLogColumns + ", UpdatedOn=" + sTemp;
            sTemp = "0";
            sValues = sValues + ", " + sTemp;
            sColumns += ", IsDeleted";
            sLogColumns = sLogColumns + ", IsDeleted=" + sTemp;
            // Substring(2) trims the leading ", " from each list, so ",
            // ParkingLocationAttachmentTypeName, IsRequired, ..." becomes
            // "ParkingLocationAttachmentTypeName, IsRequired, ...". Only the last argument has a
            // quoted 'NULL' turned into a bare NULL.
            var reader = await Utils.I("ParkingLocationAttachmentTypes",
                sColumns.Substring(2), sValues.Substring(2), sLogColumns.Substring(2), sLogValues.Substring(2).Replace("'NULL'", "NULL"));
            var dataTransferObjects = DTO.ParkingLocationAttachmentType(reader);
            return dataTransferObjects;
        }

        /// <summary>
        /// Only fields whose formatted incoming value differs from the formatted stored value are
        /// sent, each as ", Column=value", while EntryID goes into sValues as the key. CreatedBy
        /// and CreatedOn are never compared, so an edit cannot change them.
        /// </summary>
        public async Task<List<ParkingLocationAttachmentType>> Edit(ParkingLocationAttachmentType ParkingLocationAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(ParkingLocationAttachmentType, Utils.CrudAction.Edit);
            string sColumns = "";
            string sValues = "";
            string sTemp;
            // Get reads the row with the same EntryID. Its values, formatted by the same Utils
            // calls as the incoming ones, are what each comparison below is made against.
            var oInDb = await Get(ParkingLocationAttachmentType);
            var itemInDb = oInDb;
            oInDb = null;
            sTemp = Utils.valNull(ParkingLocationAttachmentType.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sValues = sValues + ", EntryID=" + sTemp;

            sTemp = Utils.valNull(ParkingLocationAttachmentType.ParkingLocationAttachmentTypeName);
            var sInDb = Utils.valNull(itemInDb.ParkingLocationAttachmentTypeName);
            if (sTemp != sInDb) sColumns = sColumns + ", ParkingLocationAttachmentTypeName=" + sTemp;

            sTemp = Utils.valNull(ParkingLocationAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            sInDb = Utils.valNull(itemInDb.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if(sTemp != sInDb) sColumns = sColumns + ", IsRequired=" + sTemp;

            sTemp = Utils.valNull(ParkingLocationAttachmentType.UpdatedBy.ToString(), true);
            sInDb = Utils.valNull(itemInDb.UpdatedBy.ToString(), true);
            if (sTemp != sInDb) sColumns = sColumns + ", UpdatedBy=" + sTemp;

            sTemp = Utils.valNull(Utils.ToDateString(ParkingLocationAttachmentType.UpdatedOn));
            sInDb = Utils.valNull(Utils.ToDateString(itemInDb.UpdatedOn));
            if (sTemp != sInDb) sColumns = sColumns + ", UpdatedOn=" + sTemp;

            sTemp = Utils.valNull(ParkingLocationAttachmentType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            sInDb = Utils.valNull(itemInDb.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (sTemp != sInDb) sColumns = sColumns + ", IsDeleted=" + sTemp;

            // When every compared field matches, no statement is sent and null is returned rather
            // than an empty list, so callers must test for null.
            if (sColumns == "")
                return null;

            // sValues holds ", EntryID=n", so Substring(2) leaves "EntryID=n" as the key text, and
            // the changed columns lose their leading ", " the same way.
            var reader = await Utils.K("ParkingLocationAttachmentTypes",
                sColumns.Substring(2), sValues.Substring(2).Replace("'NULL'", "NULL"));
            var dataTransferObjects = DTO.ParkingLocationAttachmentType(reader);
            return dataTransferObjects;
        }

        
        /// <summary>
        /// Sends the table name and the key text "EntryID=n", built from the invariant-culture
        /// EntryID, to Utils.M and returns its integer result unchanged. Validation runs first, so
        /// a refused delete sends nothing.
        /// </summary>
        public async Task<int> Delete(ParkingLocationAttachmentType ParkingLocationAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(ParkingLocationAttachmentType, Utils.CrudAction.Delete);
            string sColumns = "";
            var oInDb =await Get(ParkingLocationAttachmentType);
            var itemInDb = oInDb;
            oInDb = null;
            var sId = ParkingLocationAttachmentType.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(sId))
                sId = "NULL";
            sColumns = sColumns + ", EntryID=" + sId;
           
            var result = await Utils.M("ParkingLocationAttachmentTypes",sColumns.Substring(2).Replace("'NULL'", "NULL"));
            return result;
        }
        /// <summary>
        /// Selects every column of ParkingLocationAttachmentTypes whose EntryID equals the given
        /// one, converts the reader, and returns the first row, or null when none matched.
        /// </summary>
        private static async Task<ParkingLocationAttachmentType> Get(ParkingLocationAttachmentType ParkingLocationAttachmentType)
        {
            var sWhere = "WHERE EntryID = " + ParkingLocationAttachmentType.EntryID.ToString(CultureInfo.InvariantCulture);
            var reader = await Utils.V("SELECT * " +
                                                        "FROM ParkingLocationAttachmentTypes " + sWhere);
            var item = DTO.ParkingLocationAttachmentType(reader);
            return (item.Count > 0) ? item[0] : null;
        }
    }


}
