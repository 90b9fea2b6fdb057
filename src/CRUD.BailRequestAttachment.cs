/*
 * Read-only overloads for bail request attachments send query text through the statically imported
 * V and map the reader with DTO.BailRequestAttachment. Paged reads go through
 * BailRequestAttachment.ALL, and the single-record and header lookups call the
 * BailRequestAttachmentDetails procedure.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async System.Threading.Tasks.Task<List<BailRequestAttachment>> BailRequestAttachment()
        {
            SqlDataReader rdr = await V(Models.BailRequestAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.BailRequestAttachment(rdr);
        }

        public static async System.Threading.Tasks.Task<List<BailRequestAttachment>> BailRequestAttachment(string BailRequestAttachmentTypeID, int pageNumber, int pageSize)
        {
            // The first string goes into ALL unchanged, together with the page number and size.
            SqlDataReader rdr = await V(Models.BailRequestAttachment.ALL(BailRequestAttachmentTypeID, pageNumber, pageSize));
            return DTO.BailRequestAttachment(rdr);
        }

        public static async System.Threading.Tasks.Task<List<BailRequestAttachment>> BailRequestAttachment(string BailRequestAttachmentTypeID, int pageNumber, int pageSize, string filter)
        {
            // The filter is appended verbatim after the ALL query, so it must pass
            // IsFilterCondition.
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            SqlDataReader rdr = await V(Models.BailRequestAttachment.ALL(BailRequestAttachmentTypeID, pageNumber, pageSize) + filter);
            return DTO.BailRequestAttachment(rdr);
        }

        public static async System.Threading.Tasks.Task<List<BailRequestAttachment>> BailRequestAttachment(int ID)
        {
            SqlDataReader rdr = await V("EXEC BailRequestAttachmentDetails @EntryID = " + ID.ToString(CultureInfo.InvariantCulture));
            return DTO.BailRequestAttachment(rdr);
        }

        public static async System.Threading.Tasks.Task<List<BailRequestAttachment>> BailRequestAttachment(string BailRequestHeaderID, string BailRequestAttachmentTypeID)
        {
            // The header id must be the literal null in any case, or an int. The type id may be
            // null or at most 250 characters. The header id is appended raw, and the type id is
            // wrapped by SingleQuotesExceptNull.
            if (BailRequestHeaderID.ToLower() != "null" && !int.TryParse(BailRequestHeaderID, out int headerID))
                throw new Exception("Invalid BailRequestHeaderID.");

            if (BailRequestAttachmentTypeID.ToLower() != "null" && BailRequestAttachmentTypeID.Length > 250)
                throw new Exception("BailRequestAttachmentTypeID is too long.");

            SqlDataReader rdr = await V("EXEC BailRequestAttachmentDetails @BailRequestHeaderID = " + BailRequestHeaderID + ", @BailRequestAttachmentTypeID = " + SingleQuotesExceptNull(BailRequestAttachmentTypeID));
            return DTO.BailRequestAttachment(rdr);
        }

        public static async System.Threading.Tasks.Task<List<BailRequestAttachment>> Autocomplete(string BailRequestAttachmentTypeID, string columnName, int columnValue, int pageNumber, int pageSize)
        {
            // The column name becomes a procedure parameter name after ", @". The value is
            // appended in invariant-culture form.
            SqlDataReader rdr = await V(Models.BailRequestAttachment.ALL(BailRequestAttachmentTypeID, pageNumber, pageSize) + ", @" + columnName + " = " + columnValue.ToString(CultureInfo.InvariantCulture));
            return DTO.BailRequestAttachment(rdr);
        }
    }

}
