/*
 * Edit, delete and read operations for StaffActivityReportAttachment records in the CRUD class.
 * Edit and Delete both validate, then call GetRecord. GetRecord loads the stored row through the
 * _One procedure, requires a matching SysRowVersion, and runs config, user and user-name checks
 * when the updater differs from the creator. Edit sends only the fields whose formatted value
 * changed to the _Upd procedure through Utils.K. Delete sends an EntryID condition to the _Del
 * procedure through Utils.M. The read overloads compose ALL's output or procedure calls and map
 * the reader with DTO.StaffActivityReportAttachment.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region StaffActivityReportAttachment
        #region Edit
        /// <summary>
        /// Builds two strings. sETPairs is the WHERE part, holding EntryID only. sETPairsForSQL
        /// holds "Column = value" pairs for fields whose valNull text differs from the stored
        /// row's. If only Notes changed, the update text is "Notes = &lt;new value&gt;" and the
        /// condition is "[EntryID] = &lt;id&gt;". EntryID itself is never in the SET list.
        /// </summary>
        public static async Task<List<StaffActivityReportAttachment>> Edit(StaffActivityReportAttachment Record)
        {
            await BusinessLogic.ValidateBeforePost(Record, MyCode.Utils.CrudAction.Edit);          
            var oldRec = await GetRecord(Record);

            string sETPairs = ""; string sETPairsForSQL = ""; string val1 = ""; string val2 = "";

            val1 = MyCode.Utils.valNull(Record.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true); sETPairs = sETPairs + " AND [EntryID] = " + val1;
            val1 = MyCode.Utils.valNull(Record.StaffActivityReportFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            val2 = MyCode.Utils.valNull(oldRec.StaffActivityReportFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (val1 != val2) sETPairsForSQL = sETPairsForSQL + ", " + "StaffActivityReportFK = " + val1;
            val1 = MyCode.Utils.valNull(Record.Filename);
            val2 = MyCode.Utils.valNull(oldRec.Filename);
            if (val1 != val2) sETPairsForSQL = sETPairsForSQL + ", " + "Filename = " + val1;
            val1 = MyCode.Utils.valNull(Record.FileSize.ToString(), true);
            val2 = MyCode.Utils.valNull(oldRec.FileSize.ToString(), true);
            if (val1 != val2) sETPairsForSQL = sETPairsForSQL + ", " + "FileSize = " + val1;
            val1 = MyCode.Utils.valNull(Record.MimeType);
            val2 = MyCode.Utils.valNull(oldRec.MimeType);
            if (val1 != val2) sETPairsForSQL = sETPairsForSQL + ", " + "MimeType = " + val1;
            val1 = MyCode.Utils.valNull(Record.Notes);
            val2 = MyCode.Utils.valNull(oldRec.Notes);
            if (val1 != val2) sETPairsForSQL = sETPairsForSQL + ", " + "Notes = " + val1;
            val1 = MyCode.Utils.valNull(Record.AttachmentType.ToString(), true);
            val2 = MyCode.Utils.valNull(oldRec.AttachmentType.ToString(), true);
            if (val1 != val2) sETPairsForSQL = sETPairsForSQL + ", " + "AttachmentType = " + val1;
            // UpdatedBy and UpdatedOn are written only if they differ from the stored values, like
            // any other field.
            val1 = MyCode.Utils.valNull(Record.UpdatedBy.ToString(), true);
            val2 = MyCode.Utils.valNull(oldRec.UpdatedBy.ToString(), true);
            if (val1 != val2) sETPairsForSQL = sETPairsForSQL + ", " + "UpdatedBy = " + val1;
            val1 = MyCode.Utils.valNull(MyCode.Utils.ToDateString(Record.UpdatedOn));
            val2 = MyCode.Utils.valNull(MyCode.Utils.ToDateString(oldRec.UpdatedOn));
            if (val1 != val2) sETPairsForSQL = sETPairsForSQL + ", " + "UpdatedOn = " + val1;
            // IsDeleted is among the compared fields, so Edit can also change the deleted flag.
            val1 = MyCode.Utils.valNull(Record.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            val2 = MyCode.Utils.valNull(oldRec.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (val1 != val2) sETPairsForSQL = sETPairsForSQL + ", " + "IsDeleted = " + val1;

            // An unchanged record returns null rather than an empty list, so callers must check
            // for null.
            if (sETPairsForSQL == "") return null; //nothing was changed. simply return.

            // Substring(2) drops the leading ", " and Substring(5) drops the leading " AND ". The
            // quoted 'Null' text becomes a bare Null in the condition.
            var r = await MyCode.Utils.K("[StaffActivityReportAttachment_Upd]", sETPairsForSQL.Substring(2), sETPairs.Substring(5).Replace("'Null'", "Null"));

            return DTO.StaffActivityReportAttachment(r);
        }//Edit

        #endregion Edit


        #region Delete
        /// <summary>
        /// Returns the int from Utils.M for the _Del procedure. GetRecord runs first, and its
        /// exceptions stop the delete on a missing row, a changed version or a refused permission.
        /// </summary>
        public static async Task<int> Delete(StaffActivityReportAttachment Record)
        {
            await BusinessLogic.ValidateBeforePost(Record, MyCode.Utils.CrudAction.Delete);       
            var oldRec = await GetRecord(Record);

            string sWhereClause = "";

            string sEntryID = Record.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(sEntryID)) sEntryID = "null";
            sWhereClause = sWhereClause + " AND [EntryID] = " + sEntryID;

            // Substring(5) removes the leading " AND ". Any '' in the condition is replaced by
            // 'Null'.
            return await MyCode.Utils.M("[StaffActivityReportAttachment_Del]", sWhereClause.Substring(5).Replace("''", "'Null'"));
        }//Delete
        #endregion Delete

        #region GetRecord
        /// <summary>
        /// Edit and Delete use this to get the stored row and enforce access. Exactly one row must
        /// load, and SysRowVersion must match. When UpdatedBy and CreatedBy are both set and
        /// differ, any Config row for the updater allows access. Otherwise an active, undeleted
        /// session user triggers a user-name lookup for both ids. A missing user row returns oldObj
        /// without that lookup.
        /// </summary>
        private static async Task<StaffActivityReportAttachment> GetRecord(StaffActivityReportAttachment Record)
        {
            var table = await CRUD.StaffActivityReportAttachment(Record.EntryID);

            if (table == null || !(table.Count == 1)) throw new Exception("Failed to Get Earlier Version of the StaffActivityReportAttachment.");

            var oldObj = table[0];

            if (!(oldObj.SysRowVersion == Record.SysRowVersion)) throw new Exception("The database record's row version does not match the row version of the record being edited.");

            if (Record.UpdatedBy.HasValue && oldObj.CreatedBy.HasValue && oldObj.CreatedBy.Value != Record.UpdatedBy.Value)
            {
                List<Config> table_Config = await DTO.Config("" + Record.UpdatedBy.Value.ToString() + "");
                if (table_Config != null && table_Config.Count > 0) return oldObj;

                List<UserData> table_UserData = await DTO.UserData("" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")
                    + "" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")
                    + "" + oldObj.CreatedBy.Value.ToString()
                    + "" + 1.ToString()
                    + "" + 1.ToString());

                if (table_UserData != null && table_UserData.Count > 0 && table_UserData[0].IsActive && !table_UserData[0].IsDeleted)
                {
                    DataTable table_User = await MyCode.Utils.GetDTAsync("SELECT [UserName] FROM [User] WHERE [EntryID] IN (" + Record.UpdatedBy.Value.ToString() + ", " + oldObj.CreatedBy.Value.ToString() + ")", false, "", "");
                    // Throws when the name query returns nothing or its first cell reads "Null".
                    // Any other first name allows the change.
                    if (table_User == null || table_User.Rows.Count == 0 || table_User.Rows[0][0].ToString() == "Null") throw new Exception("You're not authorized to modify this record.");
                }
            }
            return oldObj;
        }//GetRecord
        #endregion GetRecord


        #region get StaffActivityReportAttachment
        public static async Task<List<StaffActivityReportAttachment>> StaffActivityReportAttachment()
        {
            return DTO.StaffActivityReportAttachment(await MyCode.Utils.V(ErpWeb.Services.Models.StaffActivityReportAttachment.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
        }

        public static async Task<List<StaffActivityReportAttachment>> StaffActivityReportAttachment(int EntryID)
        {
            // A single-record read through the _One procedure, which GetRecord relies on.
            return DTO.StaffActivityReportAttachment(await MyCode.Utils.V("[StaffActivityReportAttachment_One] " + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }//get One record

        public static async Task<List<StaffActivityReportAttachment>> StaffActivityReportAttachment(string WhereClause, int PageNumber, int PageSize)
        {
            return DTO.StaffActivityReportAttachment(await MyCode.Utils.V(ErpWeb.Services.Models.StaffActivityReportAttachment.ALL(WhereClause, PageNumber, PageSize)));
        }//get Some records


        public static async Task<List<StaffActivityReportAttachment>> StaffActivityReportAttachment(string WhereClause, int PageNumber, int PageSize, string OrderBy)
        {
            // The OrderBy text is appended after ALL's output, so it must pass IsFilterCondition
            // first.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            return DTO.StaffActivityReportAttachment(await MyCode.Utils.V(ErpWeb.Services.Models.StaffActivityReportAttachment.ALL(WhereClause, PageNumber, PageSize) + OrderBy));
        }//get Some records


        public static async Task<List<StaffActivityReportAttachment>> StaffActivityReportAttachment(string StaffActivityReportFK, string FilenameSearchValue)
        {
            int iStaffActivityReportFK;
            // The FK must parse as int unless it is "null" in any case. A failure here throws with
            // an empty message.
            if (StaffActivityReportFK.ToLower() != "null" && !int.TryParse(StaffActivityReportFK, out iStaffActivityReportFK)) throw new Exception("");
            if (FilenameSearchValue.ToLower() != "null" && FilenameSearchValue.Length > 250) throw new Exception("Parameter FilenameSearchValue exceeded its maximum length of 250.");

            // The FK is passed unquoted. The filename is at most 250 characters and is quoted by
            // SingleQuotesExceptNull.
            return DTO.StaffActivityReportAttachment(await MyCode.Utils.V("[StaffActivityReportAttachment_ByJ4K] " + StaffActivityReportFK + ", " + MyCode.Utils.SingleQuotesExceptNull(FilenameSearchValue)));
        }//Get A File of same StaffActivityReportFK with same Filename

        public static async Task<List<StaffActivityReportAttachment>> StaffActivityReportAttachmentByStaffActivityReportFK(string WhereClause, string ColumnCondition, int StaffActivityReportFK, int PageNumber, int PageSize)
        {
            // ColumnCondition is placed between ALL's output and the FK value exactly as given. It
            // must therefore carry its own operator text.
            return DTO.StaffActivityReportAttachment(await MyCode.Utils.V(ErpWeb.Services.Models.StaffActivityReportAttachment.ALL(WhereClause, PageNumber, PageSize)
                + "" + ColumnCondition + "" + StaffActivityReportFK.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }//Get Files for a Staff activity report

        #endregion get StaffActivityReportAttachment

        #endregion StaffActivityReportAttachment

    }//Class CRUD
}//Namespace
