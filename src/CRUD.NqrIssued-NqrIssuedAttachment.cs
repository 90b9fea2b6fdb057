/*
 * Reads NqrIssued rows through Models.NqrIssued.ALL, and creates, edits, deletes and reads
 * NqrIssuedAttachment rows in tbNqrIssuedAttachment. Create builds field, value, assignment and
 * match lists and passes them to Utils.I. Edit and Delete first call GetExisting, which requires
 * one stored row with the caller's SysRowVersion and applies the same ownership rule as the other
 * CRUD gates. Edit then sends only changed columns to Utils.K, and Delete sends an EntryID
 * condition to Utils.M. Each method maps its reader with the DTO method of the same entity.
 */
using System;
using System.Collections.Generic;
using ErpWeb.Services.MyCode;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// sField and iValue are placed between two literal fragments and appended to ALL's text.
        /// The value is formatted with the invariant culture.
        /// </summary>
        public async static Task<List<NqrIssued>> NqrIssuedFiltered(string sWhere, string sField, int iValue, int PageNo, int PageSize)
        {
            SqlDataReader dr;
            dr = await Utils.V(Models.NqrIssued.ALL(sWhere, PageNo, PageSize) + "<text 1>" + sField + "<text 2>" + iValue.ToString(CultureInfo.InvariantCulture));
            return DTO.NqrIssued(dr);
        }

        /// <summary>
        /// With no arguments, this returns page 1 of 15 rows, and sortOrder must still pass
        /// IsFilterCondition even when it is empty.
        /// </summary>
        public async static Task<List<NqrIssued>> NqrIssuedWhere(string sWhere, int PageSize = 15, int PageNo = 1, string sortOrder = "")
        {
            if (!IsFilterCondition(sortOrder)) throw new Exception("Invalid filter");
            SqlDataReader dr;
            dr = await Utils.V(Models.NqrIssued.ALL(sWhere, PageNo, PageSize) + sortOrder);
            return DTO.NqrIssued(dr);
        }

        //=================================CRUD-CREATE============================
        public async static Task<List<NqrIssuedAttachment>> Create(NqrIssuedAttachment entity)
        {
            // Validation for Create runs before any string is built, so a rejected entity never
            // reaches the database.
            await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Create);
            string sFields = "";
            string sWhere = "";
            string sValue = "";
            string sValues = "";
            string sSets = "";

            // The same five accumulators pattern as elsewhere: only NqrIssuedFK and Filename add
            // terms to sWhere, and every other column goes only into sFields, sValues and sSets.
            sValue = Utils.valNull(entity.NqrIssuedFK.ToString(CultureInfo.InvariantCulture), true);
            sWhere += "<text 3>" + sValue;
            sValues += "<text 4>" + sValue;
            sFields += "<text 5>";
            sSets += "<text 6>" + sValue;

            sValue = Utils.valNull(entity.Filename);
            sWhere += "<text 7>" + sValue;
            sValues += "<text 4>" + sValue;
            sFields += "<text 8>";
            sSets += "<text 9>" + sValue;

            sValue = Utils.valNull(entity.FileSize.ToString(), true);
            sValues += "<text 4>" + sValue;
            sFields += "<text 10>";
            sSets += "<text 11>" + sValue;

            sValue = Utils.valNull(entity.MimeType);
            sValues += "<text 4>" + sValue;
            sFields += "<text 12>";
            sSets += "<text 13>" + sValue;

            sValue = Utils.valNull(entity.Notes);
            sValues += "<text 4>" + sValue;
            sFields += "<text 14>";
            sSets += "<text 15>" + sValue;

            sValue = Utils.valNull(entity.AttachmentType.ToString(), true);
            sValues += "<text 4>" + sValue;
            sFields += "<text 16>";
            sSets += "<text 17>" + sValue;

            sValue = Utils.valNull(entity.CreatedBy.ToString(), true);
            sValues += "<text 4>" + sValue;
            sFields += "<text 18>";
            sSets += "<text 19>" + sValue;

            sValue = Utils.valNull(Utils.ToDateString(entity.CreatedOn));
            sValues += "<text 4>" + sValue;
            sFields += "<text 20>";
            sSets += "<text 21>" + sValue;

            // The last three columns take fixed literal values, not entity properties.
            sValue = "<text 22>";
            sValues += "<text 4>" + sValue;
            sFields += "<text 23>";
            sSets += "<text 24>" + sValue;

            sValue = "<text 22>";
            sValues += "<text 4>" + sValue;
            sFields += "<text 25>";
            sSets += "<text 26>" + sValue;

            sValue = "<text 27>";
            sValues += "<text 4>" + sValue;
            sFields += "<text 28>";
            sSets += "<text 29>" + sValue;

            // The leading separator is stripped with Substring(2) from the three lists and with
            // Substring(5) from the condition, and one literal fragment in the condition is then
            // replaced with another.
            SqlDataReader dr = await Utils.I("tbNqrIssuedAttachment", sFields.Substring(2), sValues.Substring(2), sSets.Substring(2), sWhere.Substring(5).Replace("<text 31>", "<text 32>"));
            return DTO.NqrIssuedAttachment(dr);
        }

        /// <summary>
        /// Returns null when no compared column differs. Otherwise it sends only the changed
        /// assignments, keyed by EntryID.
        /// </summary>
        public async static Task<List<NqrIssuedAttachment>> Edit(NqrIssuedAttachment entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Edit);
            string sSets = "";
            string sWhere = "";
            string sNew = "";
            string sOld = "";
            // GetExisting throws on a missing row, a stale version or a refused owner check, so no
            // comparison runs against an unverified row.
            NqrIssuedAttachment current = await GetExisting(entity);

            // The condition holds only the EntryID term. The comparisons below change sSets alone.
            sNew = Utils.valNull(entity.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sWhere += "<text 33>" + sNew;

            sNew = Utils.valNull(entity.NqrIssuedFK.ToString(CultureInfo.InvariantCulture), true);
            sOld = Utils.valNull(current.NqrIssuedFK.ToString(CultureInfo.InvariantCulture), true);
            if (sNew != sOld) sSets += "<text 6>" + sNew;

            sNew = Utils.valNull(entity.Filename);
            sOld = Utils.valNull(current.Filename);
            if (sNew != sOld) sSets += "<text 9>" + sNew;

            sNew = Utils.valNull(entity.FileSize.ToString(), true);
            sOld = Utils.valNull(current.FileSize.ToString(), true);
            if (sNew != sOld) sSets += "<text 11>" + sNew;

            sNew = Utils.valNull(entity.MimeType);
            sOld = Utils.valNull(current.MimeType);
            if (sNew != sOld) sSets += "<text 13>" + sNew;

            sNew = Utils.valNull(entity.Notes);
            sOld = Utils.valNull(current.Notes);
            if (sNew != sOld) sSets += "<text 15>" + sNew;

            sNew = Utils.valNull(entity.AttachmentType.ToString(), true);
            sOld = Utils.valNull(current.AttachmentType.ToString(), true);
            if (sNew != sOld) sSets += "<text 17>" + sNew;

            sNew = Utils.valNull(entity.UpdatedBy.ToString(), true);
            sOld = Utils.valNull(current.UpdatedBy.ToString(), true);
            // UpdatedBy and UpdatedOn reuse the assignment fragments used for the fourth- and
            // third-to-last columns in Create.
            if (sNew != sOld) sSets += "<text 24>" + sNew;

            sNew = Utils.valNull(Utils.ToDateString(entity.UpdatedOn));
            sOld = Utils.valNull(Utils.ToDateString(current.UpdatedOn));
            if (sNew != sOld) sSets += "<text 26>" + sNew;

            sNew = Utils.valNull(entity.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            sOld = Utils.valNull(current.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (sNew != sOld) sSets += "<text 29>" + sNew;

            if (sSets == "")
                return null;

            // The comparison fragments all start with a two-character separator, which
            // Substring(2) removes from the first one.
            SqlDataReader dr = await Utils.K("tbNqrIssuedAttachment", sSets.Substring(2), sWhere.Substring(5).Replace("<text 31>", "<text 32>"));
            return DTO.NqrIssuedAttachment(dr);
        }

        public async static Task<int> Delete(NqrIssuedAttachment entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Delete);
            string sWhere = "";
            string sValue = "";
            // The returned row is discarded. The call is made only for its existence, version and
            // ownership checks.
            await GetExisting(entity);

            sValue = entity.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(sValue))
                sValue = "<text 22>";
            sWhere += "<text 33>" + sValue;

            return await Utils.M("tbNqrIssuedAttachment", sWhere.Substring(5).Replace("<text 31>", "<text 32>"));
        }

        /// <summary>
        /// Overloads GetExisting by parameter type: this static version serves attachments, and the
        /// instance version in the NqrBankNo code serves bank numbers. It throws unless exactly one
        /// row matches and its SysRowVersion equals the caller's.
        /// </summary>
        private async static Task<NqrIssuedAttachment> GetExisting(NqrIssuedAttachment entity)
        {
            List<NqrIssuedAttachment> list = await NqrIssuedAttachment(entity.EntryID.ToString(CultureInfo.InvariantCulture));
            if (list == null || list.Count != 1)
                throw new Exception("<text 34>");

            NqrIssuedAttachment current = list[0];
            if (current.SysRowVersion != entity.SysRowVersion)
                throw new Exception("<text 35>");

            if (entity.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != entity.UpdatedBy.Value)
            {
                // Any Config row returned for the editor ends the check early and grants access.
                List<Config> config = await DTO.Config("<text 36>" + entity.UpdatedBy.Value.ToString() + "<text 37>");
                if (config != null && config.Count > 0)
                    return current;

                // Looks up the creator's user data with the session user and session id and two
                // numeric arguments of 1. The access check below runs only if the first row is
                // active and undeleted.
                List<UserData> users = await DTO.UserData("<text 38>" + Utils.GetSessionValue(Sessions.UserEntryID, "<text 22>") + "<text 39>" + Utils.GetSessionValue(Sessions.SessionID, "<text 22>") + "<text 40>" + current.CreatedBy.Value.ToString() + "<text 41>" + 1 + "<text 42>" + 1);
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    // Passes the editor's id first and the creator's id second, and refuses when
                    // no row comes back or the first cell equals the fixed literal also used in
                    // Create.
                    DataTable dt = await Utils.GetDTAsync("<text 43>" + entity.UpdatedBy.Value.ToString() + "<text 4>" + current.CreatedBy.Value.ToString() + "<text 44>", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "<text 27>")
                        throw new Exception("<text 45>");
                }
            }

            return current;
        }

        /// <summary>
        /// EntryID arrives as text and is formatted by valNull with the numeric flag before it is
        /// placed in the WHERE clause.
        /// </summary>
        public async static Task<List<NqrIssuedAttachment>> NqrIssuedAttachment(string EntryID)
        {
            SqlDataReader dr;
            dr = await Utils.V("SELECT * FROM tbNqrIssuedAttachment WHERE EntryID = " + Utils.valNull(EntryID, true));
            return DTO.NqrIssuedAttachment(dr);
        }
    }
}
