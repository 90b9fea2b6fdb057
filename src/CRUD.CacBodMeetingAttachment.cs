/*
 * Reads meeting attachments through where texts built from meeting code, type and id, and creates,
 * edits and deletes attachment-type rows. Reads hand the text to Utils.V and map the reader with
 * DTO.CacBodMeetingAttachment. Edit and Delete call BusinessLogic.ValidateBeforePost and then
 * CRUD.Update. CRUD.Update reloads the saved type row, enforces the SysRowVersion match and the
 * creator permission check, and returns that row for comparison.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        #region BODCompliance Tab Attachments
        /// <summary>
        /// meetingType must equal Constants.NotAvailable after lower-casing, or parse as an int. A
        /// meetingId longer than 250 characters throws unless it equals that constant.
        /// </summary>
        public static async Task<List<CacBodMeetingAttachment>> GetCompliancetAttachments(string meetingType, string meetingId)
        {
            // Only consider when tried to read for an ExistingMeeting . Meetings will have meetingType in the Querystring
            if (meetingType.ToLower() != Constants.NotAvailable && !int.TryParse(meetingType, out int intMeetingType)) throw new Exception("Meeting Id must be an Integer");
            if (meetingId.ToLower() != Constants.NotAvailable && meetingId.Length > 250) throw new Exception("Meeting Id is too long");

            // With meetingType "3" and meetingId "null" in any case, this yields MeetingType='3'
            // AND MeetingId IS NULL. Any other id goes through SingleQuotesExceptNull.
            var whereClause = "MeetingType='" + meetingType + "' AND MeetingId" + (meetingId.ToLower() == "null" ? " IS NULL" : "=" + Utils.SingleQuotesExceptNull(meetingId));

            var attachments = await Utils.V(whereClause);

            return DTO.CacBodMeetingAttachment(attachments); // return
        }

        /// <summary>
        /// meetingCode, indAdHoc and indSched are passed straight to CacBodMeetingAttachment.ALL
        /// with nothing appended.
        /// </summary>
        public static async Task<List<CacBodMeetingAttachment>> GetMeetingAllAttachments(string meetingCode, int indAdHoc, int indSched)
        {
            var attachments = await Utils.V(Models.CacBodMeetingAttachment.ALL(meetingCode, indAdHoc, indSched));

            return DTO.CacBodMeetingAttachment(attachments); // return
        }

        public static async Task<List<CacBodMeetingAttachment>> GetMeetingAttachments(string meetingCode, string meetingType, int meetingId, int indAdHoc, int indSched)
        {
            // Single quotes in meetingType are doubled and a null type becomes empty, so O'Neil
            // becomes MeetingType='O''Neil'. meetingId is formatted with the invariant culture.
            string whereClause = Models.CacBodMeetingAttachment.ALL(meetingCode, indAdHoc, indSched) + " AND MeetingType='" + (meetingType ?? "").Replace("'", "''") + "' AND MeetingId=" + meetingId.ToString(CultureInfo.InvariantCulture);
            var attachments = await Utils.V(whereClause);

            return DTO.CacBodMeetingAttachment(attachments); // return
        }

        public static async Task<List<CacBodMeetingAttachment>> GetMeetingUnverifiedAttachments(string meetingCode, int indAdHoc, int indSched, string condition)
        {
            // condition is appended verbatim, so it must carry its own leading AND or other
            // separator.
            string whereClause = Models.CacBodMeetingAttachment.ALL(meetingCode, indAdHoc, indSched) + condition;
            var attachments = await Utils.V(whereClause);

            return DTO.CacBodMeetingAttachment(attachments); // return
        }



        #endregion

        #region INSERT UPDATE DELETE

        /// <summary>
        /// values holds the where text and is filled only from the type name. columns1 is the value
        /// list, columns0 the column list and columns the set list, all built in the same column
        /// order. UpdatedBy and UpdatedOn are always Constants.NULL and IsDeleted is always 0.
        /// </summary>
        public static async Task<List<CacBodMeetingAttachmentType>> Create(CacBodMeetingAttachmentType C)
        {

            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Create);

            string columns = "", values = "", columns1 = "", columns0 = "", values0 = "";
            values0 = ErpWeb.Services.MyCode.Utils.valNull(C.CacBodMeetingAttachmentTypeName); values = values + " And CacBodMeetingAttachmentTypeName=" + values0; columns1 = columns1 + ", " + values0; columns0 = columns0 + ", CacBodMeetingAttachmentTypeName"; columns = columns + ", CacBodMeetingAttachmentTypeName = " + values0;
            values0 = ErpWeb.Services.MyCode.Utils.valNull(C.IsRequired.ToString(CultureInfo.InvariantCulture), true); columns1 = columns1 + ", " + values0; columns0 = columns0 + ", IsRequired"; columns = columns + ", IsRequired = " + values0;
            values0 = ErpWeb.Services.MyCode.Utils.valNull(C.CreatedBy.ToString(), true); columns1 = columns1 + ", " + values0; columns0 = columns0 + ", CreatedBy"; columns = columns + ", CreatedBy = " + values0;
            values0 = ErpWeb.Services.MyCode.Utils.valNull(Utils.ToDateString(C.CreatedOn)); columns1 = columns1 + ", " + values0; columns0 = columns0 + ", CreatedOn"; columns = columns + ", CreatedOn = " + values0;
            values0 = Constants.NULL; columns1 = columns1 + ", " + values0; columns0 = columns0 + ", UpdatedBy"; columns = columns + ", UpdatedBy = " + values0;
            values0 = Constants.NULL; columns1 = columns1 + ", " + values0; columns0 = columns0 + ", UpdatedOn"; columns = columns + ", UpdatedOn = " + values0;
            values0 = "0"; columns1 = columns1 + ", " + values0; columns0 = columns0 + ", IsDeleted"; columns = columns + ", IsDeleted = " + values0;

            // Substring(2) drops the leading ", " of each list and Substring(5) drops the leading
            // " And " of the where text.
            var dataReader = ErpWeb.Services.MyCode.Utils.I("CacBodMeetingAttachmentType", columns0.Substring(2), columns1.Substring(2), columns.Substring(2), values.Substring(5).Replace(", @", " And @"));
            var CacBodMeetingAttachmentTypeL = DTO.CacBodMeetingAttachmentType(await dataReader);

            return CacBodMeetingAttachmentTypeL;
        }



        /// <summary>
        /// Returns null when neither the name, IsRequired, UpdatedBy, UpdatedOn nor IsDeleted
        /// differs from the saved row.
        /// </summary>
        public static async Task<List<CacBodMeetingAttachmentType>> Edit(CacBodMeetingAttachmentType C)
        {
            await BusinessLogic.ValidateBeforePost(C, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);


            string ColumnsValues = "", KEfn0 = "", Dfn0 = "", Dfn2 = "";

            // CRUD.Update throws on a missing row, a version mismatch or a refused permission, so
            // nothing is written in those cases. Its result is the baseline for the comparisons
            // below.
            var OldC = await Models.CRUD.Update(C);
            CacBodMeetingAttachmentType Old = OldC;
            OldC = null;


            Dfn0 = ErpWeb.Services.MyCode.Utils.valNull(C.EntryID.ToString(CultureInfo.InvariantCulture), true);
            KEfn0 = KEfn0 + " And EntryID=" + Dfn0;

            Dfn0 = ErpWeb.Services.MyCode.Utils.valNull(C.CacBodMeetingAttachmentTypeName);
            Dfn2 = ErpWeb.Services.MyCode.Utils.valNull(Old.CacBodMeetingAttachmentTypeName);
            // Compared as valNull text, so the same name on both sides adds nothing to
            // ColumnsValues.
            if (Dfn0 != Dfn2) ColumnsValues = ColumnsValues + ", CacBodMeetingAttachmentTypeName = " + Dfn0;
            Dfn0 = ErpWeb.Services.MyCode.Utils.valNull(C.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            Dfn2 = ErpWeb.Services.MyCode.Utils.valNull(Old.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (Dfn0 != Dfn2) ColumnsValues = ColumnsValues + ", IsRequired = " + Dfn0;
            Dfn0 = ErpWeb.Services.MyCode.Utils.valNull(C.UpdatedBy.ToString(), true); Dfn2 = ErpWeb.Services.MyCode.Utils.valNull(Old.UpdatedBy.ToString(), true);
            if (Dfn0 != Dfn2) ColumnsValues = ColumnsValues + ", UpdatedBy = " + Dfn0;
            Dfn0 = ErpWeb.Services.MyCode.Utils.valNull(Utils.ToDateString(C.UpdatedOn)); Dfn2 = ErpWeb.Services.MyCode.Utils.valNull(Utils.ToDateString(Old.UpdatedOn));
            if (Dfn0 != Dfn2) ColumnsValues = ColumnsValues + ", UpdatedOn = " + Dfn0;
            Dfn0 = ErpWeb.Services.MyCode.Utils.valNull(C.IsDeleted.ToString(CultureInfo.InvariantCulture), true); Dfn2 = ErpWeb.Services.MyCode.Utils.valNull(Old.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (Dfn0 != Dfn2) ColumnsValues = ColumnsValues + ", IsDeleted = " + Dfn0;

            if (ColumnsValues == "")
            {
                return null;
            }
            // The where text is EntryID alone: " And EntryID=x" becomes "EntryID=x" after
            // Substring(5).
            var dataReader = ErpWeb.Services.MyCode.Utils.K("CacBodMeetingAttachmentType", ColumnsValues.Substring(2), KEfn0.Substring(5).Replace(", @", " And @"));
            var CacBodMeetingAttachmentTypeL = DTO.CacBodMeetingAttachmentType(await dataReader);

            return CacBodMeetingAttachmentTypeL;
        }



        public static async Task<Int32> Delete(CacBodMeetingAttachmentType C)
        {

            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Delete);


            string KEfn0 = "", KEfn1 = "";

            // Called for its checks only: a missing row, a version mismatch or a refused
            // permission throws before the delete text is built.
            var OldC = await Models.CRUD.Update(C);
            CacBodMeetingAttachmentType Old = OldC;
            OldC = null;


            KEfn1 = C.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(KEfn1)) KEfn1 = Constants.NULL;
            KEfn0 = KEfn0 + " And EntryID=" + KEfn1;


            var dr = ErpWeb.Services.MyCode.Utils.M("CacBodMeetingAttachmentType", KEfn0.Substring(5).Replace(", @", " And @"));


            // Returns the int produced by Utils.M.
            return await dr;
        }




        #endregion
    }
}
