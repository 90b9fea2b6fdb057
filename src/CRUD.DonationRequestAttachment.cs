/*
 * Reads, updates and deletes DonationRequestAttachment rows, sending SQL text through Utils.V,
 * Utils.K and Utils.M and mapping readers with DTO.DonationRequestAttachment. UPDATE and DELETE
 * first run BusinessLogic.ValidateBeforePost, then ValidateOldEntity. ValidateOldEntity reloads
 * the row by EntryID, requires a matching SysRowVersion and may reject edits by someone other than
 * the creator. UPDATE compares each field of the incoming object with the stored copy and writes
 * only the columns whose formatted values differ, while DELETE targets the row by EntryID. The
 * read overloads vary the filter, paging, sort and extra condition passed to the query.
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
        /// <summary>
        /// Loads the default page with an empty filter.
        /// </summary>
        public static async Task<List<DonationRequestAttachment>> DonationRequestAttachment()
        {
            var RST = await Utils.V(Models.DonationRequestAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.DonationRequestAttachment(RST);
        }
        /// <summary>
        /// ValidateOldEntity relies on this lookup and requires exactly one row back.
        /// </summary>
        public static async Task<List<DonationRequestAttachment>> DonationRequestAttachment(int EntryID)
        {
            var RST = await Utils.V("" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.DonationRequestAttachment(RST);
        }
        public static async Task<List<DonationRequestAttachment>> DonationRequestAttachment(string ID, string Filter)
        {
            int Number;
            // ID must be empty or an integer string, and Filter must be empty or at most 250
            // characters. For example, ID "15" passes and "x" throws. A null ID or Filter throws
            // on ToLower.
            if (ID.ToLower() != "" && !int.TryParse(ID, out Number))
            {
                throw new Exception("إذا قمت بتعيين تصفية معلمة. يجب أن يكون رقم الصفحة أكبر من 0");
            }
            if (Filter.ToLower() != "" && Filter.Length > 250)
            {
                throw new Exception("إذا قمت بتعيين تصفية معلمة. يجب ألا يزيد عدد الأحرف عن 250 حرفًا على الأكثر.");
            }
            // Filter goes through SingleQuotesExceptNull, while ID is concatenated as given.
            var RST = await Utils.V("" + ID + "" + Utils.SingleQuotesExceptNull(Filter));
            return DTO.DonationRequestAttachment(RST);
        }
        public static async Task<List<DonationRequestAttachment>> DonationRequestAttachment(string Filter, int StartRow, int EndRow)
        {
            var RST = await Utils.V(Models.DonationRequestAttachment.ALL(Filter, StartRow, EndRow));
            return DTO.DonationRequestAttachment(RST);
        }
        /// <summary>
        /// Sort must be one or more comma-separated names built from word characters, dots and
        /// square brackets, each optionally followed by ASC or DESC in any case. For example,
        /// "[Filename] desc, EntryID" passes and "EntryID)" throws. An empty or null Sort skips the
        /// check and is appended as it is.
        /// </summary>
        public static async Task<List<DonationRequestAttachment>> DonationRequestAttachment(string Filter, string Sort, int Limit, int StartRow, int EndRow)
        {
            if (!string.IsNullOrEmpty(Sort) && !Regex.IsMatch(Sort, @"^\s*[\w\.\[\]]+(\s+(ASC|DESC))?(\s*,\s*[\w\.\[\]]+(\s+(ASC|DESC))?)*\s*$", RegexOptions.IgnoreCase))
            {
                throw new ArgumentException("Invalid sort expression.");
            }
            // Limit is formatted with the invariant culture, so 1000 stays "1000" with no group
            // separator.
            var RST = await Utils.V(Models.DonationRequestAttachment.ALL(Filter, StartRow, EndRow) +
                " ORDER BY " + Sort + " LIMIT " + Limit.ToString(CultureInfo.InvariantCulture));

            return DTO.DonationRequestAttachment(RST);
        }
        public static async Task<List<DonationRequestAttachment>> DonationRequestAttachment(string Filter, int StartRow, int EndRow, string Condition)
        {
            // Condition must pass IsFilterCondition and is then appended directly after the ALL
            // text.
            if (!IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            var RST = await Utils.V(Models.DonationRequestAttachment.ALL(Filter, StartRow, EndRow) + Condition);
            return DTO.DonationRequestAttachment(RST);
        }
        /// <summary>
        /// Loads the stored copy of Entity by EntryID and returns it unless a check throws. It
        /// throws when there is no single match or the SysRowVersion differs. It also throws when,
        /// for a non-creator editor with no Config row but an active user match, the DataTable
        /// comes back null, empty or with an empty first cell.
        /// </summary>
        private static async Task<DonationRequestAttachment> ValidateOldEntity(DonationRequestAttachment Entity)
        {
            List<DonationRequestAttachment> Entities = await DonationRequestAttachment(Entity.EntryID);
            if (Entities == null || Entities.Count != 1) throw new Exception("");
            DonationRequestAttachment OldEntity = Entities[0];
            if (OldEntity.SysRowVersion != Entity.SysRowVersion) throw new Exception("");
            // The remaining checks apply only when UpdatedBy and CreatedBy are both set and
            // differ; a creator editing their own record skips them.
            if (Entity.UpdatedBy.HasValue && OldEntity.CreatedBy.HasValue && OldEntity.CreatedBy.Value != Entity.UpdatedBy.Value)
            {
                List<Config> Configs = await DTO.Config("" + Entity.UpdatedBy.Value.ToString() + "");
                // Any Config row for the editor returns the stored copy straight away.
                if (Configs != null && Configs.Count > 0) return OldEntity;
                List<UserData> Users = await DTO.UserData("" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "" + Utils.GetSessionValue(Sessions.SessionID, "") + "" + OldEntity.CreatedBy.Value.ToString() + "" + 1.ToString() + "" + 1.ToString());
                // Only an active, non-deleted first user row leads to the DataTable check;
                // otherwise the method falls through and returns the stored copy.
                if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                {
                    DataTable DT = await Utils.GetDTAsync("" + Entity.UpdatedBy.Value.ToString() + "" + OldEntity.CreatedBy.Value.ToString() + "", false, "", "");
                    // A null table, no rows or an empty first cell rejects the change.
                    if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "")
                    {
                        throw new Exception("");
                    }
                }
            }
            return OldEntity;
        }
        /// <summary>
        /// Returns null when no compared column changed, meaning nothing was written.
        /// </summary>
        public static async Task<List<DonationRequestAttachment>> UPDATE(DonationRequestAttachment DonationRequestAttachment)
        {
            await BusinessLogic.ValidateBeforePost(DonationRequestAttachment, Utils.CrudAction.Edit);
            string NotEqual = "", SQL = "", CurrentVal, OldVal;
            // Runs after ValidateBeforePost, so business-rule failures happen before the stored
            // row is read. The stored copy supplies the old values compared below.
            DonationRequestAttachment OldEntity = await ValidateOldEntity(DonationRequestAttachment);

            // EntryID feeds only the WHERE text, never the SET list.
            CurrentVal = Utils.valNull(DonationRequestAttachment.EntryID.ToString(CultureInfo.InvariantCulture), true);
            SQL = SQL + @" AND EntryID=" + CurrentVal;

            // New and old values are formatted the same way, and only differing strings are added.
            // For example, Filename "a.pdf" over a stored "b.pdf" appends ", Filename=" with the
            // formatted new name.
            CurrentVal = Utils.valNull(DonationRequestAttachment.DonationRequestFK.ToString(CultureInfo.InvariantCulture), true); OldVal = Utils.valNull(OldEntity.DonationRequestFK.ToString(CultureInfo.InvariantCulture), true);
            if (CurrentVal != OldVal) { NotEqual = NotEqual + ", " + @"DonationRequestFK=" + CurrentVal; } 
            CurrentVal = Utils.valNull(DonationRequestAttachment.Filename); OldVal = Utils.valNull(OldEntity.Filename);
            if (CurrentVal != OldVal) { NotEqual = NotEqual + ", " + @"Filename=" + CurrentVal; } 
            CurrentVal = Utils.valNull(DonationRequestAttachment.FileSize.ToString(), true); OldVal = Utils.valNull(OldEntity.FileSize.ToString(), true);
            if (CurrentVal != OldVal) { NotEqual = NotEqual + ", " + @"FileSize=" + CurrentVal; } 
            CurrentVal = Utils.valNull(DonationRequestAttachment.MimeType); OldVal = Utils.valNull(OldEntity.MimeType);
            if (CurrentVal != OldVal) { NotEqual = NotEqual + ", " + @"MimeType=" + CurrentVal; } 
            CurrentVal = Utils.valNull(DonationRequestAttachment.Notes); OldVal = Utils.valNull(OldEntity.Notes);
            if (CurrentVal != OldVal) { NotEqual = NotEqual + ", " + @"Notes=" + CurrentVal; } 
            CurrentVal = Utils.valNull(DonationRequestAttachment.AttachmentType.ToString(), true); OldVal = Utils.valNull(OldEntity.AttachmentType.ToString(), true);
            if (CurrentVal != OldVal) { NotEqual = NotEqual + ", " + @"AttachmentType=" + CurrentVal; } 

            // CreatedBy and CreatedOn are not compared, so this method never rewrites them.
            CurrentVal = Utils.valNull(DonationRequestAttachment.UpdatedBy.ToString(), true); OldVal = Utils.valNull(OldEntity.UpdatedBy.ToString(), true);
            if (CurrentVal != OldVal) { NotEqual = NotEqual + ", " + @"UpdatedBy=" + CurrentVal; } 

            CurrentVal = Utils.valNull(Utils.ToDateString(DonationRequestAttachment.UpdatedOn)); OldVal = Utils.valNull(Utils.ToDateString(OldEntity.UpdatedOn));
            if (CurrentVal != OldVal) { NotEqual = NotEqual + ", " + @"UpdatedOn=" + CurrentVal; } 

            CurrentVal = Utils.valNull(DonationRequestAttachment.IsDeleted.ToString(CultureInfo.InvariantCulture), true); OldVal = Utils.valNull(OldEntity.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (CurrentVal != OldVal) { NotEqual = NotEqual + ", " + @"IsDeleted=" + CurrentVal; } 
            if (NotEqual == "") return null;
            // Substring(2) drops the first ", " and Substring(5) the leading " AND ". Any NULL
            // text in the condition then becomes 0, so a formatted "EntryID=NULL" would become
            // "EntryID=0".
            var RST = await Utils.K("DonationRequestAttachment", NotEqual.Substring(2), SQL.Substring(5).Replace(@"NULL", @"0"));
            return DTO.DonationRequestAttachment(RST);
        }
        /// <summary>
        /// Deletes by EntryID and returns the int from Utils.M. Delete validation and the
        /// stored-row checks must pass first.
        /// </summary>
        public static async Task<int> DELETE(DonationRequestAttachment DonationRequestAttachment)
        {
            await BusinessLogic.ValidateBeforePost(DonationRequestAttachment, Utils.CrudAction.Delete);
            string SQL = "";
            // Called for its checks: a throw here stops the delete before Utils.M runs.
            DonationRequestAttachment OldEntity = await ValidateOldEntity(DonationRequestAttachment);
            string EntryID = DonationRequestAttachment.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID)) { EntryID = "1"; }
            SQL = SQL + @" AND EntryID=" + EntryID + "";
            return await Utils.M("DonationRequestAttachment", SQL.Substring(5).Replace(@"NULL", @"0"));
        }
    }
}
