/*
 * Reads EmailSent rows and creates, edits and deletes EmailSentAttachment rows, building SQL text
 * and turning each reader into a list through DTO. The EmailSent readers take an entry id as
 * digits or the text null. They narrow EmailSent.Select or EmailSent.ALL with a checked extra: a
 * creator, a column name or a filter condition. Create, Edit and Delete run
 * BusinessLogic.ValidateBeforePost first. Edit and Delete then call GetEmailSentAttachment, whose
 * lookup and version check must pass before Utils.K or Utils.M is reached. Edit sends only the
 * columns whose valNull text differs from the stored row.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using System.Web;
using System.Web.UI.WebControls;
using static System.Net.Mime.MediaTypeNames;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>The stored row of EmailSentAttachment with the EntryID of the one given; it must exist once and have the same SysRowVersion.</summary>
        private static async Task<EmailSentAttachment> GetEmailSentAttachment(EmailSentAttachment row)
        {
            // EntryID is passed as a SqlParameter rather than written into the query text.
            List<EmailSentAttachment> rows = DTO.EmailSentAttachment(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM EmailSentAttachment WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", row.EntryID)));
            if (rows == null || rows.Count != 1) throw new Exception(ErpWeb.Services.MyCode.Utils.MsgUpdateCheckError);
            if (rows[0].SysRowVersion != row.SysRowVersion) throw new Exception(ErpWeb.Services.MyCode.Utils.MsgDBVersionConflict);
            return rows[0];
        }

        #region EmailSent

        /// <summary>
        /// Gets the email sent files.
        /// </summary>
        /// <param name="entryid">The entryid.</param>
        /// <param name="username">The username.</param>
        /// <returns>System.Threading.Tasks.Task&lt;System.Collections.Generic.List&lt;ErpWeb.Services.Models.EmailSent&gt;&gt;.</returns>
        /// <exception cref="System.Exception">Invalid EntryID</exception>
        public async static Task<List<EmailSent>> GetEmailSentFiles(string entryid, string username)
        {

            // The text null, in any case, matches rows whose EntryID IS NULL. Other text must pass
            // int.TryParse, which allows surrounding spaces and a sign, and is then inserted as
            // given.
            if (entryid.ToLower() != "null" && !int.TryParse(entryid, out int EntryID))
                throw new Exception("Invalid EntryID");

            // A username over 50 characters is rejected; otherwise it is quoted by
            // SingleQuotesExceptNull. Example: entryid "12" with username "null" gives "... WHERE
            // EntryID=12 AND CreatedBy IS NULL".
            if (username.ToLower() != "null" && username.Length > 50)
                throw new Exception("Username too long");


            SqlDataReader res = await Utils.V(
                                EmailSent.Select +
                                " WHERE EntryID" + (entryid.ToLower() == "null" ? " IS NULL" : "=" + entryid) + " AND CreatedBy" + (username.ToLower() == "null" ? " IS NULL" : "=" + Utils.SingleQuotesExceptNull(username)));

            return DTO.EmailSent(res);
        }


        /// <summary>
        /// Gets all sent emails, but only those that have links with the specified entry
        /// </summary>
        /// <param name="entryid">The entryid.</param>
        /// <param name="PageSize">Size of the page.</param>
        /// <param name="CurPage">The current page.</param>
        /// <returns>System.Threading.Tasks.Task&lt;System.Collections.Generic.List&lt;ErpWeb.Services.Models.EmailSent&gt;&gt;.</returns>
        public async static Task<List<EmailSent>> GetEmailSentFiles(string entryid, int PageSize, int CurPage)
        {
            // A null entryid skips the check and is passed on to EmailSent.ALL as is.
            if (entryid != null && entryid.ToLower() != "null" && !int.TryParse(entryid, out int EntryID))
                throw new Exception("Invalid EntryID");

            // ALL receives the current page before the page size, the reverse of this method's
            // parameter order.
            SqlDataReader res = await Utils.V(EmailSent.ALL(entryid, CurPage, PageSize));
            return DTO.EmailSent(res);
        }


        /// <summary>
        /// Gets all sent emails of the specified entry where the given field has the given value.
        /// </summary>
        /// <param name="entryid">The entryid.</param>
        /// <param name="field">The field to filter on.</param>
        /// <param name="value">The value of the field.</param>
        /// <param name="PageSize">Size of the page.</param>
        /// <param name="CurPage">The current page.</param>
        /// <returns>System.Threading.Tasks.Task&lt;System.Collections.Generic.List&lt;ErpWeb.Services.Models.EmailSent&gt;&gt;.</returns>
        public async static Task<List<EmailSent>> GetEmailSentFiles(string entryid, string field, int value, int PageSize, int CurPage)
        {
            if (entryid != null && entryid.ToLower() != "null" && !int.TryParse(entryid, out int EntryID))
                throw new Exception("Invalid EntryID");
            // field must pass IsColumnName, or an ArgumentException naming field is thrown. value
            // is an int written in the invariant culture, so the column name is the only free text
            // added.
            if (!IsColumnName(field)) throw new ArgumentException("Invalid column name.", nameof(field));
            SqlDataReader res = await Utils.V(EmailSent.ALL(entryid, CurPage, PageSize) + " AND " + field + "=" + value.ToString(CultureInfo.InvariantCulture));
            return DTO.EmailSent(res);
        }


        /// <summary>
        /// Gets all email sent.
        /// </summary>
        /// <param name="entryid">The entryid.</param>
        /// <param name="PageSize">Size of the page.</param>
        /// <param name="CurPage">The current page.</param>
        /// <param name="where">The where.</param>
        /// <returns>System.Threading.Tasks.Task&lt;System.Collections.Generic.List&lt;ErpWeb.Services.Models.EmailSent&gt;&gt;.</returns>
        public async static Task<List<EmailSent>> GetEmailSentFiles(string entryid, int PageSize, int CurPage, string where)
        {
            // The filter is checked before entryid, so bad filter text throws "Invalid filter"
            // even when entryid is also invalid.
            if (!IsFilterCondition(where)) throw new Exception("Invalid filter");
            if (entryid != null && entryid.ToLower() != "null" && !int.TryParse(entryid, out int EntryID))
                throw new Exception("Invalid EntryID");

            // where is appended straight after the ALL output, with no separator added.
            SqlDataReader res = await Utils.V(EmailSent.ALL(entryid, CurPage, PageSize) + where);
            return DTO.EmailSent(res);
        }



        #endregion

        #region EmailSentAttachament

        /// <summary>
        /// (Create) Creates new record on the database
        /// </summary>
        /// <param name="model">The email sent attachment.</param>
        /// <returns>System.Threading.Tasks.Task&lt;System.Collections.Generic.List&lt;ErpWeb.Services.Models.EmailSentAttachment&gt;&gt;.</returns>
        public async static Task<List<EmailSentAttachment>> Create(EmailSentAttachment model)
        {
            //Validation
            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Create);

            // Three lists grow together, each piece led by ", ": SqlSelect holds bracketed column
            // names, SqlValues the values in the same order, and SqlInsert column=value pairs.
            // Where is led by " AND " and holds only EmailSentFK and Filename.
            string SqlValues = "";
            string SqlSelect = "";
            string SqlInsert = "";

            string Where = "";
            string value = "";

            // The numeric and nullable fields pass true to valNull, while Filename, MimeType and
            // Notes are text and do not.
            value = Utils.valNull(model.EmailSentFK.ToString(CultureInfo.InvariantCulture), true);
            SqlSelect += ", [EmailSentFK]"; SqlValues += ", " + value;
            SqlInsert += ", EmailSentFK=" + value;
            Where += " AND EmailSentFK=" + value;

            value = Utils.valNull(model.Filename);
            SqlSelect += ", [Filename]"; SqlValues += ", " + value;
            SqlInsert += ", Filename=" + value;
            Where += " AND Filename=" + value;

            // From FileSize on, fields go into the three lists but not into Where.
            value = Utils.valNull(model.FileSize.ToString(), true);
            SqlSelect += ", [FileSize]"; SqlValues += ", " + value;
            SqlInsert += ", FileSize=" + value;

            value = Utils.valNull(model.MimeType);
            SqlSelect += ", [MimeType]"; SqlValues += ", " + value;
            SqlInsert += ", MimeType=" + value;

            value = Utils.valNull(model.Notes);
            SqlSelect += ", [Notes]"; SqlValues += ", " + value;
            SqlInsert += ", Notes=" + value;

            value = Utils.valNull(model.AttachmentType.ToString(), true);
            SqlSelect += ", [AttachmentType]"; SqlValues += ", " + value;
            SqlInsert += ", AttachmentType=" + value;

            value = Utils.valNull(model.CreatedBy.ToString(), true);
            SqlSelect += ", [CreatedBy]"; SqlValues += ", " + value;
            SqlInsert += ", CreatedBy=" + value;

            value = Utils.valNull(Utils.ToDateString(model.CreatedOn));
            SqlSelect += ", [CreatedOn]"; SqlValues += ", " + value;
            SqlInsert += ", CreatedOn=" + value;

            // UpdatedBy and UpdatedOn start as NULL and IsDeleted as 0, whatever the model holds.
            value = "NULL";
            SqlSelect += ", [UpdatedBy]"; SqlValues += ", " + value;
            SqlInsert += ", UpdatedBy=" + value;

            value = "NULL";
            SqlSelect += ", [UpdatedOn]"; SqlValues += ", " + value;
            SqlInsert += ", UpdatedOn=" + value;

            value = "0";
            SqlSelect += ", [IsDeleted]"; SqlValues += ", " + value;
            SqlInsert += ", IsDeleted=" + value;

            // Substring(2) drops the leading ", " from each list and Substring(5) the leading "
            // AND " from Where. Example: EmailSentFK 9 turns Where " AND EmailSentFK=9 AND
            // Filename=..." into "EmailSentFK=9 AND Filename=...".
            SqlDataReader res = await Utils.I("EmailSentAttachment", SqlSelect.Substring(2), SqlValues.Substring(2), SqlInsert.Substring(2), Where.Substring(5).Replace("AND IsDeleted=0", "AND IsDeleted=1"));

            return DTO.EmailSentAttachment(res);
        }


        /// <summary>
        /// (Update) Updates the email sent attachment.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <returns>The updated email sent attachment</returns>
        public async static Task<List<EmailSentAttachment>> Edit(EmailSentAttachment model)
        {
            //Validation
            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Edit);

            // Before collects the SET list, each piece led by ", ", and BeforeWhere holds the
            // EntryID condition led by " AND ".
            string Before = "";
            string BeforeWhere = "";

            string newval = "";
            string oval = "";

            // Throws before any comparison if the row is missing, duplicated or has a different
            // SysRowVersion; otherwise it supplies the stored values.
            EmailSentAttachment attachment_before = await GetEmailSentAttachment(model);


            newval = Utils.valNull(model.EntryID.ToString(CultureInfo.InvariantCulture), true); ;
            BeforeWhere = BeforeWhere + " AND EntryID=" + newval;
            // Every column except EntryID, CreatedBy and CreatedOn is compared, so the SET list
            // never includes the creation audit fields.
            newval = Utils.valNull(model.EmailSentFK.ToString(CultureInfo.InvariantCulture), true);
            oval = Utils.valNull(attachment_before.EmailSentFK.ToString(CultureInfo.InvariantCulture), true);
            if (newval != oval) Before = Before + ", EmailSentFK=" + newval;

            newval = Utils.valNull(model.Filename);
            oval = Utils.valNull(attachment_before.Filename);
            if (newval != oval) Before = Before + ", Filename=" + newval;

            newval = Utils.valNull(model.FileSize.ToString(), true);
            oval = Utils.valNull(attachment_before.FileSize.ToString(), true);
            if (newval != oval) Before = Before + ", FileSize=" + newval;

            newval = Utils.valNull(model.MimeType);
            oval = Utils.valNull(attachment_before.MimeType);
            if (newval != oval) Before = Before + ", MimeType=" + newval;

            newval = Utils.valNull(model.Notes);
            oval = Utils.valNull(attachment_before.Notes);
            if (newval != oval) Before = Before + ", Notes=" + newval;

            newval = Utils.valNull(model.AttachmentType.ToString(), true);
            oval = Utils.valNull(attachment_before.AttachmentType.ToString(), true);
            if (newval != oval) Before = Before + ", AttachmentType=" + newval;

            // UpdatedBy and UpdatedOn go into the SET list only when they differ from the stored
            // row.
            newval = Utils.valNull(model.UpdatedBy.ToString(), true);
            oval = Utils.valNull(attachment_before.UpdatedBy.ToString(), true);
            if (newval != oval) Before = Before + ", UpdatedBy=" + newval;

            newval = Utils.valNull(Utils.ToDateString(model.UpdatedOn));
            oval = Utils.valNull(Utils.ToDateString(attachment_before.UpdatedOn));
            if (newval != oval) Before = Before + ", UpdatedOn=" + newval;


            newval = Utils.valNull(model.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oval = Utils.valNull(attachment_before.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newval != oval) Before = Before + ", IsDeleted=" + newval;


            // No differences means null is returned and Utils.K is not called.
            if (Before == "")
                return null;

            // Example: if only Notes changed on row 5, this sends "Notes=..." with the condition
            // "EntryID=5" after both leads are trimmed.
            SqlDataReader res = await Utils.K("EmailSentAttachment", Before.Substring(2), BeforeWhere.Substring(5).Replace("AND IsDeleted=0", "AND IsDeleted=1"));
            return DTO.EmailSentAttachment(res);
        }

        /// <summary>
        /// (Delete) Marks the model as deleted
        /// </summary>
        /// <param name="model">The model.</param>
        /// <returns>System.Threading.Tasks.Task&lt;System.Int32&gt;.</returns>
        public async static Task<int> Delete(EmailSentAttachment model)
        {
            //Validation
            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Delete);

            // Where holds only the EntryID condition, led by " AND " for the Substring(5) below.
            string Where = "";
            string value = "";


            // Called for its checks, so a missing row or a SysRowVersion mismatch throws before
            // Utils.M runs.
            EmailSentAttachment before = await GetEmailSentAttachment(model);


            value = model.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(value))
                value = "NULL";
            Where = Where + " AND EntryID=" + value;

            // The int from Utils.M is returned unchanged.
            return await Utils.M("EmailSentAttachment", Where.Substring(5).Replace("AND IsDeleted=0", "AND IsDeleted=1"));
        }

        #endregion
    }
}
