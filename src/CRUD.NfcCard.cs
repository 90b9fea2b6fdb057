/*
 * Lists NfcCard rows and reads, inserts, updates and deletes NfcCardAttachment rows. SQL fragments
 * go to V, I, K or M, and each returned reader is mapped through DTO. POST, PUT and DELETE each
 * start with BusinessLogic.ValidateBeforePost for their CrudAction. PUT and DELETE then call
 * NfcCardAttachmentAUD, which reloads the attachment by EntryID and throws unless exactly one row
 * exists, its SysRowVersion matches and, when the editor is not the creator, an audit-group check
 * allows the change. PUT writes only the fields that differ from the stored row and returns null
 * when none do.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Net.Mail;
using System.Data.SqlClient;
using Newtonsoft.Json;
using System.IO;
using System.Threading.Tasks;

using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using static System.String;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<NfcCard>> NfcCards(string where, string sort, int take, int page, int pageSize)
        {
            // Appends a space, the sort text, the word top and the take count after the paged
            // query from NfcCard.ALL. take is written with the invariant culture, so a take of 10
            // ends the text with "top 10".
            var rdr = await Utils.V(Models.NfcCard.ALL(where, page, pageSize) + " " + sort + " top "
                + take.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.NfcCard(rdr);
        }

        public static async Task<List<NfcCard>> NfcCards(string where, int page, int pageSize, string sort)
        {
            // Unlike the overload above, the sort text is appended with no separator, and only
            // after IsFilterCondition accepts it; otherwise Invalid filter is thrown.
            if (!IsFilterCondition(sort)) throw new Exception("Invalid filter");
            var rdr = await Utils.V(Models.NfcCard.ALL(where, page, pageSize) + sort);
            return DTO.NfcCard(rdr);
        }
    }

    public partial class CRUD
    {
        public static async Task<List<NfcCardAttachment>> NfcCardAttachment()
        {
            // Loads the default first page with an empty filter, taking the page number and size
            // from Utils.
            var rdr = await Utils.V(Models.NfcCardAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.NfcCardAttachment(rdr);
        }

        public static async Task<List<NfcCardAttachment>> NfcCardAttachment(int ID)
        {
            // The ID is added as an extra " and NfcCardAttachment.EntryID = ..." filter on page 1
            // with page size 25. The reader is disposed by the using statement after DTO has built
            // the list. NfcCardAttachmentAUD relies on this returning exactly one row.
            using (var rdr = await Utils.V(Models.NfcCardAttachment.ALL(" and NfcCardAttachment.EntryID = " +
                ID.ToString(System.Globalization.CultureInfo.InvariantCulture), 1, 25))) return DTO.NfcCardAttachment(rdr);
        }

        public static async Task<List<NfcCardAttachment>> POST(NfcCardAttachment q)
        {
            // Validation comes first, so a rejected attachment produces no SQL.
            await BusinessLogic.ValidateBeforePost(q, Utils.CrudAction.Create);

            // f collects a filter over NfcCardFK and Filename only. columns, values and set
            // collect every inserted field as a column list, a value list and column = value
            // pairs, each piece led by a separator that is cut off before the call.
            var f = "";
            string columns = "", values = "", sysRowVersion = "", set = "";

            // sysRowVersion here holds each field's rendered value in turn, not a row version.
            sysRowVersion = Utils.valNull(q.NfcCardFK.ToString(CultureInfo.InvariantCulture), true); f = f + " and NfcCardFK = " + sysRowVersion; values = values + ", " + sysRowVersion; columns += ", NfcCardFK"; set = set + ", NfcCardFK = " + sysRowVersion;
            sysRowVersion = Utils.valNull(q.Filename); f = f + " and Filename = " + sysRowVersion; values = values + ", " + sysRowVersion; columns += ", Filename"; set = set + ", Filename = " + sysRowVersion;
            sysRowVersion = Utils.valNull(q.FileSize.ToString(), true); values = values + ", " + sysRowVersion; columns += ", FileSize"; set = set + ", FileSize = " + sysRowVersion;
            sysRowVersion = Utils.valNull(q.MimeType); values = values + ", " + sysRowVersion; columns += ", MimeType"; set = set + ", MimeType = " + sysRowVersion;
            sysRowVersion = Utils.valNull(q.Notes); values = values + ", " + sysRowVersion; columns += ", Notes"; set = set + ", Notes = " + sysRowVersion;
            sysRowVersion = Utils.valNull(q.AttachmentType.ToString(), true); values = values + ", " + sysRowVersion; columns += ", AttachmentType"; set = set + ", AttachmentType = " + sysRowVersion;
            sysRowVersion = Utils.valNull(q.CreatedBy.ToString(), true); values = values + ", " + sysRowVersion; columns += ", CreatedBy"; set = set + ", CreatedBy = " + sysRowVersion;
            sysRowVersion = Utils.valNull(q.CreatedOn.ToDateString()); values = values + ", " + sysRowVersion; columns += ", CreatedOn"; set = set + ", CreatedOn = " + sysRowVersion;
            // UpdatedBy and UpdatedOn are always inserted as NULL and IsDeleted as 0, ignoring the
            // model's values.
            sysRowVersion = "NULL"; values = values + ", " + sysRowVersion; columns += ", UpdatedBy"; set = set + ", UpdatedBy = " + sysRowVersion;
            sysRowVersion = "NULL"; values = values + ", " + sysRowVersion; columns += ", UpdatedOn"; set = set + ", UpdatedOn = " + sysRowVersion;
            sysRowVersion = "0"; values = values + ", " + sysRowVersion; columns += ", IsDeleted"; set = set + ", IsDeleted = " + sysRowVersion;
            // Substring(2) strips the leading ", " of the lists and Substring(5) strips the
            // leading " and " of f. For example, ", NfcCardFK, Filename, ..." becomes "NfcCardFK,
            // Filename, ...".
            var r = await ErpWeb.Services.MyCode.Utils.I("NfcCardAttachment", columns.Substring(2), values.Substring(2), set.Substring(2), f.Substring(5).Replace("NULL", "is null"));

            return DTO.NfcCardAttachment(r);
        }

        public static async Task<List<NfcCardAttachment>> PUT(NfcCardAttachment q)
        {
            await BusinessLogic.ValidateBeforePost(q, Utils.CrudAction.Edit);

            var set = "";
            var filter = "";
            var f = "";
            var old = "";
            // NfcCardAttachmentAUD throws on a missing row, a changed SysRowVersion or a denied
            // edit. dbQ is the stored row the new values are compared against.
            var dbQ = await CRUD.NfcCardAttachmentAUD(q);

            // EntryID only feeds the filter; it is never part of set.
            f = Utils.valNull(q.EntryID.ToString(CultureInfo.InvariantCulture), true); filter = filter + " and EntryID = " + f;
            // Each field is rendered through valNull for the new and the stored row and compared
            // as text, and only a difference appends ", Column = value". CreatedBy and CreatedOn
            // are not compared, so PUT never changes them.
            f = Utils.valNull(q.NfcCardFK.ToString(CultureInfo.InvariantCulture), true); old = Utils.valNull(dbQ.NfcCardFK.ToString(CultureInfo.InvariantCulture), true); if (f != old) set = set + ", NfcCardFK = " + f;
            f = Utils.valNull(q.Filename); old = Utils.valNull(dbQ.Filename); if (f != old) set = set + ", Filename = " + f;
            f = Utils.valNull(q.FileSize.ToString(), true); old = Utils.valNull(dbQ.FileSize.ToString(), true); if (f != old) set = set + ", FileSize = " + f;
            f = Utils.valNull(q.MimeType); old = Utils.valNull(dbQ.MimeType); if (f != old) set = set + ", MimeType = " + f;
            f = Utils.valNull(q.Notes); old = Utils.valNull(dbQ.Notes); if (f != old) set = set + ", Notes = " + f;
            f = Utils.valNull(q.AttachmentType.ToString(), true); old = Utils.valNull(dbQ.AttachmentType.ToString(), true); if (f != old) set = set + ", AttachmentType = " + f;
            f = Utils.valNull(q.UpdatedBy.ToString(), true); old = Utils.valNull(dbQ.UpdatedBy.ToString(), true); if (f != old) set = set + ", UpdatedBy = " + f;
            f = Utils.valNull(q.UpdatedOn.ToDateString()); old = Utils.valNull(dbQ.UpdatedOn.ToDateString()); if (f != old) set = set + ", UpdatedOn = " + f;
            f = Utils.valNull(q.IsDeleted.ToString(CultureInfo.InvariantCulture), true); old = Utils.valNull(dbQ.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (f != old) set = set + ", IsDeleted = " + f;

            // With no difference the method returns null and K is not called, so callers must
            // expect null as well as a list.
            if (set == "")
                return null;

            var r = await ErpWeb.Services.MyCode.Utils.K("NfcCardAttachment", set.Substring(2), filter.Substring(5).Replace("NULL", "is null"));
            return DTO.NfcCardAttachment(r);
        }

        public static async Task<int> DELETE(NfcCardAttachment q)
        {
            await BusinessLogic.ValidateBeforePost(q, Utils.CrudAction.Delete);

            string filter = "";
            // The check is awaited for its exceptions, so a stale or refused delete throws before
            // M runs.
            var dbQ = await CRUD.NfcCardAttachmentAUD(q);
            var v = q.EntryID.ToString(CultureInfo.InvariantCulture);
            if (IsNullOrEmpty(v)) v = "NULL";
            filter += " and EntryID = " + v;

            return await Utils.M("NfcCardAttachment", filter.Substring(5).Replace("NULL", "is null"));
        }

        /// <summary>
        /// Shared check for PUT and DELETE. It reloads the attachment by EntryID and requires
        /// exactly one row whose SysRowVersion equals the caller's, throwing otherwise.
        /// </summary>
        private static async Task<NfcCardAttachment> NfcCardAttachmentAUD(NfcCardAttachment q)
        {
            var Qx = await CRUD.NfcCardAttachment(q.EntryID);
            if (Qx == null || Qx.Count != 1)
                throw new Exception("Record not found for update.");

            var qx = Qx[0];

            if (qx.SysRowVersion != q.SysRowVersion)
                throw new Exception("Original data you are trying to update has changed.");

            // Further checks run only when UpdatedBy and the stored CreatedBy are both set and
            // differ; otherwise the stored row is returned.
            if (q.UpdatedBy != null && qx.CreatedBy != null && qx.CreatedBy.Value != q.UpdatedBy.Value)
            {
                // Looks up the Config row whose EntryID is the editor's AuditGroupFK in Users.
                // Finding one allows the change without further checks.
                var CR = await DTO.Config("SELECT top 1 * FROM Config where EntryID = (Select AuditGroupFK from Users where EntryID = " + q.UpdatedBy.Value.ToString() + ")");

                if (CR == null || CR.Count == 0)
                {
                    // Without that Config row, UserData is selected by the session user and
                    // session IDs, each with an empty default, plus the creator as
                    // BusinessPartnerFK. A missing, inactive or deleted result also lets the
                    // change through.
                    var uData = await DTO.UserData(" EntryID = " + GetSessionValue(Models.Sessions.UserEntryID, "") +
                        " and SessionID = " + GetSessionValue(Models.Sessions.SessionID, "") + " and BusinessPartnerFK = " + qx.CreatedBy.Value.ToString() +
                        " and DataCategory = " + 1.ToString() + " and DataSubCategory = " + 1.ToString());

                    if (uData != null && uData.Count > 0 && uData[0].IsActive && !uData[0].IsDeleted)
                    {
                        // Counts users whose EntryID is the creator and who share the editor's
                        // AuditGroupFK. A null table, no rows or a count of 0 throw, so a
                        // cross-user edit that reaches this check is allowed only within the same
                        // audit group.
                        var DT = await Utils.GetDTAsync("select isnull(count(*), 0) cx from Users where AuditGroupFK = (Select AuditGroupFK from Users where EntryID = " + q.UpdatedBy.Value.ToString() + ") and EntryID = " + qx.CreatedBy.Value.ToString());

                        if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "0") throw new Exception("You are not allowed to update this record.");
                        else DT = null;
                    }
                }
            }

            // Returns the stored row, which PUT uses as the old values.
            return qx;
        }
    }
}
