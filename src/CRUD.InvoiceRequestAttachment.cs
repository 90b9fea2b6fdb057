/*
 * Reads invoice request attachments by id, by page, by search text, by one numeric column or by a
 * filter text. Also provides GetCurrentForEdit, which the Edit and Delete methods of the CRUD
 * partial class await before they change a row. Each read builds SQL text, passes it to Utils.V
 * and converts the result with DTO.InvoiceRequestAttachment. GetCurrentForEdit reloads the row by
 * EntryID and rejects it if its SysRowVersion differs from the caller's copy. When the updater is
 * not the creator, it accepts a SuperUser Config match, or else may consult dbo.CanEditRecordOf.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        #region InvoiceRequestAttachment

        private static async Task<InvoiceRequestAttachment> GetCurrentForEdit(InvoiceRequestAttachment o)
        {
            var list = await InvoiceRequestAttachment(o.EntryID);
            // Exactly one row must come back; an empty or null result throws.
            if (list == null || list.Count != 1)
                throw new Exception("The record could not be found.");

            var current = list[0];
            // This is an optimistic concurrency check: a copy whose SysRowVersion no longer
            // matches the stored row, because someone else saved in between, is rejected.
            if (current.SysRowVersion != o.SysRowVersion)
                throw new Exception("The record has been changed by another user.");

            // The permission checks run only when UpdatedBy and the stored CreatedBy both have
            // values and differ. Editing your own record, or a record with either id missing,
            // skips them.
            if (o.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != o.UpdatedBy.Value)
            {
                // A Config row named SuperUser whose value equals the updater's id returns the row
                // at once, with no further checks.
                var config = await DTO.Config("SELECT * FROM Config WHERE ConfigName = 'SuperUser' AND ConfigValue = '" + o.UpdatedBy.Value.ToString() + "'");
                if (config != null && config.Count > 0)
                    return current;

                var users = await DTO.UserData("EXEC UserData_Select @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null")
                    + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))
                    + ", @EntryID=" + current.CreatedBy.Value.ToString()
                    + ", @StartRowIndex=" + 1.ToString()
                    + ", @MaximumRows=" + 1.ToString());

                // The dbo.CanEditRecordOf check runs only if the creator's user record is found,
                // active and not deleted. That check denies the edit when it returns no row or its
                // first cell is "0".
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    var dt = await Utils.GetDTAsync("SELECT dbo.CanEditRecordOf(" + o.UpdatedBy.Value.ToString() + ", " + current.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to edit this record.");
                }
            }

            return current;
        }

        public static async Task<List<InvoiceRequestAttachment>> InvoiceRequestAttachment()
        {
            return DTO.InvoiceRequestAttachment(await Utils.V(ErpWeb.Services.Models.InvoiceRequestAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<InvoiceRequestAttachment>> InvoiceRequestAttachment(int EntryID)
        {
            // TOP 1 caps the result at one row, so GetCurrentForEdit's exactly-one rule can fail
            // here only when no row exists.
            return DTO.InvoiceRequestAttachment(await Utils.V("SELECT TOP 1 * FROM InvoiceRequestAttachment WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<InvoiceRequestAttachment>> InvoiceRequestAttachment(string InvoiceRequestID, string SearchText)
        {
            int id;
            // InvoiceRequestID goes into the EXEC unquoted, so it must be the text "null" (in any
            // case) or parse as an int. SearchText must be "null" or at most 250 characters, and
            // it is quoted through Utils.SingleQuotesExceptNull.
            if (InvoiceRequestID.ToLower() != "null" && !int.TryParse(InvoiceRequestID, out id))
                throw new Exception("The invoice request id must be a number.");

            if (SearchText.ToLower() != "null" && SearchText.Length > 250)
                throw new Exception("The search text must not be longer than 250 characters.");

            return DTO.InvoiceRequestAttachment(await Utils.V("EXEC InvoiceRequestAttachment_Search @InvoiceRequestID=" + InvoiceRequestID + ", @SearchText=" + Utils.SingleQuotesExceptNull(SearchText)));
        }

        public static async Task<List<InvoiceRequestAttachment>> InvoiceRequestAttachment(string SearchTerm, int StartRowIndex, int MaximumRows)
        {
            return DTO.InvoiceRequestAttachment(await Utils.V(ErpWeb.Services.Models.InvoiceRequestAttachment.ALL(SearchTerm, StartRowIndex, MaximumRows)));
        }

        public static async Task<List<InvoiceRequestAttachment>> InvoiceRequestAttachment(string SearchTerm, string FieldName, int FieldValue, int StartRowIndex, int MaximumRows)
        {
            // FieldName is spliced in as an identifier, so only letters, digits, underscores and
            // dots are allowed, after a leading letter or underscore. A null FieldName becomes an
            // empty string, which fails the match.
            if (!Regex.IsMatch(FieldName ?? "", @"^[A-Za-z_][A-Za-z0-9_\.]*$"))
                throw new ArgumentException("Invalid field name.");

            return DTO.InvoiceRequestAttachment(await Utils.V(ErpWeb.Services.Models.InvoiceRequestAttachment.ALL(SearchTerm, StartRowIndex, MaximumRows) + " AND " + FieldName + "=" + FieldValue.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<InvoiceRequestAttachment>> InvoiceRequestAttachment(string SearchTerm, int StartRowIndex, int MaximumRows, string Filter)
        {
            // Filter is appended verbatim after the ALL text, so IsFilterCondition must accept it
            // first.
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            return DTO.InvoiceRequestAttachment(await Utils.V(ErpWeb.Services.Models.InvoiceRequestAttachment.ALL(SearchTerm, StartRowIndex, MaximumRows) + Filter));
        }

        #endregion InvoiceRequestAttachment

    }
}
