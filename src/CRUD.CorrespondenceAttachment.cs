/*
 * Reads, updates and deletes correspondence attachment rows by building SQL text, running it
 * through Utils helpers and mapping readers with DTO.CorrespondenceAttachment. Update and Delete
 * validate the posted object, then call GetCurrent, which reloads the row with the EntryID query
 * and enforces a SysRowVersion match. When the updater differs from the creator, GetCurrent also
 * checks Config, UserData and User_Tran before the change. The EntryID query excludes deleted rows
 * and rows whose lookup entry type is 'M', so GetCurrent throws for such rows and they cannot be
 * updated or deleted here.
 */
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Collections.Generic;
using System;
using System.Data.SqlClient;
using System.Globalization;
using System.Data;
using System.Web.UI.WebControls;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<CorrespondenceAttachment>> CorrespondenceAttachment()
        {
            SqlDataReader drd = await Utils.V(Models.CorrespondenceAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CorrespondenceAttachment(drd);
        }
        /// <summary>
        /// Use to get record by its key fields
        /// </summary>
        /// <param name="EntryID">Attachment id</param>
        /// <param name="Filename">File name</param>
        public static async Task<List<CorrespondenceAttachment>> CorrespondenceAttachment(string EntryID, string Filename)
        {
            // The literal 'null', in any letter case, stands for a database NULL and yields 'IS
            // NULL'. Any other EntryID must parse as an int, and a non-null Filename must be at
            // most 250 characters.
            if (EntryID.ToLower() != "null" && !int.TryParse(EntryID, out int ParsedEntryID)) throw new Exception("Invalid attachment id.");
            if (Filename.ToLower() != "null" && Filename.Length > 250) throw new Exception("Maximum file upload size is less than 2.4 GB (2,576,980,378 bytes). Please use a utility to split large files in to smaller sizes.");
            // Example: EntryID '12' and Filename 'a.pdf' give 'WHERE EntryID=12 AND Filename='
            // followed by the SingleQuotesExceptNull form of the name, while EntryID 'NULL' gives
            // 'WHERE EntryID IS NULL AND ...'.
            string SqlStmt = "SELECT EntryID, CorrespondenceFK, Filename, FileSize, MimeType, Notes, AttachmentType, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion FROM CorrespondenceAttachment WHERE EntryID" + (EntryID.ToLower() == "null" ? " IS NULL" : "=" + EntryID) + " AND Filename" + (Filename.ToLower() == "null" ? " IS NULL" : "=" + Utils.SingleQuotesExceptNull(Filename));
            SqlDataReader drd = await Utils.V(SqlStmt);
            return DTO.CorrespondenceAttachment(drd);
        }
        public static async Task<List<CorrespondenceAttachment>> CorrespondenceAttachment(string Filter, int PageNumber, int PageSize)
        {
            SqlDataReader drd = await Utils.V(Models.CorrespondenceAttachment.ALL(Filter, PageNumber, PageSize));
            return DTO.CorrespondenceAttachment(drd);
        }
        public static async Task<List<CorrespondenceAttachment>> CorrespondenceAttachment(string Filter, int PageNumber, int PageSize, string OrderBy)
        {
            // OrderBy is appended directly after the paged ALL text, and only after
            // IsFilterCondition accepts it.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            SqlDataReader drd = await Utils.V(Models.CorrespondenceAttachment.ALL(Filter, PageNumber, PageSize) + OrderBy);
            return DTO.CorrespondenceAttachment(drd);
        }

        public static async Task<List<CorrespondenceAttachment>> CorrespondenceAttachment(string Filter, string KeyName, int KeyValue, int PageNumber, int PageSize)
        {
            // The key name is concatenated into the SQL, so it must first pass IsColumnName; the
            // value is an int written in invariant culture.
            if (!IsColumnName(KeyName)) throw new ArgumentException("Invalid column name.", nameof(KeyName));
            SqlDataReader drd = await Utils.V(Models.CorrespondenceAttachment.ALL(Filter, PageNumber, PageSize) + " AND " + KeyName + "=" + KeyValue.ToString(CultureInfo.InvariantCulture));
            return DTO.CorrespondenceAttachment(drd);
        }

        public static async Task<List<CorrespondenceAttachment>> CorrespondenceAttachment(int EntryID)
        {
            // The inner join with LookUp drops attachments whose AttachmentType has no lookup row,
            // and the IsDeleted=0 and SysEntryType filters drop deleted rows and 'M' rows as well.
            SqlDataReader drd = await Utils.V($"SELECT EntryID, CorrespondenceFK, Filename, FileSize, MimeType, Notes, AttachmentType, SysEntryType, SysNotes, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsInactive, IsPrivate, IsDeleted, SysRowVersion FROM CorrespondenceAttachment INNER JOIN LookUp ON LookupEntryID=AttachmentType WHERE IsDeleted=0 AND SysEntryType NOT IN (N'M')  AND EntryID={EntryID.ToString(CultureInfo.InvariantCulture)}");
            return DTO.CorrespondenceAttachment(drd);
        }
        /// <summary>
        /// Returns null when no compared column changed; otherwise the SET list of changed columns
        /// and the EntryID WHERE text go to Utils.K, and its reader is mapped.
        /// </summary>
        public static async Task<List<CorrespondenceAttachment>> Update(CorrespondenceAttachment Obj)
        {
            await BusinessLogic.ValidateBeforePost(Obj, Utils.CrudAction.Edit);
            string SqlSet = "";
            string SqlWhere = "";
            string NewValue = "";
            string OldValue = "";
            CorrespondenceAttachment current = await GetCurrent(Obj);
            // Each column is passed through valNull on both sides and added as ', column=new' only
            // when the posted text differs from the stored text; UpdatedOn is compared through
            // ToDateString. Example: Notes changed from 'a' to 'b' adds ', Notes=' followed by the
            // normalised 'b'.
            NewValue = Utils.valNull(Obj.EntryID.ToString(CultureInfo.InvariantCulture), true);
            SqlWhere = SqlWhere + " AND EntryID=" + NewValue;
            NewValue = Utils.valNull(Obj.CorrespondenceFK.ToString(CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(current.CorrespondenceFK.ToString(CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue) SqlSet = SqlSet + ", CorrespondenceFK=" + NewValue;
            NewValue = Utils.valNull(Obj.Filename);
            OldValue = Utils.valNull(current.Filename);
            if (NewValue != OldValue) SqlSet = SqlSet + ", Filename=" + NewValue;
            NewValue = Utils.valNull(Obj.FileSize.ToString(), true);
            OldValue = Utils.valNull(current.FileSize.ToString(), true);
            if (NewValue != OldValue) SqlSet = SqlSet + ", FileSize=" + NewValue;
            NewValue = Utils.valNull(Obj.MimeType);
            OldValue = Utils.valNull(current.MimeType);
            if (NewValue != OldValue) SqlSet = SqlSet + ", MimeType=" + NewValue;
            NewValue = Utils.valNull(Obj.Notes);
            OldValue = Utils.valNull(current.Notes);
            if (NewValue != OldValue) SqlSet = SqlSet + ", Notes=" + NewValue;
            NewValue = Utils.valNull(Obj.AttachmentType.ToString(), true);
            OldValue = Utils.valNull(current.AttachmentType.ToString(), true);
            if (NewValue != OldValue) SqlSet = SqlSet + ", AttachmentType=" + NewValue;
            NewValue = Utils.valNull(Obj.UpdatedBy.ToString(), true);
            OldValue = Utils.valNull(current.UpdatedBy.ToString(), true);
            if (NewValue != OldValue) SqlSet = SqlSet + ", UpdatedBy=" + NewValue;
            NewValue = Utils.valNull(Utils.ToDateString(Obj.UpdatedOn));
            OldValue = Utils.valNull(Utils.ToDateString(current.UpdatedOn));
            if (NewValue != OldValue) SqlSet = SqlSet + ", UpdatedOn=" + NewValue;
            NewValue = Utils.valNull(Obj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(current.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue) SqlSet = SqlSet + ", IsDeleted=" + NewValue;
            if (SqlSet == "") return null;
            // Substring(2) removes the first ', ' of the SET list and Substring(5) the leading '
            // AND ' of the WHERE text.
            SqlDataReader drd = await Utils.K("CorrespondenceAttachment", SqlSet.Substring(2), SqlWhere.Substring(5).Replace("SET IsDeleted=1", "SET IsDeleted=1"));
            return DTO.CorrespondenceAttachment(drd);
        }
        /// <summary>
        /// Exactly one row must come back from the EntryID query and its SysRowVersion must equal
        /// the posted one; otherwise the matching validation error is thrown.
        /// </summary>
        private static async Task<CorrespondenceAttachment> GetCurrent(CorrespondenceAttachment Obj)
        {
            CorrespondenceAttachment updated;
            List<CorrespondenceAttachment> l_updated = await CorrespondenceAttachment(Obj.EntryID);
            if (l_updated == null || l_updated.Count != 1) throw new Exception("Validation error : Unable to retrieve latest CorrespondenceAttachment before update data");
            updated = l_updated[0];
            if (updated.SysRowVersion != Obj.SysRowVersion) throw new Exception("Validation error : Record has been updated by another user. Get a fresh copy of this record to work on latest data");
            // Permission checks run only when UpdatedBy and the stored CreatedBy are both set and
            // differ; any Config row for UseEditAuthorization and the updater allows the change at
            // once.
            if (Obj.UpdatedBy != null && updated.CreatedBy != null && (updated.CreatedBy.Value != Obj.UpdatedBy.Value))
            {
                List<Config> l_config = await DTO.Config("Select Value FROM Config where Name='UseEditAuthorization' AND UserFK='" + Obj.UpdatedBy.Value.ToString() + "'");
                if (l_config == null || l_config.Count == 0)
                {
                    List<UserData> l_ud = await DTO.UserData("Select Value FROM UserData where UserName='" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "' AND Name='" + Utils.GetSessionValue(Sessions.SessionID, "null") + "' AND OwnerFK=" + updated.CreatedBy.Value.ToString() + " AND AddEdit=" + 1.ToString() + " AND IsActive=" + 1.ToString());
                    // If no UserData row matches, or the first one is inactive or deleted, the
                    // change is allowed without the User_Tran check.
                    if (l_ud != null && l_ud.Count > 0 && l_ud[0].IsActive && !l_ud[0].IsDeleted)
                    {
                        DataTable dt = await Utils.GetDTAsync("SELECT IsAuthorized FROM User_Tran WHERE ReportingFK=" + Obj.UpdatedBy.Value.ToString() + " AND ReporteeFK=" + updated.CreatedBy.Value.ToString() + " AND IsDeleted=0", false, "", "");
                        // The change is refused unless User_Tran holds a non-deleted row for this
                        // updater and creator whose first cell is exactly '1'.
                        if ((dt == null) || (dt.Rows.Count == 0 || dt.Rows[0][0].ToString() != "1")) throw new Exception($"You are not authorized to make changes to this Correspondence");
                    }
                }
            }
            return updated;
        }
        /// <summary>
        /// Returns the integer from Utils.M; GetCurrent runs first only for its exceptions, and its
        /// result is discarded.
        /// </summary>
        public static async Task<int> Delete(CorrespondenceAttachment Obj)
        {
            await BusinessLogic.ValidateBeforePost(Obj, Utils.CrudAction.Delete); string SqlStmt = "";
            await GetCurrent(Obj);
            string EntryID = Obj.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(EntryID)) EntryID = "null";
            SqlStmt = SqlStmt + " AND EntryID=" + EntryID;

            int Rows = await Utils.M("CorrespondenceAttachment", SqlStmt.Substring(5).Replace("SET IsDeleted=1", "SET IsDeleted=1"));
            return Rows;
        }
    }
}
