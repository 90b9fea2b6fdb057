/*
 * Updates, deletes and reads VacancyAttachment rows; most SQL fragments and messages come from
 * A.OTWB.B calls keyed by number and are used as returned. GetRecord gates update and delete. It
 * reloads the row by a bound EntryID, demands one match and an equal SysRowVersion, and runs the
 * Config, UserData and table checks when the updater is not the creator. Update compares each
 * formatted field of the model with the stored row and passes only the differing ones to K. The
 * list readers pass ALL's paged text, optionally followed by sort text, to V.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<VacancyAttachment>> Update(VacancyAttachment model)
        {
            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Edit);
            // Despite their names, OldValue holds the model's formatted value and NewValue the
            // stored row's. WhereClause collects the differing fields, and SetClause the EntryID
            // match.
            string WhereClause = "", SetClause = "", OldValue = "", NewValue = "";
            // GetRecord throws on a missing row, a SysRowVersion mismatch or a failed rights
            // check, so nothing below runs in those cases.
            VacancyAttachment OldRecord = await GetRecord(model);

            OldValue = Utils.valNull(model.EntryID.ToString(CultureInfo.InvariantCulture), true);
            SetClause += A.OTWB.B(1492638) + OldValue;
            OldValue = Utils.valNull(model.VacancyFK.ToString(CultureInfo.InvariantCulture), true);
            NewValue = Utils.valNull(OldRecord.VacancyFK.ToString(CultureInfo.InvariantCulture), true);
            // Each field appends only when the model's value differs from the stored one. For
            // example, VacancyFK stored as 5 and sent as 7 appends that column's A.OTWB.B fragment
            // followed by the formatted 7.
            if (OldValue != NewValue) WhereClause += A.OTWB.B(1604969) + OldValue;
            OldValue = Utils.valNull(model.Filename);
            NewValue = Utils.valNull(OldRecord.Filename);
            if (OldValue != NewValue) WhereClause += A.OTWB.B(1510240) + OldValue;
            OldValue = Utils.valNull(model.FileSize.ToString(), true);
            NewValue = Utils.valNull(OldRecord.FileSize.ToString(), true);
            if (OldValue != NewValue) WhereClause += A.OTWB.B(1510288) + OldValue;
            OldValue = Utils.valNull(model.MimeType);
            NewValue = Utils.valNull(OldRecord.MimeType);
            if (OldValue != NewValue) WhereClause += A.OTWB.B(1510336) + OldValue;
            OldValue = Utils.valNull(model.Notes);
            NewValue = Utils.valNull(OldRecord.Notes);
            if (OldValue != NewValue) WhereClause += A.OTWB.B(1493964) + OldValue;
            OldValue = Utils.valNull(model.AttachmentType.ToString(), true);
            NewValue = Utils.valNull(OldRecord.AttachmentType.ToString(), true);
            if (OldValue != NewValue) WhereClause += A.OTWB.B(1510396) + OldValue;
            OldValue = Utils.valNull(model.UpdatedBy.ToString(), true);
            NewValue = Utils.valNull(OldRecord.UpdatedBy.ToString(), true);
            if (OldValue != NewValue) WhereClause += A.OTWB.B(1492412) + OldValue;
            OldValue = Utils.valNull(Utils.ToDateString(model.UpdatedOn));
            NewValue = Utils.valNull(Utils.ToDateString(OldRecord.UpdatedOn));
            if (OldValue != NewValue) WhereClause += A.OTWB.B(1492464) + OldValue;
            OldValue = Utils.valNull(model.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            NewValue = Utils.valNull(OldRecord.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (OldValue != NewValue) WhereClause += A.OTWB.B(1492516) + OldValue;
            // When nothing differs there is no write and the result is null.
            if (WhereClause == "") return null;

            // Substring(2) on WhereClause and Substring(5) on SetClause cut off the leading
            // separator each list was built with, so the first fragment in each must start with a
            // separator of that length.
            SqlDataReader dr = await Utils.K(A.OTWB.B(2431196), WhereClause.Substring(2), SetClause.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
            return DTO.VacancyAttachment(dr);
        }
        public static async Task<int> Delete(VacancyAttachment model)
        {
            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Delete);
            string WhereClause = "", id = "";
            // The stored row is checked before deleting, so a stale SysRowVersion or a missing row
            // throws before M runs.
            VacancyAttachment OldRecord = await GetRecord(model);
            id = model.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(id)) id = A.OTWB.B(1525); WhereClause += A.OTWB.B(1492638) + id;

            int r = await Utils.M(A.OTWB.B(2431196), WhereClause.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
            return r;

        }
        public static async Task<List<VacancyAttachment>> AddVacancyAttachment()
        {
            // Despite the name, this only reads: ALL with an empty filter, PageNumberDefault and
            // PageSizeDefault.
            SqlDataReader dr = await Utils.V(Models.VacancyAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.VacancyAttachment(dr);
        }
        public static async Task<List<VacancyAttachment>> EditVacancyAttachment(int id)
        {
            // This also only reads: id, formatted with the invariant culture, is appended to fixed
            // A.OTWB.B text and passed to V.
            SqlDataReader dr = await Utils.V(A.OTWB.B(2431243) + id.ToString(CultureInfo.InvariantCulture));
            return DTO.VacancyAttachment(dr);
        }
        public static async Task<List<VacancyAttachment>> DeleteVacancyAttachment(string id, string Notes)
        {

            // id must parse as an int unless it equals the comparison text from A.OTWB.B(1525).
            // Notes longer than 250 characters is rejected, so a 251-character Notes throws before
            // any query runs.
            if (id.ToLower() != A.OTWB.B(1525) && !int.TryParse(id, out int n)) throw new Exception(A.OTWB.B(1605203));
            if (Notes.ToLower() != A.OTWB.B(1525) && Notes.Length > 250) throw new Exception(A.OTWB.B(1510688));
            // Notes goes through SingleQuotesExceptNull, while id is appended bare, as the int
            // check above allows.
            SqlDataReader dr = await Utils.V(A.OTWB.B(2431364) + id + A.OTWB.B(1510186) + Utils.SingleQuotesExceptNull(Notes));
            return DTO.VacancyAttachment(dr);
        }
        public static async Task<List<VacancyAttachment>> BrowseVacancyAttachment(string SearchText, int CurrentPage, int PageSize)
        {
            SqlDataReader dr = await Utils.V(Models.VacancyAttachment.ALL(SearchText, CurrentPage, PageSize));

            return DTO.VacancyAttachment(dr);
        }
        public static async Task<List<VacancyAttachment>> SortVacancyAttachment(string SearchText, string orderby, int Rows, int CurrentPage, int PageSize)
        {
            // The pattern accepts an empty string, or a comma list of names made of word
            // characters, dots and brackets, each with an optional asc or desc, optionally led by
            // order by. For example "[Filename] desc, EntryID" passes, and "Filename)" fails on
            // the parenthesis.
            if (!string.IsNullOrEmpty(orderby) && !Regex.IsMatch(orderby, @"^\s*((order\s+by\s+)?[\w\.\[\]]+(\s+(asc|desc))?(\s*,\s*[\w\.\[\]]+(\s+(asc|desc))?)*)?\s*$", RegexOptions.IgnoreCase)) throw new ArgumentException("Invalid sort order.");
            // orderby and Rows are each placed after their own A.OTWB.B fragment, and Rows is
            // formatted with the invariant culture.
            SqlDataReader dr = await Utils.V(Models.VacancyAttachment.ALL(SearchText, CurrentPage, PageSize) + A.OTWB.B(1493668) + orderby + A.OTWB.B(1493675) + Rows.ToString(CultureInfo.InvariantCulture));
            return DTO.VacancyAttachment(dr);
        }
        public static async Task<List<VacancyAttachment>> ViewVacancyAttachment(string SearchText, int CurrentPage, int PageSize, string orderby)
        {
            if (!string.IsNullOrEmpty(orderby) && !Regex.IsMatch(orderby, @"^\s*((order\s+by\s+)?[\w\.\[\]]+(\s+(asc|desc))?(\s*,\s*[\w\.\[\]]+(\s+(asc|desc))?)*)?\s*$", RegexOptions.IgnoreCase)) throw new ArgumentException("Invalid sort order.");
            // Unlike SortVacancyAttachment, nothing is placed before orderby, so an accepted value
            // must bring its own leading space and order by text.
            SqlDataReader dr = await Utils.V(Models.VacancyAttachment.ALL(SearchText, CurrentPage, PageSize) + orderby);
            return DTO.VacancyAttachment(dr);
        }
        private static async Task<VacancyAttachment> GetRecord(VacancyAttachment model)
        {
            List<VacancyAttachment> RecordExists = await VacancyAttachment(model.EntryID);
            if (RecordExists == null || RecordExists.Count != 1) throw new Exception(A.OTWB.B(1492669));
            VacancyAttachment ExistingRecord = RecordExists[0];
            if (ExistingRecord.SysRowVersion != model.SysRowVersion) throw new Exception(A.OTWB.B(1492740));
            // The rights checks apply only when UpdatedBy on the model and CreatedBy on the stored
            // row are both set and differ.
            if (model.UpdatedBy.HasValue && ExistingRecord.CreatedBy.HasValue && ExistingRecord.CreatedBy.Value != model.UpdatedBy.Value)
            {
                List<Config> ConfigModelExists = await DTO.Config(A.OTWB.B(14533) + model.UpdatedBy.Value.ToString() + A.OTWB.B(14705));
                // Any Config row ends the checks. Only a null or empty result leads on to the
                // UserData query built from session values.
                if (ConfigModelExists == null || ConfigModelExists.Count == 0)
                {
                    List<UserData> modelExists = await DTO.UserData(A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(393186) + ExistingRecord.CreatedBy.Value.ToString() + A.OTWB.B(16452) + 1.ToString() + A.OTWB.B(16477) + 1.ToString());
                    if (modelExists != null && modelExists.Count > 0 && modelExists[0].IsActive && !modelExists[0].IsDeleted)
                    {
                        DataTable dt = await Utils.GetDTAsync(A.OTWB.B(1492892) + model.UpdatedBy.Value.ToString() + A.OTWB.B(2226) + ExistingRecord.CreatedBy.Value.ToString() + A.OTWB.B(1492969), false, "", "");
                        // Throws when the table is null or empty, or when its first cell equals
                        // the text from A.OTWB.B(1534). Any other first cell lets the change
                        // through.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == A.OTWB.B(1534)) throw new Exception(A.OTWB.B(1492988)); dt = null;
                    }
                    modelExists = null;
                }
            }
            // The stored row is returned, so Update compares against database values rather than
            // the model.
            return ExistingRecord;
        }

        public static async Task<List<VacancyAttachment>> VacancyAttachment(int EntryID)
        {
            // EntryID is bound as a SqlParameter; GetRecord reads through this method.
            return DTO.VacancyAttachment(await Utils.V("SELECT * FROM [dbo].[tbVacancyAttachment] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
