/*
 * Reads and changes rows of ERP.CorporateLocationAttachment by building SQL text, passing it to
 * Utils.V, Utils.K or Utils.M, and mapping what comes back through
 * DTO.CorporateLocationAttachment. The select overloads differ only in how the text is built: by
 * EntryID, by foreign key and file name, or from the model's paged ALL query with an optional
 * extra condition or suffix. Edit and Delete always run BusinessLogic.ValidateBeforePost first and
 * then VerifyCurrent. VerifyCurrent re-reads the row by EntryID and throws before any write when
 * the row is gone, its SysRowVersion differs or the updater lacks privilege over the creator's
 * record. Edit sends only the columns whose value differs from the stored row.
 */
using ErpWeb.Services.MyCode;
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
        #region SELECT

        /// <summary>
        /// Unfiltered listing that still goes through the paged ALL query, using an empty keyword
        /// and the default page number and size from Utils.
        /// </summary>
        public static async Task<List<CorporateLocationAttachment>> CORPORATE_LOCATION_ATTACHMENTS()
        {
            var dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.CorporateLocationAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.CorporateLocationAttachment(dr);
        }

        public static async Task<List<CorporateLocationAttachment>> CorporateLocationAttachment(int EntryID)
        {
            // The id is an int rendered with the invariant culture, so only digits and a minus
            // sign reach the SQL text. VerifyCurrent relies on this lookup and treats anything but
            // exactly one row as a missing record.
            string sql = "SELECT * FROM ERP.CorporateLocationAttachment WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture);

            var dr = await ErpWeb.Services.MyCode.Utils.V(sql);

            return DTO.CorporateLocationAttachment(dr);
        }

        public static async Task<List<CorporateLocationAttachment>> FindByFilename(string CorporateLocationFK, string Filename)
        {
            int FK;

            // The text "null" in any letter case switches a condition to IS NULL. Any other
            // foreign key must parse as an int, which keeps that part of the WHERE clause a plain
            // number; the parsed value itself is not used. A null argument, as opposed to the
            // text, throws at ToLower.
            if (CorporateLocationFK.ToLower() != "null" && !int.TryParse(CorporateLocationFK, out FK))
                throw new Exception("CorporateLocationFK must be a number.");

            // The 250-character limit applies only to real file names; "null" skips it.
            if (Filename.ToLower() != "null" && Filename.Length > 250)
                throw new Exception("Filename cannot be longer than 250 characters.");

            // For ("12", "NULL") this yields "... WHERE CorporateLocationFK = 12 AND Filename IS
            // NULL"; a real file name goes in through Utils.SingleQuotesExceptNull instead.
            var sql = "SELECT * FROM ERP.CorporateLocationAttachment WHERE CorporateLocationFK" + (CorporateLocationFK.ToLower() == "null" ? " IS NULL" : " = " + CorporateLocationFK) + " AND Filename" + (Filename.ToLower() == "null" ? " IS NULL" : " = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(Filename));

            var dr = await ErpWeb.Services.MyCode.Utils.V(sql);

            return DTO.CorporateLocationAttachment(dr);
        }

        public static async Task<List<CorporateLocationAttachment>> CorporateLocationAttachment(string KeywordForSearch, int pi, int ps)
        {
            // pi and ps are handed to ALL unchanged, in the positions where the other overloads
            // pass the default page number and size.
            var sql = ErpWeb.Services.Models.CorporateLocationAttachment.ALL(KeywordForSearch, pi, ps);

            var dr = await ErpWeb.Services.MyCode.Utils.V(sql);

            return DTO.CorporateLocationAttachment(dr);
        }

        public static async Task<List<CorporateLocationAttachment>> CorporateLocationAttachment(string KeywordForSearch, string FieldName, int FieldValue, int pi, int ps)
        {
            // FieldName lands in the SQL as raw text, so it must pass IsColumnName first;
            // FieldValue is an int, so its text holds only digits and a sign.
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            // For FieldName "AttachmentType" and FieldValue 3, the ALL text gets " AND
            // AttachmentType = 3" appended.
            var sql = ErpWeb.Services.Models.CorporateLocationAttachment.ALL(KeywordForSearch, pi, ps) + " AND " + FieldName + " = " + FieldValue.ToString(CultureInfo.InvariantCulture);

            var dr = await ErpWeb.Services.MyCode.Utils.V(sql);

            return DTO.CorporateLocationAttachment(dr);
        }

        public static async Task<List<CorporateLocationAttachment>> CorporateLocationAttachment(string KeywordForSearch, int pi, int ps, string Sorting)
        {
            // Sorting is appended directly with no separator, so it must carry its own leading
            // space and keywords, for example " ORDER BY Filename".
            var sql = ErpWeb.Services.Models.CorporateLocationAttachment.ALL(KeywordForSearch, pi, ps) + Sorting;

            var dr = await ErpWeb.Services.MyCode.Utils.V(sql);

            return DTO.CorporateLocationAttachment(dr);
        }

        #endregion

        #region INSERT, UPDATE, DELETE, VALIDATION

        public static async Task<List<CorporateLocationAttachment>> Edit(CorporateLocationAttachment R)
        {
            // Validation runs before the stored row is read, so a request it rejects never reaches
            // VerifyCurrent or the update.
            await BusinessLogic.ValidateBeforePost(R, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);

            // Fields collects ", column = value" pairs for changed columns, and Values holds the
            // key condition with a leading " AND "; both leading separators are cut off before the
            // update call.
            var Fields = "";
            var Values = "";
            var NewValue = "";
            var OldValue = "";

            // v is the stored row after the version and privilege checks; every comparison below
            // is against it.
            var v = await VerifyCurrent(R);

            // The key always forms the condition, whether or not any column changes.
            NewValue = ErpWeb.Services.MyCode.Utils.valNull(R.EntryID.ToString(CultureInfo.InvariantCulture), true);
            Values = Values + " AND EntryID = " + NewValue;

            // Each column goes through valNull the same way on both sides, so the comparison is
            // between like forms. Numeric, id and flag columns pass true, and text and date
            // columns do not. Only differing columns are appended to Fields.
            NewValue = ErpWeb.Services.MyCode.Utils.valNull(R.CorporateLocationFK.ToString(CultureInfo.InvariantCulture), true);
            OldValue = ErpWeb.Services.MyCode.Utils.valNull(v.CorporateLocationFK.ToString(CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue) Fields = Fields + ", CorporateLocationFK = " + NewValue;

            NewValue = ErpWeb.Services.MyCode.Utils.valNull(R.Filename);
            OldValue = ErpWeb.Services.MyCode.Utils.valNull(v.Filename);
            if (NewValue != OldValue) Fields = Fields + ", Filename = " + NewValue;

            NewValue = ErpWeb.Services.MyCode.Utils.valNull(R.FileSize.ToString(), true);
            OldValue = ErpWeb.Services.MyCode.Utils.valNull(v.FileSize.ToString(), true);
            if (NewValue != OldValue) Fields = Fields + ", FileSize = " + NewValue;

            NewValue = ErpWeb.Services.MyCode.Utils.valNull(R.MimeType);
            OldValue = ErpWeb.Services.MyCode.Utils.valNull(v.MimeType);
            if (NewValue != OldValue) Fields = Fields + ", MimeType = " + NewValue;

            NewValue = ErpWeb.Services.MyCode.Utils.valNull(R.Notes);
            OldValue = ErpWeb.Services.MyCode.Utils.valNull(v.Notes);
            if (NewValue != OldValue) Fields = Fields + ", Notes = " + NewValue;

            NewValue = ErpWeb.Services.MyCode.Utils.valNull(R.AttachmentType.ToString(), true);
            OldValue = ErpWeb.Services.MyCode.Utils.valNull(v.AttachmentType.ToString(), true);
            if (NewValue != OldValue) Fields = Fields + ", AttachmentType = " + NewValue;

            // The incoming UpdatedBy is also the user whose privileges VerifyCurrent checked.
            NewValue = ErpWeb.Services.MyCode.Utils.valNull(R.UpdatedBy.ToString(), true);
            OldValue = ErpWeb.Services.MyCode.Utils.valNull(v.UpdatedBy.ToString(), true);
            if (NewValue != OldValue) Fields = Fields + ", UpdatedBy = " + NewValue;

            // Dates are compared as the text Utils.ToDateString makes, so two values whose text
            // matches count as unchanged.
            NewValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(R.UpdatedOn));
            OldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(v.UpdatedOn));
            if (NewValue != OldValue) Fields = Fields + ", UpdatedOn = " + NewValue;

            NewValue = ErpWeb.Services.MyCode.Utils.valNull(R.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            OldValue = ErpWeb.Services.MyCode.Utils.valNull(v.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue) Fields = Fields + ", IsDeleted = " + NewValue;

            // When nothing differs, the method returns null rather than an empty list and sends no
            // update.
            if (Fields == "")
                return null;

            // Substring(2) drops the leading ", " and Substring(5) the leading " AND ", and single
            // quotes are removed from the condition. With only Notes changed, Fields goes from ",
            // Notes = ..." to "Notes = ...", and the condition from " AND EntryID = " plus the id
            // to "EntryID = " plus the id.
            var dr = await ErpWeb.Services.MyCode.Utils.K("CorporateLocationAttachment", Fields.Substring(2), Values.Substring(5).Replace("'", ""));

            return DTO.CorporateLocationAttachment(dr);
        }

        public static async Task<int> Delete(CorporateLocationAttachment R)
        {
            // Deletion goes through the same validation and VerifyCurrent checks as Edit.
            // VerifyCurrent is awaited for those checks, which throw on a missing row, a version
            // mismatch or missing privilege.
            await BusinessLogic.ValidateBeforePost(R, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

            var Fields = "";
            var Values = "";

            var v = await VerifyCurrent(R);

            Values = R.EntryID.ToString(CultureInfo.InvariantCulture);

            if (String.IsNullOrEmpty(Values))
                Values = "NULL";

            Fields = Fields + " AND EntryID = " + Values;

            // The condition loses its leading " AND " and any single quotes; the int returned by
            // Utils.M is passed back as is.
            return await ErpWeb.Services.MyCode.Utils.M("CorporateLocationAttachment", Fields.Substring(5).Replace("'", ""));
        }

        /// <summary>
        /// Shared guard for Edit and Delete. It returns the stored row only after the concurrency
        /// and ownership checks pass; otherwise it throws, which aborts the write.
        /// </summary>
        private static async Task<CorporateLocationAttachment> VerifyCurrent(CorporateLocationAttachment R)
        {
            var result = await CorporateLocationAttachment(R.EntryID);

            // Zero rows and more than one row are both reported as a record that no longer exists.
            if (result == null || result.Count != 1)
                throw new Exception("The entry does not exist anymore.");

            var v = result[0];

            // Optimistic concurrency: the caller's SysRowVersion must equal the stored one, so a
            // row changed since it was read cannot be overwritten or deleted.
            if (v.SysRowVersion != R.SysRowVersion)
                throw new Exception("The record has been updated since last access.");

            // No privilege check is needed when either user id is missing or when the updater
            // created the record.
            if (!R.UpdatedBy.HasValue || !v.CreatedBy.HasValue || v.CreatedBy.Value == R.UpdatedBy.Value)
                return v;

            // A Settings entry in ERP.Config, with no company, whose Field is the entity name
            // followed by "-RR-" and the updater's id grants access outright; any matching row
            // counts.
            var UserInfo = await DTO.Config("SELECT * FROM ERP.Config WHERE CompanyEntryID IS NULL AND Section = 'Settings' AND Field = 'CorporateLocationAttachment-RR-" + R.UpdatedBy.Value.ToString() + "'");

            if (UserInfo != null && UserInfo.Count > 0)
                return v;

            // The session user and session ids fall back to "NULL" when absent, and the record
            // creator's id is passed along as RecordCreatedByUserEntryID.
            var UserData = await DTO.UserData("SELECT AccountInfo.ReportsTo, AccountInfo.AlternateReportsTo, "
                    + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " AS CurrentUserEntryID, "
                    + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) + " AS CurrentSessionID, "
                    + "0 AS VirtualUserMode," + v.CreatedBy.Value.ToString() + " AS RecordCreatedByUserEntryID," + 1.ToString() + " AS IncludeSecondaryReportsTo," + 1.ToString()
                );

            // The reporting-line check runs only when the first returned user is active and not
            // deleted; otherwise the stored row is returned without it.
            if (UserData != null && UserData.Count > 0 && UserData[0].IsActive && !UserData[0].IsDeleted)
            {
                // Requires an AccountInfo row in which the updater reports to the record's
                // creator. No row, or an InfoID of 0 in the first row, throws.
                var dtU = await ErpWeb.Services.MyCode.Utils.GetDTAsync("SELECT InfoID FROM ERP.AccountInfo WHERE UserEntryID = " + R.UpdatedBy.Value.ToString() + @" AND (ReportsTo = " + v.CreatedBy.Value.ToString() + ")", false, "", "");

                if (dtU == null || dtU.Rows.Count == 0 || dtU.Rows[0][0].ToString() == "0")
                    throw new Exception("User does not have sufficient privilege level");
                dtU = null;
            }

            return v;
        }

        #endregion
    }
}
