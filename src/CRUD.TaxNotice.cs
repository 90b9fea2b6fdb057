/*
 * Runs a stored procedure for TaxNotice and several paged TaxNotice reads, counts TaxNotice rows,
 * and creates, updates and deletes TaxNoticeAttachment rows. All of this works by concatenating
 * SQL text for the Utils helpers and mapping the results with DTO. The attachment writes follow
 * the TaxNotice pattern: ValidateBeforePost first, per-column fragments led by ", " or " AND ",
 * then a trim of the first lead-in. Update and delete await CRUD.GetForEdit before writing, and
 * update diffs against the row it returns.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Each argument is either the literal text null in any letter case, passed through as-is,
        /// or must pass its check. Both IDs must parse as int, Date must pass DateTime.TryParse
        /// under the current culture, and Text may be at most 800 characters. A null reference
        /// argument throws at ToLower before any check.
        /// </summary>
        async public static Task<List<TaxNotice>> TaxNoticeExecute(string FirstID, string SecondID, string Date, string Text)
        {
            int IntVal;
            DateTime DateVal;

            if (FirstID.ToLower() != "null" && !int.TryParse(FirstID, out IntVal))
                throw new Exception("The first ID is not a valid number.");

            if (SecondID.ToLower() != "null" && !int.TryParse(SecondID, out IntVal))
                throw new Exception("The second ID is not a valid number.");

            if (Date.ToLower() != "null" && !DateTime.TryParse(Date, out DateVal))
                throw new Exception("The date is not valid.");

            if (Text.ToLower() != "null" && Text.Length > 800)
                throw new Exception("The text is longer than 800 characters.");

            // The IDs are spliced in bare, while Date and Text go through
            // Utils.SingleQuotesExceptNull. For example, FirstID "12" and SecondID "null" produce
            // a call beginning EXEC TaxNoticeProcedure 12, null, …
            return DTO.TaxNotice(await Utils.V("EXEC TaxNoticeProcedure " + FirstID + ", " + SecondID + ", " + Utils.SingleQuotesExceptNull(Date) + ", " + Utils.SingleQuotesExceptNull(Text) + ""));
        }

        async public static Task<List<TaxNotice>> TaxNoticeByStatus(string Status, int PageNum, int PageSize) =>
            DTO.TaxNotice(await Utils.V(Models.TaxNotice.ALL(Status, PageNum, PageSize)));

        /// <summary>
        /// SortCol must pass IsFilterCondition, checked by a throw expression inside the
        /// concatenation. Limit is written with the invariant culture after the literal " Limit ".
        /// </summary>
        async public static Task<List<TaxNotice>> TaxNoticeSorted(string Status, string SortCol, int Limit, int PageNum, int PageSize) =>
            DTO.TaxNotice(await Utils.V(Models.TaxNotice.ALL(Status, PageNum, PageSize) + " ORDER BY " + (IsFilterCondition(SortCol) ? SortCol : throw new Exception("Invalid filter")) + " Limit " + Limit.ToString(CultureInfo.InvariantCulture)));

        /// <summary>
        /// OrderBy is appended with no separator after ALL's output, so it needs its own leading
        /// space and keyword; a rejected value throws during concatenation.
        /// </summary>
        async public static Task<List<TaxNotice>> TaxNoticeFiltered(string W, int PageNum, int PageSize, string OrderBy) =>
            DTO.TaxNotice(await Utils.V(Models.TaxNotice.ALL(W, PageNum, PageSize) + (IsFilterCondition(OrderBy) ? OrderBy : throw new Exception("Invalid filter"))));

        #region Create Records

        /// <summary>
        /// Inserts an attachment. SQLC, SQLV and SQLU get an entry for every column, but SQLW only
        /// for TaxNoticeFK and Filename, so only those two reach the last argument of Utils.I.
        /// </summary>
        async public static Task<List<TaxNoticeAttachment>> Create(TaxNoticeAttachment mod)
        {
            // Before Action 
            await BusinessLogic.ValidateBeforePost(mod, Utils.CrudAction.Create);

            // Main Action 
            string SQLC = "";
            string SQLW = "";
            string Val = "";
            string SQLV = "";
            string SQLU = "";

            //TaxNoticeFK
            Val = Utils.valNull(mod.TaxNoticeFK.ToString(CultureInfo.InvariantCulture), true);
            // Example: with TaxNoticeFK 5, SQLW ends up as " AND TaxNoticeFK = 5 AND Filename =
            // …", and Substring(5) yields "TaxNoticeFK = 5 AND Filename = …".
            SQLW += " AND TaxNoticeFK = " + Val;
            SQLC += ", TaxNoticeFK";
            SQLV += ", " + Val;
            SQLU += ", TaxNoticeFK = " + Val;

            //Filename
            Val = Utils.valNull(mod.Filename);
            SQLW += " AND Filename = " + Val;
            SQLC += ", Filename";
            SQLV += ", " + Val;
            SQLU += ", Filename = " + Val;

            //FileSize
            Val = Utils.valNull(mod.FileSize.ToString(), true);
            SQLC += ", FileSize";
            SQLV += ", " + Val + "";
            SQLU += ", FileSize = " + Val;

            //MimeType
            Val = Utils.valNull(mod.MimeType);
            SQLC += ", MimeType";
            SQLV += ", " + Val;
            SQLU += ", MimeType = " + Val;

            //Notes
            Val = Utils.valNull(mod.Notes);
            SQLC += ", Notes";
            SQLV += ", " + Val;
            SQLU += ", Notes = " + Val;

            //AttachmentType
            Val = Utils.valNull(mod.AttachmentType.ToString(), true);
            SQLC += ", AttachmentType";
            SQLV += ", " + Val + "";
            SQLU += ", AttachmentType = " + Val;

            //CreatedBy
            Val = Utils.valNull(mod.CreatedBy.ToString(), true);
            SQLC += ", CreatedBy";
            SQLV += ", " + Val + "";
            SQLU += ", CreatedBy = " + Val;

            //CreatedOn
            Val = Utils.valNull(Utils.ToDateString(mod.CreatedOn));
            SQLC += ", CreatedOn";
            SQLV += ", " + Val;
            SQLU += ", CreatedOn = " + Val;

            // UpdatedBy has always to be empty because this is a creation
            Val = "NULL";
            SQLC += ", UpdatedBy";
            SQLV += ", " + Val;
            SQLU += ", UpdatedBy = " + Val;

            // UpdatedOn has always to be empty because this is a creation
            Val = "NULL";
            SQLC += ", UpdatedOn";
            SQLV += ", " + Val;
            SQLU += ", UpdatedOn = " + Val;

            // IsDeleted has always to be false
            Val = "0";
            SQLC += ", IsDeleted";
            SQLV += ", " + Val;
            SQLU += ", IsDeleted = " + Val;

            // Each Substring(2) removes the leading ", " of the first column, so ", TaxNoticeFK,
            // Filename" becomes "TaxNoticeFK, Filename".
            return DTO.TaxNoticeAttachment(await Utils.I("TaxNoticeAttachment", SQLC.Substring(2), SQLV.Substring(2), SQLU.Substring(2), SQLW.Substring(5)));
        }

        #endregion Create Records

        #region Update Records

        /// <summary>
        /// Updates only the changed columns. The stored row from GetForEdit is held in _is, and
        /// each pair of values is compared after the same valNull formatting. Returns null and
        /// skips the database call when no column differs.
        /// </summary>
        async public static Task<List<TaxNoticeAttachment>> Update(TaxNoticeAttachment mod)
        {
            // Before Action 
            await BusinessLogic.ValidateBeforePost(mod, Utils.CrudAction.Edit);

            // Main Action 
            string SQLS = "";
            string SQLW = "";
            string NewVal = "";
            string OldVal = "";

            var OldMod = await CRUD.GetForEdit(mod);

            TaxNoticeAttachment _is = OldMod;
            OldMod = null;

            //EntryID - is for validation only
            NewVal = Utils.valNull(mod.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // EntryID is the only condition, so SQLW holds one clause: " AND EntryID = 7" trims to
            // "EntryID = 7", and the later Replace of "AND " then finds nothing.
            SQLW = SQLW + " AND EntryID = " + NewVal + "";

            //TaxNoticeFK
            NewVal = Utils.valNull(mod.TaxNoticeFK.ToString(CultureInfo.InvariantCulture), true);
            OldVal = Utils.valNull(_is.TaxNoticeFK.ToString(CultureInfo.InvariantCulture), true);
            if (NewVal != OldVal) SQLS = SQLS + ", TaxNoticeFK = " + NewVal + "";

            //Filename
            NewVal = Utils.valNull(mod.Filename);
            OldVal = Utils.valNull(_is.Filename);
            if (NewVal != OldVal) SQLS = SQLS + ", Filename = " + NewVal;

            //FileSize
            NewVal = Utils.valNull(mod.FileSize.ToString(), true);
            OldVal = Utils.valNull(_is.FileSize.ToString(), true);
            if (NewVal != OldVal) SQLS = SQLS + ", FileSize = " + NewVal + "";

            //MimeType
            NewVal = Utils.valNull(mod.MimeType);
            OldVal = Utils.valNull(_is.MimeType);
            if (NewVal != OldVal) SQLS = SQLS + ", MimeType = " + NewVal;

            //Notes
            NewVal = Utils.valNull(mod.Notes);
            OldVal = Utils.valNull(_is.Notes);
            if (NewVal != OldVal) SQLS = SQLS + ", Notes = " + NewVal;

            //AttachmentType
            NewVal = Utils.valNull(mod.AttachmentType.ToString(), true);
            OldVal = Utils.valNull(_is.AttachmentType.ToString(), true);
            if (NewVal != OldVal) SQLS = SQLS + ", AttachmentType = " + NewVal + "";

            //UpdatedBy
            NewVal = Utils.valNull(mod.UpdatedBy.ToString(), true);
            OldVal = Utils.valNull(_is.UpdatedBy.ToString(), true);
            if (NewVal != OldVal) SQLS = SQLS + ", UpdatedBy = " + NewVal + "";

            //UpdatedOn
            NewVal = Utils.valNull(Utils.ToDateString(mod.UpdatedOn));
            OldVal = Utils.valNull(Utils.ToDateString(_is.UpdatedOn));
            if (NewVal != OldVal) SQLS = SQLS + ", UpdatedOn = " + NewVal;

            //IsDeleted
            NewVal = Utils.valNull(mod.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            OldVal = Utils.valNull(_is.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (NewVal != OldVal) SQLS = SQLS + ", IsDeleted = " + NewVal + "";

            if (SQLS == "") return null;

            return DTO.TaxNoticeAttachment(await Utils.K("TaxNoticeAttachment", SQLS.Substring(2), SQLW.Substring(5).Replace("AND ", "")));
        }

        #endregion Update Records

        #region Delete Records

        async public static Task<int> Delete(TaxNoticeAttachment mod)
        {
            // Before Action 
            await BusinessLogic.ValidateBeforePost(mod, Utils.CrudAction.Delete);

            // Main Action 
            string W = "";
            string EntryID;

            // GetForEdit is awaited before the condition is built, so an exception from it stops
            // the delete before Utils.M runs.
            var OldMod = await CRUD.GetForEdit(mod);

            TaxNoticeAttachment _is = OldMod;
            OldMod = null;

            EntryID = mod.EntryID.ToString(CultureInfo.InvariantCulture);
            if (EntryID == "") EntryID = "NULL";
            W += " AND EntryID = " + EntryID + "";

            return await Utils.M("TaxNoticeAttachment", W.Substring(5).Replace("AND ", ""));
        }

        #endregion Delete Records

        #region All Tables Record Count

        /// <summary>
        /// Builds a one-row query that returns the count under the alias TableRecordCount together
        /// with the literal table name, and maps it with DTO.TaxNotice. Status is an int written
        /// with the invariant culture.
        /// </summary>
        async public static Task<List<TaxNotice>> TaxNoticeRecordCount(int Status) =>
            DTO.TaxNotice(await Utils.V("SELECT count(*) TableRecordCount, 'TaxNotice' TableName FROM TaxNotice WHERE Status = " + Status.ToString(CultureInfo.InvariantCulture)));

        #endregion All Tables Record Count
    }
}
