/*
 * Lists Wedding and WeddingAttachment rows, and creates, updates and deletes WeddingAttachment
 * rows. It builds SQL fragments as text and passes them to the Utils helpers I, K and M. Each
 * write first awaits BusinessLogic.ValidateBeforePost with the matching CrudAction. Update and
 * delete then call ValidateWeddingAttachment, which reloads the stored row and enforces
 * row-version and cross-user rules before any SQL runs. Values are rendered with Utils.valNull, so
 * compared and written text share one format.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Globalization;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.IO;
namespace ErpWeb.Services.Models
{
    #region Genearted routes

    public partial class CRUD
    {
        #region Wedding
        public static async Task<List<Wedding>> WeddingList(string QuickFilter, int startRow, int maxRows, string ExtraSql)
        {
            // ExtraSql must pass IsFilterCondition and is then appended with no separator after
            // the text from Wedding.ALL.
            if (!IsFilterCondition(ExtraSql)) throw new Exception("Invalid filter");
            #region Retrieve datatable
            SqlDataReader data = await Utils.V(Models.Wedding.ALL(QuickFilter, startRow, maxRows) + ExtraSql);
            #endregion

            return DTO.Wedding(data);
        }
        #endregion

        #region WeddingAttachment
        public static async Task<List<WeddingAttachment>> WeddingAttachmentList()
        {
            #region Retrieve datatable
            SqlDataReader data = await Utils.V(Models.WeddingAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            #endregion

            return DTO.WeddingAttachment(data);
        }

        public static async Task<List<WeddingAttachment>> WeddingAttachment(int WeddingAttachmentID)
        {
            // EntryID is an int rendered in invariant culture, so the statement gets plain digits.
            SqlDataReader data = await Utils.V("SELECT * FROM [dbo].[WeddingAttachment] WHERE [WeddingAttachment].[EntryID] = " + WeddingAttachmentID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.WeddingAttachment(data);
        }

        #region Insert/update/delete data
        public static async Task<List<WeddingAttachment>> CreateWeddingAttachment(WeddingAttachment data)
        {
            await BusinessLogic.ValidateBeforePost(data, Utils.CrudAction.Create);
            #region CRUD sql
            // Builds four texts in step: column names, values, SET assignments and a WHERE clause.
            // Each list entry is prefixed with ", " and Substring(2) later strips the first
            // prefix, so ", [WeddingFK], [Filename]" becomes "[WeddingFK], [Filename]".
            string ColNames = "", Vals = "", tmpVal = "", SetSql = "", FinalWhereClause = "";

            
            tmpVal = Utils.valNull(data.WeddingFK.ToString(System.Globalization.CultureInfo.InvariantCulture),true);
            // Only WeddingFK and Filename go into the WHERE text; every later column appears only
            // in the column, value and SET lists.
            FinalWhereClause += "WHERE [WeddingAttachment].[WeddingFK] = " + tmpVal;
            Vals += ", " + tmpVal;
            ColNames += ", [WeddingFK]";
            SetSql += ", [WeddingFK] = " + tmpVal;

            
            tmpVal = Utils.valNull(data.Filename);
            FinalWhereClause += " AND [WeddingAttachment].[Filename] = " + tmpVal;
            Vals += ", " + tmpVal;
            ColNames += ", [Filename]";
            SetSql += ", [Filename] = " + tmpVal;

            
            tmpVal = Utils.valNull(data.FileSize.ToString(),true);
            Vals += ", " + tmpVal;
            ColNames += ", [FileSize]";
            SetSql += ", [FileSize] = " + tmpVal;

            
            tmpVal = Utils.valNull(data.MimeType);
            Vals += ", " + tmpVal;
            ColNames += ", [MimeType]";
            SetSql += ", [MimeType] = " + tmpVal;

            
            tmpVal = Utils.valNull(data.Notes);
            Vals += ", " + tmpVal;
            ColNames += ", [Notes]";
            SetSql += ", [Notes] = " + tmpVal;

            
            tmpVal = Utils.valNull(data.AttachmentType.ToString(),true);
            Vals += ", " + tmpVal;
            ColNames += ", [AttachmentType]";
            SetSql += ", [AttachmentType] = " + tmpVal;

            
            tmpVal = Utils.valNull(data.CreatedBy.ToString(),true);
            Vals += ", " + tmpVal;
            ColNames += ", [CreatedBy]";
            SetSql += ", [CreatedBy] = " + tmpVal;

            
            tmpVal = Utils.valNull(Utils.ToDateString(data.CreatedOn));
            Vals += ", " + tmpVal;
            ColNames += ", [CreatedOn]";
            SetSql += ", [CreatedOn] = " + tmpVal;

            
            // UpdatedBy and UpdatedOn are written as NULL and IsDeleted as 0 whatever the caller
            // set, so a new row starts unedited and not deleted.
            tmpVal = "NULL";
            Vals += ", " + tmpVal;
            ColNames += ", [UpdatedBy]";
            SetSql += ", [UpdatedBy] = " + tmpVal;

            
            tmpVal = "NULL";
            Vals += ", " + tmpVal;
            ColNames += ", [UpdatedOn]";
            SetSql += ", [UpdatedOn] = " + tmpVal;

            
            tmpVal = "0";
            Vals += ", " + tmpVal;
            ColNames += ", [IsDeleted]";
            SetSql += ", [IsDeleted] = " + tmpVal;

            // FinalWhereClause begins with "WHERE " and Substring(5) removes only "WHERE". With
            // WeddingFK 7, Utils.I receives " [WeddingAttachment].[WeddingFK] = 7 AND ..." with a
            // leading space.
            var Result = await Utils.I("WeddingAttachment", ColNames.Substring(2), Vals.Substring(2), SetSql.Substring(2), FinalWhereClause.Substring(5));
            #endregion
            

            return DTO.WeddingAttachment(Result);
        }

        public static async Task<List<WeddingAttachment>> UpdateWeddingAttachment(WeddingAttachment data)
        {
            await BusinessLogic.ValidateBeforePost(data, Utils.CrudAction.Edit);
            #region CRUD SQl
            string SetSql = "";

            // Concurrency and permission checks run before any comparison; an exception here
            // leaves the database untouched.
            WeddingAttachment DbValues = await ValidateWeddingAttachment(data);
            string FinalWhereClause = "WHERE [WeddingAttachment].[EntryID] = " + Utils.valNull(data.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);

            string OldVal = "", NewVal = "";

            // Stored and new values are rendered the same way and compared as text, and only
            // columns whose text differs enter SetSql. CreatedBy and CreatedOn are not compared,
            // so an update cannot change them.
            OldVal = Utils.valNull(DbValues.WeddingFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            NewVal = Utils.valNull(data.WeddingFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (OldVal != NewVal) SetSql += ", [WeddingFK] = " + NewVal;
            OldVal = Utils.valNull(DbValues.Filename);
            NewVal = Utils.valNull(data.Filename);
            if (OldVal != NewVal) SetSql += ", [Filename] = " + NewVal;
            OldVal = Utils.valNull(DbValues.FileSize.ToString(),true);
            NewVal = Utils.valNull(data.FileSize.ToString(),true);
            if (OldVal != NewVal) SetSql += ", [FileSize] = " + NewVal;
            OldVal = Utils.valNull(DbValues.MimeType);
            NewVal = Utils.valNull(data.MimeType);
            if (OldVal != NewVal) SetSql += ", [MimeType] = " + NewVal;
            OldVal = Utils.valNull(DbValues.Notes);
            NewVal = Utils.valNull(data.Notes);
            if (OldVal != NewVal) SetSql += ", [Notes] = " + NewVal;
            OldVal = Utils.valNull(DbValues.AttachmentType.ToString(),true);
            NewVal = Utils.valNull(data.AttachmentType.ToString(),true);
            if (OldVal != NewVal) SetSql += ", [AttachmentType] = " + NewVal;
            OldVal = Utils.valNull(DbValues.UpdatedBy.ToString(),true);
            NewVal = Utils.valNull(data.UpdatedBy.ToString(),true);
            if (OldVal != NewVal) SetSql += ", [UpdatedBy] = " + NewVal;
            OldVal = Utils.valNull(Utils.ToDateString(DbValues.UpdatedOn));
            NewVal = Utils.valNull(Utils.ToDateString(data.UpdatedOn));
            if (OldVal != NewVal) SetSql += ", [UpdatedOn] = " + NewVal;
            OldVal = Utils.valNull(DbValues.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture),true);
            NewVal = Utils.valNull(data.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture),true);
            if (OldVal != NewVal) SetSql += ", [IsDeleted] = " + NewVal;
            // When no column differs, the method returns null without calling the database, so
            // callers must handle a null list.
            if (SetSql == "") return null;

            // Substring(5) drops "WHERE", and the Replace turns each doubled single quote in that
            // text into one.
            var Result = await Utils.K("WeddingAttachment", SetSql.Substring(2), FinalWhereClause.Substring(5).Replace(@"''",@"'"));
            #endregion

            return DTO.WeddingAttachment(Result);
        }

        public static async Task<int> DeleteWeddingAttachment(WeddingAttachment data)
        {            
            await BusinessLogic.ValidateBeforePost(data, Utils.CrudAction.Delete);    
            string QryCol = "", EntryId = "";

            // Called for its checks: a missing row, a changed row version or refused cross-user
            // access throws and stops the delete.
            WeddingAttachment DbData = await ValidateWeddingAttachment(data);

            EntryId = data.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture); if(string.IsNullOrEmpty(EntryId)) EntryId = "NULL";
            QryCol = QryCol + "WHERE [WeddingAttachment].[EntryID] = " + EntryId;
            // Utils.M gets the table name and the WHERE text without "WHERE", and its int result
            // is returned unchanged.
            int Result = await Utils.M("WeddingAttachment", QryCol.Substring(5).Replace(@"''",@"'"));

            return Result;
        }
        #endregion
        #endregion
        #region Validate WeddingAttachment
        /// <summary>
        /// Shared guard for update and delete. It reloads the row by EntryID and throws "No data"
        /// unless exactly one row matches.
        /// </summary>
        private static async Task<WeddingAttachment> ValidateWeddingAttachment(WeddingAttachment val)
        {
            List<WeddingAttachment> data = await WeddingAttachment(val.EntryID);
            if (data == null || data.Count !=1) throw new Exception("No data");
            WeddingAttachment DbData = data[0];
            // A differing SysRowVersion means another change landed since the caller's read.
            if (DbData.SysRowVersion != val.SysRowVersion) throw new Exception("The row has been changed by another user. Please reload.");
            // The ownership check runs only when the editor and the stored creator are both known
            // and differ.
            if (val.UpdatedBy.HasValue && DbData.CreatedBy.HasValue && DbData.CreatedBy.Value != val.UpdatedBy.Value)
            {
                var UpdatedByEmpData = await DTO.Config("Select * from " + Sys.Config + " Where EntryID = " + val.UpdatedBy.Value.ToString() + " and IsDeleted = 0");
                // A non-deleted Config row for the editor skips all further checks.
                if (UpdatedByEmpData == null || UpdatedByEmpData.Count == 0)
                {
                    var CreatedByEmpData = await DTO.UserData("Exec " + Sys.DocSecurityGet + " " + Sys.UserEntryID + "=" + Utils.GetSessionValue(Sessions.UserEntryID,"NULL") + "," + Sys.sp_Session_ID + "=" + Utils.GetSessionValue(Sessions.SessionID,"NULL") + "," + Sys.UserSecurityID + "=" + DbData.CreatedBy.Value.ToString() + ",View=" + 1.ToString() + ", Edit=" + 1.ToString());
                    // Only an active, non-deleted creator record leads to the shared-role query;
                    // an empty creator lookup raises nothing.
                    if (CreatedByEmpData != null && CreatedByEmpData.Count > 0 && CreatedByEmpData[0].IsActive && !CreatedByEmpData[0].IsDeleted)
                    {
                        var EmpUserTable = await Utils.GetDTAsync("Select dbo.fn_UserSharesRole(" + val.UpdatedBy.Value.ToString() + ", " + DbData.CreatedBy.Value.ToString() + ")");
                        // fn_UserSharesRole returning "0", or no row at all, refuses the change.
                        if (EmpUserTable == null || EmpUserTable.Rows.Count == 0 || EmpUserTable.Rows[0][0].ToString() == "0") throw new Exception("You do not have access or rights to modify this record."); EmpUserTable = null;
                    }
                    CreatedByEmpData = null;
                    UpdatedByEmpData = null;
                }
            }
            return DbData;
        }
        #endregion
    }
    #endregion
}
