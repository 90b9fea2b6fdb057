/*
 * Reads billboard size attachment rows in several ways, updates only their changed fields and
 * deletes them by EntryID. Update and Delete both run BusinessLogic.ValidateBeforePost first and
 * then VerifyBillBoardSizeAttachment. That method reloads the row through the EntryID overload,
 * rejects stale copies and checks the editor's rights before any change text is built. The read
 * overloads pass their text to V and turn the reader into a list through
 * DTO.BillBoardSizeAttachment.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        // SELECT
        public static async Task<List<BillBoardSizeAttachment>> BillBoardSizeAttachment()
        {
            // Reads the first page with no filter, using Utils.PageNumberDefault and
            // Utils.PageSizeDefault.
            SqlDataReader dr = await V(Models.BillBoardSizeAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.BillBoardSizeAttachment(dr);
        }

        // SELECT
        public static async Task<List<BillBoardSizeAttachment>> BillBoardSizeAttachment(int EntryID)
        {
            // Lists the columns explicitly, including SysRowVersion, which
            // VerifyBillBoardSizeAttachment compares to detect a change made by another user.
            SqlDataReader dr = await V(@"SELECT [dbo].[BillBoardSizeAttachment].EntryID
    , [dbo].[BillBoardSizeAttachment].BillBoardSizeFK
    , [dbo].[BillBoardSizeAttachment].Filename
    , [dbo].[BillBoardSizeAttachment].FileSize
    , [dbo].[BillBoardSizeAttachment].MimeType
    , [dbo].[BillBoardSizeAttachment].Notes
    , [dbo].[BillBoardSizeAttachment].AttachmentType
    , [dbo].[BillBoardSizeAttachment].CreatedBy
    , [dbo].[BillBoardSizeAttachment].CreatedOn
    , [dbo].[BillBoardSizeAttachment].UpdatedBy
    , [dbo].[BillBoardSizeAttachment].UpdatedOn
    , [dbo].[BillBoardSizeAttachment].IsDeleted
    , [dbo].[BillBoardSizeAttachment].SysRowVersion
    , [dbo].[BillBoardSizeAttachment].SysRef
FROM [dbo].[BillBoardSizeAttachment]
WHERE [dbo].[BillBoardSizeAttachment].[EntryID] = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.BillBoardSizeAttachment(dr);
        }

        // SELECT
        public static async Task<List<BillBoardSizeAttachment>> BillBoardSizeAttachment(string Filter, string Sort)
        {
            // Filter must be "null" in any letter case or an int, since it becomes the value of an
            // INT variable; Sort may be "null" or any text up to 250 characters, and it goes
            // through SingleQuotesExceptNull.
            if (Filter.ToLower() != "null" && !int.TryParse(Filter, out _)) throw new Exception("Invalid Filter");
            if (Sort.ToLower() != "null" && Sort.Length > 250) throw new Exception("Invalid Sort");

            SqlDataReader dr = await V(@"
    DECLARE @BillBoardSizeFK AS INT = " + Filter + @";
    DECLARE @Sort AS VARCHAR(MAX) = " + SingleQuotesExceptNull(Sort));

            return DTO.BillBoardSizeAttachment(dr);
        }

        // SELECT
        public static async Task<List<BillBoardSizeAttachment>> BillBoardSizeAttachment(string Filter, int Page, int RecordsPerPage)
        {
            SqlDataReader dr = await V(Models.BillBoardSizeAttachment.ALL(Filter, Page, RecordsPerPage));
            return DTO.BillBoardSizeAttachment(dr);
        }

        // SELECT
        public static async Task<List<BillBoardSizeAttachment>> BillBoardSizeAttachment(string Filter, int Page, int RecordsPerPage, string Sort)
        {
            // Sort is appended after the paged query only when IsFilterCondition accepts it.
            if (!IsFilterCondition(Sort)) throw new Exception("Invalid filter");
            SqlDataReader dr = await V(Models.BillBoardSizeAttachment.ALL(Filter, Page, RecordsPerPage) + Sort);
            return DTO.BillBoardSizeAttachment(dr);
        }

        // SELECT
        public static async Task<List<BillBoardSizeAttachment>> BillBoardSizeAttachment(string filter, string sort, int id, int pageIndex, int recordsPerPage)
        {
            // Single quotes in sort are doubled so that a name such as O'Brien stays inside the
            // N'%...%' literal; a null sort leaves the empty pattern N'%%'.
            string q = Models.BillBoardSizeAttachment.ALL(filter, pageIndex, recordsPerPage) +
            " AND [BillBoardSizeAttachment].Filename LIKE N'%" + sort?.Replace("'", "''") + "%'" + id.ToString(CultureInfo.InvariantCulture);

            SqlDataReader dr = await V(q);
            return DTO.BillBoardSizeAttachment(dr);
        }

        // UPDATE
        public static async Task<List<BillBoardSizeAttachment>> Update(BillBoardSizeAttachment BillBoardSizeAttachment)
        {
            await BusinessLogic.ValidateBeforePost(BillBoardSizeAttachment, CrudAction.Edit);
            string fieldNames = "", fieldValues = "", OldValue = "", NewValue = "";
            BillBoardSizeAttachment OldDataRow = await VerifyBillBoardSizeAttachment(BillBoardSizeAttachment);
            // fieldValues holds only the EntryID condition; EntryID is never compared, so the key
            // cannot change here.
            NewValue = valNull(BillBoardSizeAttachment.EntryID.ToString(CultureInfo.InvariantCulture), true); fieldValues += " AND [EntryID] = " + NewValue;
            // Each field is run through the same valNull formatting on both sides and added as ",
            // Column = value" only when the two strings differ. CreatedBy and CreatedOn are not
            // compared, so this method never changes them.
            OldValue = valNull(OldDataRow.BillBoardSizeFK.ToString(CultureInfo.InvariantCulture), true); NewValue = valNull(BillBoardSizeAttachment.BillBoardSizeFK.ToString(CultureInfo.InvariantCulture), true);
            if (OldValue != NewValue) { fieldNames += ", BillBoardSizeFK = " + NewValue; }
            OldValue = valNull(OldDataRow.Filename); NewValue = valNull(BillBoardSizeAttachment.Filename);
            if (OldValue != NewValue) { fieldNames += ", Filename = " + NewValue; }
            OldValue = valNull(OldDataRow.FileSize.ToString(), true); NewValue = valNull(BillBoardSizeAttachment.FileSize.ToString(), true);
            if (OldValue != NewValue) { fieldNames += ", FileSize = " + NewValue; }
            OldValue = valNull(OldDataRow.MimeType); NewValue = valNull(BillBoardSizeAttachment.MimeType);
            if (OldValue != NewValue) { fieldNames += ", MimeType = " + NewValue; }
            OldValue = valNull(OldDataRow.Notes); NewValue = valNull(BillBoardSizeAttachment.Notes);
            if (OldValue != NewValue) { fieldNames += ", Notes = " + NewValue; }
            OldValue = valNull(OldDataRow.AttachmentType.ToString(), true); NewValue = valNull(BillBoardSizeAttachment.AttachmentType.ToString(), true);
            if (OldValue != NewValue) { fieldNames += ", AttachmentType = " + NewValue; }
            OldValue = valNull(OldDataRow.UpdatedBy.ToString(), true); NewValue = valNull(BillBoardSizeAttachment.UpdatedBy.ToString(), true);
            if (OldValue != NewValue) { fieldNames += ", UpdatedBy = " + NewValue; }
            OldValue = valNull(ToDateString(OldDataRow.UpdatedOn)); NewValue = valNull(ToDateString(BillBoardSizeAttachment.UpdatedOn));
            if (OldValue != NewValue) { fieldNames += ", UpdatedOn = " + NewValue; }
            OldValue = valNull(OldDataRow.IsDeleted.ToString(CultureInfo.InvariantCulture), true); NewValue = valNull(BillBoardSizeAttachment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (OldValue != NewValue) { fieldNames += ", IsDeleted = " + NewValue; }
            // When nothing differs, the method returns null and sends nothing; this also keeps
            // Substring(2) from running on an empty string.
            if (fieldNames == "") return null;
            // " AND [EntryID] = 15" becomes "[EntryID] = 15" after Substring(5), then
            // "[dbo].[BillBoardSizeAttachment].[EntryID] = 15" after Replace, which qualifies the
            // column by table.
            SqlDataReader dr = await K("BillBoardSizeAttachment", fieldNames.Substring(2), fieldValues.Substring(5).Replace("[EntryID]", "[dbo].[BillBoardSizeAttachment].[EntryID]"));
            return DTO.BillBoardSizeAttachment(dr);
        }

        // CHECK
        private static async Task<BillBoardSizeAttachment> VerifyBillBoardSizeAttachment(BillBoardSizeAttachment BillBoardSizeAttachment)
        {
            List<BillBoardSizeAttachment> retList = await CRUD.BillBoardSizeAttachment(BillBoardSizeAttachment.EntryID);
            if (retList == null || retList.Count != 1) throw new Exception("Record being viewed has been deleted by other user.");
            BillBoardSizeAttachment OldBillBoardSizeAttachment = retList[0];
            if (OldBillBoardSizeAttachment.SysRowVersion != BillBoardSizeAttachment.SysRowVersion) throw new Exception("Sorry, this record was changed by another user. Go back and try again.");

            // Rights are checked only when both UpdatedBy and CreatedBy are set and differ; a
            // Config row whose EntryID equals the editor's ID ends the check without further
            // tests.
            if (BillBoardSizeAttachment.UpdatedBy.HasValue && OldBillBoardSizeAttachment.CreatedBy.HasValue && OldBillBoardSizeAttachment.CreatedBy.Value != BillBoardSizeAttachment.UpdatedBy.Value)
            {
                List<Config> lstConfig = await DTO.Config("Select * from Config WHERE EntryID = " + BillBoardSizeAttachment.UpdatedBy.Value.ToString() + "");
                if (lstConfig == null || lstConfig.Count == 0)
                {
                    string userId = ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null");
                    string sessionId = ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null");
                    // The session user and session ID go to usp_HasUserPermissions together with
                    // the creator's ID, with both edit and delete requested.
                    List<UserData> lstUserData = await DTO.UserData(@"DECLARE @return_value int
   
EXEC @return_value = [dbo].[usp_HasUserPermissions]
    @UserFK = " + userId + @",
    @SessionID = '" + sessionId + @"',
    @Filter = '#,IBCBillBoardSize,DCBillBoardSize,',
    @EntryID = " + OldBillBoardSizeAttachment.CreatedBy.Value.ToString() + @",
    @WantToEdit = " + 1.ToString() + @",
    @WantToDelete = " + 1.ToString());
                    // If the permission call yields no active, undeleted row, the relationship
                    // check is skipped and the stored row is returned.
                    if (lstUserData != null && lstUserData.Count > 0 && lstUserData[0].IsActive && !lstUserData[0].IsDeleted)
                    {
                        // Looks up the BillBoardSize verbiage of an active, undeleted Config row
                        // tied to a UserData-to-UserData relationship from editor to creator whose
                        // StartDate and EndDate span the current time; TOP 1 takes a single such
                        // Config row.
                        DataTable dt = await GetDTAsync(@"SELECT CO.Verbiage
FROM dbo.ConfigObject CO
WHERE CO.Object = 'BillBoardSize'
    AND CO.EntryID = (
        SELECT TOP
            1 Entryid
        FROM Config
        WHERE EntryId IN (
                SELECT Entryid
                FROM EntityRelationship
                WHERE EntityType1FK = (SELECT Entryid From EntityType WHERE [Name] = 'UserData')
                    AND  EntityKey1FK = " + BillBoardSizeAttachment.UpdatedBy.Value.ToString() + @"
                    AND EntityType2FK = (SELECT Entryid From EntityType WHERE [Name] = 'UserData')
                    AND EntityKey2FK = " + OldBillBoardSizeAttachment.CreatedBy.Value.ToString() + @"
                    AND RelationshipType =  (
                        SELECT Entryid
                        FROM SysTables
                        WHERE TableName = 'EntityRelationship'
                            AND ColumnName = 'RelationshipType' )
                    AND GETDATE() >= StartDate
                    AND GETDATE() <= EndDate )
            AND IsActive = 1
            AND IsDeleted = 0)", false, "", "");
                        // Only the verbiage "Full" lets the edit proceed; no row, or any other
                        // first value, throws the not-authorized message.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() != "Full")
                        {
                            throw new Exception("You are not authorized to change this record. Ask your supervisor for help.");
                        }
                    }
                }
            }

            return OldBillBoardSizeAttachment;
        }

        // DELETE
        public static async Task<int> Delete(BillBoardSizeAttachment BillBoardSizeAttachment)
        {
            await BusinessLogic.ValidateBeforePost(BillBoardSizeAttachment, CrudAction.Delete);
            string fieldValues = "";
            BillBoardSizeAttachment OldDataRow = await VerifyBillBoardSizeAttachment(BillBoardSizeAttachment);
            string OldValue = BillBoardSizeAttachment.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(OldValue)) OldValue = "null";
            fieldValues += " AND [EntryID] = " + OldValue;
            // The condition is cut and table-qualified the same way as in Update, giving for
            // example "[dbo].[BillBoardSizeAttachment].[EntryID] = 15".
            return await M("BillBoardSizeAttachment", fieldValues.Substring(5).Replace("[EntryID]", "[dbo].[BillBoardSizeAttachment].[EntryID]"));
        }
    }
}
