/*
 * Adds more CRUD members for bail requests and their attachments. The query text is assembled from
 * fragments returned by OTWB.B, joined with caller values, and sent to Utils.V, I, K or M, and
 * readers are mapped through DTO. The attachment create, update and delete follow the same order
 * as the bail request writes: validate with ValidateBeforePost, build separator-prefixed lists,
 * strip the first separator with Substring, then call the Utils writer. Update and delete also
 * await BailRequestAttachmentCheck before sending SQL.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web;
using Newtonsoft.Json.Linq;
using ErpWeb.Services.MyCode;
using A;

using Newtonsoft.Json;
using System.Threading.Tasks;
using System.Globalization;
using System.IO;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<BailRequest>> GetBailRequestsById(int id)
        {
            // The integer id is appended in invariant-culture form to a fixed query fragment.
            var reader = await Utils.V(OTWB.B(1742457) + id.ToString(CultureInfo.InvariantCulture));
            return DTO.BailRequest(reader);
        }

        public static async Task<List<BailRequest>> GetBailRequests(string id, string date)
        {
            int number = 0;
            // The id must either equal the OTWB.B(1525) text, ignoring case, or parse as an int.
            // Anything else throws before the query is built.
            if (id.ToLower() != OTWB.B(1525))
            {
                if (!int.TryParse(id, out number))
                    throw new Exception(OTWB.B(1742566));
            }

            DateTime parsedDate = DateTime.MinValue;
            // The date gets the same rule. DateTime.TryParse here uses the current culture, and
            // the parsed value is used only for this check.
            if (date.ToLower() != OTWB.B(1525) && !DateTime.TryParse(date, out parsedDate))
                throw new Exception(OTWB.B(1742653));

            // The id and date strings are appended exactly as the caller passed them, not the
            // parsed values.
            var reader = await Utils.V(OTWB.B(1742744) + id + OTWB.B(1742167) + date);
            return DTO.BailRequest(reader);
        }

        public static async Task<List<BailRequest>> GetBailRequests(string criteria, int start, int count)
        {
            // The criteria and paging values go to BailRequest.ALL unchanged.
            var reader = await Utils.V(Models.BailRequest.ALL(criteria, start, count));
            return DTO.BailRequest(reader);
        }

        public static async Task<List<BailRequest>> GetBailRequests(string criteria, string column, int value, int start, int count)
        {
            // The column name is spliced into the query text, so it must pass IsColumnName.
            // Otherwise an ArgumentException naming the column parameter is thrown.
            if (!IsColumnName(column)) throw new ArgumentException("Invalid column name.", nameof(column));
            var reader = await Utils.V(Models.BailRequest.ALL(criteria, start, count) + OTWB.B(1493668) + column + OTWB.B(1493675) + value.ToString(CultureInfo.InvariantCulture));
            return DTO.BailRequest(reader);
        }

        public static async Task<List<BailRequest>> GetBailRequests(string criteria, int start, int count, string extra)
        {
            // The extra text is appended verbatim after the ALL query, so it must pass
            // IsFilterCondition.
            if (!IsFilterCondition(extra)) throw new Exception("Invalid filter");
            var reader = await Utils.V(Models.BailRequest.ALL(criteria, start, count) + extra);

            return DTO.BailRequest(reader);
        }

        #region BailRequestAttachment
        public static async Task<List<BailRequestAttachment>> CreateBailRequestAttachment(BailRequestAttachment attachment)
        {
            await BusinessLogic.ValidateBeforePost(attachment, Utils.CrudAction.Create);

            #region "Generate Query for DataBase"
            // Five accumulators are built in step: the column list, the match condition, the
            // current value, the value list and the assignment list. Only BailRequestFK and
            // Filename join the match condition.
            string columns = "";
            string whereClause = "";
            string value = "";
            string values = "";
            string setClause = "";

            // valNull receives true for the key and numeric fields, while text and date fields are
            // passed without it.
            value = Utils.valNull(attachment.BailRequestFK.ToString(CultureInfo.InvariantCulture), true);
            whereClause = whereClause + OTWB.B(1741643) + value;
            values = values + OTWB.B(2226) + value;
            columns = columns + OTWB.B(1741686);
            setClause = setClause + OTWB.B(1741717) + value;
            value = Utils.valNull(attachment.Filename);
            whereClause = whereClause + OTWB.B(1510186) + value;
            values = values + OTWB.B(2226) + value;
            columns = columns + OTWB.B(1510219);
            setClause = setClause + OTWB.B(1510240) + value;
            value = Utils.valNull(attachment.FileSize.ToString(), true);
            values = values + OTWB.B(2226) + value;
            columns = columns + OTWB.B(1510267);
            setClause = setClause + OTWB.B(1510288) + value;
            value = Utils.valNull(attachment.MimeType);
            values = values + OTWB.B(2226) + value;
            columns = columns + OTWB.B(1510315);
            setClause = setClause + OTWB.B(1510336) + value;
            value = Utils.valNull(attachment.Notes);
            values = values + OTWB.B(2226) + value;
            columns = columns + OTWB.B(1493949);
            setClause = setClause + OTWB.B(1493964) + value;
            value = Utils.valNull(attachment.AttachmentType.ToString(), true);
            values = values + OTWB.B(2226) + value;
            columns = columns + OTWB.B(1510363);
            setClause = setClause + OTWB.B(1510396) + value;
            value = Utils.valNull(attachment.CreatedBy.ToString(), true);
            values = values + OTWB.B(2226) + value;
            columns = columns + OTWB.B(1492285);
            setClause = setClause + OTWB.B(1492308) + value;
            value = Utils.valNull(Utils.ToDateString(attachment.CreatedOn));
            values = values + OTWB.B(2226) + value;
            columns = columns + OTWB.B(1492337);
            setClause = setClause + OTWB.B(1492360) + value;
            // The last three columns get fixed values from OTWB.B instead of values taken from the
            // attachment.
            value = OTWB.B(1525);
            values = values + OTWB.B(2226) + value;
            columns = columns + OTWB.B(1492389);
            setClause = setClause + OTWB.B(1492412) + value;
            value = OTWB.B(1525);
            values = values + OTWB.B(2226) + value;
            columns = columns + OTWB.B(1492441);
            setClause = setClause + OTWB.B(1492464) + value;
            value = OTWB.B(1534);
            values = values + OTWB.B(2226) + value;
            columns = columns + OTWB.B(1492493);
            setClause = setClause + OTWB.B(1492516) + value;
            #endregion


            // The Substring lengths depend on every list piece starting with a two-character
            // separator and every condition piece with a five-character one. The condition then
            // has one OTWB.B fragment replaced by another before Utils.I receives it.
            var reader = await Utils.I(OTWB.B(1742865), columns.Substring(2), values.Substring(2), setClause.Substring(2), whereClause.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));

            return DTO.BailRequestAttachment(reader);
        }


        public static async Task<List<BailRequestAttachment>> UpdateBailRequestAttachment(BailRequestAttachment attachment)
        {
            await BusinessLogic.ValidateBeforePost(attachment, Utils.CrudAction.Edit);

            #region "Generate Query for DataBase"
            string setClause = "";

            string whereClause = "";
            string newValue = "";
            string oldValue = "";
            // The stored attachment supplies the old values that each new value is compared
            // against below.
            BailRequestAttachment existing = await BailRequestAttachmentCheck(attachment);
            // The update targets the row by EntryID alone.
            whereClause = whereClause + OTWB.B(1492638) + Utils.valNull(attachment.EntryID.ToString(CultureInfo.InvariantCulture), true);
            newValue = Utils.valNull(attachment.BailRequestFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(existing.BailRequestFK.ToString(CultureInfo.InvariantCulture), true);
            // A column goes into the SET list only when its formatted new value differs from the
            // stored one.
            if (newValue != oldValue)
                setClause = setClause + OTWB.B(1741717) + Utils.valNull(attachment.BailRequestFK.ToString(CultureInfo.InvariantCulture), true);
            newValue = Utils.valNull(attachment.Filename);
            oldValue = Utils.valNull(existing.Filename);
            if (newValue != oldValue)
                setClause = setClause + OTWB.B(1510240) + Utils.valNull(attachment.Filename);
            newValue = Utils.valNull(attachment.FileSize.ToString(), true);
            oldValue = Utils.valNull(existing.FileSize.ToString(), true);
            if (newValue != oldValue)
                setClause = setClause + OTWB.B(1510288) + Utils.valNull(attachment.FileSize.ToString(), true);
            newValue = Utils.valNull(attachment.MimeType);
            oldValue = Utils.valNull(existing.MimeType);
            if (newValue != oldValue)
                setClause = setClause + OTWB.B(1510336) + Utils.valNull(attachment.MimeType);
            newValue = Utils.valNull(attachment.Notes);
            oldValue = Utils.valNull(existing.Notes);
            if (newValue != oldValue)
                setClause = setClause + OTWB.B(1493964) + Utils.valNull(attachment.Notes);
            newValue = Utils.valNull(attachment.AttachmentType.ToString(), true);
            oldValue = Utils.valNull(existing.AttachmentType.ToString(), true);
            if (newValue != oldValue)
                setClause = setClause + OTWB.B(1510396) + Utils.valNull(attachment.AttachmentType.ToString(), true);
            newValue = Utils.valNull(attachment.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(existing.UpdatedBy.ToString(), true);
            if (newValue != oldValue)
                setClause = setClause + OTWB.B(1492412) + Utils.valNull(attachment.UpdatedBy.ToString(), true);
            newValue = Utils.valNull(Utils.ToDateString(attachment.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(existing.UpdatedOn));
            if (newValue != oldValue)
                setClause = setClause + OTWB.B(1492464) + Utils.valNull(Utils.ToDateString(attachment.UpdatedOn));
            newValue = Utils.valNull(attachment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(existing.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue)
                setClause = setClause + OTWB.B(1492516) + Utils.valNull(attachment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);

            // With no changed column, null is returned and no update is sent.
            if (setClause == "")
                return null;
            #endregion

            // The SET list loses its leading separator and the EntryID condition its leading five
            // characters before Utils.K receives them.
            var reader = await Utils.K(OTWB.B(1742865), setClause.Substring(2), whereClause.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));

            return DTO.BailRequestAttachment(reader);
        }


        public static async Task<int> DeleteBailRequestAttachment(BailRequestAttachment attachment)
        {
            await BusinessLogic.ValidateBeforePost(attachment, Utils.CrudAction.Delete);

            string whereClause = "";
            string id = "";
            // Its result is not kept, but awaiting it first means any exception it raises stops
            // the delete.
            await BailRequestAttachmentCheck(attachment);
            id = attachment.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(id))
                id = OTWB.B(1525);
            whereClause = whereClause + OTWB.B(1492638) + id;
            // The affected row count from Utils.M is returned as is.
            int result = await Utils.M(OTWB.B(1742865), whereClause.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));

            return result;
        }
        #endregion
    }
}
