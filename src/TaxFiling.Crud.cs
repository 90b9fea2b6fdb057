/*
 * Reads, creates, updates and deletes TaxFilingProcessingException rows by building SQL text from
 * entity fields or filter objects and handing that text to helpers on Utils, whose reader results
 * are turned into entity lists by DTO. Update and Delete both first call
 * TaxFilingProcessingExceptionOriginal, which reloads the stored row by EntryID. That method
 * throws unless exactly one row comes back, the caller's SysRowVersion matches the stored one, and
 * the updating user passes an admin or supervisor check. Update writes only the columns whose
 * rendered value differs from the stored row. The WhereClause overload turns range, exact and LIKE
 * filters into a paged, ordered query.
 */
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Dynamic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Unlike the WhereClause overload, this appends pOrderBy directly to the text returned by
        /// ALL, adding no separator and no order by keyword. The caller's ordering text must
        /// therefore be complete and must pass IsFilterCondition.
        /// </summary>
        private static async System.Threading.Tasks.Task<List<TaxAuditProcessingException>> TaxAuditProcessingException(string pWhereClause, int pFrom, int pTo, string pOrderBy)
        {
            // The check runs before any SQL is built, so rejected ordering text never reaches
            // Utils.V.
            if (!IsFilterCondition(pOrderBy)) throw new Exception("Invalid filter");
            SqlDataReader DR = await Utils.V(ErpWeb.Services.Models.TaxAuditProcessingException.ALL(pWhereClause, pFrom, pTo) + pOrderBy);

            return DTO.TaxAuditProcessingException(DR);
        }

        /// <summary>
        /// Asks ALL for rows 1 to 1 with an EntryID equality condition.
        /// TaxFilingProcessingExceptionOriginal relies on this and expects exactly one element
        /// back.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<TaxFilingProcessingException>> TaxFilingProcessingException(int IpEntryID)
        {
            // IpEntryID is an int, so the condition text holds only an optional minus sign and
            // digits.
            SqlDataReader DR = await Utils.V(ErpWeb.Services.Models.TaxFilingProcessingException.ALL("EntryID=" + IpEntryID, 1, 1));

            return DTO.TaxFilingProcessingException(DR);
        }

        /// <summary>
        /// Matches one column against a text value with no row limit, from 1 to int.MaxValue. A
        /// closing bracket in the column name is doubled, so "Exception]Notes" becomes
        /// [Exception]]Notes]. A null name becomes [].
        /// </summary>
        public static async System.Threading.Tasks.Task<List<TaxFilingProcessingException>> TaxFilingProcessingException(string pColumnName, string pValue)
        {
            // The value goes through Utils.ReplaceQuote and is written as a plain quoted literal
            // without the N prefix that the WhereClause overload uses.
            SqlDataReader DR = await Utils.V(ErpWeb.Services.Models.TaxFilingProcessingException.ALL("[" + (pColumnName ?? "").Replace("]", "]]") + "]='" + Utils.ReplaceQuote(pValue) + "'", 1, int.MaxValue));

            return DTO.TaxFilingProcessingException(DR);
        }

        /// <summary>
        /// Validates the entity, then builds three comma-prefixed lists in step. SS1 holds column
        /// names, ss holds values in the same order, and SS2 holds [column]=value pairs. sss
        /// gathers name and value pairs for TaxFilingFK, ExceptionTypeFK and DateRaised only.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<TaxFilingProcessingException>> TaxFilingProcessingExceptionCreate(TaxFilingProcessingException pEntity)
        {
            await BusinessLogic.ValidateBeforePost(pEntity, Utils.CrudAction.Create);
            string SS1 = "", SS2 = "", s, ss, sss;

            SS1 = ""; SS2 = ""; s = ""; ss = ""; sss = "";
            // Numeric columns (the two foreign keys and CreatedBy) pass true as the second
            // argument to Utils.valNull. Date and text columns use the one-argument form.
            s = Utils.valNull(pEntity.TaxFilingFK.ToString(CultureInfo.InvariantCulture), true); sss += "|TaxFilingFK|" + s; SS1 += ",TaxFilingFK"; ss += "," + s; SS2 += ",[TaxFilingFK]=" + s;
            s = Utils.valNull(pEntity.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true); sss += "|ExceptionTypeFK|" + s; SS1 += ",ExceptionTypeFK"; ss += "," + s; SS2 += ",[ExceptionTypeFK]=" + s;
            s = Utils.valNull(pEntity.DateRaised.ToDateString()); sss += "|DateRaised|" + s; SS1 += ",DateRaised"; ss += "," + s; SS2 += ",[DateRaised]=" + s;
            // From DateResolved onward, fields feed the three SQL lists but not sss, so they play
            // no part in its last argument.
            s = Utils.valNull(pEntity.DateResolved.ToDateString()); SS1 += ",DateResolved"; ss += "," + s; SS2 += ",[DateResolved]=" + s;
            s = Utils.valNull(pEntity.ExceptionNotes); SS1 += ",ExceptionNotes"; ss += "," + s; SS2 += ",[ExceptionNotes]=" + s;
            s = Utils.valNull(pEntity.ResolutionNotes); SS1 += ",ResolutionNotes"; ss += "," + s; SS2 += ",[ResolutionNotes]=" + s;
            s = Utils.valNull(pEntity.CreatedBy.ToString(), true); SS1 += ",CreatedBy"; ss += "," + s; SS2 += ",[CreatedBy]=" + s;
            s = Utils.valNull(pEntity.CreatedOn.ToDateString()); SS1 += ",CreatedOn"; ss += "," + s; SS2 += ",[CreatedOn]=" + s;
            // UpdatedBy and UpdatedOn are written as NULL and IsDeleted as 0 on every create,
            // whatever the entity holds.
            s = "NULL"; SS1 += ",UpdatedBy"; ss += "," + s; SS2 += ",[UpdatedBy]=" + s;
            s = "NULL"; SS1 += ",UpdatedOn"; ss += "," + s; SS2 += ",[UpdatedOn]=" + s;
            s = "0"; SS1 += ",IsDeleted"; ss += "," + s; SS2 += ",[IsDeleted]=" + s;
            // Substring(1) removes the leading comma from each of the three comma-built lists. The
            // list order must stay aligned between SS1 and ss.
            SqlDataReader DR = await Utils.I("TaxFilingProcessingException", SS1.Substring(1), ss.Substring(1), SS2.Substring(1), sss.Substring(5).Replace("|", " and ")); /* Create Statement */

            return DTO.TaxFilingProcessingException(DR);
        }

        /// <summary>
        /// Validates for Edit, reloads the stored row, and compares each editable column's rendered
        /// new and old value. Only differing columns are added as [column]=value to the SET text.
        /// CreatedBy and CreatedOn are never compared, so an update cannot change them. Example: if
        /// only ExceptionNotes changed, updateStatement is ",[ExceptionNotes]=..." and Substring(1)
        /// drops the comma.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<TaxFilingProcessingException>> TaxFilingProcessingExceptionUpdate(TaxFilingProcessingException pEntity)
        {
            await BusinessLogic.ValidateBeforePost(pEntity, Utils.CrudAction.Edit);
            string SS2 = "", updateStatement, NewV, OriV;
            TaxFilingProcessingException pEntityOri;

            SS2 = ""; updateStatement = "";

            // Must run before the comparisons, because they read pEntityOri. It also throws on a
            // missing row, a version conflict or a denied permission, so nothing is written in
            // those cases.
            pEntityOri = await TaxFilingProcessingExceptionOriginal(pEntity);
            // EntryID is only used to build the key text in SS2, never compared or placed in the
            // SET list.
            NewV = Utils.valNull(pEntity.EntryID.ToString(CultureInfo.InvariantCulture), true);
            SS2 += "|EntryID|" + NewV;

            NewV = Utils.valNull(pEntity.TaxFilingFK.ToString(CultureInfo.InvariantCulture), true);
            OriV = Utils.valNull(pEntityOri.TaxFilingFK.ToString(CultureInfo.InvariantCulture), true);
            if (NewV != OriV) updateStatement += ",[TaxFilingFK]=" + NewV;
            NewV = Utils.valNull(pEntity.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true);
            OriV = Utils.valNull(pEntityOri.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true);
            if (NewV != OriV) updateStatement += ",[ExceptionTypeFK]=" + NewV;
            NewV = Utils.valNull(pEntity.DateRaised.ToDateString());
            OriV = Utils.valNull(pEntityOri.DateRaised.ToDateString());
            if (NewV != OriV) updateStatement += ",[DateRaised]=" + NewV;
            NewV = Utils.valNull(pEntity.DateResolved.ToDateString());
            OriV = Utils.valNull(pEntityOri.DateResolved.ToDateString());
            if (NewV != OriV) updateStatement += ",[DateResolved]=" + NewV;
            NewV = Utils.valNull(pEntity.ExceptionNotes);
            OriV = Utils.valNull(pEntityOri.ExceptionNotes);
            if (NewV != OriV) updateStatement += ",[ExceptionNotes]=" + NewV;
            NewV = Utils.valNull(pEntity.ResolutionNotes);
            OriV = Utils.valNull(pEntityOri.ResolutionNotes);
            if (NewV != OriV) updateStatement += ",[ResolutionNotes]=" + NewV;
            NewV = Utils.valNull(pEntity.UpdatedBy.ToString(), true);
            OriV = Utils.valNull(pEntityOri.UpdatedBy.ToString(), true);
            if (NewV != OriV) updateStatement += ",[UpdatedBy]=" + NewV;
            NewV = Utils.valNull(pEntity.UpdatedOn.ToDateString());
            OriV = Utils.valNull(pEntityOri.UpdatedOn.ToDateString());
            if (NewV != OriV) updateStatement += ",[UpdatedOn]=" + NewV;
            NewV = Utils.valNull(pEntity.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            OriV = Utils.valNull(pEntityOri.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (NewV != OriV) updateStatement += ",[IsDeleted]=" + NewV;

            // When no column differs, the method returns null rather than an empty list and
            // Utils.K is not called. Callers must handle null.
            if (updateStatement == "") return null;
            SqlDataReader DR = await Utils.K("TaxFilingProcessingException", updateStatement.Substring(1), SS2.Substring(5).Replace("|", " and ")); /* Update Statement */

            return DTO.TaxFilingProcessingException(DR);
        }

        /// <summary>
        /// Validates for Delete, runs the same stored-row checks as Update, then passes EntryID key
        /// text to Utils.M and returns its integer result unchanged.
        /// </summary>
        public static async System.Threading.Tasks.Task<int> TaxFilingProcessingExceptionDelete(TaxFilingProcessingException pEntity)
        {
            await BusinessLogic.ValidateBeforePost(pEntity, Utils.CrudAction.Delete);
            string SS2 = "", EntryID;
            TaxFilingProcessingException pEntityOri;

            // Called for its checks, which throw on a missing row, stale SysRowVersion or denied
            // permission before Utils.M is reached.
            pEntityOri = await TaxFilingProcessingExceptionOriginal(pEntity);
            EntryID = pEntity.EntryID.ToString(CultureInfo.InvariantCulture); if (String.IsNullOrEmpty(EntryID)) EntryID = "NULL";
            SS2 += "|EntryID|" + EntryID;
            int i = await Utils.M("TaxFilingProcessingException", SS2.Substring(5).Replace("|", " and ")); /* Delete Statement */
            return i;
        }

        /// <summary>
        /// Loads the stored row by EntryID and enforces the preconditions shared by Update and
        /// Delete. The permission block runs only when UpdatedBy and the stored CreatedBy both have
        /// values and differ. An administrator config row for the updater returns at once.
        /// Otherwise dbo.CanModifyRecordOf is consulted only if the session user lookup finds an
        /// active, non-deleted user.
        /// </summary>
        private static async System.Threading.Tasks.Task<TaxFilingProcessingException> TaxFilingProcessingExceptionOriginal(TaxFilingProcessingException pEntity)
        {
            List<TaxFilingProcessingException> po = await TaxFilingProcessingException(pEntity.EntryID);
            // Zero rows, several rows or a null list all fail with Utils.MsgUpdateCheckError.
            if ((po is null) || (po.Count != 1)) throw new Exception(Utils.MsgUpdateCheckError);
            TaxFilingProcessingException pEntityOri = po[0];
            // The caller must send back the SysRowVersion it read. If another write has changed
            // the stored value in between, this throws Utils.MsgDBVersionConflict.
            if (pEntityOri.SysRowVersion != pEntity.SysRowVersion) throw new Exception(Utils.MsgDBVersionConflict);

            // Example: creator 7 and updater 7 skips the whole block. Creator 7 and updater 9
            // enters it. A null UpdatedBy also skips it.
            if (pEntity.UpdatedBy.HasValue && pEntityOri.CreatedBy.HasValue && (pEntityOri.CreatedBy.Value != pEntity.UpdatedBy.Value))
            {
                // Any config row marking the updater as administrator returns the stored row
                // without consulting the database function.
                List<Config> configs = await DTO.Config("[UserFK]=" + pEntity.UpdatedBy.Value.ToString() + " and [IsAdministrator]=1");
                if (configs != null && configs.Count > 0) return pEntityOri;

                // The user is taken from session values, and a missing value is inserted as the
                // text NULL. Only rows whose SupervisorFK is not the record's creator, and that
                // are active and approved, are returned.
                List<UserData> users = await DTO.UserData("[EntryID]=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " and [SessionID]=N'" + Utils.ReplaceQuote(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + "' and [SupervisorFK]<>" + pEntityOri.CreatedBy.Value.ToString() + " and [IsActive]=1 and [IsApproved]=1");
                if ((users != null) && (users.Count > 0) && users[0].IsActive && !users[0].IsDeleted)
                {
                    // A null result, an empty table or a first cell of "0" all deny the change
                    // with an exception. Any other value lets it proceed.
                    DataTable dt = await Utils.GetDTAsync("select dbo.CanModifyRecordOf(" + pEntity.UpdatedBy.Value.ToString() + "," + pEntityOri.CreatedBy.Value.ToString() + ")", false, "", "");
                    if ((dt == null) || (dt.Rows.Count == 0) || (dt.Rows[0][0].ToString() == "0")) throw new Exception("You are not allowed to modify this record.");
                }
            }
            return pEntityOri;
        }
        
        /// <summary>
        /// Returns the first default page with no filter, using Utils.PageNumberDefault and
        /// Utils.PageSizeDefault as the row range.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<TaxFilingProcessingException>> TaxFilingProcessingException()
        {
            SqlDataReader DR = await Utils.V(ErpWeb.Services.Models.TaxFilingProcessingException.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.TaxFilingProcessingException(DR);
        }

        /// <summary>
        /// Turns a WhereClause into condition text, computes a row range from the page number and
        /// size, and sanitises the ordering text before passing the full query to Utils.V. A null
        /// WhereClause is replaced by an empty one, which gives no condition.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<TaxFilingProcessingException>> TaxFilingProcessingException(WhereClause pWhereClause, string pOrderBy, int? pPageNumber, int? pRowsPerPage)
        {
            string whereClause = "", orderBy = "";
            // Without a page number the range stays rows 1 to 25, whatever pRowsPerPage holds.
            int i, from = 1, to = 25;

            if (pWhereClause is null) pWhereClause = new WhereClause();
            if (pPageNumber != null)
            {
                // Example: page 3 gives rows 51 to 75. With pRowsPerPage 10 the next line changes
                // that to 21 to 30. Page 0 gives from -24 to 0, because the page number is not
                // range-checked.
                i = pPageNumber.Value; from = 1 + ((i - 1) * 25); to = i * 25;
                if ((pRowsPerPage != null) && (pRowsPerPage > 0)) { from = 1 + ((i - 1) * pRowsPerPage.Value); to = i * pRowsPerPage.Value; }
            }
            // An empty SearchLogic joins every set filter with and. Any non-empty value joins them
            // with or, and its text is not otherwise read.
            if (String.IsNullOrEmpty(pWhereClause.SearchLogic))
            {
                if (pWhereClause.EntryIDFrom.HasValue) whereClause += " and [EntryID]>=" + pWhereClause.EntryIDFrom.ToString();
                if (pWhereClause.EntryIDTo.HasValue) whereClause += " and [EntryID]<=" + pWhereClause.EntryIDTo.ToString();
                if (pWhereClause.TaxFilingFKFrom.HasValue) whereClause += " and [TaxFilingFK]>=" + pWhereClause.TaxFilingFKFrom.ToString();
                if (pWhereClause.TaxFilingFKTo.HasValue) whereClause += " and [TaxFilingFK]<=" + pWhereClause.TaxFilingFKTo.ToString();
                if (pWhereClause.ExceptionTypeFKFrom.HasValue) whereClause += " and [ExceptionTypeFK]>=" + pWhereClause.ExceptionTypeFKFrom.ToString();
                if (pWhereClause.ExceptionTypeFKTo.HasValue) whereClause += " and [ExceptionTypeFK]<=" + pWhereClause.ExceptionTypeFKTo.ToString();
                // A filter date counts as set when ToDateString returns non-empty text, and that
                // text is written inside single quotes.
                if (!String.IsNullOrEmpty(pWhereClause.DateRaisedFrom.ToDateString())) whereClause += " and [DateRaised]>='" + pWhereClause.DateRaisedFrom.ToDateString() + "'";
                if (!String.IsNullOrEmpty(pWhereClause.DateRaisedTo.ToDateString())) whereClause += " and [DateRaised]<='" + pWhereClause.DateRaisedTo.ToDateString() + "'";
                if (!String.IsNullOrEmpty(pWhereClause.DateResolvedFrom.ToDateString())) whereClause += " and [DateResolved]>='" + pWhereClause.DateResolvedFrom.ToDateString() + "'";
                if (!String.IsNullOrEmpty(pWhereClause.DateResolvedTo.ToDateString())) whereClause += " and [DateResolved]<='" + pWhereClause.DateResolvedTo.ToDateString() + "'";
                // Each text column has an exact form and a Like form. The Like form wraps the
                // escaped value in % on both sides, so "late" matches any note containing it.
                if (!String.IsNullOrEmpty(pWhereClause.ExceptionNotes)) whereClause += " and [ExceptionNotes]=N'" + Utils.ReplaceQuote(pWhereClause.ExceptionNotes) + "'";
                if (!String.IsNullOrEmpty(pWhereClause.ExceptionNotesLike)) whereClause += " and [ExceptionNotes] like N'%" + Utils.ReplaceQuote(pWhereClause.ExceptionNotesLike) + "%'";
                if (!String.IsNullOrEmpty(pWhereClause.ResolutionNotes)) whereClause += " and [ResolutionNotes]=N'" + Utils.ReplaceQuote(pWhereClause.ResolutionNotes) + "'";
                if (!String.IsNullOrEmpty(pWhereClause.ResolutionNotesLike)) whereClause += " and [ResolutionNotes] like N'%" + Utils.ReplaceQuote(pWhereClause.ResolutionNotesLike) + "%'";
                if (pWhereClause.IsDeleted.HasValue) whereClause += " and [IsDeleted]=" + pWhereClause.IsDeleted.ToString();
                if (pWhereClause.CreatedByFrom.HasValue) whereClause += " and [CreatedBy]>=" + pWhereClause.CreatedByFrom.ToString();
                if (pWhereClause.CreatedByTo.HasValue) whereClause += " and [CreatedBy]<=" + pWhereClause.CreatedByTo.ToString();
                if (!String.IsNullOrEmpty(pWhereClause.CreatedOnFrom.ToDateString())) whereClause += " and [CreatedOn]>='" + pWhereClause.CreatedOnFrom.ToDateString() + "'";
                if (!String.IsNullOrEmpty(pWhereClause.CreatedOnTo.ToDateString())) whereClause += " and [CreatedOn]<='" + pWhereClause.CreatedOnTo.ToDateString() + "'";
                if (pWhereClause.UpdatedByFrom.HasValue) whereClause += " and [UpdatedBy]>=" + pWhereClause.UpdatedByFrom.ToString();
                if (pWhereClause.UpdatedByTo.HasValue) whereClause += " and [UpdatedBy]<=" + pWhereClause.UpdatedByTo.ToString();
                if (!String.IsNullOrEmpty(pWhereClause.UpdatedOnFrom.ToDateString())) whereClause += " and [UpdatedOn]>='" + pWhereClause.UpdatedOnFrom.ToDateString() + "'";
                if (!String.IsNullOrEmpty(pWhereClause.UpdatedOnTo.ToDateString())) whereClause += " and [UpdatedOn]<='" + pWhereClause.UpdatedOnTo.ToDateString() + "'";
                if (pWhereClause.IsActive.HasValue) whereClause += " and [IsActive]=" + pWhereClause.IsActive.ToString();
            }
            else
            {
                // With or, the From and To bounds on one column no longer form a range. Example:
                // EntryIDFrom 10 and EntryIDTo 20 gives "[EntryID]>=10 or [EntryID]<=20", which
                // any non-null EntryID satisfies.
                if (pWhereClause.EntryIDFrom.HasValue) whereClause += " or [EntryID]>=" + pWhereClause.EntryIDFrom.ToString();
                if (pWhereClause.EntryIDTo.HasValue) whereClause += " or [EntryID]<=" + pWhereClause.EntryIDTo.ToString();
                if (pWhereClause.TaxFilingFKFrom.HasValue) whereClause += " or [TaxFilingFK]>=" + pWhereClause.TaxFilingFKFrom.ToString();
                if (pWhereClause.TaxFilingFKTo.HasValue) whereClause += " or [TaxFilingFK]<=" + pWhereClause.TaxFilingFKTo.ToString();
                if (pWhereClause.ExceptionTypeFKFrom.HasValue) whereClause += " or [ExceptionTypeFK]>=" + pWhereClause.ExceptionTypeFKFrom.ToString();
                if (pWhereClause.ExceptionTypeFKTo.HasValue) whereClause += " or [ExceptionTypeFK]<=" + pWhereClause.ExceptionTypeFKTo.ToString();
                if (!String.IsNullOrEmpty(pWhereClause.DateRaisedFrom.ToDateString())) whereClause += " or [DateRaised]>='" + pWhereClause.DateRaisedFrom.ToDateString() + "'";
                if (!String.IsNullOrEmpty(pWhereClause.DateRaisedTo.ToDateString())) whereClause += " or [DateRaised]<='" + pWhereClause.DateRaisedTo.ToDateString() + "'";
                if (!String.IsNullOrEmpty(pWhereClause.DateResolvedFrom.ToDateString())) whereClause += " or [DateResolved]>='" + pWhereClause.DateResolvedFrom.ToDateString() + "'";
                if (!String.IsNullOrEmpty(pWhereClause.DateResolvedTo.ToDateString())) whereClause += " or [DateResolved]<='" + pWhereClause.DateResolvedTo.ToDateString() + "'";
                if (!String.IsNullOrEmpty(pWhereClause.ExceptionNotes)) whereClause += " or [ExceptionNotes]=N'" + Utils.ReplaceQuote(pWhereClause.ExceptionNotes) + "'";
                if (!String.IsNullOrEmpty(pWhereClause.ExceptionNotesLike)) whereClause += " or [ExceptionNotes] like N'%" + Utils.ReplaceQuote(pWhereClause.ExceptionNotesLike) + "%'";
                if (!String.IsNullOrEmpty(pWhereClause.ResolutionNotes)) whereClause += " or [ResolutionNotes]=N'" + Utils.ReplaceQuote(pWhereClause.ResolutionNotes) + "'";
                if (!String.IsNullOrEmpty(pWhereClause.ResolutionNotesLike)) whereClause += " or [ResolutionNotes] like N'%" + Utils.ReplaceQuote(pWhereClause.ResolutionNotesLike) + "%'";
                if (pWhereClause.IsDeleted.HasValue) whereClause += " or [IsDeleted]=" + pWhereClause.IsDeleted.ToString();
                if (pWhereClause.CreatedByFrom.HasValue) whereClause += " or [CreatedBy]>=" + pWhereClause.CreatedByFrom.ToString();
                if (pWhereClause.CreatedByTo.HasValue) whereClause += " or [CreatedBy]<=" + pWhereClause.CreatedByTo.ToString();
                if (!String.IsNullOrEmpty(pWhereClause.CreatedOnFrom.ToDateString())) whereClause += " or [CreatedOn]>='" + pWhereClause.CreatedOnFrom.ToDateString() + "'";
                if (!String.IsNullOrEmpty(pWhereClause.CreatedOnTo.ToDateString())) whereClause += " or [CreatedOn]<='" + pWhereClause.CreatedOnTo.ToDateString() + "'";
                if (pWhereClause.UpdatedByFrom.HasValue) whereClause += " or [UpdatedBy]>=" + pWhereClause.UpdatedByFrom.ToString();
                if (pWhereClause.UpdatedByTo.HasValue) whereClause += " or [UpdatedBy]<=" + pWhereClause.UpdatedByTo.ToString();
                if (!String.IsNullOrEmpty(pWhereClause.UpdatedOnFrom.ToDateString())) whereClause += " or [UpdatedOn]>='" + pWhereClause.UpdatedOnFrom.ToDateString() + "'";
                if (!String.IsNullOrEmpty(pWhereClause.UpdatedOnTo.ToDateString())) whereClause += " or [UpdatedOn]<='" + pWhereClause.UpdatedOnTo.ToDateString() + "'";
                if (pWhereClause.IsActive.HasValue) whereClause += " or [IsActive]=" + pWhereClause.IsActive.ToString();
            }
            // Each condition is added with a leading connector, so the first one is stripped.
            // Example: " and [EntryID]>=5 and [IsActive]=1" becomes "[EntryID]>=5 and
            // [IsActive]=1". With no filters the text stays empty.
            if (whereClause.StartsWith(" and ")) whereClause = whereClause.Substring(5); if (whereClause.StartsWith(" or ")) whereClause = whereClause.Substring(4); whereClause = whereClause.Trim();
            if (whereClause.EndsWith(" and")) whereClause = whereClause.Substring(0, whereClause.Length - 4); if (whereClause.EndsWith(" or")) whereClause = whereClause.Substring(0, whereClause.Length - 3); whereClause = whereClause.Trim();
            // Removes every " my " regardless of case, then drops a leading lowercase "order by".
            // Example: "order by DateRaised desc" becomes " DateRaised desc".
            if (!String.IsNullOrEmpty(pOrderBy)) { orderBy = Regex.Replace(pOrderBy, " my ", " ", RegexOptions.IgnoreCase); if (orderBy.StartsWith("order by")) orderBy = orderBy.Substring(8); }
            // Empty ordering falls back to EntryID. The word and between columns becomes a comma,
            // so "DateRaised and EntryID desc" becomes "DateRaised,EntryID desc".
            if (String.IsNullOrEmpty(orderBy)) orderBy = "EntryID"; orderBy = Regex.Replace(orderBy, " and ", ",", RegexOptions.IgnoreCase);
            // Accepts only a comma-separated list of names made of word characters, dots and
            // brackets, each optionally followed by asc or desc. Anything else, such as text with
            // parentheses or semicolons, is replaced by EntryID.
            if (!Regex.IsMatch(orderBy, @"^\s*((order\s+by\s+)?[\w\.\[\]]+(\s+(asc|desc))?(\s*,\s*[\w\.\[\]]+(\s+(asc|desc))?)*)?\s*$", RegexOptions.IgnoreCase)) orderBy = "EntryID";

            // Unlike the private overload, this one inserts " order by " itself, so orderBy must
            // hold only the column list.
            SqlDataReader DR = await Utils.V(ErpWeb.Services.Models.TaxFilingProcessingException.ALL(whereClause, from, to) + " order by " + orderBy); /* Select Statement */

            return DTO.TaxFilingProcessingException(DR);
        }
    }
}
