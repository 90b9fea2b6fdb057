/*
 * Lists TaxAuditComplaintNotes rows and creates, edits and deletes
 * TaxAuditComplaintNotesAttachment rows by assembling SQL text for Utils.V, Utils.I, Utils.K or
 * Utils.M and mapping each returned reader with the matching DTO method. The note readers differ
 * in how they extend the ALL text and in which checks they apply to their inputs. Each attachment
 * write begins with BusinessLogic.ValidateBeforePost. Edit and Delete then await
 * CheckBeforeUpdate, and Edit compares the incoming model with its result so that only changed
 * columns are sent, returning null when nothing differs.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Unfiltered note list at the default page number and page size.
        /// </summary>
        public async static Task<List<TaxAuditComplaintNotes>> ALLforDDL()
        {
            SqlDataReader r = await ErpWeb.Services.MyCode.Utils.V(Models.TaxAuditComplaintNotes.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.TaxAuditComplaintNotes(r);
        }

        /// <summary>
        /// pageSize defaults to 25 and is appended to the query text with the invariant culture.
        /// </summary>
        public async static Task<List<TaxAuditComplaintNotes>> TaxAuditComplaintNotes(int pageSize = 25)
        {
            SqlDataReader r = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(2868426) + pageSize.ToString(CultureInfo.InvariantCulture));
            return DTO.TaxAuditComplaintNotes(r);
        }

        /// <summary>
        /// Validates both inputs before building text. taxAuditComplaintsMasterFK must parse as an
        /// int unless its ToLower form equals the B(1525) text, and nameFilter may not exceed 150
        /// characters under the same exemption. For example, ("12", "abc") passes, while ("x1",
        /// "abc") throws at the first check.
        /// </summary>
        public async static Task<List<TaxAuditComplaintNotes>> TaxAuditComplaintNotes(string taxAuditComplaintsMasterFK, string nameFilter)
        {
            if (taxAuditComplaintsMasterFK.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(taxAuditComplaintsMasterFK, out var _))
            {
                throw new Exception(global::A.OTWB.B(2868558));
            }
            if (nameFilter.ToLower() != global::A.OTWB.B(1525) && nameFilter.Length > 150)
            {
                throw new Exception(global::A.OTWB.B(2555811));
            }
            // nameFilter goes through SingleQuotesExceptNull before it is appended. The FK text is
            // appended as given, limited by the int check above.
            SqlDataReader r = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(2868659) + taxAuditComplaintsMasterFK + global::A.OTWB.B(2555429) + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(nameFilter));
            return DTO.TaxAuditComplaintNotes(r);
        }

        /// <summary>
        /// taxAuditComplaintsMasterFK fills ALL's first argument, the slot that the other ALL calls
        /// fill with filter text.
        /// </summary>
        public async static Task<List<TaxAuditComplaintNotes>> TaxAuditComplaintNotes(string taxAuditComplaintsMasterFK, int pageNo, int pageSize)
        {
            SqlDataReader r = await ErpWeb.Services.MyCode.Utils.V(Models.TaxAuditComplaintNotes.ALL(taxAuditComplaintsMasterFK, pageNo, pageSize));
            return DTO.TaxAuditComplaintNotes(r);
        }

        /// <summary>
        /// Instead of calling IsFilterCondition, this overload doubles single quotes in nameFilter,
        /// so "it's" becomes "it''s". A null nameFilter adds nothing, because string concatenation
        /// treats null as empty. topCount is formatted with the invariant culture.
        /// </summary>
        public async static Task<List<TaxAuditComplaintNotes>> TaxAuditComplaintNotes(string taxAuditComplaintsMasterFK, string nameFilter, int topCount, int pageNo, int pageSize)
        {
            SqlDataReader r = await ErpWeb.Services.MyCode.Utils.V(Models.TaxAuditComplaintNotes.ALL(taxAuditComplaintsMasterFK, pageNo, pageSize) + global::A.OTWB.B(1493668) + nameFilter?.Replace("'", "''") + global::A.OTWB.B(1493675) + topCount.ToString(CultureInfo.InvariantCulture));
            return DTO.TaxAuditComplaintNotes(r);
        }

        public async static Task<List<TaxAuditComplaintNotes>> TaxAuditComplaintNotes(string taxAuditComplaintsMasterFK, int pageNo, int pageSize, string nameFilter)
        {
            // nameFilter is appended unchanged, so IsFilterCondition must accept it first.
            if (!IsFilterCondition(nameFilter)) throw new Exception("Invalid filter");
            SqlDataReader r = await ErpWeb.Services.MyCode.Utils.V(Models.TaxAuditComplaintNotes.ALL(taxAuditComplaintsMasterFK, pageNo, pageSize) + nameFilter);
            return DTO.TaxAuditComplaintNotes(r);
        }

        /// <summary>
        /// Inserts an attachment. Each model field is converted into text once and added, in the
        /// same order, to the column, value and assignment lists. Only TaxAuditComplaintNotesFK and
        /// Filename go into conditions, so those two fields form the condition passed to Utils.I
        /// with the lists.
        /// </summary>
        public async static Task<List<TaxAuditComplaintNotesAttachment>> Create(TaxAuditComplaintNotesAttachment taxauditcomplaintnotesAttachment)
        {
            await BusinessLogic.ValidateBeforePost(taxauditcomplaintnotesAttachment, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            string columns = "";
            string conditions = "";
            string text = "";
            string values = "";
            string assignments = "";
            // The FK is formatted with the invariant culture and passed to valNull with true, as
            // are the other numeric fields below. The string fields use the single-argument form.
            text = ErpWeb.Services.MyCode.Utils.valNull(taxauditcomplaintnotesAttachment.TaxAuditComplaintNotesFK.ToString(CultureInfo.InvariantCulture), true);
            conditions = conditions + global::A.OTWB.B(2868817) + text;
            values = values + global::A.OTWB.B(2226) + text;
            columns += global::A.OTWB.B(2868882);
            assignments = assignments + global::A.OTWB.B(2868935) + text;
            text = ErpWeb.Services.MyCode.Utils.valNull(taxauditcomplaintnotesAttachment.Filename);
            conditions = conditions + global::A.OTWB.B(1510186) + text;
            values = values + global::A.OTWB.B(2226) + text;
            columns += global::A.OTWB.B(1510219);
            assignments = assignments + global::A.OTWB.B(1510240) + text;
            text = ErpWeb.Services.MyCode.Utils.valNull(taxauditcomplaintnotesAttachment.FileSize.ToString(), true);
            values = values + global::A.OTWB.B(2226) + text;
            columns += global::A.OTWB.B(1510267);
            assignments = assignments + global::A.OTWB.B(1510288) + text;
            text = ErpWeb.Services.MyCode.Utils.valNull(taxauditcomplaintnotesAttachment.MimeType);
            values = values + global::A.OTWB.B(2226) + text;
            columns += global::A.OTWB.B(1510315);
            assignments = assignments + global::A.OTWB.B(1510336) + text;
            text = ErpWeb.Services.MyCode.Utils.valNull(taxauditcomplaintnotesAttachment.Notes);
            values = values + global::A.OTWB.B(2226) + text;
            columns += global::A.OTWB.B(1493949);
            assignments = assignments + global::A.OTWB.B(1493964) + text;
            text = ErpWeb.Services.MyCode.Utils.valNull(taxauditcomplaintnotesAttachment.AttachmentType.ToString(), true);
            values = values + global::A.OTWB.B(2226) + text;
            columns += global::A.OTWB.B(1510363);
            assignments = assignments + global::A.OTWB.B(1510396) + text;
            text = ErpWeb.Services.MyCode.Utils.valNull(taxauditcomplaintnotesAttachment.CreatedBy.ToString(), true);
            values = values + global::A.OTWB.B(2226) + text;
            columns += global::A.OTWB.B(1492285);
            assignments = assignments + global::A.OTWB.B(1492308) + text;
            text = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(taxauditcomplaintnotesAttachment.CreatedOn));
            values = values + global::A.OTWB.B(2226) + text;
            columns += global::A.OTWB.B(1492337);
            assignments = assignments + global::A.OTWB.B(1492360) + text;
            // The last three columns are filled from the B(1525), B(1525) and B(1534) texts, not
            // from the model.
            text = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + text;
            columns += global::A.OTWB.B(1492389);
            assignments = assignments + global::A.OTWB.B(1492412) + text;
            text = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + text;
            columns += global::A.OTWB.B(1492441);
            assignments = assignments + global::A.OTWB.B(1492464) + text;
            text = global::A.OTWB.B(1534);
            values = values + global::A.OTWB.B(2226) + text;
            columns += global::A.OTWB.B(1492493);
            assignments = assignments + global::A.OTWB.B(1492516) + text;
            // The first two characters of each list and the first five of the condition are
            // removed before the call. This drops the lead-in added with the first piece, so each
            // text starts at its first item.
            SqlDataReader r = await ErpWeb.Services.MyCode.Utils.I(global::A.OTWB.B(2868994), columns.Substring(2), values.Substring(2), assignments.Substring(2), conditions.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.TaxAuditComplaintNotesAttachment(r);
        }

        /// <summary>
        /// Updates only changed columns. The stored row comes from CheckBeforeUpdate, and each
        /// field is converted the same way on both sides so that equal values give equal text. Only
        /// a differing field adds an assignment to edited. EntryID goes only into s, the condition,
        /// and is never compared, so it cannot be changed here.
        /// </summary>
        public async static Task<List<TaxAuditComplaintNotesAttachment>> Edit(TaxAuditComplaintNotesAttachment taxauditcomplaintnotesAttachment)
        {
            await BusinessLogic.ValidateBeforePost(taxauditcomplaintnotesAttachment, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            string s = "";
            string edited = "";
            // Awaited before any comparison, so an exception from it stops the edit before
            // anything is sent.
            TaxAuditComplaintNotesAttachment taxauditcomplaintnotesAttachment2 = await CheckBeforeUpdate(taxauditcomplaintnotesAttachment);
            string text;
            string text2 = ErpWeb.Services.MyCode.Utils.valNull(taxauditcomplaintnotesAttachment.EntryID.ToString(CultureInfo.InvariantCulture), true);
            s = s + global::A.OTWB.B(1492638) + text2;
            text = ErpWeb.Services.MyCode.Utils.valNull(taxauditcomplaintnotesAttachment.TaxAuditComplaintNotesFK.ToString(CultureInfo.InvariantCulture), true);
            string text3 = ErpWeb.Services.MyCode.Utils.valNull(taxauditcomplaintnotesAttachment2.TaxAuditComplaintNotesFK.ToString(CultureInfo.InvariantCulture), true);
            if (text != text3) edited = edited + global::A.OTWB.B(2868935) + text;
            text = ErpWeb.Services.MyCode.Utils.valNull(taxauditcomplaintnotesAttachment.Filename);
            text3 = ErpWeb.Services.MyCode.Utils.valNull(taxauditcomplaintnotesAttachment2.Filename);
            if (text != text3) edited = edited + global::A.OTWB.B(1510240) + text;
            text = ErpWeb.Services.MyCode.Utils.valNull(taxauditcomplaintnotesAttachment.FileSize.ToString(), true);
            text3 = ErpWeb.Services.MyCode.Utils.valNull(taxauditcomplaintnotesAttachment2.FileSize.ToString(), true);
            if (text != text3) edited = edited + global::A.OTWB.B(1510288) + text;
            text = ErpWeb.Services.MyCode.Utils.valNull(taxauditcomplaintnotesAttachment.MimeType);
            text3 = ErpWeb.Services.MyCode.Utils.valNull(taxauditcomplaintnotesAttachment2.MimeType);
            if (text != text3) edited = edited + global::A.OTWB.B(1510336) + text;
            text = ErpWeb.Services.MyCode.Utils.valNull(taxauditcomplaintnotesAttachment.Notes);
            text3 = ErpWeb.Services.MyCode.Utils.valNull(taxauditcomplaintnotesAttachment2.Notes);
            if (text != text3) edited = edited + global::A.OTWB.B(1493964) + text;
            text = ErpWeb.Services.MyCode.Utils.valNull(taxauditcomplaintnotesAttachment.AttachmentType.ToString(), true);
            text3 = ErpWeb.Services.MyCode.Utils.valNull(taxauditcomplaintnotesAttachment2.AttachmentType.ToString(), true);
            if (text != text3) edited = edited + global::A.OTWB.B(1510396) + text;
            text = ErpWeb.Services.MyCode.Utils.valNull(taxauditcomplaintnotesAttachment.UpdatedBy.ToString(), true);
            text3 = ErpWeb.Services.MyCode.Utils.valNull(taxauditcomplaintnotesAttachment2.UpdatedBy.ToString(), true);
            // UpdatedBy, UpdatedOn and IsDeleted are compared like the data fields, so a change to
            // any one of them alone still produces an update.
            if (text != text3) edited = edited + global::A.OTWB.B(1492412) + text;
            text = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(taxauditcomplaintnotesAttachment.UpdatedOn));
            text3 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(taxauditcomplaintnotesAttachment2.UpdatedOn));
            if (text != text3) edited = edited + global::A.OTWB.B(1492464) + text;
            text = ErpWeb.Services.MyCode.Utils.valNull(taxauditcomplaintnotesAttachment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            text3 = ErpWeb.Services.MyCode.Utils.valNull(taxauditcomplaintnotesAttachment2.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (text != text3) edited = edited + global::A.OTWB.B(1492516) + text;
            // When no field differs, Utils.K is not called and the result is null rather than a
            // list, so callers must handle null.
            if (edited == "")
            {
                return null;
            }
            // As in Create, edited.Substring(2) and s.Substring(5) trim the lead-in added by the
            // first append.
            SqlDataReader r = await ErpWeb.Services.MyCode.Utils.K(global::A.OTWB.B(2868994), edited.Substring(2), s.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.TaxAuditComplaintNotesAttachment(r);
        }

        /// <summary>
        /// Deletes by EntryID after validation and the CheckBeforeUpdate call, and returns the int
        /// from Utils.M.
        /// </summary>
        public async static Task<int> Delete(TaxAuditComplaintNotesAttachment taxauditcomplaintnotesAttachment)
        {
            await BusinessLogic.ValidateBeforePost(taxauditcomplaintnotesAttachment, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            string s = "";
            string value = "";
            // Awaited before Utils.M, so an exception from CheckBeforeUpdate stops the delete
            // before anything is removed.
            TaxAuditComplaintNotesAttachment taxauditcomplaintnotesAttachment2 = await CheckBeforeUpdate(taxauditcomplaintnotesAttachment);
            value = taxauditcomplaintnotesAttachment.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(value))
            {
                value = global::A.OTWB.B(1525);
            }
            // The condition is built only from EntryID, formatted with the invariant culture, and
            // its first five characters are cut before the call.
            s = s + global::A.OTWB.B(1492638) + value;
            return await ErpWeb.Services.MyCode.Utils.M(global::A.OTWB.B(2868994), s.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }
    }
}
