/*
 * Reads PdfFields rows and checks edit rights on them, and inserts and updates
 * ComplianceDocumentsRequested rows. Action reloads a PdfFields row by EntryID and rejects a
 * changed SysRowVersion. When another user is updating, Action then needs a board or CEO Config
 * match or a department-rights query result. The PdfFields readers wrap each Utils.V reader in a
 * using block, so it is disposed once DTO.PdfFields returns. The ComplianceDocumentsRequested
 * overloads build their SQL text column by column. The update runs one batch that snapshots the
 * row, updates it, snapshots it again and stores both snapshots as a revision.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        /// <summary>
        /// Returns the stored PdfFields row for row.EntryID. It throws the
        /// ID.PdfFieldserr_readingRow message unless exactly one row is found, and
        /// ID.PdfFieldserr_wrongSysRowVersion when the versions differ. After that, the rights
        /// checks below can still end in ID.Utilserr_NotAvailableDueToUserRights.
        /// </summary>
        static public async Task<PdfFields> Action(PdfFields row)
        {
            var recs = await CRUD.PdfFields(row.EntryID);
            if (recs == null || recs.Count != 1) throw new Exception(ID.PdfFieldserr_readingRow);
            var rec = recs[0];
            if (rec.SysRowVersion != row.SysRowVersion) throw new Exception(ID.PdfFieldserr_wrongSysRowVersion);
            //Access only if user belongs in the same department as the creator
            if (row.UpdatedBy.HasValue && rec.CreatedBy.HasValue && rec.CreatedBy.Value != row.UpdatedBy.Value)//else problem with service at startup
            {
                // Looks for a Config entry for the updater in the board or CEO department ids from
                // Utils; any match skips all further checks and returns the stored row.
                var me = await DTO.Config("EntryID=" + (row.UpdatedBy.Value).ToString()+" and (DepartmentEntryID=" + Utils.departmentEntryID_Board +
                    " or DepartmentEntryID=" + Utils.departmentEntryID_CEO + ")");
                if (me==null || me.Count == 0)
                {
                    string Ing = ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null");
                    string Gid = ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null");
                    // The UserData text embeds the session user id, the quoted session id, the
                    // creator id, and the int values of the Create action and the
                    // _503_BuildinsSurvey form id from the PdfFields enums.
                    var updatedBy = await DTO.UserData("UserDataEntryID=DATAID(@ERP, " + Ing +
                        ", '" + Gid + "'), RecordEntryID=" + rec.CreatedBy.Value.ToString() + ",Operation=" + ((int)ErpWeb.Services.Models.PdfFields.enums.Action.Create).ToString() + ",FormId=" + ((int)ErpWeb.Services.Models.PdfFields.enums.FormId._503_BuildinsSurvey).ToString());
                    // If no active, non-deleted user record comes back, the department query is
                    // skipped and the stored row is returned.
                    if (updatedBy != null && updatedBy.Count > 0 && updatedBy[0].IsActive && !updatedBy[0].IsDeleted)
                    {
                        // Reads DepartmentRights for the departments listed in the updater's
                        // comma-separated DepartmentExtraEntryIDs. Wrapping both sides in commas
                        // makes INSTR match whole ids only; e.g. ",3,12," contains ",12," but not
                        // ",1,". A null or empty table, or a first cell of "0", raises the
                        // user-rights error.
                        var dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync("select a.DepartmentRights from Departments a inner join Employees b on INSTR(','+b.DepartmentExtraEntryIDs+',' , ','+a.DepartmentEntryID+',')>0 where b.EntryID=" + row.UpdatedBy.Value.ToString() + " and a.nvarchar('Name') like ('%'+isnull((select nvarchar('DepartmentName') from Employees where EntryID=" + rec.CreatedBy.Value.ToString() + "),'(no department)') +'%')", false, "", "");
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                            throw new Exception(ID.Utilserr_NotAvailableDueToUserRights);
                    }
                }
            }
            return rec;
        }

        static public async Task<List<PdfFields>> PdfFields()
        {
            // The using block disposes the reader after DTO.PdfFields has built the list from it.
            using (var reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PdfFields.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)))
                return DTO.PdfFields(reader);
        }
        static public async Task<List<PdfFields>> PdfFields(int EntryID)
        {
            using (var reader = await ErpWeb.Services.MyCode.Utils.V("select * from PdfFields where EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture)))
                return DTO.PdfFields(reader);
        }
        static public async Task<List<PdfFields>> PdfFields(string EntryID, string FullName)
        {
            if (EntryID.ToLower() != "null" && !int.TryParse(EntryID, out int dummyInt))
                //data type could not have been validated in advance because it may contain wild card characters
                throw new Exception(ID.PdfFieldserr_EntryIDParam);
            // A FullName longer than 800 characters is rejected unless it is the text null.
            // EntryID goes into the EXEC text unquoted, and FullName goes through
            // SingleQuotesExceptNull.
            if (FullName.ToLower() != "null" && FullName.Length > 800) throw new Exception(ID.PdfFieldserr_wrongFullName);
            using (var reader = await ErpWeb.Services.MyCode.Utils.V("EXEC [dbo].[PdfFields] " + EntryID + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(FullName)))
                return DTO.PdfFields(reader);
        }
        static public async Task<List<PdfFields>> PdfFields(string cond, int FirstFewRowsRequested, int ReturnColumnCount)
        {
            // cond and the two counts are passed to ALL in its own argument order.
            using (var reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PdfFields.ALL(cond, FirstFewRowsRequested, ReturnColumnCount)))
                return DTO.PdfFields(reader);
        }
        static public async Task<List<PdfFields>> PdfFields(string condition, string cond, int CreatedBy, int FirstFewRowsRequested, int ReturnColumnCount)
        {
            // cond is inserted as a raw AND term after the ALL text, so it must pass
            // IsFilterCondition; a CreatedBy equality with the invariant-formatted id follows it,
            // while condition is passed to ALL as its first argument.
            if (!IsFilterCondition(cond)) throw new Exception("Invalid filter");
            using (var reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PdfFields.ALL(condition, FirstFewRowsRequested, ReturnColumnCount) + " and " + cond + " and CreatedBy=" + CreatedBy.ToString(CultureInfo.InvariantCulture)))
                return DTO.PdfFields(reader);
        }
        static public async Task<List<PdfFields>> PdfFields(string cond, int FirstFewRowsRequested, int ReturnColumnCount, string additionalClause)
        {
            // additionalClause is appended directly to the ALL text, so it is checked first and a
            // failing clause throws.
            if (!IsFilterCondition(additionalClause)) throw new Exception("Invalid filter");
            using (var reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PdfFields.ALL(cond, FirstFewRowsRequested, ReturnColumnCount) + additionalClause))
                return DTO.PdfFields(reader);
        }

        #region ComplianceDocumentsRequested
        /// <summary>
        /// Inserts one row and returns what DTO.ComplianceDocumentsRequested builds from the
        /// reader. A single pass over the columns builds four texts: the column list, the value
        /// list, column=value pairs, and an AND-joined match condition over ComplianceVisitFK and
        /// DocumentName only. For a new row, UpdatedBy and UpdatedOn are fixed to null and
        /// IsDeleted to 0.
        /// </summary>
        static public async Task<List<ComplianceDocumentsRequested>> ComplianceDocumentsRequested(ComplianceDocumentsRequested row) //Initial_Creation
        {
            await BusinessLogic.ValidateBeforePost(row, Utils.CrudAction.Create);
            // ################################ Do not change lines between ####################
            string pInsertKeys = "";
            string pInsert = "";
            string pInsertValues = "";
            string valie = "";
            string pInsertPairs = "";
            int itemnum = row.ComplianceVisitFK;
            valie = itemnum.ToString(CultureInfo.InvariantCulture).valNull(true);
            // Match pieces start with " and " (five characters), while the list pieces start with
            // a comma; the Substring(5) and Substring(1) calls at the end remove exactly these
            // prefixes.
            pInsert += " and ComplianceVisitFK=" + valie;
            pInsertValues += ',' + valie;
            pInsertKeys += ",ComplianceVisitFK";
            pInsertPairs += ",ComplianceVisitFK=" + valie;
            valie = row.DocumentName.valNull();
            pInsert += " and DocumentName=" + valie;
            pInsertValues += ',' + valie;
            pInsertKeys += ",DocumentName";
            pInsertPairs += ",DocumentName=" + valie;
            valie = row.DateRequested.ToDateString().valNull();
            pInsertValues += ',' + valie;
            pInsertKeys += ",DateRequested";
            pInsertPairs += ",DateRequested=" + valie;
            valie = row.DateProvided.ToDateString().valNull();
            pInsertValues += ',' + valie;
            pInsertKeys += ",DateProvided";
            pInsertPairs += ",DateProvided=" + valie;
            valie = row.ComplianceVisitAttachmentFK.ToString().valNull(true);
            pInsertValues += ',' + valie;
            pInsertKeys += ",ComplianceVisitAttachmentFK";
            pInsertPairs += ",ComplianceVisitAttachmentFK=" + valie;
            valie = row.CreatedBy.ToString().valNull(true);
            pInsertValues += ',' + valie;
            pInsertKeys += ",CreatedBy";
            pInsertPairs += ",CreatedBy=" + valie;
            valie = row.CreatedOn.ToDateString().valNull();
            pInsertValues += ',' + valie;
            pInsertKeys += ",CreatedOn";
            pInsertPairs += ",CreatedOn=" + valie;
            valie = "null";
            pInsertValues += ',' + valie;
            pInsertKeys += ",UpdatedBy";
            pInsertPairs += ",UpdatedBy=" + valie;
            valie = "null";
            pInsertValues += ',' + valie;
            pInsertKeys += ",UpdatedOn";
            pInsertPairs += ",UpdatedOn=" + valie;
            valie = "0";
            pInsertValues += ',' + valie;
            pInsertKeys += ",IsDeleted";
            pInsertPairs += ",IsDeleted=" + valie;
            // In the match condition, "=null" is rewritten to " is null", because an equality
            // against NULL never matches in SQL; e.g. a null DocumentName yields "DocumentName is
            // null".
            using (var reader = await ErpWeb.Services.MyCode.Utils.I("ComplianceDocumentsRequested", pInsertKeys.Substring(1), pInsertValues.Substring(1), pInsertPairs.Substring(1),
            pInsert.Substring(5).Replace("=null", " is null")))//We add the technical condition that we are reading it for real and not some trigger created earlier identical row
            {
                return DTO.ComplianceDocumentsRequested(reader);
            }
            // ############################ enD DO NOT CHANGE THE LINES BETWEEN #################
        }
        /// <summary>
        /// Updates the editable columns of one row and records a revision in the same batch.
        /// UpdatedBy is set from the parameter and UpdatedOn from getdate(). UpdateComments is
        /// built from the row's CreatedBy, the current local time and the caller's comment, which
        /// is added after "; " only when it is not empty.
        /// </summary>
        static public async Task<List<ComplianceDocumentsRequested>> ComplianceDocumentsRequested(ComplianceDocumentsRequested row, int UpdatedBy, string UpdateComments)
        {
            await BusinessLogic.ValidateBeforePost(row, Utils.CrudAction.Update);
            // ################################ Do not change lines between ####################
            string pUpdate = "";
            string valor;
            int itemnum = row.ComplianceVisitFK;
            valor = itemnum.ToString(CultureInfo.InvariantCulture).valNull(true);
            // Each pair starts with a comma, and pUpdate is appended directly after the
            // UpdateComments assignment, so these commas join the pairs onto the SET list without
            // any trimming.
            pUpdate += ",ComplianceVisitFK=" + valor;
            valor = row.DocumentName.valNull();
            pUpdate += ",DocumentName=" + valor;
            valor = row.DateRequested.ToDateString().valNull();
            pUpdate += ",DateRequested=" + valor;
            valor = row.DateProvided.ToDateString().valNull();
            pUpdate += ",DateProvided=" + valor;
            valor = row.ComplianceVisitAttachmentFK.ToString().valNull(true);
            pUpdate += ",ComplianceVisitAttachmentFK=" + valor;
            // The batch reads every column of the row into @prev as one comma-separated text,
            // applies the update, reads the same columns into @new, then inserts RevisedBy, the
            // time, the EntryID and both texts into ComplianceDocumentsRequested_Revisions. The
            // isnull guards stop one null column from turning the whole concatenation into null.
            // Single quotes in the comment parts are doubled so they stay inside the SQL string
            // literal.
            using (var reader = await ErpWeb.Services.MyCode.Utils.I("declare @prev as nvarchar(max), @new as nvarchar(max);" +
            " select @prev=cast(isnull(ComplianceVisitFK,'') as nvarchar(max))+', '+isnull(DocumentName,'')+', '+cast(isnull(DateRequested,'') as nvarchar(max))+', '+cast(isnull(DateProvided,'') as nvarchar(max))+', '+cast(isnull(ComplianceVisitAttachmentFK,'') as nvarchar(max))+', '+cast(isnull(CreatedBy,'') as nvarchar(max))+', '+cast(isnull(CreatedOn,'') as nvarchar(max))+', '+cast(isnull(UpdatedBy,'') as nvarchar(max))+', '+cast(isnull(UpdatedOn,'') as nvarchar(max))+', '+cast(isnull(UpdateComments,'') as nvarchar(max))+', '+cast(isnull(IsDeleted,'') as nvarchar(max)) from ComplianceDocumentsRequested where EntryID=" + row.EntryID +
            "; update ComplianceDocumentsRequested set UpdatedBy=" + UpdatedBy.valNull(true) + ",UpdatedOn=getdate()," +
            "UpdateComments=" + ("'" + row.CreatedBy + " " + ("updated on " + DateTime.Now).Replace("'", "''") + (UpdateComments == "" ? "" : "; " + UpdateComments).Replace("'", "''") + "'").valNull() + pUpdate +
            " where EntryID=" + row.EntryID +
            "; select @new=cast(isnull(ComplianceVisitFK,'') as nvarchar(max))+', '+isnull(DocumentName,'')+', '+cast(isnull(DateRequested,'') as nvarchar(max))+', '+cast(isnull(DateProvided,'') as nvarchar(max))+', '+cast(isnull(ComplianceVisitAttachmentFK,'') as nvarchar(max))+', '+cast(isnull(CreatedBy,'') as nvarchar(max))+', '+cast(isnull(CreatedOn,'') as nvarchar(max))+', '+cast(isnull(UpdatedBy,'') as nvarchar(max))+', '+cast(isnull(UpdatedOn,'') as nvarchar(max))+', '+cast(isnull(UpdateComments,'') as nvarchar(max))+', '+cast(isnull(IsDeleted,'') as nvarchar(max)) from ComplianceDocumentsRequested where EntryID=" + row.EntryID +
            "; " + "insert into ComplianceDocumentsRequested_Revisions (RevisedBy, RevisedOn, RecordEntryID, RevisionAttributes, PreviousValues, NewValues) values (" + UpdatedBy + ", getdate(), " + row.EntryID + ", 'Created, ComplianceVisitFK, DocumentName, DateRequested, DateProvided, ComplianceVisitAttachmentFK, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, UpdateComments, IsDeleted', @prev, @new)"))
            {
                return DTO.ComplianceDocumentsRequested(reader);
            }
            // ############################ enD DO NOT CHANGE THE LINES BETWEEN #################
        }
        #endregion
    }
}
